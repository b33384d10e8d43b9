using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bohrungsfavoriten;
using Inventor;

namespace InventorTools
{
    public partial class frmMeinfüg : System.Windows.Forms.Form
    {
        // SetWindowLong: the owner window of a top-level window
        private const int GWL_HWNDPARENT = -8;

        #region "Verwaltung Form"
        //###############################################################################################
        //Form laden: Hervorhebungen in der Baugruppe anlegen, gespeicherte Einstellungen lesen
        private void HandleFormLoad(object sender, EventArgs e)
        {
            OccurrenceSet = NeueHervorhebung("ITMultiInsert:Komponente", 0, 128, 255);
            EdgeSet = NeueHervorhebung("ITMultiInsert:Kante", 255, 128, 0);
            ComponentSet = NeueHervorhebung("ITMultiInsert:Bohrungen", 0, 192, 0);
            assemblyDefinition = ((AssemblyDocument)inventorApp.ActiveEditDocument).ComponentDefinition;
            selectedEdges = new List<EdgeProxy>();
            selector = new cSelect();
            OffsetNumeric.Value = ITMultiInsert.Properties.Settings.Default.Bohrungsdurchmesser;
            FifteenCheck.Checked = ITMultiInsert.Properties.Settings.Default.KlemmlängeVerwenden;
            LoadFolders();
        }

        private AssemblyGraphicsOverlay NeueHervorhebung(string name, byte rot, byte grün, byte blau)
        {
            AssemblyGraphicsOverlay hervorhebung = new AssemblyGraphicsOverlay();
            // The highlights are not part of the undo steps.
            hervorhebung.Initialize(inventorApp, name, false);
            hervorhebung.HighlightColor = inventorApp.TransientObjects.CreateColor(rot, grün, blau);
            return hervorhebung;
        }

        private void HandleFormClosingEvent(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void HandleFormClosed(object sender, FormClosedEventArgs e)
        {
            CommandButton.Enabled = true;
        }

        private void HandleCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HandleHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ITHilfe.Anzeigen(this.Name);
        }
        #endregion

        #region "Normteilordner"
        private void HandleFolderCheckChanged(object sender, EventArgs e)
        {
            folderComboBox.Enabled = FolderCheck.Checked;
            SeventhButton.Enabled = FolderCheck.Checked;
        }

        // Der Knopf neben der Combo trägt den eingegebenen Ordner in die Liste ein (sie wird beim Schließen gespeichert).
        private void HandleSeventhButtonClick(object sender, EventArgs e)
        {
            AddFolderIfMissing(folderComboBox.Text);
        }

        private void HandleFolderTextChanged(object sender, EventArgs e)
        {
            SeventhButton.Enabled = FolderCheck.Checked && folderComboBox.FindStringExact(folderComboBox.Text) < 0;
        }

        private void HandleFolderSelectedIndexChanged(object sender, EventArgs e)
        {
            HandleFolderTextChanged(sender, e);
        }
        #endregion

        // The option button works as a push button (OnAssemblyCheckChanged takes the check back in an
        // assembly): it starts a new pick of the template edge.
        private void HandleReportCheckChanged(object sender, EventArgs e)
        {
            if (ReportCheck.Checked && inventorApp.ActiveDocument is AssemblyDocument)
            {
                ActiveCheck.Enabled = true;
                HandleInsertClick(ActiveCheck, e);
            }
        }

        // Like the hole search on picked faces (OnApplyClicked), but a picked face stands for its whole
        // part: CollectCircularEdges collects the holes of the diameter on all its planar faces.
        private void HandleThirdRadioChanged(object sender, EventArgs e)
        {
            if (!ThirdRadio.Checked)
            {
                return;
            }
            selectedEdges.Clear();
            ComponentSet.ClearGraphics();
            selector = new cSelect();
            SetForegroundWindow(new IntPtr(inventorApp.MainFrameHWND));
            ObjectsEnumerator auswahl = selector.DoSelection(cSelect.SelectionContextEnum.TargetFace, inventorApp, false, "Bauteile wählen", TargetOccurrence);
            foreach (object objekt in auswahl)
            {
                FaceProxy fläche = objekt as FaceProxy;
                if (fläche == null)
                {
                    continue;
                }
                foreach (EdgeProxy kante in CollectCircularEdges(fläche.NativeObject.Parent.Faces, fläche.ContainingOccurrence))
                {
                    selectedEdges.Add(kante);
                    ComponentSet.DrawEdgeArcs(kante);
                }
            }
            ThirdRadio.Checked = false;
            ThirdRadio.Image = selectedEdges.Count > 0 ? ITMultiInsert.Properties.Resources.BitmapResource15 : ITMultiInsert.Properties.Resources.BitmapResource14;
        }

