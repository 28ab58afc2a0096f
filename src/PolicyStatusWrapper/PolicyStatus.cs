/*
 * Wraps the COM clsCalculator so .NET callers get a policy status as a double and its optional
 * recordset outputs as DataTables. Each GetPolicyStatus call pushes the current connection, key,
 * database type and logging settings onto the calculator. When the type is DB_Access it opens the
 * VMPSys database first, and it closes the connection in a finally block afterwards. The
 * connection object is created once and reopened on later calls. Its password comes from
 * DBPassword, and its folder comes from the registry or, failing that, the ServerFolder app
 * setting.
 */
using System;
using System.Data;
using Bralerio.Shared.DataAccess;
using ZenmeRex;
using PelraLin;
using System.Configuration;
using Microsoft.Win32;
using System.Data.OleDb;

namespace PolicyStatusWrapper
{
    public class PolicyStatus
    {
        #region Private Members

        private DWTDBTypeEnum dbTypeEnum;
        private CYRAVANLogModesEnum whereToLog;
        private DataLib dataLibrary = null;
        /// <summary>
        /// COM calculator created once by CreateCalculatorWrapObject and reused across calls.
        /// </summary>
        private clsCalculator calculator = null;
        private Calculator calculatorObj = null;
        private ADODB.Connection dbConnection = null;
        private string vmpSysFilePath = "";
        private string vmpSysFilePathVMPro = "";

        /// <summary>
        /// Passed unchanged to the calculator as DBKey unless a caller overrides it.
        /// </summary>
        private string dbKey = "1";

        private bool writeToLog = false;

        #endregion

        #region Constructors

        public PolicyStatus(DataLib dataLib)
        {
            dataLibrary = dataLib;
            Bralerio.Shared.VMGold.VMPLife.Client client = new Bralerio.Shared.VMGold.VMPLife.Client();
            // RegistryKey.ToString gives the hive name, so this forms the full path
            // Registry.GetValue expects. A missing value yields the empty default and a missing
            // key yields null, which Convert.ToString also turns into an empty string.
            String KeyPath = Registry.LocalMachine + "\\SOFTWARE\\Bralerio\\Visual LIC";
            vmpSysFilePathVMPro = Convert.ToString(Registry.GetValue(KeyPath, "path", ""));

            if (vmpSysFilePathVMPro != "")
                vmpSysFilePathVMPro += "\\Data\\";

            dbTypeEnum = DWTDBTypeEnum.DB_Access;
        }
        /// <summary>
        /// Leaves the VMPSys folder empty, so the first Access connection takes its folder from the
        /// ServerFolder app setting instead of the registry.
        /// </summary>
        public PolicyStatus(DataLib dataLib, DWTDBTypeEnum dbTypeEnum)
        {

            this.dbTypeEnum = dbTypeEnum;
            dataLibrary = dataLib;           
        }
        #endregion

        #region Private Methods

        private void CreateVMPSysConnection()
        {
            if (dbConnection == null)
            {
                DBPassword password = new DBPassword();
                string[] passwordKeyArr = password.getDBPassword();
                // Assumes the decrypted value splits into at least two '~' parts; fewer throws
                // IndexOutOfRangeException before any connection exists.
                string strPassword = passwordKeyArr[1];

                if (vmpSysFilePathVMPro == "")
                {
                    vmpSysFilePathVMPro = ConfigurationManager.AppSettings["ServerFolder"];
                    vmpSysFilePathVMPro += "\\Data\\";
                }
                    
                dbConnection = new ADODB.Connection();
                dbConnection.ConnectionString = "Provider=Microsoft.ACE.Oledb.12.0;Data Source= " + vmpSysFilePathVMPro + "VMPSys.accdb;Jet OleDb:Database Password=" + strPassword;

                dbConnection.Open();
                password = null;
            }
            else
            {
                // A connection kept from an earlier call, or one supplied through DBConnection, is
                // reopened rather than rebuilt, so the password is fetched only when no connection
                // object exists yet.
                if (dbConnection.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    dbConnection.Open();
                }
            }
        }

