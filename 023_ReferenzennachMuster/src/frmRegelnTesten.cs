/*
 * A dialog that sends each typed rule line through Form1.AusAltMachNeu and lists the results. It
 * holds the main form for its position, its file list and the conversion itself.
 */
using System;
using System.Linq;
using ITLib;
using ITKonfigHelper;
using System.Windows.Forms;

namespace Referenzen_nach_Muster
{
    public partial class frmRegelnTesten : Form
    {
        private Form1 Forml;

        public frmRegelnTesten(Form1 frm1)
        {
            InitializeComponent();
            Forml = frm1;
        }

        private void frmRegelnTesten_Load(object sender, EventArgs e)
        {

            Top = Forml.Top;
            // Top-aligned with the main form and placed 11 pixels to the right of its edge.
            Left = Forml.Left + Forml.Width + 11;
        }
        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void buttonTestregelUmwandlung_Click(object sender, EventArgs e)
        {
            textBoxTestUmwandlungErgebnis.Text = "";

            // Depends on the main form having controls named exactly "groupBoxDateiliste" and
            // "listViewDateiliste".
            GroupBox groupBoxDateiliste = (GroupBox)Forml.Controls["groupBoxDateiliste"];
            ListView listViewDateiliste = (ListView)groupBoxDateiliste.Controls["listViewDateiliste"];
            // With an empty file list nothing is converted, and the result box stays cleared.
            if (listViewDateiliste.Items.Count <= 0)
            {
                return;
            }

            string[] lineArray = textBoxTestregel.Lines;
            for (int i = 0; i < lineArray.Length; i++)
            {
                string zeile = lineArray[i];
                if (zeile.Length == 0)
                {
                    continue;
                }

                // Normalizes the line into a rule, so "abc" becomes "R/abc#", while "R/x#y" stays
                // unchanged.
                string regel = zeile.StartsWith("R/") ? zeile : "R/" + zeile;
                if (!regel.Contains("#"))
                {
                    regel = regel + "#";
                }

                // Each non-empty input line adds exactly one result line ending in CRLF.
                textBoxTestUmwandlungErgebnis.Text = textBoxTestUmwandlungErgebnis.Text + Forml.AusAltMachNeu(regel) + "\r\n";
            }
        }
    }
}
