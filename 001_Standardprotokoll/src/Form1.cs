/*
 * On load, the form lists the process's command-line arguments in the text box and titles the
 * window with the executable's file name without its extension. If there are no arguments, it
 * shows a message and ends the application. A first argument starting with "***$" is split into
 * '$'-separated records, and each record with exactly three comma-separated fields is added as its
 * own block. mach_irgendwas takes an Inventor document and may report it in a message box.
 */
namespace Standardprotokoll
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            Load += new System.EventHandler(Form1_Load);
            InitializeComponent();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Element 0 is the executable path, so real arguments start at index 1; three
            // arguments give Length 4 and loopTo 3.
            string[] args = global::System.Environment.GetCommandLineArgs();
            Text = System.IO.Path.GetFileNameWithoutExtension(args[0]);
            if (args.Length == 1)
            {
                global::Microsoft.VisualBasic.Interaction.MsgBox("Keine Argumente übergeben! (In der Konfiguration -> Beim Speichern 2 -> Haken Befehlsargumente gesetzt?)");
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
            TextBox1.Text = "Übergebenes Argument:\r\n";
            int loopTo = args.Length - 1;
            for (int i = 1; i <= loopTo; i++)
                TextBox1.Text = TextBox1.Text + args[i] + "\r\n";
            string m = "leer";
            if (!args[1].StartsWith("***$"))
            {
                m = args[1];
            }
            else
            {
                // Example: "***$a.ipt,Next,First" splits into "***" and "a.ipt,Next,First"; only
                // the second has three fields, so only it is shown.
                string[] system3 = args[1].Split('$');
                string[] system4 = system3;
                foreach (string system5 in system4)
                {
                    string[] system1 = system5.Split(',');
                    if (system1.Length == 3)
                    {
                        string oFile = system1[0];
                        string NextSubIterName = system1[1];
                        string FirstSubIterName = system1[2];
                        // m takes the third field of the first valid record; later records see m
                        // no longer equal to "leer" and leave it unchanged.
                        if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(m, "leer", false) == 0)
                            m = system1[2];
                        TextBox1.Text = TextBox1.Text + "\r\n------------------\r\n";
                        TextBox1.Text = TextBox1.Text + oFile + "\r\n";
                        TextBox1.Text = TextBox1.Text + NextSubIterName + "\r\n";
                        TextBox1.Text = TextBox1.Text + FirstSubIterName + "\r\n";
                    }
                }
            }
        }
        private void mach_irgendwas(Inventor.Document oDoc)
        {
            // The message box is owned by this form, and its caption is the executable name that
            // Form1_Load put in Text.
            if (oDoc.FileSaveCounter > 0)
                System.Windows.Forms.MessageBox.Show(this, "Gespeichert: " + oDoc.FullFileName, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
            {
            }
        }
    }
}
