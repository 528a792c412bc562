/*
 * Watches, on a five-second timer, whether the current date falls inside an allowed window and
 * reports validity changes through the IsPrValid callback. Each tick reads the creation date of
 * the database named in the query. It counts as valid only when "now" is not earlier than that
 * date and lies inside a fixed date range. The callback fires only on a change of state, and
 * StartValidation must be called before any check runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Timers;
using Microsoft.Win32;
using ElbeRel.Model;

namespace ElbeRel.Presenter
{
    class PRValid
    {
        private const double VALIDATION_INTRV = 5000;
        private System.Timers.Timer tmrPrValid;
        public Action<bool> IsPrValid;
        /// <summary>
        /// Starts as true, so the first callback can only be a false one.
        /// </summary>
        private bool IS_VALID = true;
        private List<Guid> MachinesList = new List<Guid>{   new Guid("dcac681d-fbe8-42aa-8935-6e72e164ad14"),
                                                            new Guid("f20b4b11-1524-4746-9352-23f2609f78cc"),
                                                            new Guid("e2227039-2ae4-4dc2-82ac-6f2fc5f41fb2")};     // GUID komputerów na których BRIVOTO media

        public PRValid()
        {
            tmrPrValid = new Timer(VALIDATION_INTRV);
            tmrPrValid.Elapsed += new ElapsedEventHandler(tmrPrValid_Elapsed);
        }

        public void StartValidation()
        {
            tmrPrValid.Start();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so IsPrValid subscribers run
        /// off the UI thread. Trace: valid, invalid, invalid, valid produces exactly two calls,
        /// false and then true.
        /// </summary>
        void tmrPrValid_Elapsed(object sender, ElapsedEventArgs e)
        {
            {
                if (!CheckDate())
                {
                    if (IS_VALID)
                    {
                        IS_VALID = false;
                        if (IsPrValid != null)
                        {
                            IsPrValid(false);
                        }
                    }
                }
                else
                {
                    if (!IS_VALID)
                    {
                        if (IsPrValid != null)
                        {
                            IsPrValid(true);
                        }
                    }
                    // Set after the callback, so a repeated valid result never calls IsPrValid
                    // again.
                    IS_VALID = true;
                }
            }
        }

        private bool CheckDate()
        {
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.VDRSConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandText = "SELECT crdate FROM sys.sysdatabases WHERE name='VDRS'";
                    cmd.Connection = connection;
                    try
                    {
                        cmd.Connection.Open();
                        // A null result makes this cast throw, and that exception is caught below.
                        DateTime dt = (DateTime)cmd.ExecuteScalar();
                        // The lower bound of the fixed range is inclusive and the upper bound is
                        // exclusive.
                        if (DateTime.Now < dt || DateTime.Now < DateTime.Parse("2011-02-09") || DateTime.Now >= DateTime.Parse("2011-04-30"))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (SqlException) { }
                    catch (Exception) { }
                }
            }
            // Reached when a connection or query error is swallowed, so an unreachable database
            // counts as valid.
            return true;
        }

        private Guid GetMachineGuid()
        {
            Guid guid = new Guid();
            try
            {
                // The key is opened again on every access and none of the returned keys is
                // disposed.
                if (Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography") != null &&
                    Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography").GetValue("MachineGuid") != null)
                {
                    guid = new Guid(Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography").GetValue("MachineGuid").ToString());
                }
                return guid;
            }
            catch (Exception) { return Guid.Empty; }
        }

        private bool CheckMachineGuid()
        {
            // True only when this machine's registry GUID matches one of the three entries in
            // MachinesList.
            if (MachinesList.Contains(GetMachineGuid())) { return true; }
            return false;
        }
    }
}
