/*
 * Declares ADO's Recordset COM interface as an embedded type without members.
 */
using System.Runtime.InteropServices;

namespace ADODB;

[ComImport]
[Guid("00000535-0000-0010-8000-00AA006D2EA4")]
[TypeIdentifier]
public interface Recordset
{
}
