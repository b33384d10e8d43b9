/*
 * Finds, copies, creates and assigns Inventor appearance and material assets for part documents
 * and assembly occurrences, and turns the contents of open asset libraries into text lines. Each
 * lookup first asks the document's own asset collection by name, then falls back to a given asset
 * library and copies any hit into the document. When a name is found nowhere, the SetAppearance
 * methods can instead build a "Generic" appearance from a byte array. Failed lookups are swallowed
 * and become null, while failed creations and assignments show a message box. The static oApp
 * field is shared by all methods and must be set before the library listing is used.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace ITiPropertyBrowser
{
    public static partial class AssetManager
    {
        /// <summary>
        /// Set by LoadLibraries and LoadLibrary, filled from the occurrence in SetAppearance when
        /// still null, and read without a check by AlleBibliothekenAuflisten.
        /// </summary>
        public static Inventor.Application oApp;

        /// <summary>
        /// Opens each asset library listed in the active project, both the project list and the
        /// user list, through LoadLibrary.
        /// </summary>
        public static void LoadLibraries(Inventor.Application inventorApplication)
        {
            oApp = inventorApplication;

            Inventor.DesignProject oProj = oApp.DesignProjectManager.ActiveDesignProject;
            // Libraries are loaded only when exactly one is open at this point, so once this call
            // has opened further libraries, later calls return here without loading anything.
            if (oApp.AssetLibraries.Count != 1)
            {
                return;
            }

            foreach (ProjectAssetLibrary lib in oProj.AssetLibraries)
            {
                LoadLibrary(oApp, lib.FullFilename);
            }
            foreach (ProjectAssetLibrary lib in oProj.UserAssetLibraries)
            {
                LoadLibrary(oApp, lib.FullFilename);
            }
        }

        /// <summary>
        /// Overwrites oApp with the given application and returns the library opened from the file;
        /// exceptions from Open are not caught here.
        /// </summary>
        public static Inventor.AssetLibrary LoadLibrary(Inventor.Application inventorApplication, string libraryFilename)
        {
            oApp = inventorApplication;

            return oApp.AssetLibraries.Open(libraryFilename);

        }
        /// <summary>
        /// Dispatches on the document type to the part or assembly overload; a null document or any
        /// other document type gives null.
        /// </summary>
        public static Inventor.Asset GetDocumentAppearance(Inventor.AssetLibrary sourceLibrary, Inventor.Document oDoc, string name)
        {
            Inventor.Asset result = null;
            if (oDoc != null)
            {
                if (oDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                    result = GetDocumentAppearance(sourceLibrary, (Inventor.PartDocument)oDoc, name);
                else if (oDoc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    result = GetDocumentAppearance(sourceLibrary, (Inventor.AssemblyDocument)oDoc, name);
            }
            return result;
        }

        /// <summary>
        /// A name missing from the part's assets makes get_Item throw, and the empty catch turns
        /// that into null. Only on such a miss is the library searched and the hit copied into the
        /// part, so later calls find and reuse the document copy instead of copying again.
        /// </summary>
        public static Inventor.Asset GetDocumentAppearance(Inventor.AssetLibrary sourceLibrary, Inventor.PartDocument oPartDoc, string name)
        {
            Inventor.Asset result = null;

            // Zuerst im Dokument suchen
            try
            {
                if (oPartDoc != null)
                    result = ((Inventor._Document)oPartDoc).AppearanceAssets.get_Item(name);
            }
            catch
            {
            }

            if (result != null)
                return result;

            // The returned asset is the copy that now lives in the document, not the library
            // asset, which is what the document assignment methods expect.
            Inventor.Asset sourceAppearance = GetLibraryAppearance(sourceLibrary, name);
            if (sourceAppearance != null)
                result = sourceAppearance.CopyTo(oPartDoc);

            return result;
        }

        /// <summary>
        /// Same document-then-library sequence as the part overload; here a null assembly makes the
        /// document lookup throw, and that exception also lands in the empty catch.
        /// </summary>
        public static Inventor.Asset GetDocumentAppearance(Inventor.AssetLibrary sourceLibrary, Inventor.AssemblyDocument oAssmDoc, string name)
        {
            Inventor.Asset result = null;

            // Zuerst im Dokument suchen
            try
            {
                result = ((Inventor._Document)oAssmDoc).AppearanceAssets.get_Item(name);
            }
            catch
            {
            }

            if (result != null)
                return result;

            Inventor.Asset sourceAppearance = GetLibraryAppearance(sourceLibrary, name);
            if (sourceAppearance != null)
                result = sourceAppearance.CopyTo(oAssmDoc);

            return result;


        }

        /// <summary>
        /// Material counterpart of the part appearance lookup, using MaterialAssets in both the
        /// document and the library; SetMaterial relies on it.
        /// </summary>
        public static Inventor.Asset GetDocumentMaterial(Inventor.AssetLibrary sourceLibrary, Inventor.PartDocument oPartDoc, string name)
        {
            Inventor.Asset result = null;

            // Zuerst im Dokument suchen
            try
            {
                if (oPartDoc != null)
                    result = ((Inventor._Document)oPartDoc).MaterialAssets.get_Item(name);
            }
            catch
            {
            }

            if (result != null)
                return result;

            Inventor.Asset sourceMaterial = GetLibraryMaterial(sourceLibrary, name);
            if (sourceMaterial != null)
                result = sourceMaterial.CopyTo(oPartDoc);

            return result;
        }

        /// <summary>
        /// Returns the library appearance with this name, or null when get_Item throws, for example
        /// for an unknown name or a null library.
        /// </summary>
        public static Inventor.Asset GetLibraryAppearance(AssetLibrary sourceLibrary, string assetName)
        {
            Inventor.Asset oResult = null;

            try
            {
                oResult = sourceLibrary.AppearanceAssets.get_Item(assetName);
            }
            catch
            {
            }
            return oResult;
        }
        /// <summary>
        /// Same as GetLibraryAppearance, but searches the library's material assets.
        /// </summary>
        public static Inventor.Asset GetLibraryMaterial(AssetLibrary sourceLibrary, string assetName)
        {
            Inventor.Asset oResult = null;

            try
            {
                oResult = sourceLibrary.MaterialAssets.get_Item(assetName);
            }
            catch
            {
            }
            return oResult;
        }

        /// <summary>
        /// Adds an appearance of the "Generic" kind with the name as both internal and display
        /// name, then hands the new asset and the byte array to SetAppearanceValues.
        /// </summary>
        public static Inventor.Asset CreateDocumentAppearance(Inventor.PartDocument oPartDoc, string appearanceName, Byte[] farbe)
        {
            Inventor.Asset conDocAppearance = null;

            try
            {
                conDocAppearance = ((_Document)oPartDoc).Assets
                    .Add(
                        (AssetTypeEnum)AssetTypeEnum.kAssetTypeAppearance,
                        "Generic",
                        appearanceName,
                        appearanceName);

                SetAppearanceValues(farbe, conDocAppearance);

            }
            catch
            {
                MessageBox.Show("Das Erstellen des Aussehen im Dokument " + oPartDoc.DisplayName + " ist gescheitert.", "Fehlermeldung");
            }

            return conDocAppearance;
        }

        /// <summary>
        /// Assembly version of the part overload, with the same return values on failure.
        /// </summary>
        public static Inventor.Asset CreateDocumentAppearance(Inventor.AssemblyDocument oAssmDoc, string appearanceName, Byte[] farbe)
        {
            Inventor.Asset conDocAppearance = null;

            try
            {
                conDocAppearance = ((_Document)oAssmDoc).Assets
                    .Add(AssetTypeEnum.kAssetTypeAppearance,
                        "Generic",
                        appearanceName,
                        appearanceName);

                SetAppearanceValues(farbe, conDocAppearance);

            }
            catch
            {
                MessageBox.Show("Das Erstellen des Aussehen im Dokument " + oAssmDoc.DisplayName + " ist gescheitert.", "Fehlermeldung");
            }

            return conDocAppearance;
        }

        /// <summary>
        /// Creation from farbeFallsNichtVorhanden happens only when neither the part nor the
        /// library has the name and a colour was given; with no colour and no match, the part stays
        /// unchanged.
        /// </summary>
        public static void SetAppearance(string appearanceName, Inventor.PartDocument oPartDoc, Inventor.AssetLibrary sourceLibrary, Byte[] farbeFallsNichtVorhanden = null)
        {
            Inventor.Asset setAppearance = GetDocumentAppearance(sourceLibrary, (Inventor.PartDocument)oPartDoc, appearanceName);
            if (setAppearance == null && farbeFallsNichtVorhanden != null)
            {
                setAppearance = CreateDocumentAppearance(oPartDoc, appearanceName, farbeFallsNichtVorhanden);
            }
            if (setAppearance != null)
            {
                SetDocumentAppearance(setAppearance, oPartDoc);
            }
        }

        /// <summary>
        /// The appearance is looked up in, or created in, the application's active document, not
        /// the occurrence's own document, and is then assigned to the occurrence.
        /// </summary>
        public static void SetAppearance(string appearanceName, Inventor.ComponentOccurrence oOcc, Inventor.AssetLibrary sourceLibrary, Byte[] farbeFallsNichtVorhanden = null)
        {
            // Fills oApp from the occurrence only when no earlier call has set it.
            if (oApp == null)
            {
                oApp = (Inventor.Application)oOcc.Application;
            }
            var oDoc = oApp.ActiveDocument as Inventor.Document;
            Inventor.Asset setAppearance = GetDocumentAppearance(sourceLibrary, (Inventor.Document)oDoc, appearanceName);
            if (setAppearance == null && farbeFallsNichtVorhanden != null)
            {
                // Creation treats the active document as an assembly, so the occurrence is
                // expected to belong to the assembly being edited.
                setAppearance = CreateDocumentAppearance((Inventor.AssemblyDocument)oDoc, appearanceName, farbeFallsNichtVorhanden);
            }
            if (setAppearance != null)
            {
                SetDocumentAppearance(setAppearance, oOcc);
            }
            
        }

        /// <summary>
        /// When no material is found in the part or the library, a notice is shown and the method
        /// returns before touching the active material or the appearance source.
        /// </summary>
        public static void SetMaterial(string materialName, Inventor.PartDocument oPartDoc, Inventor.AssetLibrary sourceLibrary, bool resetAppearance)
        {
            Inventor.Asset setMaterial = GetDocumentMaterial(sourceLibrary, oPartDoc, materialName);
            if (setMaterial == null)
            {
                MessageBox.Show("Kann das Material " + materialName + ", ausgewählt werden." + "Es wird Standard-Material verwendet.", "Hinweis");
                return;
            }

            oPartDoc.ActiveMaterial = setMaterial;
            // Refreshes the first browser pane whose internal name ends in "MODEL" so the tree
            // shows the new material; if no pane matches, the refresh is skipped.
            BrowserPane currentPane = oPartDoc.BrowserPanes.Cast<BrowserPane>().FirstOrDefault(e => e.InternalName.EndsWith("MODEL") || e.InternalName.EndsWith("AC_BROWSER_PANE_MODEL"));
            if (currentPane != null)
            {
                currentPane.Update();
            }

            // With resetAppearance, the part takes its appearance from the material again, so the
            // new material's look replaces an appearance override.
            if (resetAppearance)
            {
                oPartDoc.AppearanceSourceType = AppearanceSourceTypeEnum.kMaterialAppearance;
            }
        }
        /// <summary>
        /// An assignment that throws is reported to the user with the part's display name, and the
        /// exception is not passed on.
        /// </summary>
        public static void SetDocumentAppearance(Inventor.Asset documentAppearance, Inventor.PartDocument oPartDoc)
        {
            try
            {
                oPartDoc.ActiveAppearance = documentAppearance;
            }
            catch
            {
                MessageBox.Show("Die Zuweisung des Aussehen " + oPartDoc.DisplayName + " ist gescheitert.", "Fehlermeldung");
            }
        }

        /// <summary>
        /// Same as the part version, but sets the occurrence's appearance and reports the
        /// occurrence name.
        /// </summary>
        public static void SetDocumentAppearance(Inventor.Asset documentAppearance, Inventor.ComponentOccurrence oOcc)
        {
            try
            {
                oOcc.Appearance = documentAppearance;
            }
            catch
            {
                MessageBox.Show("Die Zuweisung des Aussehen " + oOcc.Name + " ist gescheitert.", "Fehlermeldung");
            }
        }

        /// <summary>
        /// Joins the text lines of every library open in oApp, in collection order, by calling
        /// BibliothekAuflisten for each.
        /// </summary>
        public static List<String> AlleBibliothekenAuflisten()
        {
            AssetLibraries oLib = oApp.AssetLibraries;
            List<String> tabelle = new List<String>();
            foreach (AssetLibrary bibliothek in oLib)
            {
                tabelle.AddRange(BibliothekAuflisten(bibliothek));
            }
            return tabelle;
        }

        /// <summary>
        /// Builds tab-indented lines: library fields at one tab, then for each appearance asset a
        /// separator line and its fields at two tabs. After those come the lines that AssetProperty
        /// returns for each of its values, called with 8. Only the appearance assets are walked
        /// here, not the material assets.
        /// </summary>
        public static List<String> BibliothekAuflisten(AssetLibrary assetLib)
        {
            List<String> tabelle = new List<String>();
            tabelle.Add("Name: " + assetLib.DisplayName);
            tabelle.Add("\tAnzeigename: " + assetLib.DisplayName);
            tabelle.Add("\tInterner Name: " + assetLib.InternalName);
            tabelle.Add("\tDatei: " + assetLib.FullFileName);
            bool hasLocalAccess = assetLib.HasLocalAccess;
            tabelle.Add("\tLokaler Zugriff: " + hasLocalAccess);
            foreach (Asset material in assetLib.AppearanceAssets)
            {
                tabelle.Add("\t\t--------------------");
                tabelle.Add("\t\tMaterialname im Inventor: " + material.DisplayName);
                tabelle.Add("\t\tName: " + material.Name);
                hasLocalAccess = material.IsUsed;
                tabelle.Add("\t\tWird verwendet: " + hasLocalAccess);
                hasLocalAccess = material.IsReadOnly;
                tabelle.Add("\t\tSchreibgeschützt: " + hasLocalAccess);
                tabelle.Add("\t\tKategorie: " + material.CategoryName);
                foreach (AssetValue oAssetValue in material)
                {
                    tabelle.AddRange(AssetProperty(oAssetValue, 8));
                }
            }
            return tabelle;
        }

    }
}
