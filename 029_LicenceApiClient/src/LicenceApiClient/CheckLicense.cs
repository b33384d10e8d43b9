/*
 * Checks a software licence out and back in through LicencePropertyStore and LicenceManager,
 * showing problems in message boxes and logging progress to a file. CheckOut reads the stored
 * licence ID and asks the user for a new one when the stored data is marked LIFE or EXPIRED. It
 * then queries the licence manager and, on success, stores the returned data and the access time.
 * When the query fails with an expiration message, the time since the last stored access decides
 * whether a grace period still applies.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace LicenceApiClient
{
    public static class CheckLicense
    {
        /// <summary>
        /// Set once in the static constructor, before any method runs; logFilenamePath names a
        /// timestamped log file under the local application data folder.
        /// </summary>
        private static string logPath;
        private static string logFilename;
        private static string logFilenamePath;

        
        /// <summary>
        /// Returns true when licence data comes back or the grace period still applies, and false
        /// otherwise.
        /// </summary>
        public static bool CheckOut(System.Windows.Forms.Control messageBoxParent, string software, bool updateLicence)
        {
            string rqId;
            string lastValidDataRet;
            LicenceRequest dataRet;
            InputTextBox input;
            string ret;
            int pos;
            DateTime lastAccess;
            TimeSpan elaps;
            int lastValidNoClose=31;

            var log = MLOG.Log.getInstance(logFilenamePath);
            MLOG.Log.LogEnabled = true;

            rqId = LicencePropertyStore.GetLicenceIDFromSoftware(software, out lastValidDataRet);
            log.NewLine(lastValidDataRet ?? string.Empty, false);
            log.NewLine("Starte Komplettprüfung: "+software, false);
            log.NewLine("Get license for " + rqId, false);

            // The match ignores case. If the dialog is cancelled, the empty ID is still passed to
            // CheckForLicence.
            if(lastValidDataRet.ToUpper().Contains("LIFE") || lastValidDataRet.ToUpper().Contains("EXPIRED"))
            {
                // ask the user for a licence ID
                input = new InputTextBox();
                input.Title = "License request";
                input.Message = "There is no license for "+software+" on this system. Please enter your license ID";

                if (input.ShowDialog() != DialogResult.OK)
                    rqId = string.Empty;
                else
                    rqId = input.InputText;
            }

            dataRet = LicenceManager.CheckForLicence(messageBoxParent, software, rqId, true, updateLicence, out ret);
            log.NewLine("Got license " + ret, false);

            // When licence data came back along with a message, the message is only informational,
            // and the data is still stored below.
            if (ret != null && ret.Length > 0)
            {
                if (dataRet != null)
                    MessageBox.Show(messageBoxParent, ret, "License request error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if(ret.Contains($"Expiration date"))
                {
                    // Cuts the message just before the continuation sentence. Because of pos-1,
                    // one more character before it is dropped too. If the sentence is missing or
                    // starts the text, the message stays whole.
                    pos = ret.IndexOf("You may continue to use this software until");
                    if (pos > 0)
                        ret = ret.Substring(0, pos-1);

                    lastAccess = LicencePropertyStore.ReadLastValidAccess();
                    elaps = DateTime.Now-lastAccess;
                    // Whole days since the last valid access, rounded down. For example, 10.7 days
                    // gives 10, so the user is told 20 days remain. At 31 days or more, CheckOut
                    // returns false.
                    lastValidNoClose = (int)elaps.TotalDays;
                    if (lastValidNoClose < 31)
                    {
                        MessageBox.Show(messageBoxParent, $"Ihre Seriennummer von {software} ist leider auf diesem Computer abgelaufen. Sie können für {30-lastValidNoClose} Tage ohne Schließen der Anwendung weiterarbeiten. Bitte klicken Sie nicht auf OK.", "Überschreiten der Lizenzzeit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        return false;
                    }
                    // Nothing is stored here, so the grace period keeps counting from the earlier
                    // access.
                    return true;
                }
                else
                {
                    // If the message contains '|', only the text between the first and second '|'
                    // is shown.
                    var parts = ret.Split('|');
                    if (parts.Length > 1)
                        ret = parts[1];

                    MessageBox.Show(messageBoxParent, ret, "License request error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (dataRet != null)
            {
                LicencePropertyStore.Update(dataRet);
                // Resets the starting point that the grace-period calculation above measures from.
                LicencePropertyStore.StoreLastValidAccess();
                log.NewLine("Seriennummer erfolgreich eingelesen", false);
                return true;
            }

            // Reached when no licence data came back and no grace period applied.
            log.NewLine("Alle Prüfungen sind fehlgeschlagen. Damit ist eine Nutzung der Software nicht mehr möglich. Bitte wenden Sie sich an support@licensing.example.", false);
            return false;
        }



        /// <summary>
        /// release a licence
        /// </summary>
        /// <param name="software"></param>
        /// <returns></returns>
        public static bool CheckIn(string software)
        {
            string messageBoxParent;
            string pid;

            var rqId = LicencePropertyStore.GetLicenceIDFromSoftware(software, out pid);

            // The message text from the licence manager comes back through messageBoxParent, and
            // the manager's result is returned as is.
            return LicenceManager.CheckIn(software, rqId, out messageBoxParent, "", "");
        }

        static CheckLicense()
        {
            logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "solromex\\MQM32");
            // The timestamp is taken when the class is first used, so one process writes one log
            // file. The format uses "hh", a 12-hour clock, so a morning time and an afternoon time
            // produce the same text.
            logFilename = DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss").Replace(':', '_') + "_SolromexMQM32.log";
            logFilenamePath = Path.Combine(logPath, logFilename);
        }

    }
}
