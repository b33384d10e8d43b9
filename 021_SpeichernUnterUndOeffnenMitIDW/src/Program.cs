/*
 * Declares an entry point marked STAThread, whose empty body returns immediately.
 */
using System;
using Inventor;
using ITLib;
using ITKonfigHelper;
using System.Windows.Forms;
using System.Resources;


namespace SpeichernUnterUndOeffnenMitIDW
{
    public class Program
    {
        [STAThread]
        static void Main() {}
    }
}
