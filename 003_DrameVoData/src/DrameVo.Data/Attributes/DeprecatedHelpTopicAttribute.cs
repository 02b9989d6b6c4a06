namespace DrameVo.Data
{
	/// <summary>
	/// Attribute used to mark MessageEnum entries as deprecated help topics
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class DeprecatedHelpTopicAttribute(bool isDeprecated = true) : Attribute
	{
		/// <summary>
		/// Gets whether this help topic is deprecated
		/// </summary>
		public bool IsDeprecated { get; } = isDeprecated;
	}
}
