/*
 * Runs as a console tool that takes a path and a command word, registers a Syncfusion license, and
 * echoes both arguments. It compares the command against strings from MessageStrings, then either
 * checks out a customization through LicenceApiClient.CheckLicense.CheckOut or checks it in with
 * CheckIn. Only the check-out branch sets an exit code, seeding it from the path on success and
 * from zero on failure. An unrecognized command does nothing further.
 */
using Syncfusion.Licensing;
using Syncfusion.Windows.Forms;
using System;
using System.Windows.Forms;

class LicenseChecker
{
    static void Main(string[] args)
    {
        int sum = 0;
        // Exactly two arguments are required; any other count, including none, prints the usage
        // lines instead.
        if (args.Length == 2)
        {
            //Register Syncfusion license for WinForms
            SyncfusionLicenseProvider.RegisterLicense(MessageStrings.GetMessage(6559));

            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;

            var customCheckInPath = args[0];
            var command = args[1];

            Console.WriteLine(MessageStrings.GetMessage(6518) + customCheckInPath + MessageStrings.GetMessage(6521) + command);

            //Check Out a customization
            if (command == MessageStrings.GetMessage(6413) || command == MessageStrings.GetMessage(6420))
            {
                // Of the two accepted check-out commands, only the second passes true as the
                // option.
                bool checkOutOption = command == MessageStrings.GetMessage(6420);
                if (LicenceApiClient.CheckLicense.CheckOut(null, customCheckInPath, checkOutOption))
                {
                    //successfully checked out
                    Console.WriteLine(MessageStrings.GetMessage(6429));
                    // Weighted character sum with 1-based positions: for "ab" it is 97*1 + 98*2 =
                    // 293, giving seed -293.
                    for (int index = 0; index < customCheckInPath.Length; index++)
                    {
                        sum += customCheckInPath[index] * (index + 1);
                    }
                }
                else
                {
                    Console.WriteLine(MessageStrings.GetMessage(6454));
                }

                // On a failed check-out, sum stays 0, so the seed is 0.
                Environment.ExitCode = new Random(-sum).Next();
            }
            else if (command == MessageStrings.GetMessage(6355))
            {
                //Check in the customization
                LicenceApiClient.CheckLicense.CheckIn(customCheckInPath);
            }
        }
        else
        {
            Console.WriteLine(MessageStrings.GetMessage(6363));
            Console.WriteLine("");
            Console.WriteLine(MessageStrings.GetMessage(6161));
            Console.WriteLine(MessageStrings.GetMessage(6227));
            Console.WriteLine(MessageStrings.GetMessage(6246));
            Console.WriteLine(MessageStrings.GetMessage(7107));
            Console.WriteLine(MessageStrings.GetMessage(6186));
            Console.WriteLine(MessageStrings.GetMessage(6300));
            Console.WriteLine(MessageStrings.GetMessage(6269));
            Console.WriteLine(MessageStrings.GetMessage(6335));
            Console.WriteLine("");
            Console.WriteLine(MessageStrings.GetMessage(6325));
            Console.WriteLine(MessageStrings.GetMessage(7140));
        }
    }
}
