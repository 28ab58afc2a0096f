/*
 * Builds the VMPSys path from the Visual LIC install path in HKLM; with no value the result is
 * just \Data\VMPSys.accdb.
 */
using Microsoft.Win32;

namespace Bralerio.Shared.VMGold.VMPLife;

public class Client
{
	public string GetVMPSysDetails()
	{
		return Registry.GetValue(Registry.LocalMachine + "\\SOFTWARE\\Bralerio\\Visual LIC", "path", "") + "\\Data\\VMPSys.accdb";
	}
}
