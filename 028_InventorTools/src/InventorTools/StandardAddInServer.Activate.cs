using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Inventor;
using STDFunctions;

namespace InventorTools
{
    /// <summary>
    /// The add-in's start: Activate creates one command (ButtonDefinition) for each tool, hooks its handler, places the
    /// commands in a tab "InventorTools" of the ribbons and subscribes the events the handlers have the shapes of.
    /// </summary>
    [Guid("5C3B4F2E-8A61-4D0B-9E27-3F1A6C8D2B74")]
    public partial class StandardAddInServer
    {
        private Inventor.Application oApp;
        private string clientId;
        private ApplicationEvents appEvents;
        private UserInputEvents userInputEvents;

        /// <summary>The modeless dialog opened last; the next command closes it, so one tool dialog is open at a time.</summary>
        private Form AktuellGeöffnet;

        /// <summary>The buttons of one ribbon panel, in order (AddCommandControls); a null one has no use in that environment.</summary>
        private ButtonDefinition button1, button2, button3, button4, button5, button6, button7, button8, button9, button10, button11, button12;

        private ButtonDefinition ButtonDefinition_browserNames, ButtonDefinition_selectionSet, ButtonDefinition_switchRepresentation,
            ButtonDefinition_updatePartlistNumbers, ButtonDefinition_VerifyActivationOk, ButtonDefinition_replaceByCopy,
            ButtonDefinition_switchReference, ButtonDefinition_properties, ButtonDefinition_help, ButtonDefinition_konfig,
            ButtonDefinition_iPropManager, ButtonDefinition_komponentenErsetzen, ButtonDefinition_mehrfachEinfügen, ButtonDefinition_sofortÖffnen,
            ButtonDefinition_speichernUnterMitIdw;

        /// <summary>017's dialog only hides when it is closed: the one made first is shown again.</summary>
        private frmMeinfüg mehrfachEinfügen;

        private string AssemblyCopyright, programmversion;

        /// <summary>The host's command that ran last before one of the add-in's own.</summary>
        private string activeCommand = "";

        /// <summary>The component that was the only selected object when the select command started.</summary>
        private ComponentOccurrence HoleBauteilname;

        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            oApp = addInSiteObject.Application;
            // The class GUID in braces; every command, tab and panel is registered under this
            // client id.
            clientId = "{" + ((GuidAttribute)System.Attribute.GetCustomAttribute(typeof(StandardAddInServer), typeof(GuidAttribute))).Value + "}";
            Assembly assembly = typeof(StandardAddInServer).Assembly;
            AssemblyCopyright = ((AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute)))?.Copyright;
            programmversion = assembly.GetName().Version.ToString();

            appEvents = oApp.ApplicationEvents;
            appEvents.OnReady += ShowSplashScreen;
            userInputEvents = oApp.CommandManager.UserInputEvents;
            userInputEvents.OnActivateCommand += SelectComponentByName;
            userInputEvents.OnActivateCommand += BefehlMerken;