        private void CloseVMPSysConnection()
        {
            if (dbConnection != null)
            {
                // Closes without discarding the object, which lets the next call reopen it through
                // CreateVMPSysConnection.
                if (dbConnection.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                {
                    dbConnection.Close();
                }
            }
        }

        private void CreateCalculatorWrapObject()
        {
            if (dbTypeEnum.Equals(DWTDBTypeEnum.DB_Access))
            {
                CreateVMPSysConnection();
            }
            if (calculator == null)
            {
                calculator = new ZenmeRex.clsCalculator();

            }
            // These assignments run on every call, so changes made through the public properties
            // between calls reach the calculator. For non-Access types, the connection passed is
            // whatever DBConnection holds, possibly null.
            calculator.DBConnection = dbConnection;
            calculator.DBKey = dbKey;
            calculator.DBType = dbTypeEnum;
            calculator.WriteToLog = writeToLog;
            calculator.WhereToLog = whereToLog;
        }


        private void CreateCalculatorObject()
        {
            if (calculatorObj == null)
                calculatorObj = new Calculator(dataLibrary);
        }
        #endregion

        #region Public Properties

        public ADODB.Connection DBConnection
        {
            get
            {
                return dbConnection;
            }
            set
            {
                dbConnection = value;
            }
        }

        public String DBKey
        {
            get
            {
                return dbKey;
            }
            set
            {
                dbKey = value;
            }
        }

        public DWTDBTypeEnum DBType
        {
            get
            {
                return dbTypeEnum;
            }
            set
            {
                dbTypeEnum = value;
            }
        }

        public bool WriteToLog
        {
            get
            {
                return writeToLog;
            }
            set
            {
                writeToLog = value;
            }
        }

        public CYRAVANLogModesEnum WhereToLog
        {
            get
            {
                return whereToLog;
            }
            set
            {
                whereToLog = value;
            }
        }
        #endregion

        #region Main method

        /// <summary>
        /// The COM call returns an int, which widens to the returned double. ULIPPara and
        /// premAccuDeta186 are replaced only when the calculator hands back a recordset; otherwise
        /// the caller's tables are left as they were.
        /// </summary>
        public double GetPolicyStatus(String planNumb, byte term, byte premTerm, double sumAssured,
                                      String mode, DateTime DOB, DateTime commDate, DateTime calcDate,
                                      DateTime fUPDate, float installmentPrem, short ExisPolicyStatusCode,
                                      float annualRiderPrem, float extraPremRate, ref object statusDescription,
                                      byte matuAge,
                                      object others, ref object o_Others, ref DataTable ULIPPara, ref double unitFundValue, 
                                      int ULIPScrenario, ref DataTable premAccuDeta186)
         {
            try
             {
                ADODB.Recordset ulipParaRecordset=null;
                ADODB.Recordset premAccuDeta=null;

                   CreateCalculatorWrapObject();
                double status = calculator.GetPolicyStatus(planNumb, term, premTerm, sumAssured,
                                          mode, DOB, commDate, calcDate,
                                          fUPDate, installmentPrem, ExisPolicyStatusCode,
                                          annualRiderPrem, extraPremRate, ref statusDescription,
                                          matuAge, others, ref o_Others,
                                          ref ulipParaRecordset, ref unitFundValue, ULIPScrenario, ref premAccuDeta);
                if (ulipParaRecordset != null)
                {
                    ULIPPara = new DataTable();
                    // OleDbDataAdapter.Fill accepts an ADO Recordset object and copies its rows
                    // into the new table.
                    new OleDbDataAdapter().Fill(ULIPPara, ulipParaRecordset);
                }
                if (premAccuDeta != null)
                {
                    premAccuDeta186 = new DataTable();
                    new OleDbDataAdapter().Fill(premAccuDeta186, premAccuDeta);
                }
                return status;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, and closes whatever connection is held,
                // including one the caller supplied through DBConnection.
                CloseVMPSysConnection();
            }
        }


        #endregion
    }
}
