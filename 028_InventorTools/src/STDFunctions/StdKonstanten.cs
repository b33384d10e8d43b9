using System;

namespace STDFunctions
{
    /// <summary>What the tools show alike.</summary>
    public static class StdKonstanten
    {
        /// <summary>An error as a message box shows it: its type, message and where it was thrown, with the errors inside it.</summary>
        public static string FormatException(Exception ex)
        {
            return ex.ToString();
        }
    }
}