            ButtonDefinition_browserNames = Befehl("Browsernamen", "Browsernamen", "Benennt Rundungen, Fasen, Bohrungen, Gewinde und Arbeitsebenen nach ihren Maßen.", ShowBrowserNames);
            ButtonDefinition_selectionSet = Befehl("Auswahlsatz", "Auswahlsatz", "Wählt die Komponenten der Baugruppe, die ein Kriterium erfüllen.", ShowSelectionDialog);
            ButtonDefinition_switchRepresentation = Befehl("ZustandSchalten", "Zustand schalten", "Setzt einen Zustand an den gewählten Komponenten und das Gegenteil an den anderen.", ShowStateSwitch);
            ButtonDefinition_updatePartlistNumbers = Befehl("Stuecklistennummern", "Stücklistennummern", "Schreibt die Positionsnummern der Stückliste in die Bauteile.", ShowPartsListNumbers);
            ButtonDefinition_VerifyActivationOk = Befehl("Schnellverbindung", "Schnellverbindung", "Ändert eine Einfügen-Abhängigkeit der Baugruppe.", RunQuickConnect);
            ButtonDefinition_replaceByCopy = Befehl("KomponenteDurchKopie", "Komponente durch Kopie ersetzen", "Ersetzt die gewählte Komponente durch eine Kopie mit Zeichnung.", ReplaceComponentByCopy);
            ButtonDefinition_switchReference = Befehl("Referenzumschaltung", "Referenzumschaltung", "Tauscht die Referenzen des aktiven Dokuments aus.", ShowReferenceSwitch);
            ButtonDefinition_properties = Befehl("Eigenschaften", "Eigenschaften", "Zeigt und ändert die Eigenschaften des Dokuments.", ShowProperties);
            ButtonDefinition_iPropManager = Befehl("IpropManager", "iProperty-Manager", "Ändert iProperties in einem oder allen offenen Dokumenten.", ShowIpropManager);
            ButtonDefinition_komponentenErsetzen = Befehl("KomponentenErsetzen", "Komponenten ersetzen mit Zeichnung", "Kopiert und ersetzt die Komponenten einer Unterbaugruppe samt Zeichnungen.", ShowKomponentenErsetzen);
            ButtonDefinition_mehrfachEinfügen = Befehl("MehrfachEinfuegen", "Mehrfach einfügen", "Setzt Kopien eines Normteils mit Einfügen-Abhängigkeiten.", ShowMehrfachEinfügen);
            ButtonDefinition_sofortÖffnen = Befehl("SofortOeffnen", "Sofort öffnen", "Öffnet die Datei zu einer Nummer.", ShowSofortÖffnen);
            ButtonDefinition_speichernUnterMitIdw = Befehl("SpeichernUnterMitIdw", "Speichern unter mit Zeichnung", "Speichert das Modell unter neuem Namen und kopiert seine Zeichnung dazu.", ShowSpeichernUnterMitIdw);
            ButtonDefinition_konfig = Befehl("Einstellungen", "Einstellungen", "Einstellungen der InventorTools.", ShowKonfig);
            ButtonDefinition_help = Befehl("Hilfe", "Hilfe", "Hilfe zu den InventorTools.", ShowHelp);

