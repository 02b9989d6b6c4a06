/*
 * Carries a connection's reported status, optional message and remote system version; Status
 * serializes as its enum name in Newtonsoft.Json.
 */
using DrameVo.Data.Enums;
using DrameVo.Data.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrameVo.Data;

public class ConnectionStatusInfo
{
	[JsonConverter(typeof(StringEnumConverter))]
	public ConnectionStatus Status { get; set; }

	public string? Message { get; set; }

	public string RemoteSystemVersion { get; set; } = ConnectionStatusVersion.Unknown.GetEnumDescription();
}
