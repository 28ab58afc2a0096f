/*
 * Lists ADO connection states: closed is 0 and open is 1.
 */
using System.Runtime.InteropServices;

namespace ADODB;

[TypeIdentifier("2a75196c-d9eb-4129-b803-931327f72d5c", "ADODB.ObjectStateEnum")]
public enum ObjectStateEnum
{
	adStateClosed,
	adStateOpen
}
