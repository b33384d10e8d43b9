/*
 * Runs the add-in's Inventor command handlers, each of which opens one of the tool windows and
 * shows any error in a message box. The field AktuellGeöffnet tracks a single open tool window for
 * all the handlers. Before a new window opens, the running Inventor command is stopped and that
 * window is closed. Windows shown with Show stay tracked after the handler returns, while windows
 * shown with ShowDialog block until closed and then clear the field. Each handler's finally block
 * re-enables its own button definition, so the button works again after success or failure.
 */
using System;
using System.Windows.Forms;
using Inventor;
using IDWExtended;
using NumberingTools;
using STDFunctions;

namespace InventorTools
{
    public partial class StandardAddInServer : Inventor.ApplicationAddInServer
    {
        /// <summary>
        /// Adds each of the twelve button fields that has been created to the given control
        /// collection, in numbering order, and skips any that are null. The arguments request the
        /// small icon with the caption text shown.
        /// </summary>
        private void AddCommandControls(Inventor.CommandControls Context)
        {
            if (button1 != null)
            {
                Context.AddButton(button1, false, true, "", false);
            }
            if (button2 != null)
            {
                Context.AddButton(button2, false, true, "", false);
            }
            if (button3 != null)
            {
                Context.AddButton(button3, false, true, "", false);
            }
            if (button4 != null)
            {
                Context.AddButton(button4, false, true, "", false);
            }

            if (button5 != null)
            {
                Context.AddButton(button5, false, true, "", false);
            }

            if (button6 != null)
            {
                Context.AddButton(button6, false, true, "", false);
            }

            if (button7 != null)
            {
                Context.AddButton(button7, false, true, "", false);
            }

            if (button8 != null)
            {
                Context.AddButton(button8, false, true, "", false);
            }

            if (button9 != null)
            {
                Context.AddButton(button9, false, true, "", false);
            }

            if (button10 != null)
            {
                Context.AddButton(button10, false, true, "", false);
            }
            if (button11 != null)
            {
                Context.AddButton(button11, false, true, "", false);
            }
            if (button12 != null)
            {
                Context.AddButton(button12, false, true, "", false);
            }
        }


        /// <summary>
        /// The string looked up from the embedded table is passed to Process.Start, so the shell
        /// opens whatever it names. Nothing here checks the result or catches an exception.
        /// </summary>
        private void ShowHelp(NameValueMap Context)
        {
            System.Diagnostics.Process.Start(EmbeddedStringTable.Lookup(4572));
        }


        private void ShowSplashScreen(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            new Splashscreen(oApp, AssemblyCopyright + "; Softwareversion: " + programmversion + "; Musterfirma AG.").Show();
            
            HandlingCode = Inventor.HandlingCodeEnum.kEventHandled;
        }

        private void ShowBrowserNames(NameValueMap Context)
        {
            try
            {
                // Stops the running command and then closes the window tracked from an earlier
                // handler. Any exception from either step is ignored, so a window that is already
                // gone does not block the new one.
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // ShowDialog blocks until the user closes the form, so nothing is tracked
                // afterwards and the field is cleared.
                new frmBrowsernamenIPT(oApp, EmbeddedStringTable.Lookup(4815), ButtonDefinition_browserNames).ShowDialog();
                AktuellGeöffnet = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(EmbeddedStringTable.Lookup(4784) + oApp.ActiveDocument.FullFileName + EmbeddedStringTable.Lookup(4757) + StdKonstanten.FormatException(ex), EmbeddedStringTable.Lookup(4678), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                // This runs after success or failure, so the button never stays disabled.
                ButtonDefinition_browserNames.Enabled = true;
            }
        }

        private void ShowSelectionDialog(NameValueMap Context)
        {
            try
            {
                // Unlike the other handlers, this one builds the new form before the previous
                // window is closed.
                frmAuswahlsatz dlg = new frmAuswahlsatz(oApp, EmbeddedStringTable.Lookup(4646), ButtonDefinition_selectionSet);
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // Opened modelessly, so the form stays open after this returns. It is stored as
                // the tracked window, so the next handler closes it first.
                dlg.Show();
                AktuellGeöffnet = dlg;
            }
            catch (Exception ex)
            {
               MessageBox.Show(@"[setzeAktenzeichenTeil]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_selectionSet.Enabled = true;
            }
        }

        private void ShowStateSwitch(NameValueMap Context)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // Modeless like the selection dialog: the form is shown and kept as the tracked
                // window.
                frmZustandSchalten dlg = new frmZustandSchalten(oApp, EmbeddedStringTable.Lookup(5505), ButtonDefinition_switchRepresentation);
                dlg.Show();
                AktuellGeöffnet = dlg;
            }
            catch (Exception ex)
            {
               MessageBox.Show(@"[umschaltenZustand]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_switchRepresentation.Enabled = true;
            }
        }

        private void ShowPartsListNumbers(NameValueMap Context)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // Modal, so the tracked window is cleared once the user closes it.
                new frmNumberingtools(oApp, EmbeddedStringTable.Lookup(5333), ButtonDefinition_updatePartlistNumbers).ShowDialog();
                AktuellGeöffnet = null;
            }
            catch (Exception ex)
            {
               MessageBox.Show(@"[NumberingpartlistformulaZuteileaktualisieren]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_updatePartlistNumbers.Enabled = true;
            }
        }

