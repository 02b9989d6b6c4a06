using System;

namespace DrameVo.Data
{
	/// <summary>
	/// Settings for one database. Each nullable member left null keeps the default for its
	/// DatabaseServerType.
	/// </summary>
	public class DatabaseConfiguration
	{
		/// <summary>
		/// Selects which server type's defaults the nullable overrides below replace.
		/// </summary>
		public DatabaseServerType Type { get; set; }

		public string Name { get; set; } = string.Empty;

		/// <summary>
		/// Overrides default network port for the type DatabaseServerType - eg. MySQLPort, 3306
		/// </summary>
		public int? Port { get; set; }

		/// <summary>
		/// Overrides default database connection timeout for the type DatabaseServerType - eg. MySqlConnectionTimeoutMS, 20000
		/// </summary>
		public int? TimeoutMs { get; set; }

		/// <summary>
		/// Overrides default database connection timeout for the type DatabaseServerType - eg. SqlServerDBConnectTimeoutSeconds, 20
		/// </summary>
		public int? ConnectTimeoutSeconds { get; set; }

		/// <summary>
		/// Overrides default database connection Encryption for the type DatabaseServerType - eg. SqlServerDBEncrypt, false
		/// </summary>
		public bool? Encrypt { get; set; }

		/// <summary>
		/// Overrides default database connection TrustServerCertificate for the type DatabaseServerType - eg. SqlServerDBTrustServerCertificate, true
		/// </summary>
		public bool? TrustServerCertificate { get; set; }

		/// <summary>
		/// Overrides default database connection Authentication Method for the type DatabaseServerType Sql Server (if set to null uses passwords)
		/// </summary>
		public Microsoft.Data.SqlClient.SqlAuthenticationMethod? SqlServerAuthenticationMethod { get; set; }
	}
}
