using Inventor;

namespace IDWExtended
{
    /// <summary>The views ("Ansichten") of the active drawing.</summary>
    public static class Ansicht
    {
        /// <summary>
        /// The place (from 0, in the order of the drawing's referenced files) of the model that the selected drawing view
        /// shows, else the active sheet's first view; 0 when the active document is no drawing or has no view.
        /// </summary>
        public static int Index(Inventor.Application oApp)
        {
            DrawingDocument zeichnung = oApp.ActiveDocument as DrawingDocument;
            if (zeichnung == null)
            {
                return 0;
            }
            DrawingView ansicht = zeichnung.SelectSet.Count == 1 ? zeichnung.SelectSet[1] as DrawingView : null;
            if (ansicht == null && zeichnung.ActiveSheet.DrawingViews.Count > 0)
            {
                ansicht = zeichnung.ActiveSheet.DrawingViews[1];
            }
            int index = 0;
            foreach (FileDescriptor datei in zeichnung.File.ReferencedFileDescriptors)
            {
                if (ansicht != null && datei.FullFileName == ansicht.ReferencedDocumentDescriptor.FullDocumentName)
                {
                    return index;
                }
                index++;
            }
            return 0;
        }
    }

    /// <summary>
    /// The add-in's reference switch: 019's dialog that exchanges the references of the active document, under the
    /// add-in's caption, with the cursor in the row of the given view's model (Ansicht.Index). The flag has no
    /// counterpart in that dialog.
    /// </summary>
    public class frmReferenzumschaltung : ReferenzAustauschen.ChangeRef
    {
        public frmReferenzumschaltung(Inventor.Application oApp, string sCaption, ButtonDefinition oButton, ref int index, bool bFlag)
            : base(oApp, oButton)
        {
            this.Text = sCaption;
            int zeile = index;
            this.Shown += (s, e) =>
            {
                System.Windows.Forms.Control[] neu = this.Controls.Find("txtNew" + zeile, true);
                if (neu.Length > 0)
                {
                    neu[0].Focus();
                }
            };
        }
    }
}
