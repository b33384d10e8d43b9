using System;
using LicenceApiClient;
using Microsoft.VisualBasic;
using System.Security.Principal;
using System.Windows.Forms;

namespace LicenceApiClient
{
    /// <summary>
    /// Provides methods to manage software licences via an online API.
    /// </summary>
    /// <remarks>The LicenceManager class consolidates functionality for requesting, checking out, and
    /// checking in software licences. It sends web requests to the licence API. Applications use it to get valid
    /// licences, to release them when they are no longer needed, and to handle licence requests. All methods need a
    /// licence ID, and checking out may show a dialog to the user.</remarks>
    public static class LicenceManager
    {
        /// <summary>
        /// Checks for a valid software licence and prompts the user for a licence key if required.
        /// </summary>
        /// <remarks>If the server reports an invalid licence, or <paramref name="updateLicence"/> is <see
        /// langword="true"/>, a modal dialog may be shown so the user can choose or request a licence. The method
        /// communicates with a licence server, and the outcome is indicated by the return value and the
        /// <paramref name="message"/> parameter.</remarks>
        /// <param name="messageBoxParent">The control that owns the licence dialog, or <see langword="null"/>.</param>
        /// <param name="software">The name of the software for which the licence is being checked.</param>
        /// <param name="licenseID">The unique identifier of the licence being checked.</param>
        /// <param name="allowRequestLicenceKey">A value passed to the licence dialog that indicates whether the user can request a new licence key.</param>
        /// <param name="updateLicence">A value indicating whether the licence dialog is shown even if the server does not report an invalid licence.</param>
        /// <param name="message">When the method returns, contains a message providing additional information about the licence check
        /// result, such as errors or status updates.</param>
        /// <returns>A <see cref="LicenceRequest"/> object if a valid licence is checked out, otherwise <see langword="null"/>.
        /// The <paramref name="message"/> parameter will contain details about the result.</returns>
        public static LicenceRequest? CheckForLicence(Control? messageBoxParent, string software, string licenseID, bool allowRequestLicenceKey, bool updateLicence, 
            out string message)
        {
            string onlineResult;
            bool success = false;

            int onlineRequestResult;

            message = string.Empty;

            // Customer, contract, address and contact are sent empty; only the ID, action,
            // software, machine and user identify the checkout.
            var licenceRequest = new LicenceRequest
            {
                CustomerNo = "",
                ContractNo = "",
                IPAdress = "",
                LicenseID = licenseID,
                LicenceAction = LicenceAction.CheckOut,
                Software = software,
                MachineName = Environment.MachineName,
                User = Environment.UserName,
                Contact = ""
            };

            // The client is initialised on every call, before each request.
            WebApiClient.Initialize("https://licence.example");

            // GetAwaiter().GetResult() blocks the calling thread until the server answers, and a
            // faulted request throws its own exception rather than an AggregateException.
            var onlineResultTask = WebApiClient.CheckLicence(licenceRequest).GetAwaiter();

            // Quotes are removed so the comparisons below match the bare text; for example
            // "\"General: Success\"" becomes General: Success.
            onlineResult = onlineResultTask.GetResult().Replace("\"", string.Empty);

            if (onlineResult.StartsWith("+Fail: Licence invalid key") || updateLicence)
            {
                // The answer is split on '|' fields; the 606 and 607 branches read fields 1 and 2
                // from this array.
                string[] resultParts = onlineResult.Split('|');

                // The status code is read from the first three characters of the answer; if they
                // do not parse, onlineRequestResult stays 0, which matches none of the codes
                // below.
                int.TryParse(onlineResult.Substring(0, 3), out onlineRequestResult);
                if (onlineRequestResult == 600)
                {
                    message = "Die Lizenz ist ungültig. Bitte Lizenz erneuern.";
                }
                else if (onlineRequestResult == 601 || updateLicence)
                {
                    // New account => Reguest new licence
                    if (onlineRequestResult == 601)
                    {
                        // Clearing the ID means the dialog starts without a preselected licence
                        // when code 601 was returned.
                        licenceRequest.LicenseID = string.Empty;
                    }

                    var frmLicense = new frmLicenseRequest(licenceRequest, allowRequestLicenceKey);

                    // A null owner is passed through to ShowDialog unchanged.
                    DialogResult form = frmLicense.ShowDialog(messageBoxParent);

                    if (form == DialogResult.OK)
                    {
                        // This reports whatever LicenseID the request holds after the dialog
                        // closes.
                        message = $"Lizenz konnte nicht automatisch ausgewählt werden! Verfügbare Lizenz ist: {licenceRequest.LicenseID}";
                        success = true;
                    }
                    else if (form == DialogResult.Cancel)
                    {
                        message = "Keine Lizenz gewählt!";
                        success = false;
                    }
                    else
                    {
                        // Results other than OK and Cancel take the form's own Result text.
                        message = frmLicense.Result;
                        success = false;
                    }
                }
                else if (onlineRequestResult == 606)
                {
                    // For a field written as name=value, only the text after the first '=' is
                    // used.
                    string licenceValue = resultParts[1].Split('=')[1];
                    string detailValue = resultParts[2].Split('=')[1];
                    message = $"Lizenzhinweis: {licenceValue} / {detailValue}";
                }
                else if (onlineRequestResult == 607)
                {
                    message = resultParts[1];
                }
            }
            else
            {
                // Check if result if controlled by API Controller
                if (onlineResult == "General: Success")
                {
                    success = true;
                }
                else if (onlineResult.StartsWith("General: "))
                {
                    message = onlineResult;
                    success = false;
                }
                else if (onlineResult != "Exception: ")
                {
                    // Any answer that is not a "General: " message and not exactly "Exception: "
                    // is taken as the licence ID and kept on the returned request.
                    licenceRequest.LicenseID = onlineResult;
                    success = true;
                }
            }

            // Whenever success is false, this replaces any message set above with the prefix plus
            // the raw server answer.
            if (!success)
            {
                message = "Licence error: " + onlineResult;
                return null;
            }

            return licenceRequest;

        }

