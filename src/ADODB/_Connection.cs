/*
 * Extends the ADO connection interface with the calls PolicyStatus uses: setting ConnectionString,
 * Open, reading State and Close. Every member is a runtime-implemented COM call, so its behavior
 * comes entirely from the ADO library behind it.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB;

[ComImport]
[Guid("00000550-0000-0010-8000-00AA006D2EA4")]
[DefaultMember("ConnectionString")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _Connection : Connection15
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

	[DispId(5)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Close();

	/// <summary>
	/// Every parameter has a default, so Open() with no arguments relies on ConnectionString having
	/// been set first, which is the order CreateVMPSysConnection follows.
	/// </summary>
	[DispId(10)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Open([In][MarshalAs(UnmanagedType.BStr)] string ConnectionString = "", [In][MarshalAs(UnmanagedType.BStr)] string UserID = "", [In][MarshalAs(UnmanagedType.BStr)] string Password = "", [In] int Options = -1);

	[DispId(18)]
	int State
	{
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		get;
	}
}
