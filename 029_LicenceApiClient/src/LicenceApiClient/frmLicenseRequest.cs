/*
 * Shows a WinForms dialog where a user either requests a licence by entering contact details, or
 * enters an existing licence ID or e-mail and checks it against the licence server. The
 * constructor fills the contact fields from the server's licence list when the request already
 * carries an ID, and otherwise from saved user settings. Every server call first re-initializes
 * WebApiClient with the same "/Licenses" base and then blocks until the call completes. The
 * outcome goes back to the caller through LicenseID, Result and DialogResult. Closing the form
 * checks the entered ID once more and saves the contact fields.
 */
using Newtonsoft.Json;
using Syncfusion.WinForms.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Http.Formatting;
using System.Windows.Forms;
using CsvHelper;
using CsvHelper.Configuration;
using System.Configuration;
using System.ComponentModel;

namespace LicenceApiClient
{
	/// <summary>
	/// This is the frmLicenseRequest class
	/// </summary>
	public class frmLicenseRequest : SfForm
	{
		//Attributes
		public static string apiAddress = Common.Q8LicenseData.Lizenzserver + "/api";
		/// <summary>
		/// Licence ID accepted by the last server check, read through LicenseID; the closing
		/// handler sets it to empty when the check fails.
		/// </summary>
		private string licenseID;
		/// <summary>
		/// Request supplied by the caller; the handlers overwrite its Contact and LicenseID before
		/// each send, so the caller sees those changes.
		/// </summary>
		private LicenceRequest licenceRequest;
		/// <summary>
		/// Last server response with double quotes removed; the closing handler may strip a leading
		/// "NNN|" code from it.
		/// </summary>
		private string result;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private TextBox textVorname;
		private TextBox textNachname;
		private TextBox textFunktion;
		private TextBox textFirma;
		private TextBox textEMail;
		private TextBox textTelefon;
		private TextBox textAdresse;
		private TextBox textNachricht;
		private Button btnSend;
		private Label labelError;
		private RadioButton rbLizenceID;
		private TableLayoutPanel pnlLizenseRequest;
		private RadioButton rbHaveLicense;
		private TextBox txtLizenceID;
		private Button btnSettings;
		private PictureBox pictureBox1;
		private LinkLabel linkToTables;
		private Label labelSoftwareText;

		public string LicenseID
		{
			get { return licenseID; }
			set { licenseID = value; }
		}

		public string Result
		{
			get { return result; }
			set { result = value; }
		}

		/// <summary>
		/// Constructor for frmLicenseRequest class
		/// </summary>
		public frmLicenseRequest(LicenceRequest licenceRequest, bool allowRequestLicenceKey = true)
		{
			this.licenceRequest = licenceRequest;
			InitializeComponent();
			this.labelSoftwareText.Text = "Für Software \"" + licenceRequest.Software;
			DataTable licences = null;
			// With a known ID, the existing-licence option is selected and the server's list for
			// that ID is fetched to fill in the contact fields.
			if (!string.IsNullOrEmpty(licenceRequest.LicenseID))
			{
				this.rbHaveLicense.Checked = true;
				this.txtLizenceID.Text = licenceRequest.LicenseID;
				licences = getLicences(licenceRequest.LicenseID);
			}
			// The contact panel is editable only while the request option is selected, and the
			// check button works only while the existing-licence option is.
			this.tableLayoutPanel1.Enabled = this.rbLizenceID.Checked;
			this.btnSettings.Enabled = this.rbHaveLicense.Checked;
			// Starts as Cancel; the check in the closing handler replaces it with OK or Ignore.
			DialogResult = DialogResult.Cancel;
			// Only the first row is used, and each named column must be present in the CSV header;
			// each cell is cast to string.
			if (licences != null && licences.Rows.Count > 0)
			{
				textVorname.Text = (string)licences.Rows[0]["Vorname"];
				textNachname.Text = (string)licences.Rows[0]["Nachname"];
				textFunktion.Text = (string)licences.Rows[0]["Funktion"];
				textFirma.Text = (string)licences.Rows[0]["Firma"];
				textEMail.Text = (string)licences.Rows[0]["Email"];
				textTelefon.Text = (string)licences.Rows[0]["Telefon"];
				textAdresse.Text = (string)licences.Rows[0]["Adresse"];
			}
			else
			{
				textVorname.Text = Properties.Settings.Default.Vorname;
				textNachname.Text = Properties.Settings.Default.Nachname;
				textFunktion.Text = Properties.Settings.Default.Funktion;
				textFirma.Text = Properties.Settings.Default.Firma;
				textEMail.Text = Properties.Settings.Default.Email;
				textTelefon.Text = Properties.Settings.Default.Telefon;
				textAdresse.Text = Properties.Settings.Default.Adresse;
			}
			// The message field always comes from settings, even when a row was found.
			textNachricht.Text = Properties.Settings.Default.Nachricht;
			// When a new key may not be requested, the user can only enter an existing licence.
			if (!allowRequestLicenceKey)
			{
				rbHaveLicense.Checked = true;
				rbLizenceID.Enabled = false;
			}
		}
		/// <summary>
		/// Livecycle event OnLoad
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmLicenseRequest_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Livecycle event OnClick of RadioButton that changes the active status of all controls within the request form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbData_CheckedChanged(object sender, EventArgs e)
		{
			// Only rbLizenceID's CheckedChanged is wired up, but both radio buttons share
			// pnlLizenseRequest, so toggling either one changes rbLizenceID and runs this handler.
			tableLayoutPanel1.Enabled = rbLizenceID.Checked;
			linkToTables.Enabled = rbHaveLicense.Checked;
			btnSettings.Enabled = rbHaveLicense.Checked;
			txtLizenceID.Enabled = rbHaveLicense.Checked;
		}

