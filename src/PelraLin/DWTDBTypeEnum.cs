/*
 * Database kinds; PolicyStatus builds its own Access connection only for DB_Access.
 */
using System.Runtime.InteropServices;

namespace PelraLin;

[Guid("66C9693C-B6A7-4CBA-A1A6-55C774B366D5")]
public enum DWTDBTypeEnum
{
	DB_None,
	DB_Access,
	DB_SQLServer,
	DB_Oracle
}
