/*
 * Collects, for one drawing file, the names of files to export, grouped by format (DWG, DXF, DWF,
 * BMP, JPG, TIFF, PDF), and answers export settings from a configuration table. Each setting is
 * read from the table cell named by the configuration name plus a suffix, using the table and name
 * given at construction. Callers add target names per format and check HatGültigeEinträge to see
 * whether any were added. They then read the lists and ask Exportpfad for each format's folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InventorHelpers;

namespace Referenzen_nach_Muster
{
    public class cIDWExportEintrag
    {
        private string _NameIDW;
        private string _NameErstansicht;
        private List<string> _DWGs;
        private List<string> _DXFs;
        private List<string> _DWFs;
        private List<string> _BMPs;
        private List<string> _JPGs;
        private List<string> _TIFFs;
        private List<string> _PDFs;

        /// <summary>
        /// Set by every Add method and never cleared, so true means at least one name was added
        /// through them.
        /// </summary>
        private bool _HatGültigeEinträge;
        private System.Data.DataTable _aktuelleKonfig;
        private string _KonfigName;

        public cIDWExportEintrag(string NameIDW, System.Data.DataTable AktuelleKonfig, string KonfigName)
        {
            _NameIDW = NameIDW;
            _NameErstansicht = null;
            _DWGs = new List<string>();
            _DXFs = new List<string>();
            _DWFs = new List<string>();
            _BMPs = new List<string>();
            _JPGs = new List<string>();
            _TIFFs = new List<string>();
            _PDFs = new List<string>();
            _HatGültigeEinträge = false;
            _aktuelleKonfig = AktuelleKonfig;
            _KonfigName = KonfigName;
        }

        public string NameIDW { get { return _NameIDW; } set { _NameIDW = value; } }
        public string NameErstansicht { get { return _NameErstansicht; } set { _NameErstansicht = value; } }

        public void AddDWG(string NameNeueExportdatei) { _DWGs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddDXF(string NameNeueExportdatei) { _DXFs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddDWF(string NameNeueExportdatei) { _DWFs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddBMP(string NameNeueExportdatei) { _BMPs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddJPG(string NameNeueExportdatei) { _JPGs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddTIFF(string NameNeueExportdatei) { _TIFFs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }
        public void AddPDF(string NameNeueExportdatei) { _PDFs.Add(NameNeueExportdatei); _HatGültigeEinträge = true; }

        /// <summary>
        /// The getters return the live lists, and adding to them directly does not set
        /// HatGültigeEinträge.
        /// </summary>
        public List<string> DWGs { get { return _DWGs; } }
        public List<string> DXFs { get { return _DXFs; } }
        public List<string> DWFs { get { return _DWFs; } }
        public List<string> BMPs { get { return _BMPs; } }
        public List<string> JPGs { get { return _JPGs;} }
        public List<string> TIFFs { get { return _TIFFs;} }
        public List<string> PDFs { get { return _PDFs; } }

        public bool HatGültigeEinträge { get { return _HatGültigeEinträge; } }

        /// <summary>
        /// Builds each key from the configuration name, a prefix and TYP. For example, KonfigName
        /// "K1" with TYP "DWG" reads "K1_RelativDWGPATH" and then "K1_AbsolutDWGPATH".
        /// </summary>
        public string Exportpfad(string TYP)
        {
            InventorTools.cITKonfig K = new InventorTools.cITKonfig();
            string TotalDir = "";
            string temp_DWG_Dir = TotalDir;
            bool Relativ = false;

            // A missing or non-boolean cell throws and the exception is swallowed, which leaves
            // Relativ false so the method returns an empty string.
            try
            {
                Relativ = Convert.ToBoolean(helper.ExcelTools.GetCellValue(_aktuelleKonfig, _KonfigName + "_Relativ" + TYP + "PATH"));
            }
            catch { }

            if (!Relativ)
            {
                return temp_DWG_Dir;
            }

            temp_DWG_Dir = helper.ExcelTools.GetCellValue(_aktuelleKonfig, _KonfigName + "_Absolut" + TYP + "PATH");

            // Paths starting with a dot are resolved against the process's current directory, and
            // a path that cannot be resolved becomes empty.
            if (temp_DWG_Dir.StartsWith("."))
            {
                try
                {
                    temp_DWG_Dir = System.IO.Path.GetFullPath(temp_DWG_Dir);
                }
                catch
                {
                    temp_DWG_Dir = "";
                }
            }

            if (temp_DWG_Dir.Length == 0)
            {
                return "";
            }

            // Ensures a trailing backslash so callers can append a file name, e.g. "C:\out"
            // becomes "C:\out\".
            if (temp_DWG_Dir[temp_DWG_Dir.Length - 1] != '\\') { temp_DWG_Dir += @"\"; }

            return temp_DWG_Dir;
        }

        /// <summary>
        /// Reads the _ZählerVerwenden cell as a boolean, and any failure, including a missing cell
        /// or unparsable text, yields false.
        /// </summary>
        public bool BilddateiZählerVerwenden()
        {
            try
            {
                InventorTools.cITKonfig K = new InventorTools.cITKonfig();

                return Convert.ToBoolean(helper.ExcelTools.GetCellValue(_aktuelleKonfig, _KonfigName + "_ZählerVerwenden"));
            }
            catch{}

            return false;
        }
    }
}
