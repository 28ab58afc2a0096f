/*
 * Log destinations handed unchanged through PolicyStatus.WhereToLog to the COM calculator.
 */
using System.Runtime.InteropServices;

namespace PelraLin;

[Guid("3983C802-F2F8-4726-A23C-A2C415A58C68")]
public enum CYRAVANLogModesEnum
{
	LogAuto,
	LogToFile,
	LogToNT,
	LogToDB
}
