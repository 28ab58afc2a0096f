/*
 * Declares the dual COM interface of the calculator that PolicyStatus drives. Its configuration
 * properties are set-only, so settings can be pushed in before a call but never read back.
 * GetPolicyStatus returns an int status and passes its optional outputs back through ref VARIANTs
 * and ADO recordset interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZenmeRex;

[ComImport]
[Guid("51E98258-D4C5-47EE-A2AF-445CFF9EF542")]
[TypeIdentifier]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _clsCalculator
{
	/// <summary>
	/// Receives the ADO connection as an interface pointer; the wrapper assigns it before each
	/// status call.
	/// </summary>
	[DispId(1745027076)]
	ADODB.Connection DBConnection
	{
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Interface)]
		set;
	}

	[DispId(1745027075)]
	string DBKey
	{
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027074)]
	PelraLin.DWTDBTypeEnum DBType
	{
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		set;
	}

	[DispId(1745027073)]
	bool WriteToLog
	{
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		set;
	}

	[DispId(1745027072)]
	PelraLin.CYRAVANLogModesEnum WhereToLog
	{
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		set;
	}

	/// <summary>
	/// The optional defaults (0 for both premiums, 80 for maturity age, 10 for the scenario) apply
	/// only to callers that omit those arguments; PolicyStatus passes every argument explicitly.
	/// Object parameters marshal as VARIANTs. Either recordset output can come back null, which the
	/// wrapper checks before filling tables.
	/// </summary>
	[DispId(1610809427)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	int GetPolicyStatus([In][MarshalAs(UnmanagedType.BStr)] string vstrPlanNumb, [In] byte vbytTerm, [In] byte vbytPremTerm, [In] double vlngSumAssured, [In][MarshalAs(UnmanagedType.BStr)] string vstrPaymMode, [In] DateTime vdatDOB, [In] DateTime vdatCommDate, [In] DateTime vDatCalcDate, [In] DateTime vdatFUPDate, [In] float vsngInstallmentPremium, [In] short vintExisPolicyStatusCode, [In] [Optional] [DefaultParameterValue(0f)] float vsngAnnualRiderPremium, [In] [Optional] [DefaultParameterValue(0f)] float vsngExtraPremiumRate, [In][Optional][MarshalAs(UnmanagedType.Struct)][Out] ref object rvntStatusDescription, [In] [Optional] [DefaultParameterValue((byte)80)] byte vbytMatuAge, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vntOthers, [In][Optional][MarshalAs(UnmanagedType.Struct)][Out] ref object rvntOthers, [In][Optional][MarshalAs(UnmanagedType.Interface)][Out] ref ADODB.Recordset vrstULIPPara, [In][Optional][Out] ref double vdblUnitFundValue, [In] [Optional] [DefaultParameterValue(10)] int vlngULIPScenario, [In][Optional][MarshalAs(UnmanagedType.Interface)][Out] ref ADODB.Recordset vrstPremAccuDeta186);
}
