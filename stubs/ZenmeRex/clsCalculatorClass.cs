// Stand-in for the ZenmeRex calculator engine (CLSID 2198A3A3-69FA-4C2A-A847-9EC1731804EE).
// A whole policy engine is out of scope: it works the status out of the policy's dates alone.
using System;
using System.Runtime.InteropServices;
using PelraLin;

namespace ZenmeRex;

[Guid("2198A3A3-69FA-4C2A-A847-9EC1731804EE")]
public class clsCalculatorClass : clsCalculator
{
	public ADODB.Connection DBConnection { get; set; }
	public string DBKey { get; set; }
	public DWTDBTypeEnum DBType { get; set; }
	public bool WriteToLog { get; set; }
	public CYRAVANLogModesEnum WhereToLog { get; set; }

	public int GetPolicyStatus(string vstrPlanNumb, byte vbytTerm, byte vbytPremTerm, double vlngSumAssured, string vstrPaymMode, DateTime vdatDOB, DateTime vdatCommDate, DateTime vDatCalcDate, DateTime vdatFUPDate, float vsngInstallmentPremium, short vintExisPolicyStatusCode, float vsngAnnualRiderPremium, float vsngExtraPremiumRate, ref object rvntStatusDescription, byte vbytMatuAge, object vntOthers, ref object rvntOthers, ref ADODB.Recordset vrstULIPPara, ref double vdblUnitFundValue, int vlngULIPScenario, ref ADODB.Recordset vrstPremAccuDeta186)
	{
		if (DBType == DWTDBTypeEnum.DB_Access && (DBConnection == null || DBConnection.State != (int)ADODB.ObjectStateEnum.adStateOpen))
		{
			throw new COMException("The VMPSys connection is not open.");
		}
		int status;
		string description;
		if (vDatCalcDate >= vdatCommDate.AddYears(vbytTerm))
		{
			status = 3;
			description = "Matured";
		}
		else if (vdatFUPDate >= vdatCommDate.AddYears(vbytPremTerm))
		{
			status = 4;
			description = "Fully Paid";
		}
		else if (vdatFUPDate > vDatCalcDate)
		{
			status = 1;
			description = "In Force";
		}
		else
		{
			status = 2;
			description = "Lapsed";
		}
		rvntStatusDescription = description;
		if (WriteToLog)
		{
			Console.Error.WriteLine("{0} {1:yyyy-MM-dd} {2}", vstrPlanNumb, vDatCalcDate, description);
		}
		return status;
	}
}