        /// <summary>
        /// Checks in the specified software licence, releasing it from the current user or machine.
        /// </summary>
        /// <remarks>This method communicates with a remote licence server to check in the specified
        /// licence. If the check-in is successful, the return value is <see langword="true"/> and the <paramref
        /// name="message"/> parameter contains "General: Success". Otherwise the method returns
        /// <see langword="false"/> and <paramref name="message"/> contains the server's answer.</remarks>
        /// <param name="software">The name of the software whose licence is to be checked in.</param>
        /// <param name="licenseID">The unique identifier of the licence to check in.</param>
        /// <param name="message">When the method returns, contains a status or error message describing the result of the check-in operation.</param>
        /// <param name="machineName">The name of the machine associated with the licence. If not specified, the current machine name is used.</param>
        /// <param name="user">The name of the user associated with the licence. If not specified, the current user name is used.</param>
        /// <returns><see langword="true"/> if the licence was checked in successfully; otherwise, <see langword="false"/>.</returns>
        public static bool CheckIn(string software, string licenseID, out string message, string machineName = "",
            string user = "")
        {
            string onlineResult;

            // Only an empty string falls back to the current machine; a null value is passed on as
            // is.
            if (machineName == "")
            {
                machineName = Environment.MachineName;
            }

            if (user == "")
            {
                user = Environment.UserName;
            }

            WebApiClient.Initialize("https://licence.example");

            var onlineResultTask = WebApiClient.CheckLicence(new LicenceRequest
            {
                LicenseID = licenseID,
                LicenceAction = LicenceAction.CheckIn,
                Software = software,
                MachineName = machineName,
                User = user,
                Contact = ""
            }).GetAwaiter();

            onlineResult = onlineResultTask.GetResult().Replace("\"", string.Empty);

            message = onlineResult;

            // Success needs an exact, case-sensitive match with the server text.
            return onlineResult == "General: Success";
        }
    }
}
