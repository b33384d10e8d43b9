namespace ITLib
{
	/// <summary>
	/// Texts GuiManager shows or writes: messages around the tooltip file and its debug mode.
	/// </summary>
	public static class Default
	{
		/// <summary>Name prefix of the debug labels, by which GuiManager skips them again.</summary>
		public const string gfxGUIManager_Debugmodus_Hinweis = "lblGuiManagerDebug_";
		public const string gfxGUIManager_Debugmodus_Schriftart = "Microsoft Sans Serif";
		public const string gfxGUIManager_Debugmodus_Gespeichert_zusammen_mit = "Die fehlenden Einträge wurden gespeichert in ";
		public const string gfxTooltip_datei_gefunden = "Die Hinweisdatei wurde nicht gefunden: ";
		public const string gfxTooltip_achtung = "\r\nAchtung: es werden keine Hinweistexte angezeigt.";
		public const string gfxTooltip_datei_allgemeiner_lesefehler_dialog = " beim Lesen der Hinweisdatei: ";
		public const string gfxGUIManager_Graphische_Debugliste_Text_Fehler_bei = " bei der graphischen Debugliste: ";
		public const string gfxGUIManager_Graphische_Debugliste_Titel = "Graphische Debugliste";
		public const string gfxGUIManager_Graphische_Debugliste_Abfrage_Text = "Für einige Elemente dieses Dialogs gibt es keinen Eintrag in der Hinweisdatei. Sollen die fehlenden Einträge angehängt werden?";
		/// <summary>Comment line written above the appended entries.</summary>
		public const string gfxGUIManager_Graphische_Debugliste_Controlhandling = "** Neue Einträge, Beschriftung= und Hinweistext= ergänzen:";
	}

	/// <summary>
	/// Keywords of the tooltip file, as its standard text (GuiManager.standardTooltipFile) shows them.
	/// </summary>
	public static class Globals
	{
		public const string gstrTT_comment = "**";
		public const string gstrTooltip_breite = "Breite=";
		public const string gstrTooltip_anzeigedauer = "Anzeigedauer=";
		public const string gstrTT_text = "Beschriftung=";
		public const string gstrTT_tooltip = "Hinweistext=";
		public const string gstrTT_controlname = "[";
		public const string gstrTT_headline_container = "]";
	}
}
