/*
 * Checks a licence server for a newer build of a named program and, if one exists, launches a
 * separate updater executable. CheckForUpdate first calls GetLastVersions to find the server's
 * entry for the program. It then compares dates read from the server file name and from the
 * installed version string. If the server date is later, it fetches the update text through
 * Download2 and passes it to the updater on the command line. Every server call first initialises
 * WebApiClient with the licence server address and blocks on the returned task.
 */
using Common;
using Newtonsoft.Json.Linq;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace LicenceApiClient
{
    public static class UpdateManager
    {
        /// <summary>
        /// Prüft auf Update und startet bei neuerer Version den Updater
        /// </summary>
        /// <param name="software">Name der Software</param>
        /// <param name="installedVersion">Version der installierten Software</param>
        /// <param name="dialogQuestion">Meldung des Abfragedialogs</param>
        /// <param name="saveFileDialogTitle">Titel des SaveFileDialogs</param>
        public static void CheckForUpdate(Control parent, string software, string installedVersion, string dialogQuestion, string saveFileDialogTitle, out string message, out bool isUpToDate)
        {
            message = string.Empty;
            isUpToDate = false;
            // When the server has no entry for this software, control falls through and the result
            // is up to date.
            if (GetLastVersions(software, out string versionFromServer, out string filename))
            {
                // Infotext aus Dateinamen extrahieren
                //
                DateTime dtVersionFromServer = GetInfoFromName(filename);
                DateTime dtVersionInstalled = GetInfoFromVersion(installedVersion);
                // A string that cannot be parsed yields DateTime.MinValue, so an unreadable server
                // date never triggers an update, while an unreadable installed version lets any
                // parsable server date win.
                if (dtVersionFromServer > dtVersionInstalled)
                {
                    // The server keeps the update payload under the same name with the extension
                    // ".updater".
                    string newfilename = Path.ChangeExtension(filename, ".updater");
                    string filepath = Download2(newfilename);

                    // Updater starten
                    //
                    string updater = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Updater\Updater.exe");

                    // Each argument is wrapped in double quotes, so values containing spaces reach
                    // the updater as single arguments.
                    var programInfo = new ProcessStartInfo(updater)
                    {
                        // Command Line
                        //
                        Arguments = "\"" + string.Join("\" \"",
                            filename,
                            saveFileDialogTitle,
                            software,
                            dialogQuestion,
                            filepath) + "\""
                    };
                    // The updater is started without waiting, and isUpToDate stays false on this
                    // path.
                    Process.Start(programInfo);
                    return;
                }
            }
            isUpToDate = true;
        }
        /// <summary>
        /// Extrahiert das Datum aus dem Dateinamen
        /// </summary>
        static DateTime GetInfoFromName(string filename)
        {
            string cleaned = Path.GetFileNameWithoutExtension(filename);
            // For example, "Tool_15-03-2023-7.zip" gives "15-03-2023-7"; with no underscore,
            // LastIndexOf returns -1 and the whole name is used.
            return GetInfoFromVersion(cleaned.Substring(cleaned.LastIndexOf('_') + 1));
        }
        /// <summary>
        /// Liest Datum aus Versionsstring
        /// </summary>
        static DateTime GetInfoFromVersion(string version)
        {
            string[] versionInfo = version.Split('-');
            string datum = version;
            // Only four-part strings are reordered; any other format goes to TryParse unchanged.
            if (versionInfo.Length == 4)
            {
                if (versionInfo[3].Length == 1)
                {
                    versionInfo[3] = "0" + versionInfo[3];
                }
                // Reverses the first three parts, so "15-03-2023-7" becomes "2023-03-15-07" after
                // the last part is padded to two digits.
                datum = $"{versionInfo[2]}-{versionInfo[1]}-{versionInfo[0]}-{versionInfo[3]}";
            }
            DateTime dt = new DateTime();
            bool isDate = DateTime.TryParse(datum, out dt);
            return dt;
        }
        /// <summary>
        /// Uses the WebApi to pull the informations of the actual version
        /// </summary>
        private static bool GetLastVersions(string software, out string version, out string name)
        {
            version = string.Empty;
            name = string.Empty;
            WebApiClient.Initialize(Q8LicenseData.Lizenzserver);
            var task = WebApiClient.GetLastVersions();
            // Strips quotes and collapses doubled backslashes twice, then splits on backslashes
            // into entries. It keeps the first entry that starts with the software name, so a name
            // that is a prefix of another can match the longer one.
            string versionsFromServer = task.GetAwaiter().GetResult().Replace("\"", "").Replace("\\\\", "\\").Replace("\\\\", "\\").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(x => x.StartsWith(software));
            if (versionsFromServer != null)
            {
                // An entry is expected as "name|version|file"; one with fewer than three fields
                // throws here.
                var infosFromServer = versionsFromServer.Split('|');
                version = infosFromServer[1];
                name = infosFromServer[2];
                return true;
            }
            return false;
        }
        public static string Download(string path, string target)
        {
            string sBase64 = "";
            string sErg = "";
            WebApiClient.Initialize(Q8LicenseData.Lizenzserver);
            var task = WebApiClient.GetLastVersion(path);
            sBase64 = task.GetAwaiter().GetResult();
            sBase64 = sBase64.Replace("\"", "");
            // An empty response returns an empty string, and no file is written.
            if (sBase64.Length > 0)
            {
                try
                {
                    var bytes = Convert.FromBase64String(sBase64);
                    File.WriteAllBytes(target, bytes);
                    sErg = "File recieved";
                }
                catch (Exception ex)
                {
                    // Decoding or write failures are returned as text instead of thrown, so
                    // callers must inspect the string.
                    sErg = ex.ToString();
                }
            }
            return sErg;
        }
        public static string Download2(string path)
        {
            string sBase64 = "";
            string sErg = "";
            WebApiClient.Initialize(Q8LicenseData.Lizenzserver);
            var task = WebApiClient.GetLastVersion(path);
            sBase64 = task.GetAwaiter().GetResult();
            sBase64 = sBase64.Replace("\"", "");
            if (sBase64.Length > 0)
            {
                try
                {
                    var bytes = Convert.FromBase64String(sBase64);
                    // Returns the decoded bytes as UTF-8 text instead of writing a file;
                    // CheckForUpdate passes this text to the updater as its last argument.
                    sErg = Encoding.UTF8.GetString(bytes);
                }
                catch (Exception ex)
                {
                    sErg = ex.ToString();
                }
            }
            return sErg;
        }
    }
}
