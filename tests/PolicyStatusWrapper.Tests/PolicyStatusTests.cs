/*
 * Runs PolicyStatus against throwaway install folders that hold an empty VMPSys.accdb. Each folder
 * is reached through the HKLM install path or the current directory. The tests check the status
 * and description returned, the connection string built, and that the connection is closed
 * afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using Bralerio.Shared.DataAccess;
using Microsoft.Win32;
using PelraLin;
using Xunit;

namespace PolicyStatusWrapper.Tests;

// One class, so that the tests sharing the registry value and the current folder run one at a time.
public class PolicyStatusTests
{
	private static string NewInstallFolder(bool withDatabase = true)
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(Path.Combine(folder, "Data"));
		if (withDatabase)
		{
			File.WriteAllText(Path.Combine(folder, "Data", "VMPSys.accdb"), "");
		}
		return folder;
	}

	private static PolicyStatus FromRegistry(string folder)
	{
		// Writing under HKEY_LOCAL_MACHINE usually needs administrator rights, and the value
		// remains after the test.
		Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Bralerio\Visual LIC", "path", folder);
		return new PolicyStatus(new DataLib());
	}

	// A policy from 2010-06-01 for 20 years, premiums for 15.
	private static double Calculate(PolicyStatus policy, DateTime calcDate, DateTime fUPDate, out object description)
	{
		description = null;
		object others = null;
		DataTable ulip = null, premiums = null;
		double fund = 0;
		// The policy matures on 2030-06-01 and its premiums end on 2025-06-01, which are the
		// limits for status 3 and status 4.
		return policy.GetPolicyStatus("814", 20, 15, 100000, "Yly", new DateTime(1980, 5, 1), new DateTime(2010, 6, 1), calcDate,
			fUPDate, 5000, 0, 0, 0, ref description, 80, null, ref others, ref ulip, ref fund, 10, ref premiums);
	}

	[Fact]
	public void StatusFromRegistryFolder_OpensVMPSysWithKeyPasswordAndClosesIt_EachTime()
	{
		string folder = NewInstallFolder();
		PolicyStatus policy = FromRegistry(folder);

		// 2026-01-01 is before maturity, but the first unpaid premium reaches the 2025-06-01
		// limit, so the status is 4.
		Assert.Equal(4, Calculate(policy, new DateTime(2026, 1, 1), new DateTime(2025, 6, 1), out object description));
		Assert.Equal("Fully Paid", description);
		Assert.Contains("Data Source= " + folder + @"\Data\VMPSys.accdb;", policy.DBConnection.ConnectionString);
		Assert.EndsWith("Database Password=StandInPassword", policy.DBConnection.ConnectionString);
		Assert.Equal(0, policy.DBConnection.State);

		// Reusing the instance must work: 2030-06-01 reaches maturity, so the status is 3.
		Assert.Equal(3, Calculate(policy, new DateTime(2030, 6, 1), new DateTime(2025, 6, 1), out description));
		Assert.Equal("Matured", description);
		Assert.Equal(0, policy.DBConnection.State);
	}

	[Fact]
	public void MissingVMPSys_Throws_AndLeavesNoConnectionOpen()
	{
		PolicyStatus policy = FromRegistry(NewInstallFolder(withDatabase: false));

		Assert.Throws<COMException>(() => Calculate(policy, new DateTime(2020, 1, 1), new DateTime(2020, 6, 1), out _));
		Assert.Equal(0, policy.DBConnection.State);
	}

	[Fact]
	public void StatusFromServerFolderSetting_AlsoWithNoRegistryKey()
	{
		string previous = Environment.CurrentDirectory;
		Environment.CurrentDirectory = NewInstallFolder();
		try
		{
			PolicyStatus policy = new PolicyStatus(new DataLib(), DWTDBTypeEnum.DB_Access);

			// The unpaid premium on 2020-06-01 is after the calculation date and before both
			// limits, so the status is 1.
			Assert.Equal(1, Calculate(policy, new DateTime(2020, 1, 1), new DateTime(2020, 6, 1), out object description));
			Assert.Equal("In Force", description);
			// The relative .\Data path resolves against the current directory set above.
			Assert.Contains(@"Data Source= .\Data\VMPSys.accdb;", policy.DBConnection.ConnectionString);

			// Deleting the key checks that the same relative fallback is used when the registry
			// holds no install path.
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Bralerio\Visual LIC", false);
			policy = new PolicyStatus(new DataLib());
			Assert.Equal(1, Calculate(policy, new DateTime(2020, 1, 1), new DateTime(2020, 6, 1), out _));
			Assert.Contains(@"Data Source= .\Data\VMPSys.accdb;", policy.DBConnection.ConnectionString);
		}
		finally
		{
			// Restoring the directory keeps later tests from resolving paths inside the temporary
			// folder.
			Environment.CurrentDirectory = previous;
		}
	}

	[Fact]
	public void OtherDatabaseType_MakesNoVMPSysConnection()
	{
		PolicyStatus policy = new PolicyStatus(new DataLib(), DWTDBTypeEnum.DB_SQLServer);

		// 2021-01-01 is past the unpaid premium of 2020-06-01, so the status is 2, and SQL Server
		// makes no VMPSys connection.
		Assert.Equal(2, Calculate(policy, new DateTime(2021, 1, 1), new DateTime(2020, 6, 1), out object description));
		Assert.Equal("Lapsed", description);
		Assert.Null(policy.DBConnection);
	}

	[Fact]
	public void PropertiesSetBeforeTheFirstCalculation_AreUsedAndReadBack()
	{
		PolicyStatus policy = FromRegistry(NewInstallFolder(withDatabase: false));
		// Settings made before the first calculation must survive it; with SQL Server the missing
		// database is never opened.
		policy.DBType = DWTDBTypeEnum.DB_SQLServer;
		policy.DBKey = "7";
		policy.WriteToLog = true;
		policy.WhereToLog = CYRAVANLogModesEnum.LogToFile;
		TextWriter error = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		try
		{
			Assert.Equal(2, Calculate(policy, new DateTime(2021, 1, 1), new DateTime(2020, 6, 1), out _));
		}
		finally
		{
			Console.SetError(error);
		}

		Assert.Contains("Lapsed", log.ToString());
		Assert.Null(policy.DBConnection);
		Assert.Equal(DWTDBTypeEnum.DB_SQLServer, policy.DBType);
		Assert.Equal("7", policy.DBKey);
		Assert.True(policy.WriteToLog);
		Assert.Equal(CYRAVANLogModesEnum.LogToFile, policy.WhereToLog);
	}

	[Fact]
	public void DBPassword_SplitsTheKeyStoreEntry()
	{
		Assert.Equal(new[] { "VMPSys", "StandInPassword" }, new DBPassword().getDBPassword());
	}
}
