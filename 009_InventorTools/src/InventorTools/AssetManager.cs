using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace InventorTools
{
    public static partial class AssetManager
    {
        /// <summary>
        /// Shared across all calls and overwritten by every LoadLibraries or LoadLibrary call.
        /// AlleBibliothekenAuflisten reads it without a check, so it must have been set first.
        /// </summary>
        public static Inventor.Application oApp;

        /// <summary>
        /// Lädt die für das Projekt definierten Bibliotheken
        /// </summary>
        /// <param name="inventorApplication"></param>
        public static void LoadLibraries(Inventor.Application inventorApplication)
        {
            oApp = inventorApplication;

            // Libraries are only opened when exactly one is loaded; with two or more open the
            // project's libraries are not loaded again, so loading stays a one-time step per
            // session.
            if (inventorApplication.AssetLibraries.Count == 1)
            {
                DesignProject oProject = inventorApplication.DesignProjectManager.ActiveDesignProject;
                foreach (ProjectAssetLibrary projectAssetLibrary in oProject.ProjectAssetLibraries)
                {
                    LoadLibrary(oApp, projectAssetLibrary.FullFileName);
                }
                foreach (ProjectAssetLibrary projectAssetLibrary in oProject.ExternalAssetLibraries)
                {
                    LoadLibrary(oApp, projectAssetLibrary.FullFileName);

                }
            }
        }


        /// <summary>
        /// Lädt eine Bibliothek
        /// </summary>
        /// <param name="inventorApplication">Die Inventor-Referenz</param>
        /// <param name="libraryFilename">Der Pfad zur Bibliothek</param>
        /// <returns></returns>
        public static AssetLibrary LoadLibrary(Inventor.Application inventorApplication, string libraryFilename)
        {
            oApp = inventorApplication;
            return oApp.AssetLibraries.Open(libraryFilename);
        }


        /// <summary>
        /// Ruft ein Bibliotheks-Asset ab
        /// </summary>
        /// <param name="sourceLibrary">The source library where to find the surface texture</param>
        /// <param name="oDoc"></param>
        /// <param name="name">The name of the surface texture to be found</param>
        /// <returns>The surface texture or null as result</returns>
        public static Asset GetDocumentAppearance(AssetLibrary sourceLibrary, Document oDoc, string name)
        {
            Asset texture = null;

            if (oDoc != null)
            {
                switch (oDoc.DocumentType)
                {
                    case DocumentTypeEnum.kPartDocumentObject:
                        // The cast is needed so overload resolution picks the part-specific lookup
                        // at compile time; without it this method would call itself forever. Any
                        // other document type leaves the result null.
                        texture = GetDocumentAppearance(sourceLibrary, (PartDocument)oDoc, name);
                        break;

                    case DocumentTypeEnum.kAssemblyDocumentObject:
                        texture = GetDocumentAppearance(sourceLibrary, (AssemblyDocument)oDoc, name);
                        break;
                }
            }

            return texture;
        }


        /// <summary>
        /// Ruft eine Bibliotheks-Asset im Teil-Dokument ab
        /// </summary>
        /// <param name="sourceLibrary">The source library where to find the surface texture</param>
        /// <param name="oPartDoc">Active PartDocument</param>
        /// <param name="name">The name of the surface texture to be found</param>
        /// <returns>The surface texture or null as result</returns>
        public static Asset GetDocumentAppearance(AssetLibrary sourceLibrary, PartDocument oPartDoc, string name)
        {
            Asset texture = null;
            try
            {
                if (oPartDoc != null)
                    texture = oPartDoc.AppearanceAssets[name];
            }
            catch { }
            // Both a missing name and an indexer failure end up here, because the catch above
            // swallows the failure and leaves texture null. The library copy is then placed in the
            // document, so later calls find it there.
            if (texture == null)
            {
                Asset tex = GetLibraryAppearance(sourceLibrary, name);
                if (tex != null)
                    texture = tex.CopyTo(oPartDoc);
            }

            return texture;
        }


        /// <summary>
        /// Ruft ein Bibliotheks-Asset im Baugruppen-Dokument ab
        /// Wenn es noch nicht in der Baugruppe vorhanden ist, dann wird es aus der Bibliothek geholt.
        /// </summary>
        /// <param name="sourceLibrary">The source library where to find the surface texture</param>
        /// <param name="oAssmDoc">Active AssemblyDocument</param>
        /// <param name="name">The name of the surface texture to be found</param>
        /// <returns>The surface texture or null as result</returns>
        public static Asset GetDocumentAppearance(AssetLibrary sourceLibrary, AssemblyDocument oAssmDoc, string name)
        {
            // Unlike the part overload, there is no null check. A null document throws inside the
            // try, so the lookup falls through to the library, and CopyTo then receives null.
            Asset texture = null;
            try
            {
                // Textur in der Baugruppe suchen
                texture = oAssmDoc.AppearanceAssets[name];
            }
            catch { }
            // Wenn nicht in der Baugruppe vorhanden, in der Bibliothek suchen
            if (texture == null)
            {
                Asset tex = GetLibraryAppearance(sourceLibrary, name);
                if (tex != null)
                    texture = tex.CopyTo(oAssmDoc);
            }

            return texture;
        }


        /// <summary>
        /// Same lookup-then-copy rule as GetDocumentAppearance, but for material assets. Returns
        /// null when the name is in neither place.
        /// </summary>
        public static Asset GetDocumentMaterial(AssetLibrary sourceLibrary, PartDocument oPartDoc, string name)
        {
            // Materials are never created from a colour. If neither the document nor the library
            // has one, SetMaterial reports it and stops.
            Asset texture = null;
            try
            {
                if (oPartDoc != null)
                    texture = oPartDoc.MaterialAssets[name];
            }
            catch { }
            if (texture == null)
            {
                Asset tex = GetLibraryMaterial(sourceLibrary, name); // Material holen
                if (tex != null)
                    texture = tex.CopyTo(oPartDoc); // Material übertragen
            }

            return texture;
        }


        /// <summary>
        /// Returns null instead of throwing when the name is not in the library. A null library
        /// also ends in null here, because the exception is caught.
        /// </summary>
        public static Asset GetLibraryAppearance(AssetLibrary sourceLibrary, string assetName)
        {
            Asset texture = null;
            try
            {
                texture = sourceLibrary.AppearanceAssets[assetName];
            }
            catch { }
            return texture;
        }


        /// <summary>
        /// Gibt ein Material der Bibliothek zurück.
        /// </summary>
        /// <param name="sourceLibrary">The source library where to find the material</param>
        /// <param name="assetName">The name of the asset to be found</param>
        /// <returns></returns>
        public static Asset GetLibraryMaterial(AssetLibrary sourceLibrary, string assetName)
        {
            // Any exception from the indexer, including an unknown name, is turned into a null
            // result.
            Asset asset = null;
            try
            {
                asset = sourceLibrary.MaterialAssets[assetName];
            }
            catch { }

            return asset;
        }


        /// <summary>
        /// Erstellt die vordefinierte Appearance in die Datei, wenn Namen + Farbe vorhanden
        /// </summary>
        /// <param name="oPartDoc"></param>
        /// <param name="appearanceName"></param>
        /// <param name="farbe"></param>
        /// <returns></returns>
        public static Asset CreateDocumentAppearance(PartDocument oPartDoc, string appearanceName, byte[] farbe)
        {
            Asset texture = null;

            try
            {
                // "Generic" is passed as the template name. If Add throws, for example on a
                // duplicate or empty name, the user is notified and null is returned.
                texture = oPartDoc.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, "Generic", appearanceName, appearanceName);
                // If setting the values fails after Add succeeded, the half-configured asset stays
                // in the document. The method still returns null because of the catch.
                SetAppearanceValues(farbe, texture);
            }
            catch
            {
                string message = string.Format(Spra.ache[77], oPartDoc.DisplayName, Spra.ache[71]);
                System.Windows.Forms.MessageBox.Show(message, Spra.ache[65]);
            }
            return texture;
        }


        /// <summary>
        /// Erstellt die vordefinierte Appearance in die Datei, wenn Namen + Farbe vorhanden
        /// </summary>
        /// <param name="oAssmDoc"></param>
        /// <param name="appearanceName"></param>
        /// <param name="farbe"></param>
        /// <returns></returns>
        public static Asset CreateDocumentAppearance(AssemblyDocument oAssmDoc, string appearanceName, byte[] farbe)
        {
            Asset texture = null;

            try
            {
                texture = oAssmDoc.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, "Generic", appearanceName, appearanceName);
                SetAppearanceValues(farbe, texture);
            }
            catch
            {
                string message = string.Format(Spra.ache[161], oAssmDoc.DisplayName, Spra.ache[160]);
                System.Windows.Forms.MessageBox.Show(message, Spra.ache[157]);
            }

            return texture;
        }


        /// <summary>
        /// Überträgt den Namen und die Struktur ins Dokument, erstellt bei Bedarf die Appearance.
        /// </summary>
        /// <param name="appearanceName">Name der Appearance</param>
        /// <param name="oPartDoc">Aktives PartDokument</param>
        /// <param name="sourceLibrary">Appearance-Library</param>
        /// <param name="farbeFallsNichtVorhanden"></param>
        public static void SetAppearance(string appearanceName, PartDocument oPartDoc, AssetLibrary sourceLibrary, byte[] farbeFallsNichtVorhanden = null)
        {

            // The order is fixed: first the document, then the library, and only last a new
            // colour-based appearance. An existing asset with the same name is never overwritten
            // by the colour.
            var appearance = GetDocumentAppearance(sourceLibrary, oPartDoc, appearanceName);

            // Appearance erstellen, wenn noch nicht vorhanden

            if (appearance == null && farbeFallsNichtVorhanden != null)
                appearance = CreateDocumentAppearance(oPartDoc, appearanceName, farbeFallsNichtVorhanden);

            // Appearance zuweisen
            if (appearance != null)
                SetDocumentAppearance(appearance, oPartDoc);

        }


        /// <summary>
        /// Weist der Komponente eine Appearance zu, erstellt sie bei Bedarf in der Baugruppe.
        /// </summary>
        /// <param name="appearanceName">Name der Appearance</param>
        /// <param name="oOcc">Bauteil</param>
        /// <param name="sourceLibrary">Appearance-Library</param>
        /// <param name="farbeFallsNichtVorhanden"></param>
        public static void SetAppearance(string appearanceName, ComponentOccurrence oOcc, AssetLibrary sourceLibrary, byte[] farbeFallsNichtVorhanden = null)
        {
            // Anwendung über die Komponente ermitteln, falls noch nicht gesetzt
            if (oApp == null)
                oApp = (Inventor.Application)oOcc.Application;


            // The assembly is taken from the active document, not from the occurrence. If the
            // active document is not an assembly, the lookup below returns null, and the cast in
            // the create step fails.
            Document currentAssemblyDoc = oApp.ActiveDocument;

            var appearance = GetDocumentAppearance(sourceLibrary, currentAssemblyDoc, appearanceName);

            // Appearance erstellen, wenn noch nicht vorhanden
            if (appearance == null && farbeFallsNichtVorhanden != null)
                appearance = CreateDocumentAppearance((AssemblyDocument)currentAssemblyDoc, appearanceName, farbeFallsNichtVorhanden);

            // Appearance zuweisen
            if (appearance != null)
                SetDocumentAppearance(appearance, oOcc);

        }


        /// <summary>
        /// Weist dem Dokument ein Material zu
        /// </summary>
        public static void SetMaterial(string materialName, PartDocument oPartDoc, AssetLibrary sourceLibrary)
        {
            Inventor.Asset material = GetDocumentMaterial(sourceLibrary, oPartDoc, materialName);
            if (material == null)
            {
                string message = Spra.ache[117] + materialName + Spra.ache[116];
                System.Windows.Forms.MessageBox.Show(message, Spra.ache[118]);
                return;
            }

            // Setting the material can change the part's appearance; callers that also set an
            // appearance should do it after this line.
            oPartDoc.ActiveMaterial = material;

            // Looks for the browser pane by a partial, localised name from Spra.ache. If no pane
            // matches, the selection step is skipped silently.
            var oBProw = oPartDoc.BrowserPanes.Cast<Inventor.BrowserPane>().FirstOrDefault(p => p.Name.Contains(Spra.ache[74]) || p.Name.Contains(Spra.ache[75]));
            if (oBProw != null)
                oBProw.TopNode.DoSelect();
        }


        /// <summary>
        /// Fügt eine Appearance dem Dokument hinzu
        /// </summary>
        /// <param name="documentAppearance"></param>
        /// <param name="oPartDoc"></param>
        public static void SetDocumentAppearance(Inventor.Asset documentAppearance, PartDocument oPartDoc)
        {
            try
            {
                // A failed assignment is reported to the user rather than thrown. Callers
                // therefore cannot tell whether it succeeded.
                oPartDoc.ActiveAppearance = documentAppearance;
            }
            catch
            {
                string message = string.Format(Spra.ache[57], oPartDoc.DisplayName, Spra.ache[56]);
                System.Windows.Forms.MessageBox.Show(message, Spra.ache[58]);
            }
        }


        /// <summary>
        /// Fügt eine Appearance dem Bauteil hinzu
        /// </summary>
        /// <param name="documentAppearance"></param>
        /// <param name="oOcc"></param>
        public static void SetDocumentAppearance(Inventor.Asset documentAppearance, ComponentOccurrence oOcc)
        {
            try
            {
                // This sets an appearance override on this occurrence in the assembly; the
                // referenced part file is not changed.
                oOcc.Appearance = documentAppearance;
            }
            catch
            {
                string message = string.Format(Spra.ache[59], oOcc.Name, Spra.ache[60]);
                System.Windows.Forms.MessageBox.Show(message, Spra.ache[58]);
            }
        }


        /// <summary>
        /// Listet die Einträge aller geöffneten Bibliotheken auf
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> AlleBibliothekenAuflisten()
        {
            var alleZuBeachtenden = oApp.AssetLibraries;
            var alleBib = new List<string>();

            // Entries from every open library are appended in library order. Duplicate names
            // across libraries are kept.
            foreach (AssetLibrary item in alleZuBeachtenden)
            {
                alleBib.AddRange(BibliothekAuflisten(item));
            }

            return alleBib;
        }


        /// <summary>
        /// Setzt die Farbe einer Darstellung (Rot, Grün, Blau).
        /// </summary>
        public static void SetAppearanceValues(byte[] farbe, Asset appearance)
        {
            appearance.Color = farbe;
        }


        /// <summary>
        /// Listet die Namen der Materialien und Darstellungen einer Bibliothek auf
        /// </summary>
        public static List<string> BibliothekAuflisten(AssetLibrary bibliothek)
        {
            var liste = new List<string>();
            foreach (Asset material in bibliothek.MaterialAssets)
                liste.Add(material.DisplayName);
            foreach (Asset darstellung in bibliothek.AppearanceAssets)
                liste.Add(darstellung.DisplayName);
            return liste;
        }
    }
}
