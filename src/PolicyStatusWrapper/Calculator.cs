/*
 * Holds two helpers for the policy-status wrapper. Calculator derives a rider maturity date by
 * adding the term in years to the commencement date and passing the result through DateLibrary.
 * DBPassword asks two COM components for an encrypted value, decrypts it and splits it on '~'.
 * PolicyStatus takes element 1 of that split as the Access database password.
 */
using System;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace PolicyStatusWrapper
{
    #region Class Capsule

    internal class Calculator : IDisposable
    {

        #region Private Members

        private DataLib dataLibrary = null;

        private DateTime DUMMY_DATE_CONST = Convert.ToDateTime("31-Mar-2099");
        /// <summary>
        /// A time-only string parses to midnight of the current day, so this value depends on when
        /// the Calculator is built.
        /// </summary>
        private DateTime gdatDEFAULT_DATE_CONST = Convert.ToDateTime("12:00:00 AM");
        private String vmpSysDBpath = null;

        #endregion

        #region Constructors

        internal Calculator(DataLib dataLib)
        {
            dataLibrary = dataLib;
            Bralerio.Shared.VMGold.VMPLife.Client client = new Bralerio.Shared.VMGold.VMPLife.Client();
            vmpSysDBpath = client.GetVMPSysDetails();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// AddYears keeps the month and day, so a term of 10 lands on the same calendar day ten
        /// years on, except that 29 February becomes 28 February in a non-leap year; the result is
        /// then round-tripped through the international date format.
        /// </summary>
        internal DateTime CalcRiderMaturityDate(byte riderTerm, DateTime riderCommDate, ref object o_Others)
        {
            try
            {
                DateTime riderMaturityDate = riderCommDate.AddYears(riderTerm);
                riderMaturityDate = Convert.ToDateTime(DateLibrary.ConvertDateToInternational(riderMaturityDate));
                return riderMaturityDate;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion

    }

    #endregion

    #region Public Classes

    public class DBPassword
    {

        #region Public Properties

        public CyravanMagicPlan.clsMagicPlan cyravanMagicPlan = null;
        public CYRAVANEncryption.clsProtect cyraVanEncryption = null;

        #endregion

        #region Constant declaration

        public const string CN_SecretKey = "SECRET_KEY_PLACEHOLDER";
        public const string CN_KeyDll = "KEY_DLL_PLACEHOLDER";
        #endregion

        #region code to get Database password

        public string[] getDBPassword()
        {
            string[] passwordKeyArr;

            try
            {
                cyravanMagicPlan = new CyravanMagicPlan.clsMagicPlan();
                cyraVanEncryption = new CYRAVANEncryption.clsProtect();
                cyraVanEncryption.SecretKey = CN_SecretKey;

                string keyDll = CN_KeyDll;
                string planName = cyravanMagicPlan.getPlanName(ref keyDll);
                passwordKeyArr = cyraVanEncryption.DecryptURL(ref planName).Split('~');
            }
            catch
            {
                throw;
            }
            finally
            {
                // Only the plan object is released here; the encryption object stays referenced by
                // its public field after the call.
                cyravanMagicPlan = null;
            }

            return passwordKeyArr;
        }

        #endregion

    }

    #endregion

}
