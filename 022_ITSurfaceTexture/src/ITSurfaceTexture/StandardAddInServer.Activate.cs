namespace ITSurfaceTexture
{
	using Inventor;

	public partial class StandardAddInServer : Inventor.ApplicationAddInServer
	{
		/// <summary>
		/// Creates the two commands with their icons, places them in a panel of the drawing ribbon
		/// and subscribes the command events that the rebuild of the surface symbol row needs.
		/// </summary>
		public void Activate(Inventor.ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			m_inventorApplication = addInSiteObject.Application;
			string clientId = GetGuidString(typeof(StandardAddInServer));

			appEvents = m_inventorApplication.ApplicationEvents;
			appEvents.OnExecuteCommand += appEvents_OnExecuteCommand;
			m_UserInputevents = m_inventorApplication.CommandManager.UserInputEvents;
			m_UserInputevents.OnActivateCommand += cmdBtnActived;
			m_UserInputevents.OnCommandExecution += userInputEvents_OnActivateCommand;

			StdPicSmall = global::InventorTools.Properties.Resources.ResourceBitmap2;
			StdPicLarge = global::InventorTools.Properties.Resources.ResourceBitmap3;
			GDKPicSmall = global::InventorTools.Properties.Resources.ResourceBitmap6;
			GDKPicLarge = global::InventorTools.Properties.Resources.ResourceBitmap7;

			// The images go to the buttons as they are: ImageToPictureConverter needs COM, which
			// this platform lacks.
			ControlDefinitions controlDefs = m_inventorApplication.CommandManager.ControlDefinitions;
			cmdPassungsListe = controlDefs.AddButtonDefinition("Passungsliste", "GDK:cmdPassungsListe", CommandTypesEnum.kNonShapeEditCmdType, clientId,
				"Erstellt eine Tabelle der Passungen aus den Maßen des Blatts.", "Passungsliste", StdPicSmall, StdPicLarge);
			cmdPassungsListe.OnExecute += cmdPassungslisteCreate;
			cmdOberflächenkennzeichnung = controlDefs.AddButtonDefinition("Oberflächenkennzeichnung", "GDK:cmdOberflächenkennzeichnung", CommandTypesEnum.kNonShapeEditCmdType, clientId,
				"Kennzeichnet die gewählte Oberflächenangabe und reiht die Oberflächenangaben des Blatts daneben auf.", "Oberflächenkennzeichnung", GDKPicSmall, GDKPicLarge);
			cmdOberflächenkennzeichnung.OnExecute += cmdOberflächenkennzeichnungCreate;

			if (firstTime)
			{
				RibbonPanel panel = m_inventorApplication.UserInterfaceManager.Ribbons["Drawing"].RibbonTabs.Add("GDK", "GDK:Tab", clientId)
					.RibbonPanels.Add("Zeichnung", "GDK:PanelZeichnung", clientId);
				panel.CommandControls.AddButton(cmdPassungsListe, true);
				panel.CommandControls.AddButton(cmdOberflächenkennzeichnung, true);
			}
		}
	}
}
