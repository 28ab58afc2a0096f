/*
 * Declares the dual COM interface through which ADO connection strings are read and written;
 * ConnectionString carries dispatch id 0, so it is also the default member for late-bound callers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ADODB;

[ComImport]
[Guid("00000515-0000-0010-8000-00AA006D2EA4")]
[DefaultMember("ConnectionString")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Connection15 : _ADO
{
	[DispId(0)]
	string ConnectionString
	{
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}
}