		/// <summary>
		/// Livecycle event OnClick of the button that sends the licence request
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSend_Click(object sender, EventArgs e)
		{
			// An empty e-mail field cancels sending without any message.
			if (String.IsNullOrEmpty(textEMail.Text))
				return;

			// Builds the contact as tag-delimited text; double quotes are backslash-escaped in
			// every field except e-mail.
			licenceRequest.Contact = ($"<Vorname>{textVorname.Text.Replace("\"", "\\\"")}\"</Vorname>" +
										$"<Nachname>{textNachname.Text.Replace("\"", "\\\"")}\"</Nachname>" +
										$"<Funktion>{textFunktion.Text.Replace("\"", "\\\"")}\"</Funktion>" +
										$"<Firma>{textFirma.Text.Replace("\"", "\\\"")}\"</Firma>" +
										$"<Email>{textEMail.Text}\"</Email>" +
										$"<Telefon>{textTelefon.Text.Replace("\"", "\\\"")}\"</Telefon>" +
										$"<Adresse>{textAdresse.Text.Replace("\"", "\\\"")}\"</Adresse>" +
										$"<Nachricht>{textNachricht.Text.Replace("\"", "\\\"")}");
			string response;
			WebApiClient.Initialize(Common.Q8LicenseData.Lizenzserver + "/Licenses");
			// Blocks the UI thread until the server answers; quotes are removed before the prefix
			// test.
			response = WebApiClient.CheckLicence(licenceRequest).GetAwaiter().GetResult().Replace("\"", "");
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			string message;
			// Any reply starting with "E-Mail an " counts as success. Any other reply is shown
			// after the invalid-licence text. Sending neither closes the form nor sets
			// DialogResult.
			if (response.StartsWith("E-Mail an "))
			{
				message = "Ihr Zugang wurde beantragt. Sie erhalten den Zugang per Mail an die angegebene Adresse. \n" +
							"Sie können Ihren Zugang auch im menü Hilfe - Lizenzanfrage " +
							"erneut eintragen. \nDann sehen Sie auch die aktuellen Aktivitäten Ihrer Lizenz.";
			}
			else
			{
				message = "Ungültige Lizenz" + response;
			}
			MessageBox.Show(this, message, Text, buttons, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Livecycle event OnClick of the button that checks an existing licence request
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSettings_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtLizenceID.Text))
				return;

			licenceRequest.LicenseID = txtLizenceID.Text;
			string response;
			WebApiClient.Initialize(Common.Q8LicenseData.Lizenzserver + "/Licenses");
			response = WebApiClient.CheckLicence(licenceRequest).GetAwaiter().GetResult();
			Result = response.Replace("\"", "");
			// An exact "E-Mail an " keeps the typed ID. Any other reply except exactly "Error:" is
			// taken as the licence ID itself; for example, a reply of ABC123 sets LicenseID to
			// ABC123.
			if (Result == "E-Mail an ")
			{
				LicenseID = txtLizenceID.Text;
				DialogResult = DialogResult.OK;
			}
			else if (Result != "Error:")
			{
				LicenseID = Result;
				DialogResult = DialogResult.OK;
			}
			else if (Result == txtLizenceID.Text)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				LicenseID = string.Empty;
				DialogResult = DialogResult.Ignore;
			}
			// Close raises FormClosing, which checks the ID with the server a second time and may
			// overwrite the DialogResult set above.
			Close();
		}

		/// <summary>
		/// Livecycle event OnClosing that checks the entered licence and stores the UI controls' values within the current user configuration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmLicenseRequest_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close, including the window's close box, and the DialogResult it sets
			// becomes the dialog's result.
			if (!string.IsNullOrWhiteSpace(txtLizenceID.Text))
			{
				licenceRequest.LicenseID = txtLizenceID.Text;
				string response;
				WebApiClient.Initialize(Common.Q8LicenseData.Lizenzserver + "/Licenses");
				response = WebApiClient.CheckLicence(licenceRequest).GetAwaiter().GetResult();
				Result = response.Replace("\"", "");
				if (Result == "E-Mail an ")
				{
					LicenseID = txtLizenceID.Text;
					DialogResult = DialogResult.OK;
				}
				else if (Result.Length > 3 && int.TryParse(Result.Substring(0, 3), out int code) && Result[3] == '|')
				{
					Result = Result.Substring(4);
					DialogResult = DialogResult.Ignore;
				}
				else
				{
					LicenseID = string.Empty;
					DialogResult = DialogResult.Ignore;
				}
			}
			// Contact fields are saved even when the check failed, so the constructor can fill
			// them in next time.
			Properties.Settings.Default.Vorname = textVorname.Text;
			Properties.Settings.Default.Firma = textFirma.Text;
			Properties.Settings.Default.Nachricht = textNachricht.Text;
			Properties.Settings.Default.Adresse = textAdresse.Text;
			Properties.Settings.Default.Nachname = textNachname.Text;
			Properties.Settings.Default.Telefon = textTelefon.Text;
			Properties.Settings.Default.Email = textEMail.Text;
			Properties.Settings.Default.Funktion = textFunktion.Text;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Livecycle event OnClick of the link lable to fetch all licences for the given email
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The typed text is the lookup key for the licence list; an empty field does nothing.
			if (txtLizenceID.Text.Length == 0)
				return;
			var licenses = getLicences(txtLizenceID.Text);
			new frmLizenzenTabelle(licenses).ShowDialog();
		}

		/// <summary>
		/// Fetches the server's licence list as semicolon-separated CSV with a header row and loads
		/// it into a DataTable whose column names come from that header.
		/// </summary>
		private DataTable getLicences(string email)
		{
			DataTable dataTable = new DataTable();
			WebApiClient.Initialize(Common.Q8LicenseData.Lizenzserver + "/Licenses");
			string csv = WebApiClient.GetAllLicenses(email).GetAwaiter().GetResult();
			// Removing the "<br>" markers and turning literal backslash-n sequences into real
			// newlines leaves one CSV record per line.
			csv = csv.Replace($"<br>", "");
			csv = csv.Replace("\\n", "\n");
			try
			{
				using (StringReader text = new StringReader(csv))
				{
					// The current culture governs value parsing, while the delimiter is fixed to
					// ";".
					var configuration = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture) { Delimiter = ";", };
					using (var csvReader = new CsvReader(text, configuration))
					using (var dataReader = new CsvDataReader(csvReader))
					{
						dataTable.Load(dataReader);
					}
				}
			}
			catch (Exception ex)
			{
				// Only parsing sits inside the try block: parse errors are shown and the table is
				// still returned, possibly empty, whereas a failing server call reaches the
				// caller.
				MessageBox.Show(ex.Message);
			}
			return dataTable;
		}

		private void labelError_DoubleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Called when [close]
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when it exists, then lets the base form release its
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.textVorname = new TextBox();
			this.textNachname = new TextBox();
			this.textFunktion = new TextBox();
			this.textFirma = new TextBox();
			this.textEMail = new TextBox();
			this.textTelefon = new TextBox();
			this.textAdresse = new TextBox();
			this.textNachricht = new TextBox();
			this.pictureBox1 = new PictureBox();
			this.btnSend = new Button();
			this.labelError = new Label();
			this.rbLizenceID = new RadioButton();
			this.pnlLizenseRequest = new TableLayoutPanel();
			this.btnSettings = new Button();
			this.rbHaveLicense = new RadioButton();
			this.txtLizenceID = new TextBox();
			this.linkToTables = new LinkLabel();
			this.labelSoftwareText = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlLizenseRequest.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.pnlLizenseRequest.SetColumnSpan(this.tableLayoutPanel1, 2);
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.textFunktion, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.textTelefon, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.textEMail, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textVorname, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.textNachricht, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.textNachname, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.textAdresse, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.textFirma, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnSend, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.labelError, 0, 8);
			this.tableLayoutPanel1.Location = new Point(3, 61);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(490, 452);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(3, 5);
			this.label1.Margin = new Padding(3, 5, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(54, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Vorname:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(3, 45);
			this.label2.Margin = new Padding(3, 5, 3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(70, 17);
			this.label2.TabIndex = 1;
			this.label2.Text = "Nachname:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(3, 245);
			this.label3.Margin = new Padding(3, 5, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(55, 17);
			this.label3.TabIndex = 5;
			this.label3.Text = "Adresse :";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(3, 205);
			this.label4.Margin = new Padding(3, 5, 3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(50, 17);
			this.label4.TabIndex = 4;
			this.label4.Text = "Telefon:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(3, 165);
			this.label5.Margin = new Padding(3, 5, 3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(44, 17);
			this.label5.TabIndex = 3;
			this.label5.Text = "E-Mail:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(3, 125);
			this.label6.Margin = new Padding(3, 5, 3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(40, 17);
			this.label6.TabIndex = 2;
			this.label6.Text = "Firma:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(3, 85);
			this.label7.Margin = new Padding(3, 5, 3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(109, 17);
			this.label7.TabIndex = 6;
			this.label7.Text = "Funktion:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(3, 285);
			this.label8.Margin = new Padding(3, 5, 3, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(89, 17);
			this.label8.TabIndex = 7;
			this.label8.Text = "Nachricht:";
			// 
			// textVorname
			// 
			this.textVorname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textVorname.Location = new Point(118, 3);
			this.textVorname.Margin = new Padding(3, 3, 3, 12);
			this.textVorname.Name = "textVorname";
			this.textVorname.Size = new Size(274, 25);
			this.textVorname.TabIndex = 8;
			// 
			// textNachname
			// 
			this.textNachname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textNachname.Location = new Point(118, 43);
			this.textNachname.Margin = new Padding(3, 3, 3, 12);
			this.textNachname.Name = "textNachname";
			this.textNachname.Size = new Size(274, 25);
			this.textNachname.TabIndex = 9;
			// 
			// textFunktion
			// 
			this.textFunktion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textFunktion.Location = new Point(118, 83);
			this.textFunktion.Margin = new Padding(3, 3, 3, 12);
			this.textFunktion.Name = "textFunktion";
			this.textFunktion.Size = new Size(274, 25);
			this.textFunktion.TabIndex = 10;
			// 
			// textFirma
			// 
			this.textFirma.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textFirma.Location = new Point(118, 123);
			this.textFirma.Margin = new Padding(3, 3, 3, 12);
			this.textFirma.Name = "textFirma";
			this.textFirma.Size = new Size(274, 25);
			this.textFirma.TabIndex = 11;
			// 
			// textEMail
			// 
			this.textEMail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textEMail.Location = new Point(118, 163);
			this.textEMail.Margin = new Padding(3, 3, 3, 12);
			this.textEMail.Name = "textEMail";
			this.textEMail.Size = new Size(274, 25);
			this.textEMail.TabIndex = 12;
			// 
			// textTelefon
			// 
			this.textTelefon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textTelefon.Location = new Point(118, 203);
			this.textTelefon.Margin = new Padding(3, 3, 3, 12);
			this.textTelefon.Name = "textTelefon";
			this.textTelefon.Size = new Size(274, 25);
			this.textTelefon.TabIndex = 13;
			// 
			// textAdresse
			// 
			this.textAdresse.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.SetColumnSpan(this.textAdresse, 2);
			this.textAdresse.Location = new Point(118, 243);
			this.textAdresse.Margin = new Padding(3, 3, 3, 12);
			this.textAdresse.Name = "textAdresse";
			this.textAdresse.Size = new Size(369, 25);
			this.textAdresse.TabIndex = 14;
			// 
			// textNachricht
			// 
			this.textNachricht.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.SetColumnSpan(this.textNachricht, 2);
			this.textNachricht.Location = new Point(118, 283);
			this.textNachricht.Margin = new Padding(3, 3, 3, 12);
			this.textNachricht.MinimumSize = new Size(4, 64);
			this.textNachricht.Multiline = true;
			this.textNachricht.Name = "textNachricht";
			this.textNachricht.ScrollBars = ScrollBars.Both;
			this.textNachricht.Size = new Size(369, 86);
			this.textNachricht.TabIndex = 15;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pictureBox1.Image = global::LicenceApiClient.Properties.Resources.Logo;
			this.pictureBox1.Location = new Point(402, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.tableLayoutPanel1.SetRowSpan(this.pictureBox1, 4);
			this.pictureBox1.Size = new Size(85, 133);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// btnSend
			// 
			this.btnSend.Anchor = AnchorStyles.Top;
			this.btnSend.AutoSize = true;
			this.btnSend.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSend.Location = new Point(398, 384);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new Size(89, 45);
			this.btnSend.TabIndex = 16;
			this.btnSend.Text = "OK";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			// 
			// labelError
			// 
			this.labelError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.labelError.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.labelError, 2);
			this.labelError.Location = new Point(3, 384);
			this.labelError.Margin = new Padding(3, 3, 3, 0);
			this.labelError.Name = "labelError";
			this.labelError.Size = new Size(389, 68);
			this.labelError.TabIndex = 17;
			this.labelError.Text = "Bitte geben Sie Ihre Kontaktdaten ein, um eine Lizenz anzufordern.";
			this.labelError.DoubleClick += new EventHandler(this.labelError_DoubleClick);
			// 
			// rbLizenceID
			// 
			this.rbLizenceID.AutoSize = true;
			this.rbLizenceID.Checked = true;
			this.rbLizenceID.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbLizenceID.Location = new Point(3, 30);
			this.rbLizenceID.Name = "rbLizenceID";
			this.rbLizenceID.Size = new Size(203, 25);
			this.rbLizenceID.TabIndex = 1;
			this.rbLizenceID.TabStop = true;
			this.rbLizenceID.Text = "Anforderung einer Lizenz";
			this.rbLizenceID.UseVisualStyleBackColor = true;
			this.rbLizenceID.CheckedChanged += new EventHandler(this.rbData_CheckedChanged);
			// 
			// pnlLizenseRequest
			// 
			this.pnlLizenseRequest.AutoScroll = true;
			this.pnlLizenseRequest.ColumnCount = 2;
			this.pnlLizenseRequest.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.pnlLizenseRequest.ColumnStyles.Add(new ColumnStyle());
			this.pnlLizenseRequest.Controls.Add(this.rbLizenceID, 0, 1);
			this.pnlLizenseRequest.Controls.Add(this.tableLayoutPanel1, 0, 2);
			this.pnlLizenseRequest.Controls.Add(this.btnSettings, 1, 4);
			this.pnlLizenseRequest.Controls.Add(this.rbHaveLicense, 0, 3);
			this.pnlLizenseRequest.Controls.Add(this.txtLizenceID, 0, 4);
			this.pnlLizenseRequest.Controls.Add(this.linkToTables, 1, 3);
			this.pnlLizenseRequest.Controls.Add(this.labelSoftwareText, 0, 0);
			this.pnlLizenseRequest.Dock = DockStyle.Fill;
			this.pnlLizenseRequest.Location = new Point(6, 6);
			this.pnlLizenseRequest.Name = "pnlLizenseRequest";
			this.pnlLizenseRequest.RowCount = 5;
			this.pnlLizenseRequest.RowStyles.Add(new RowStyle());
			this.pnlLizenseRequest.RowStyles.Add(new RowStyle());
			this.pnlLizenseRequest.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.pnlLizenseRequest.RowStyles.Add(new RowStyle());
			this.pnlLizenseRequest.RowStyles.Add(new RowStyle());
			this.pnlLizenseRequest.Size = new Size(496, 594);
			this.pnlLizenseRequest.TabIndex = 2;
			// 
			// btnSettings
			// 
			this.btnSettings.AutoSize = true;
			this.btnSettings.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
			this.btnSettings.Location = new Point(380, 564);
			this.btnSettings.Margin = new Padding(3, 2, 3, 3);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new Size(97, 27);
			this.btnSettings.TabIndex = 1;
			this.btnSettings.Text = "OK";
			this.btnSettings.UseVisualStyleBackColor = true;
			this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
			// 
			// rbHaveLicense
			// 
			this.rbHaveLicense.Anchor = AnchorStyles.Left;
			this.rbHaveLicense.AutoSize = true;
			this.rbHaveLicense.Font = new Font("Segoe UI", 12F);
			this.rbHaveLicense.Location = new Point(3, 528);
			this.rbHaveLicense.Margin = new Padding(3, 6, 3, 3);
			this.rbHaveLicense.Name = "rbHaveLicense";
			this.rbHaveLicense.Size = new Size(240, 25);
			this.rbHaveLicense.TabIndex = 2;
			this.rbHaveLicense.TabStop = true;
			this.rbHaveLicense.Text = "Bereits vorhandene Lizenzanfrage";
			this.rbHaveLicense.UseVisualStyleBackColor = true;
			// 
			// txtLizenceID
			// 
			this.txtLizenceID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtLizenceID.Enabled = false;
			this.txtLizenceID.Location = new Point(9, 565);
			this.txtLizenceID.Margin = new Padding(9, 3, 3, 3);
			this.txtLizenceID.Name = "txtLizenceID";
			this.txtLizenceID.Size = new Size(365, 25);
			this.txtLizenceID.TabIndex = 0;
			// 
			// linkToTables
			// 
			this.linkToTables.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.linkToTables.AutoSize = true;
			this.linkToTables.Enabled = false;
			this.linkToTables.Location = new Point(380, 522);
			this.linkToTables.Margin = new Padding(3, 6, 3, 6);
			this.linkToTables.Name = "linkLabel1";
			this.linkToTables.Size = new Size(113, 34);
			this.linkToTables.TabIndex = 3;
			this.linkToTables.TabStop = true;
			this.linkToTables.Text = "Lizenzen";
			this.linkToTables.TextAlign = ContentAlignment.TopCenter;
			this.linkToTables.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// labelSoftwareText
			// 
			this.labelSoftwareText.AutoSize = true;
			this.pnlLizenseRequest.SetColumnSpan(this.labelSoftwareText, 2);
			this.labelSoftwareText.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelSoftwareText.ForeColor = Color.RoyalBlue;
			this.labelSoftwareText.Location = new Point(3, 0);
			this.labelSoftwareText.Margin = new Padding(3, 0, 3, 6);
			this.labelSoftwareText.Name = "labelSoftwareText";
			this.labelSoftwareText.Size = new Size(212, 21);
			this.labelSoftwareText.TabIndex = 4;
			this.labelSoftwareText.Text = "Software muss registriert werden";
			// 
			// frmLicenseRequest
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = SystemColors.Window;
			this.ClientSize = new Size(508, 612);
			this.Controls.Add(this.pnlLizenseRequest);
			this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(524, 618);
			this.Name = "frmLicenseRequest";
			this.Padding = new Padding(6, 6, 6, 12);
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Style.BackColor = SystemColors.Window;
			this.Style.MdiChild.IconHorizontalAlignment = HorizontalAlignment.Center;
			this.Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
			this.Text = "Lizenzanfrage";
			this.FormClosing += new FormClosingEventHandler(this.frmLicenseRequest_FormClosing);
			this.Load += new EventHandler(this.frmLicenseRequest_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlLizenseRequest.ResumeLayout(false);
			this.pnlLizenseRequest.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
