namespace DrameVo.Data;

/// <summary>
/// Used to provide information about which connection types are available for each library type
/// </summary>
public class ConnectionTypesAvailableForLibrary
{
	/// <summary>
	/// The List of available connection types
	/// </summary>
	public List<ConnectionType> ConnectionTypes { get; set; } = [];
}