        /// <summary>
        /// Records the component chosen by the select command. The field is cleared on every call,
        /// so a stale occurrence never survives. It is set again only when the command is
        /// "SelectCmd" and exactly one item is selected and that item is a ComponentOccurrence. For
        /// example, two selected items, or one selected face, leave it null.
        /// </summary>
        private void SelectComponentByName(string CommandName, NameValueMap Context)
        {
            HoleBauteilname = null;
            if (CommandName == "SelectCmd")
            {
                if (oApp.ActiveDocument.SelectSet.Count == 1)
                {
                    // Inventor collections are indexed from 1, so [1] is the single selected item.
                    ComponentOccurrence occurrence = oApp.ActiveDocument.SelectSet[1] as ComponentOccurrence;
                    if (occurrence != null)
                    {
                        HoleBauteilname = occurrence;
                    }
                }
            }
        }

        private void RunQuickConnect(NameValueMap Context)
        {
            ITQuickConnect.frmQuickConnect dlg_quickconnect;

            try
            {
                // Stays null unless the assembly lock command is the active command, so the dialog
                // gets a constraint only in that case.
                AssemblyConstraint positionConstraint = null;
                if (activeCommand == "AssemblyLockCmd")
                {
                    // If the edit document is not an assembly, the cast throws and the catch below
                    // reports it.
                    AssemblyConstraints constraints = ((AssemblyDocument)oApp.ActiveEditDocument).ComponentDefinition.Constraints;
                    if (constraints.Count > 0)
                    {
                        // Uses the 1-based index Count, so this takes the last constraint in the
                        // collection. For example, with 5 constraints it reads constraints[5].
                        // This is read before the running command is stopped further down.
                        positionConstraint = constraints[constraints.Count];
                    }
                }
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }

                // The captured constraint, or null, is passed to the form. The form is opened
                // modelessly and tracked.
                dlg_quickconnect = new ITQuickConnect.frmQuickConnect(oApp, positionConstraint);
                dlg_quickconnect.Show();
                AktuellGeöffnet = dlg_quickconnect;
            }
            catch (Exception ex)
            {
               MessageBox.Show(@"[ButtonDefinition_VerifyActivationOkHandler]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_VerifyActivationOk.Enabled = true;
            }
        }

        private void ReplaceComponentByCopy(NameValueMap Context)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // This form gets no looked-up title string, only the application and its button.
                // It is opened modelessly and tracked.
                KomponenteErsetzenDurchKopieMitIDW.frmKompErsetz dlg = new KomponenteErsetzenDurchKopieMitIDW.frmKompErsetz(oApp, ButtonDefinition_replaceByCopy);
                dlg.Show();
                AktuellGeöffnet = dlg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"[KomponenteKopierenMitZeichnung]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_replaceByCopy.Enabled = true;
            }
        }

        private void ShowReferenceSwitch(NameValueMap Context)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // The window index comes from Ansicht.Index and is passed by reference together
                // with the looked-up string. The form is then shown modally.
                string oaktkry = EmbeddedStringTable.Lookup(10588);
                int index = Ansicht.Index(oApp);
                frmReferenzumschaltung frmReferenzumschaltung;
                frmReferenzumschaltung = new frmReferenzumschaltung(oApp, oaktkry, ButtonDefinition_switchReference, ref index, false);
                frmReferenzumschaltung.ShowDialog();
                AktuellGeöffnet = null;
            }
            catch (Exception ex)
            {
               MessageBox.Show(@"[ButtonDefinition_switchRepresentationHandler]" + Environment.NewLine + oApp.ActiveDocument.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_switchReference.Enabled = true;
            }
        }

        private void ShowProperties(NameValueMap Context)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                // An in-place edit document, when present, takes priority over the top-level
                // active document. This way the properties belong to the part or assembly being
                // edited.
                Inventor.Document doc = oApp.ActiveDocument;
                if (oApp.ActiveEditDocument != null)
                {
                    doc = oApp.ActiveEditDocument;
                }
                frmEigenschaften dlg = new frmEigenschaften(oApp, "", ButtonDefinition_properties, doc, "");
                // The form is shown modally here only when its EigenschaftenNeuerDialogVerwenden
                // flag is false. When the flag is true, nothing is shown by this handler and the
                // tracked field is left as it was.
                if (!dlg.EigenschaftenNeuerDialogVerwenden)
                {
                    dlg.ShowDialog();
                    AktuellGeöffnet = null;
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers, this one builds its error text and caption from looked-up
                // strings, with the file name and the formatted exception placed between them.
                MessageBox.Show(EmbeddedStringTable.Lookup(10425) + oApp.ActiveDocument.FullFileName + EmbeddedStringTable.Lookup(10402) + StdKonstanten.FormatException(ex), EmbeddedStringTable.Lookup(10318), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                ButtonDefinition_properties.Enabled = true;
            }
        }

    }
}
