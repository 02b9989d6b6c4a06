/*
 * Picks the database server kind; Mssql is 0, which makes it the default.
 */
namespace DrameVo.Data;

public enum DatabaseServerType
{
	Mssql = 0,
	Postgres = 1,
}
