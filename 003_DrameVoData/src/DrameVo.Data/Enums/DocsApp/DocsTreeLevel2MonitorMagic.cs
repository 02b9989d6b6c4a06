namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// The second level of the MonitorMagic docs tree.
/// </summary>
public enum DocsTreeLevel2MonitorMagic
{
}
