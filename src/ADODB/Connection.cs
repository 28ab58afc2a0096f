/*
 * Declares ADO's Connection COM interface; new on it creates ConnectionClass.
 */
using System.Runtime.InteropServices;

namespace ADODB;

[ComImport]
[Guid("00000550-0000-0010-8000-00AA006D2EA4")]
[CoClass(typeof(ConnectionClass))]
public interface Connection : _Connection
{
}
