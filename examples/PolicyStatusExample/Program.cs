/*
 * Turns ten command-line arguments into one policy's details, asks PolicyStatus for its status,
 * and prints the returned number followed by the description that comes back through the ref
 * argument.
 */
using System;
using System.Data;
using System.Globalization;
using Bralerio.Shared.DataAccess;
using PelraLin;
using PolicyStatusWrapper;

// The calling program's part: one policy's status, with the VMPSys folder from App.config's ServerFolder.
if (args.Length < 10)
{
	// Fewer than ten arguments print the usage and exit with code 1; any extra arguments are
	// ignored.
	Console.WriteLine("usage: PolicyStatusExample.exe <plan> <term> <premiumTerm> <sumAssured> <mode> <dateOfBirth> <commencement> <calculationDate> <firstUnpaidPremium> <installmentPremium> (dates as yyyy-MM-dd)");
	return 1;
}
// Each date must match yyyy-MM-dd exactly, or ParseExact throws FormatException.
DateTime Date(string text) => DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);

PolicyStatus policyStatus = new PolicyStatus(new DataLib(), DWTDBTypeEnum.DB_Access);
object description = null, others = null;
DataTable ulipParameters = null, premiumDetails = null;
double unitFundValue = 0;
double status = policyStatus.GetPolicyStatus(args[0], byte.Parse(args[1]), byte.Parse(args[2]), double.Parse(args[3], CultureInfo.InvariantCulture),
	args[4], Date(args[5]), Date(args[6]), Date(args[7]), Date(args[8]), float.Parse(args[9], CultureInfo.InvariantCulture), 0,
	0, 0, ref description, 80, null, ref others, ref ulipParameters, ref unitFundValue, 10, ref premiumDetails);
Console.WriteLine(status + " " + description);
return 0;