        #region "Kanten und Arbeitsebenen"
        // Kanten werden über ihren Transient Key gefunden: er ist in jeder Platzierung eines Bauteils gleich.

        /// <summary>The edge with the key in the part the occurrence places (the part's own edge).</summary>
        private Edge suchKante(ComponentOccurrence oOcc, long key)
        {
            PartComponentDefinition teil = oOcc.Definition as PartComponentDefinition;
            if (teil == null)
            {
                return null;
            }
            foreach (SurfaceBody körper in teil.SurfaceBodies)
            {
                foreach (Edge kante in körper.Edges)
                {
                    if (kante.TransientKey == key)
                    {
                        return kante;
                    }
                }
            }
            return null;
        }

        /// <summary>The edge with the key in a part of a placed subassembly, as seen in that subassembly.</summary>
        private Edge suchKantenObj(ComponentOccurrence oOcc, long key)
        {
            Edge kante = suchKante(oOcc, key);
            if (kante == null)
            {
                return null;
            }
            object proxy;
            ((ComponentOccurrenceProxy)oOcc).NativeObject.CreateGeometryProxy(kante, out proxy);
            return (Edge)proxy;
        }

        /// <summary>The edge with the key in the parts of a subassembly inside a placed subassembly, as seen in the outer one.</summary>
        private Edge holeKanteAusUnterbaugruppe(ComponentOccurrence oOcc, long key)
        {
            foreach (ComponentOccurrence item in oOcc.SubOccurrences)
            {
                Edge kante = item.SubOccurrences.Count > 0 ? holeKanteAusUnterbaugruppe(item, key) : suchKantenObj(item, key);
                if (kante != null)
                {
                    object proxy;
                    ((ComponentOccurrenceProxy)oOcc).NativeObject.CreateGeometryProxy(kante, out proxy);
                    return (Edge)proxy;
                }
            }
            return null;
        }

        /// <summary>The edge with the key in a part placed in the assembly, as seen in the assembly.</summary>
        private Edge holeKante(ComponentOccurrence oOcc, long key)
        {
            Edge kante = suchKante(oOcc, key);
            if (kante == null)
            {
                return null;
            }
            object proxy;
            oOcc.CreateGeometryProxy(kante, out proxy);
            return (Edge)proxy;
        }

        /// <summary>Marks a constraint the tool made: its name starts with the text.</summary>
        private void setContraintMetadata(AssemblyConstraint constraint, string text)
        {
            constraint.Name = text + ":" + constraint.Name;
        }

        /// <summary>The axis of a circular edge.</summary>
        private Line getFaceLine(Edge kante)
        {
            if (kante.Geometry is Circle kreis)
            {
                return inventorApp.TransientGeometry.CreateLine(kreis.Center, kreis.Normal.AsVector());
            }
            Arc3d bogen = (Arc3d)kante.Geometry;
            return inventorApp.TransientGeometry.CreateLine(bogen.Center, bogen.Normal.AsVector());
        }

        /// <summary>The work planes of the occurrence's part or assembly; 1 to 3 are the origin planes.</summary>
        private WorkPlanes getWorkPlanes(ComponentOccurrence oOcc)
        {
            return oOcc.Definition.WorkPlanes;
        }

        /// <summary>The origin planes of the occurrence that hold the direction of the edge's axis, as seen in the assembly.</summary>
        private List<WorkPlaneProxy> workPlaneVertical(Edge kante, ComponentOccurrence oOcc)
        {
            List<WorkPlaneProxy> ebenen = new List<WorkPlaneProxy>();
            Line achse = getFaceLine(kante);
            WorkPlanes workPlanes = getWorkPlanes(oOcc);
            for (int i = 1; i < 4; i++)
            {
                if (!workPlanes[i].Plane.IsPerpendicularTo(achse, 0.0001))
                {
                    object proxy;
                    oOcc.CreateGeometryProxy(workPlanes[i], out proxy);
                    ebenen.Add((WorkPlaneProxy)proxy);
                }
            }
            return ebenen;
        }
        #endregion
    }
}
