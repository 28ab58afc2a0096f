// Stand-in for the CyravanMagicPlan key store COM component: it returns the text of the key file
// named by the caller, read from the program's folder.
using System;
using System.IO;

namespace CyravanMagicPlan;

public class clsMagicPlan
{
	public string getPlanName(ref string keyDll)
	{
		return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, keyDll));
	}
}
