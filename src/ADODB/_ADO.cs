/*
 * Declares ADO's dual COM interface _ADO, which has no members.
 */
using System.Runtime.InteropServices;

namespace ADODB;

[ComImport]
[Guid("00000534-0000-0010-8000-00AA006D2EA4")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _ADO
{
}
