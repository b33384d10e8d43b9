/*
 * Builds a right-click menu of placeholder names for text boxes, and resolves placeholder text for
 * an Inventor document. InitializeContextMenu creates six submenus of items, wires click and hover
 * handlers to each item, and fills a per-instance dictionary that maps every item's text to an
 * example shown as a tooltip. When the menu opens, it remembers the control it was opened on, and
 * a click writes the item's text into that control if it is a TextBox. The static Auflösen stores
 * the application and document in static fields before passing the text to ResolveString.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InventorTools
{

    public partial class cUmgebungsvariable
    {
        /// <summary>
        /// This field is static, so every instance and every caller shares it. Each Auflösen call
        /// overwrites it together with m_document, and the values from the most recent call are the
        /// ones that remain.
        /// </summary>
        static Inventor.Application m_inventorApplication;
        static Document m_document;

        /// <summary>
        /// Both fields are assigned before ResolveString is called, so it runs with the application
        /// and document passed here. Passing null replaces any earlier value with null.
        /// </summary>
        public static string Auflösen(string test, Inventor.Application inventorapp, Document documentobject)
        {
            m_inventorApplication = inventorapp;
            m_document = documentobject;

            return ResolveString(test);
        }

        /// <summary>
        /// Keyed by the exact Text of each menu item. The hover handler looks up the hovered item's
        /// Text here, so renaming an item without changing its key makes that lookup throw
        /// KeyNotFoundException. Only InitializeContextMenu fills it, using Add, which throws
        /// ArgumentException on a duplicate key, so that method can run only once per instance.
        /// </summary>
        private Dictionary<string, string> fixedStringSubstitutesDictionary = new Dictionary<string, string>();

        private ContextMenuStrip contextMenu1;
        private ToolStripMenuItem gemeinsamMenu1;
        private ToolStripMenuItem userMenu1;
        private ToolStripMenuItem activeDocumentMenu1;
        private ToolStripMenuItem updateMenu1;
        private ToolStripMenuItem partMenu1;
        private ToolStripMenuItem assemblyMenu1;

        private ToolTip toolTip1;
        /// <summary>
        /// The control the menu was last opened on, set in contextMenu1_Opening. It stays null
        /// until the menu has opened once, and until then onClick does nothing.
        /// </summary>
        private Control ctrl;

        /// <summary>
        /// Call this before attaching the returned menu to controls, because it also creates the
        /// tooltip and fills the dictionary that the hover handler reads. Each item gets onClick
        /// plus the shared enter and leave handlers. An item's Text is both what a click inserts
        /// and the key for its tooltip.
        /// </summary>
        public ContextMenuStrip InitializeContextMenu()
        {
            contextMenu1 = new ContextMenuStrip();

            //
            // contextMenu1
            // 
            this.contextMenu1.Name = "contextMenu1";
            this.contextMenu1.Size = new System.Drawing.Size(239, 92);
            // Capturing the source control on each opening lets one menu instance serve several
            // text boxes: onClick writes to whichever control opened the menu most recently.
            this.contextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu1_Opening);

            // 
            // gemeinsamMenu1
            // 
            gemeinsamMenu1 = new ToolStripMenuItem(); //gemeinsam
            this.gemeinsamMenu1.Name = "gemeinsamMenu1";
            this.gemeinsamMenu1.Size = new System.Drawing.Size(238, 22);
            this.gemeinsamMenu1.Text = "gemeinsam (alle)";
            // Each item's display text is the literal placeholder inserted into the text box, so
            // it must stay identical to its dictionary key added below.
            var titleItem = new ToolStripMenuItem("iOutput.Title", null, new System.EventHandler(this.onClick));
            var emptyItem = new ToolStripMenuItem("Document.empty", null, new System.EventHandler(this.onClick));
            var oneSelectedItem = new ToolStripMenuItem("Document.oneSelected", null, new System.EventHandler(this.onClick));
            titleItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            titleItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            emptyItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            emptyItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            oneSelectedItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            oneSelectedItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.gemeinsamMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                titleItem, emptyItem, oneSelectedItem});

            // 
            // userMenu1
            // 
            userMenu1 = new ToolStripMenuItem(); // user
            this.userMenu1.Name = "userMenu1";
            this.userMenu1.Size = new System.Drawing.Size(238, 22);
            this.userMenu1.Text = "Benutzer";
            var oneUnselectedItem = new ToolStripMenuItem("Document.oneUnselected", null, new System.EventHandler(this.onClick));
            var countItem = new ToolStripMenuItem("Document.count", null, new System.EventHandler(this.onClick));
            var countSelectedItem = new ToolStripMenuItem("Document.countSelected", null, new System.EventHandler(this.onClick));
            var countUnselectedItem = new ToolStripMenuItem("Document.countUnselected", null, new System.EventHandler(this.onClick));
            oneUnselectedItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            oneUnselectedItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            countItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            countItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            countSelectedItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            countSelectedItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            countUnselectedItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            countUnselectedItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.userMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                oneUnselectedItem, countItem, countSelectedItem, countUnselectedItem});

            //
            // activeDocumentMenu1
            // 
            activeDocumentMenu1 = new ToolStripMenuItem();
            this.activeDocumentMenu1.Name = "activeDocumentMenu1";
            this.activeDocumentMenu1.Size = new System.Drawing.Size(238, 22);
            this.activeDocumentMenu1.Text = "active Document";
            var authorItem = new ToolStripMenuItem("iProperty.Author", null, new System.EventHandler(this.onClick));
            authorItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            authorItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            var projectItem = new ToolStripMenuItem("iProperty.Project", null, new System.EventHandler(this.onClick));
            projectItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            projectItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.activeDocumentMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                authorItem, projectItem});

            // 
            // updateMenu1
            // 
            updateMenu1 = new ToolStripMenuItem();
            this.updateMenu1.Name = "updateMenu1";
            this.updateMenu1.Size = new System.Drawing.Size(238, 22);
            this.updateMenu1.Text = "Update (2 Bilder)";
            var dateItem = new ToolStripMenuItem("date.Today", null, new System.EventHandler(this.onClick));
            var timeItem = new ToolStripMenuItem("time.Now", null, new System.EventHandler(this.onClick));
            var timestampItem = new ToolStripMenuItem("timestamp", null, new System.EventHandler(this.onClick));
            var datetimeItem = new ToolStripMenuItem("datetime", null, new System.EventHandler(this.onClick));
            dateItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            dateItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            timeItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            timeItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            timestampItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            timestampItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            datetimeItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            datetimeItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.updateMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                dateItem, timeItem, timestampItem, datetimeItem});

            // 
            // partMenu1
            // 
            partMenu1 = new ToolStripMenuItem();
            this.partMenu1.Name = "partMenu1";
            this.partMenu1.Size = new System.Drawing.Size(238, 22);
            this.partMenu1.Text = "Teil";
            var title1Item = new ToolStripMenuItem("iProperty.Title1", null, new System.EventHandler(this.onClick));
            var fullDocFileItem = new ToolStripMenuItem("Document.FullDoc-File", null, new System.EventHandler(this.onClick));
            title1Item.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            title1Item.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            fullDocFileItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            fullDocFileItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.partMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                title1Item, fullDocFileItem});

            // 
            // assemblyMenu1
            // 
            assemblyMenu1 = new ToolStripMenuItem();
            this.assemblyMenu1.Name = "assemblyMenu1";
            this.assemblyMenu1.Size = new System.Drawing.Size(238, 22);
            this.assemblyMenu1.Text = "Baugruppe";
            var fullDocFilenameItem = new ToolStripMenuItem("Document.FullDoc-Filename", null, new System.EventHandler(this.onClick));
            fullDocFilenameItem.MouseEnter += new System.EventHandler(this.updateMenu1_MouseHover);
            fullDocFilenameItem.MouseLeave += new System.EventHandler(this.updateMenu1_MouseLeave);
            this.assemblyMenu1.DropDownItems.AddRange(new ToolStripItem[] {
                fullDocFilenameItem});

            // The order of this array sets the top-level order of the menu. The six submenus hold
            // sixteen placeholder items in total, one for each dictionary key.
            this.contextMenu1.Items.AddRange(new ToolStripItem[] {
                this.gemeinsamMenu1,
                this.userMenu1,
                this.activeDocumentMenu1,
                this.updateMenu1,
                this.partMenu1,
                this.assemblyMenu1});

            // 
            // toolTip1
            // 
            this.toolTip1 = new ToolTip() {
                InitialDelay = 0,
                ReshowDelay = 0,
                ShowAlways = true
            };
                
            // Fixed dictionary substitues
            this.fixedStringSubstitutesDictionary.Add("iOutput.Title", "<Title>");
            // These values are only tooltip text. Clicking an item inserts its key, not the value.
            this.fixedStringSubstitutesDictionary.Add("Document.empty", @"Document.empty");
            this.fixedStringSubstitutesDictionary.Add("Document.oneSelected", @"Document.oneSelected");

            this.fixedStringSubstitutesDictionary.Add("Document.oneUnselected", @"Document.oneUnselected");
            this.fixedStringSubstitutesDictionary.Add("Document.count", @"Document.count");
            this.fixedStringSubstitutesDictionary.Add("Document.countSelected", @"Document.countSelected");
            this.fixedStringSubstitutesDictionary.Add("Document.countUnselected", @"Document.countUnselected");

            this.fixedStringSubstitutesDictionary.Add("iProperty.Author", @"iProperty.author, iProperty.revision - {1}");
            this.fixedStringSubstitutesDictionary.Add("iProperty.Project", @"iProperty.project, iProperty.partNumber - {2}");

            // The three date and time examples are formatted once, when the menu is built, so the
            // tooltip shows the build time rather than the hover time. In a custom format, "/" and
            // ":" are replaced by the current culture's separators, so on a culture whose date
            // separator is "." the brackets show dots instead of slashes.
            this.fixedStringSubstitutesDictionary.Add("date.Today", @"Beispiel: " + DateTime.Now.ToString("[yyyy/MM/dd]"));
            this.fixedStringSubstitutesDictionary.Add("time.Now", @"Beispiel: " + DateTime.Now.ToString("[HH:mm:ss]"));
            this.fixedStringSubstitutesDictionary.Add("timestamp", @"Beispiel: " + DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]"));
            // Unlike the three entries above, this example is a fixed literal and does not follow
            // the clock.
            this.fixedStringSubstitutesDictionary.Add("datetime", @"datetime [2019-06-02 09:57:35]");

            this.fixedStringSubstitutesDictionary.Add("iProperty.Title1", @"iProperty.title, iProperty.description - {3}");
            this.fixedStringSubstitutesDictionary.Add("Document.FullDoc-File", @"Document.FullDocumentName");

            this.fixedStringSubstitutesDictionary.Add("Document.FullDoc-Filename", @"Document.FullFileName");

            // Returns the same instance stored in contextMenu1, so the Opening handler and onClick
            // act on the menu the caller attaches.
            return this.contextMenu1;
        }

        private void contextMenu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // SourceControl is the control whose context menu was opened, so the insertion target
            // follows the control the user right-clicked.
            ctrl = contextMenu1.SourceControl;
        }

        /// <summary>
        ///  lösst den string vor dem schliessen des menüs in den textbox ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onClick(object sender, EventArgs e)
        {
            var activeObejetSender = (System.Windows.Forms.ToolStripMenuItem)sender;

            // A null ctrl, or any control that is not a TextBox, turns the click into a no-op.
            var temp = this.ctrl as System.Windows.Forms.TextBox;
            if (temp != null)
            {
                System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)this.ctrl;
                string text = textBox.Text;
                int start = textBox.SelectionStart;
                int length = textBox.SelectionLength;
                string newText;

                // When the caret is at the end, the item text is appended, so "abc" with
                // SelectionStart 3 becomes "abc" followed by the placeholder. A selection cannot
                // extend past the end, so nothing is replaced here.
                if (start == text.Length)
                {
                    textBox.Text = textBox.Text + activeObejetSender.Text;
                    return;
                }

                // Otherwise the placeholder goes in at the caret or replaces the selection. With
                // "abc", start 1 and length 0 give "a" + item + "bc"; start 1 and length 1 remove
                // the "b" and give "a" + item + "c".
                if (length == 0) newText = text.Substring(0, start) + activeObejetSender.Text + text.Substring(start + length);
                else newText = text.Remove(start, length).Insert(start, activeObejetSender.Text);

                textBox.Text = newText;
            }
        }

        /// <summary>
        /// Despite its name, this handler is attached to MouseEnter of every placeholder item, not
        /// only those in the Update submenu. It shows the dictionary entry for the item's Text on
        /// the item's owning drop-down for 1500 ms.
        /// </summary>
        private void updateMenu1_MouseHover(object sender, EventArgs e)
        {
            var activeObejetSender = (System.Windows.Forms.ToolStripMenuItem)sender;
            string TestString = fixedStringSubstitutesDictionary[activeObejetSender.Text];

            toolTip1.Show(TestString, activeObejetSender.Owner, 1500);
        }
        private void updateMenu1_MouseLeave(object sender, EventArgs e)
        {
            var activeObejetSender = (System.Windows.Forms.ToolStripMenuItem)sender;
            // Hides the tooltip on the same Owner that was passed to Show, because a ToolTip is
            // shown and hidden per window.
            toolTip1.Hide(activeObejetSender.Owner);
        }
    }
}
