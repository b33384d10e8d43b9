/*
 * Builds the right-click menu for a search text box, with standard edit actions plus one entry per
 * value in the value list of the property whose name equals FilterText. PropertyListMenu wires the
 * menu and the wheel handlers in ctlfrmLoad. On each opening it lets ContextMenuDefaultItems build
 * or trim the nine standard entries and set their enabled state, then appends the value entries
 * and sizes the menu from measured text widths and item heights. While the menu is open, a wheel
 * turn over the text box or its form becomes an Up or Down arrow keystroke. Clicking a value entry
 * writes its text into the text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


internal class PropertyListMenu
{
    /// <summary>
    /// Must be set before ctlfrmLoad, which reads its font and its form; Properties and FilterText
    /// are read each time the menu opens, so a null Properties throws there.
    /// </summary>
    public System.Windows.Forms.TextBox SearchTextBox;
    public List<ITiPropertyBrowser.iPropInfo> Properties;
    public string FilterText;
    private ContextMenuStrip tmpContextMenuStrip;
    private Label lblLength;
    /// <summary>
    /// True only between Opening and Closed; the wheel handlers send arrow keys only while it is
    /// set.
    /// </summary>
    private bool isOpen = false;

    public PropertyListMenu()
    {
    }

    /// <summary>
    /// Hängt das Kontextmenü an SearchTextBox; das Mausrad blättert darin, solange es offen ist.
    /// </summary>
    public void ctlfrmLoad()
    {
        tmpContextMenuStrip = new ContextMenuStrip();
        // Never placed on a form; it only measures item text in the text box's font through
        // PreferredWidth.
        lblLength = new Label { AutoSize = true, Font = SearchTextBox.Font };
        SearchTextBox.ContextMenuStrip = tmpContextMenuStrip;
        tmpContextMenuStrip.Opening += ContextMenuStrip1_Opening;
        tmpContextMenuStrip.Closed += ContextMenuStrip1_Closed;
        SearchTextBox.MouseWheel += TxtBoxValue_MouseWheel;
        // FindForm returns null if the text box is not yet on a form, which makes this line throw,
        // so call ctlfrmLoad after the box has a parent form.
        SearchTextBox.FindForm().MouseWheel += FormIPropBrowser_MouseWheel;
    }

    /// <summary>
    /// Each wheel event sends exactly one arrow key whatever the Delta size: Delta 120 or 240 both
    /// give one Up and Delta -120 gives one Down, so the open menu's highlight moves one item per
    /// event.
    /// </summary>
    private void FormIPropBrowser_MouseWheel(object sender, MouseEventArgs e)
    {
        if (isOpen == true) 
        {
            if (e.Delta > 0) 
            {
                ITiPropertyBrowser.Keyboard.KeyUp();
            }
            else
            {
                ITiPropertyBrowser.Keyboard.KeyDown();
            }
        }
    }

    /// <summary>
    /// Same mapping for wheel events received by the text box itself rather than by its form.
    /// </summary>
    private void TxtBoxValue_MouseWheel(object sender, MouseEventArgs e)
    {
        if (isOpen == true)
        {
            if (e.Delta > 0)
            {
                ITiPropertyBrowser.Keyboard.KeyUp();
            }
            else
            {
                ITiPropertyBrowser.Keyboard.KeyDown();
            }
        }
    }


    private void ContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        isOpen = true;
        // Layout stays suspended while items are added and the size is set, and is resumed at the
        // end of this handler.
        tmpContextMenuStrip.SuspendLayout();

        var iProp = new ITiPropertyBrowser.iPropInfo();
        // Takes the first entry whose name equals FilterText exactly, case-sensitive; when none
        // matches, the result is null and the menu keeps only the standard edit items.
        iProp = Properties.Find(iPropInfo => iPropInfo.iPropName == FilterText);

        // Contextmenu um Grundangebot ergänzen
        new ITiPropertyBrowser.ContextMenuDefaultItems(tmpContextMenuStrip, SearchTextBox);

        // Wenn zum iProperty Werteliste vorhanden und > 0   
        if (iProp != null)
        {
            // The default-items constructor just above has already trimmed the menu back to its
            // nine standard entries, so values from the previous opening are gone before these are
            // added. Example: "A| B||C " splits into "A", " B", "", "C ", giving the items A, B
            // and C.
            if ((iProp.Werteliste != null) && (iProp.Werteliste.Length > 0))
            {
                // Werteliste für einzelne Werte auftrennen
                string[] wert = iProp.Werteliste.Split('|');

                // für jeden Wert separaten Eintrag ins Contextmenu mit Aktion
                for (int i = 0; i < wert.Length; i++)
                {
                    string val = wert[i];

                    // ignoriere leere wert
                    if (val.Trim().Length > 0)
                    {
                        ToolStripMenuItem strmiTemp = new ToolStripMenuItem();

                        // Zusammenbauen für Klick-Event
                        strmiTemp.Text = val.Trim();
                        strmiTemp.Name = "strmiWert" + DateTime.Now.Ticks.ToString();
                        strmiTemp.AutoSize = true;
                        strmiTemp.Click +=
                        delegate (object snd, EventArgs args)
                        {
                            // Replaces the whole text box content with the clicked item's trimmed
                            // text.
                            SearchTextBox.Text = ((ToolStripMenuItem)snd).Text;
                        };

                        // ins Contextmenu laden
                        tmpContextMenuStrip.Items.Add(strmiTemp);
                    }
                }
            }
        }

        // With AutoSize off, the size computed below is applied as is instead of the menu fitting
        // itself to its items.
        tmpContextMenuStrip.AutoSize = false;

        // maxBreite becomes the widest text among available items and hoehe the sum of item
        // heights plus vertical margins; the final width is 50 plus maxBreite, e.g. a widest text
        // of 120 pixels gives 170.
        int maxBreite = 0;
        int hoehe = 0;
        foreach (object item in tmpContextMenuStrip.Items)
        {
            if (item is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                if (menuItem.Available)
                {
                    lblLength.Text = menuItem.Text;
                    if (lblLength.PreferredWidth > maxBreite)
                    {
                        maxBreite = lblLength.PreferredWidth;
                    }
                    // The check comes before the addition, so the height can pass 500 by one item:
                    // with 22-pixel items and zero margins hoehe runs 0, 22, ..., 484, 506 and
                    // then stops growing.
                    if (hoehe < 500)
                    {
                        hoehe += menuItem.Height + menuItem.Margin.Top + menuItem.Margin.Bottom;
                    }
                }
            }
            else if (item is ToolStripSeparator)
            {
                // Separators add their height without the 500 cap.
                hoehe += ((ToolStripSeparator)item).Height;
            }
        }

        // Change the length of the context menu to that of the label.
        tmpContextMenuStrip.Size = new Size(50 + maxBreite, hoehe);
        tmpContextMenuStrip.ResumeLayout();
    }

    private void ContextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
        // Stops the wheel handlers from sending further arrow keys once the menu has closed.
        isOpen = false;
    }
}

namespace ITiPropertyBrowser
{
    /// <summary>
    /// Runs on the same menu at every opening: it builds the nine standard edit entries the first
    /// time, trims the menu back to them afterwards, and then sets their enabled state from the
    /// text box.
    /// </summary>
    public class ContextMenuDefaultItems
    {

        private ContextMenuStrip ContextMenuStripForEdits;
        private TextBox TextBoxForEdits;

        // Contextmenu für Eingabefenster um bekannte Standardaktionen ergänzen
        public ContextMenuDefaultItems(ContextMenuStrip _contextMenuStrip, TextBox _textBox)
        {
            // Übergabe Sender und Eingabefenster
            ContextMenuStripForEdits = _contextMenuStrip;
            TextBoxForEdits = _textBox;

            // ContextMenu leer => Standardeinträge anlegen
            if (ContextMenuStripForEdits.Items.Count == 0)
            {
                // The rest of the constructor relies on this index layout: 0 undo, 1 separator, 2
                // cut, 3 copy, 4 paste, 5 delete, 6 separator, 7 select all, 8 separator.
                ToolStripMenuItem strmi;
                //Rückgängig
                strmi = new ToolStripMenuItem();
                strmi.Text = "Rückgängig";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi_Rückgängig_Click);
                ContextMenuStripForEdits.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                //Ausschneiden
                strmi = new ToolStripMenuItem();
                strmi.Text = "Ausschneiden";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi_Ausschneiden_Click);

                //Kopieren
                strmi = new ToolStripMenuItem();
                strmi.Text = "Kopieren";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi_Kopieren_Click);

                //Einfügen
                strmi = new ToolStripMenuItem();
                strmi.Text = "Einfügen";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi__Einfügen_Click);

                //Löschen
                strmi = new ToolStripMenuItem();
                strmi.Text = "Löschen";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi_Löschen_Click);


                ContextMenuStripForEdits.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                //Alles markieren
                strmi = new ToolStripMenuItem();
                strmi.Text = "Alles markieren";
                ContextMenuStripForEdits.Items.Add(strmi);
                strmi.Click += new EventHandler(Mi_AllesMarkieren_Click);

                ContextMenuStripForEdits.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            }
            else
            {
                // wenn mehr als 9 Einträge im Contextmenu, werden die zusätzlichen Einträge entfernt
                if (ContextMenuStripForEdits.Items.Count > 9)
                {
                    // Removes entries from the end down to index 9 so that indices 0 to 8 remain;
                    // e.g. a menu of 12 items loses indices 11, 10 and 9.
                    for (int i = ContextMenuStripForEdits.Items.Count - 1; i > 8; i--)
                    {
                        ContextMenuStripForEdits.Items.RemoveAt(i);
                    }
                }
            }

            // nichts im Textfeld => Verwendung von bestimmten Aktionen verbieten
            if (TextBoxForEdits.Text.Length == 0)
            {
                // Empty text disables cut, copy and delete, while undo, paste and select all stay
                // usable.
                ContextMenuStripForEdits.Items[2].Enabled = false;
                ContextMenuStripForEdits.Items[3].Enabled = false;
                ContextMenuStripForEdits.Items[5].Enabled = false;
            }
            else // Wenn was im Texteingabefenster steht, dann Aktionen erlauben
            {
                ContextMenuStripForEdits.Items[2].Enabled = true;
                ContextMenuStripForEdits.Items[3].Enabled = true;
                ContextMenuStripForEdits.Items[5].Enabled = true;
            }

            // Textfeld schreibgeschützt => ändernde Aktionen verbieten
            if (TextBoxForEdits.ReadOnly)
            {
                // A read-only box disables undo, cut, paste and delete, overriding the rule above;
                // copy keeps the state the empty-text check gave it.
                ContextMenuStripForEdits.Items[0].Enabled = false;
                ContextMenuStripForEdits.Items[2].Enabled = false;
                ContextMenuStripForEdits.Items[4].Enabled = false;
                ContextMenuStripForEdits.Items[5].Enabled = false;
            }
            else
            {
                // Only undo and paste are re-enabled here; cut and delete keep the state from the
                // empty-text check, and select all is never disabled.
                ContextMenuStripForEdits.Items[0].Enabled = true;
                ContextMenuStripForEdits.Items[4].Enabled = true;
            }
        }


        // Aktionen der Standardeinträge
        public void Mi_AllesMarkieren_Click(System.Object sender, System.EventArgs e)
        {
            TextBoxForEdits.SelectAll();
        }

        public void Mi_Löschen_Click(System.Object sender, System.EventArgs e)
        {
            // Clear empties the whole text, not only the selection.
            TextBoxForEdits.Clear();
        }

        public void Mi__Einfügen_Click(System.Object sender, System.EventArgs e)
        {
            TextBoxForEdits.Paste();
        }

        public void Mi_Kopieren_Click(System.Object sender, System.EventArgs e)
        {
            TextBoxForEdits.Copy();
        }

        public void Mi_Ausschneiden_Click(System.Object sender, System.EventArgs e)
        {
            TextBoxForEdits.Cut();
        }

        public void Mi_Rückgängig_Click(System.Object sender, System.EventArgs e)
        {
            TextBoxForEdits.Undo();
        }

    }


}