            // The tabs and panels are created only on first load; the ButtonDefinitions above are
            // made at every activation to hook their handlers.
            if (firstTime)
            {
                // The host's ribbon names; "ZeroDoc" is the ribbon with no document open.
                foreach (string umgebung in new[] { "ZeroDoc", "Part", "Assembly", "Drawing" })
                {
                    // In ZeroDoc all three flags are false, so only button12 is set there.
                    bool teil = umgebung == "Part", baugruppe = umgebung == "Assembly", zeichnung = umgebung == "Drawing";
                    button1 = teil || baugruppe ? ButtonDefinition_browserNames : null;
                    button2 = baugruppe ? ButtonDefinition_selectionSet : null;
                    button3 = baugruppe ? ButtonDefinition_switchRepresentation : null;
                    button4 = baugruppe ? ButtonDefinition_updatePartlistNumbers : null;
                    button5 = baugruppe ? ButtonDefinition_VerifyActivationOk : null;
                    button6 = baugruppe ? ButtonDefinition_replaceByCopy : null;
                    button7 = baugruppe ? ButtonDefinition_komponentenErsetzen : null;
                    button8 = baugruppe ? ButtonDefinition_mehrfachEinfügen : null;
                    button9 = baugruppe || zeichnung ? ButtonDefinition_switchReference : null;
                    button10 = teil || baugruppe || zeichnung ? ButtonDefinition_properties : null;
                    button11 = teil || baugruppe || zeichnung ? ButtonDefinition_iPropManager : null;
                    button12 = ButtonDefinition_sofortÖffnen;
                    // Every ribbon gets a tab of the same internal name.
                    RibbonTab tab = oApp.UserInterfaceManager.Ribbons[umgebung].RibbonTabs.Add("InventorTools", "InventorTools:Tab", clientId);
                    CommandControls werkzeuge = tab.RibbonPanels.Add("Werkzeuge", "InventorTools:Werkzeuge", clientId).CommandControls;
                    // Adds button1..button12 as just set, so they must be set before this call.
                    AddCommandControls(werkzeuge);
                    if (teil || baugruppe)
                    {
                        // Added after the twelve, so it ends the panel in parts and assemblies.
                        werkzeuge.AddButton(ButtonDefinition_speichernUnterMitIdw, false, true, "", false);
                    }
                    CommandControls allgemein = tab.RibbonPanels.Add("Allgemein", "InventorTools:Allgemein", clientId).CommandControls;
                    allgemein.AddButton(ButtonDefinition_konfig, false, true, "", false);
                    allgemein.AddButton(ButtonDefinition_help, false, true, "", false);
                }
            }
        }

        /// <summary>A command of the add-in: its internal name is "InventorTools:" and the name given.</summary>
        private ButtonDefinition Befehl(string name, string anzeigename, string beschreibung, ButtonDefinitionExecuteEventHandler handler)
        {
            // The "InventorTools:" prefix is what BefehlMerken tests to skip the add-in's own
            // commands.
            ButtonDefinition button = oApp.CommandManager.ControlDefinitions.AddButtonDefinition(anzeigename, "InventorTools:" + name,
                CommandTypesEnum.kNonShapeEditCmdType, clientId, beschreibung, anzeigename);
            button.OnExecute += handler;
            return button;
        }

        /// <summary>Keeps the name of a host command as it starts; the add-in's own are skipped, so their handlers see the one before.</summary>
        private void BefehlMerken(string CommandName, NameValueMap Context)
        {
            // The add-in's own commands never overwrite the remembered one.
            if (CommandName.StartsWith("InventorTools:"))
            {
                return;
            }
            lastCommand = CommandName;
            activeCommand = CommandName;
        }

        private void ShowKonfig(NameValueMap Context)
        {
            DialogZeigen(ButtonDefinition_konfig, () => new frmKonfig(oApp, "Einstellungen", ButtonDefinition_konfig, oApp.MainFrameHWND.ToString()));
        }

        private void ShowIpropManager(NameValueMap Context)
        {
            DialogZeigen(ButtonDefinition_iPropManager, () => new frmIpropManager(oApp, ButtonDefinition_iPropManager, oApp.MainFrameHWND.ToString()));
        }

        private void ShowKomponentenErsetzen(NameValueMap Context)
        {
            DialogZeigen(ButtonDefinition_komponentenErsetzen, () => new ITKomponentenErsetzenMehrereMitZeichnung.frmKomponenteErsetzen(oApp, ButtonDefinition_komponentenErsetzen));
        }

        private void ShowMehrfachEinfügen(NameValueMap Context)
        {
            // The first dialog made is kept and shown again instead of a new one.
            DialogZeigen(ButtonDefinition_mehrfachEinfügen, () => mehrfachEinfügen ?? (mehrfachEinfügen = new frmMeinfüg(oApp, "Mehrfach einfügen", ButtonDefinition_mehrfachEinfügen)));
        }

        private void ShowSofortÖffnen(NameValueMap Context)
        {
            DialogZeigen(ButtonDefinition_sofortÖffnen, () => new frmSofortOeffnen(oApp, "Sofort öffnen", ButtonDefinition_sofortÖffnen));
        }

        private void ShowSpeichernUnterMitIdw(NameValueMap Context)
        {
            DialogZeigen(ButtonDefinition_speichernUnterMitIdw, () => new SpeichernUnterUndOeffnenMitIDW.frmSpeichernUnterMitIdw(oApp, ButtonDefinition_speichernUnterMitIdw));
        }

        /// <summary>
        /// Opens a command's modeless dialog as the handlers of StandardAddInServer.cs do: the running command is stopped
        /// and the dialog open before is closed, an error is shown with the active document, and the button is enabled
        /// again in any case.
        /// </summary>
        private void DialogZeigen(ButtonDefinition button, Func<Form> dialog)
        {
            try
            {
                if (AktuellGeöffnet != null)
                {
                    try
                    {
                        // A failure while stopping or closing is dropped so the new dialog still
                        // opens.
                        oApp.CommandManager.StopActiveCommand();
                        AktuellGeöffnet.Close();
                    }
                    catch { }
                }
                Form dlg = dialog();
                dlg.Show();
                // Kept only after Show succeeded; on an error the previous dialog stays recorded.
                AktuellGeöffnet = dlg;
            }
            catch (Exception ex)
            {
                // ServiceNotification shows the box without an owner on the active desktop.
                MessageBox.Show("[" + button.InternalName + "]" + Environment.NewLine + oApp.ActiveDocument?.FullFileName + Environment.NewLine + @"[Beschreibung] " + StdKonstanten.FormatException(ex), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                // Runs also when creating or showing the dialog threw.
                button.Enabled = true;
            }
        }

        public void Deactivate()
        {
            // The same handlers added in Activate are removed, so the host no longer calls into
            // the add-in.
            appEvents.OnReady -= ShowSplashScreen;
            userInputEvents.OnActivateCommand -= SelectComponentByName;
            userInputEvents.OnActivateCommand -= BefehlMerken;
            oApp = null;
        }

        public void ExecuteCommand(int commandID)
        {
            // Obsolete: the commands are ButtonDefinitions.
        }

        /// <summary>The add-in offers no API of its own to other programs.</summary>
        public object Automation
        {
            get { return null; }
        }
    }
}
