using System.Runtime.InteropServices;

namespace PelraLin;

[Guid("3983C802-F2F8-4726-A23C-A2C415A58C68")]
[TypeIdentifier("2a71e598-28f9-49df-a8ac-fcd9687e2844", "PelraLin.CYRAVANLogModesEnum")]
public enum CYRAVANLogModesEnum
{
	LogAuto,
	LogToFile,
	LogToNT,
	LogToDB
}
