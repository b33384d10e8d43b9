/*
 * Settings-form handlers for an export tab. Leaving the tab runs a check on paired text boxes and
 * checkboxes, saves the "epplan" tab's control values, and flattens the grid rows into one string
 * stored under KONFIGNAME+"Col" with cITKonfig.ZeileAktualisieren. Checkbox handlers enable or
 * disable a matching text box and button. Browse handlers write a chosen folder into one of those
 * text boxes, and a dialog edits the STL configuration text.
 */
using System;
using System.Windows.Forms;
using ITLib;
using log4net;
namespace InventorTools
{
	public partial class frmKonfig : Form
	{
		
		/// <summary>
		/// The sender is cast to TabPage, so a non-TabPage sender throws and is caught below.
		/// isDirty starts false and becomes true only if a checkbox gets cleared.
		/// </summary>
		private void Export_Leave (object sender, EventArgs e)
		{
			int x,z;
			string s;
			TabPage page;
			CheckBox TF;
			isDirty=false;
			try{
				page=(TabPage)(sender);
				for(x=0;x<page.Controls.Count;x++){
					if(page.Controls[x] is TextBox){
						if(page.Controls[x].Name.StartsWith("wertohnegrenzen")){
							TextBox TB=((TextBox)(page.Controls[x]));
							string T=TB.Text;
							string N=TB.Name;
							// The parameter name is taken from between the first and second
							// underscores. For example, "wertohnegrenzen_A_B" gives N "A_B", s
							// "A", and looks up the checkbox "invbezogenA_B".
							z=N.IndexOf('_');
							N=N.Substring(z+1);
							z=N.IndexOf('_');
							s=N.Substring(0,z);
							N="invbezogen"+N;
							TF=(CheckBox)(page.Controls[N]);
							// The user is warned only when the text is empty and its paired
							// checkbox is checked. The checkbox is then unticked.
							if(T==""){
								if(TF.Checked){
									MessageBox.Show(this,"Autodesk kennt den Parameter "+s+" nicht!","Achtung",MessageBoxButtons.OK,MessageBoxIcon.Error);
									TF.Checked=false;
									isDirty=true;
								}
							}
						}
					}
				}
			}
			catch(Exception e1){
				// This catch returns early, so an exception in the check loop (such as a name
				// without a second underscore, or a missing checkbox) also skips saving the epplan
				// values and the grid string.
				string text="Fehler beim Lesen des Parameters\n";
				text=text+e1.ToString();
				MessageBox.Show(this,text,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			this.SaveControlValues(mainTabs.TabPages["epplan"],"epplan");
			string M="";
			// A cell still being edited is committed first, so its value is part of the saved
			// string.
			if(this.dgvKonfig.IsCurrentCellInEditMode){
				this.dgvKonfig.EndEdit();
			}
			// Cells join with "," and rows with ";". For example, rows ("a","") and ("b","c") give
			// "a;b,c;". Empty cells and new rows are skipped, and a row whose cells are all empty
			// adds nothing.
			foreach (DataGridViewRow R in this.dgvKonfig.Rows){
				if(R.IsNewRow==false){
					String C="";
					foreach (DataGridViewCell d in R.Cells){
						if(!string.IsNullOrEmpty((string)d.Value)){
							C=C+(string)d.Value+",";
						}
					}
					// A row with at least one non-empty cell is kept, without its trailing comma.
					// For example, "ab,cd," gives "ab,cd;".
					if(C.Length>0){
						C=C.Substring(0,C.Length-1);
						M=M+C+";";
					}
				}
			}
			// An empty grid stores an empty string under this key.
			cITKonfig.ZeileAktualisieren(settingsTable,KONFIGNAME+"Col",M);
		}
		
		/// <summary>
		/// Each toggle handler enables its text box and button exactly when the checkbox is
		/// checked. Here textBox118 is the field BrowseForFolder fills.
		/// </summary>
		private void OnFirstOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox118.Enabled=ck.Checked;
			button100.Enabled=ck.Checked;
		}
		
		private void OnSecondOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox116.Enabled=ck.Checked;
			button99.Enabled=ck.Checked;
		}
		
		private void OnThirdOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox114.Enabled=ck.Checked;
			button98.Enabled=ck.Checked;
		}
		
		private void OnFourthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox112.Enabled=ck.Checked;
			button97.Enabled=ck.Checked;
		}
		
		private void OnFifthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox111.Enabled=ck.Checked;
			button96.Enabled=ck.Checked;
		}
		
		private void OnSixthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox109.Enabled=ck.Checked;
			button95.Enabled=ck.Checked;
		}
		
		private void OnSeventhOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox107.Enabled=ck.Checked;
			button94.Enabled=ck.Checked;
		}
		
		private void OnEighthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox103.Enabled=ck.Checked;
			button93.Enabled=ck.Checked;
		}
		
		private void OnNinthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox102.Enabled=ck.Checked;
			button92.Enabled=ck.Checked;
		}
		
		private void OnTenthOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox658.Enabled=ck.Checked;
			button656.Enabled=ck.Checked;
		}
		
		private void OnEleventhOptionToggled (object sender, EventArgs e)
		{
			CheckBox ck=(CheckBox)sender;
			textBox101.Enabled=ck.Checked;
			button91.Enabled=ck.Checked;
		}
		
		/// <summary>
		/// The dialog starts with no preselected path. If it is cancelled, the text box keeps its
		/// old value.
		/// </summary>
		private void BrowseForFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox118.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void BrowseForSecondFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox116.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void BrowseForThirdFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox114.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void BrowseForFourthFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox112.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void BrowseForFifthFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox111.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void BrowseForSixthFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox109.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		/// <summary>
		/// "Standard" is cleared before the dialog opens, so the dialog gets an empty
		/// configuration. If the dialog is cancelled afterwards, the text box stays empty rather
		/// than going back to "Standard".
		/// </summary>
		private void EditStlConfiguration (object sender, EventArgs e)
		{
			if(stlConfigTextBox.Text=="Standard"){
				stlConfigTextBox.Clear();
			}
			frmStlConfig frm = new frmStlConfig(stlConfigTextBox.Text);
			// Only an OK result copies frm.Config into the text box.
			if (frm.ShowDialog(this) == DialogResult.OK) {
				stlConfigTextBox.Text= frm.Config;
			}
		}
		
		private void BrowseForSeventhFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox107.Text=folderBrowserDialog1.SelectedPath;
			}
		}
		
		/// <summary>
		/// Same pattern as the other browse handlers, filling textBox103, the box enabled by
		/// OnEighthOptionToggled.
		/// </summary>
		private void BrowseForEighthFolder (object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				textBox103.Text=folderBrowserDialog1.SelectedPath;
			}
		}
	}
}
