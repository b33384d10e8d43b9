/*
 * Code-behind for the log window: it keeps the view scrolled to the newest text and hides itself
 * instead of closing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using ITLib;
using ITKonfigHelper;

//
namespace Referenzen_nach_Muster
{
    public partial class FormProtokollanzeige : Form
    {
        public FormProtokollanzeige()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after every text change, so newly appended log lines stay in view without the user
        /// scrolling.
        /// </summary>
        private void TxT_Protokollanzeige_Form_TextChanged(object sender, EventArgs e)
        {
            // Cursor ans Textende setzen und dorthin scrollen
            textBoxProtokollanzeige1.SelectionStart = textBoxProtokollanzeige1.Text.Length;
            textBoxProtokollanzeige1.ScrollToCaret();
        }

        private void buttonBeenden_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form instance and its text, so it can be shown again.
            this.Hide();
        }
    }
}
