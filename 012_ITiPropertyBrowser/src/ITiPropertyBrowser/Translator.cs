/*
 * Holds an in-memory table that maps property names to the wording for one chosen language, filled
 * once in the constructor and read through Translate. Translator owns a list of languageItem
 * entries; each entry owns languageSubItem pairs of language and text. Items must exist before
 * AddItem runs, so the constructor creates the list first and then registers every key in order.
 * Translate scans that list against the language held in thisLanguage, and falls back to a message
 * box plus the unchanged key when nothing matches.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ITiPropertyBrowser
{
    /// <summary>
    /// Lookup table from German property names to per-language wording. An entry's German text is
    /// its own key unless a German translation is added for it.
    /// </summary>
    public class Translator
    {
		/// <summary>
		/// Backing field for thisLanguage; Translate reads it directly, so changing thisLanguage
		/// later switches every following lookup without rebuilding the table.
		/// </summary>
		private language currentLanguage ;
		private List<languageItem> items ;
		public Translator ( language thisLanguage ) {
			// Must come before the first AddItem call, which appends to this list.
			Items = new List<languageItem>() ;
			this.thisLanguage = thisLanguage ;
			// Keys without a DEU call still answer DEU lookups with the key itself, so under DEU
			// "vault_name" comes back as "vault_name".
			AddItem("vault_name").AddTranslation(language.ENG , "Vault_Name") ;
			AddItem("USED_PROPERTIES (=Object_Classification)").AddTranslation(language.ENG , "Object_Classification") ;
			AddItem("TOP_OBJECT_ID (=Parent_ERP_Identifier)").AddTranslation(language.ENG , "Parent_ERP_Identifier") ;
			AddItem("TOP_OBJECT_CLASSIFICATION (=Parent_Object_Classification)").AddTranslation(language.ENG , "Parent_Object_Classification") ;
			// An explicit DEU translation replaces the default DEU entry made by the languageItem
			// constructor, so under DEU "Vault - Object_Classification" yields "Vault -
			// Klassifizierung".
			languageItem classificationItem = AddItem("Vault - Object_Classification") ;
			classificationItem.AddTranslation(language.DEU , "Vault - Klassifizierung") ;
			classificationItem.AddTranslation(language.ENG , "Vault - Object_Classification") ;
			languageItem productTypeItem = AddItem("Vault - Product_Type") ;
			productTypeItem.AddTranslation(language.DEU , "Vault - Produkt Art") ;
			productTypeItem.AddTranslation(language.ENG , "Vault - Product_Type") ;
			// The German wording is also registered as its own key, so a name that was already
			// translated to German still maps to the English form under ENG.
			AddItem("Vault - Klassifizierung").AddTranslation(language.ENG , "Vault - Object_Classification") ;
			AddItem("Vault - Produkt Art").AddTranslation(language.ENG , "Vault - Product_Type") ;
			AddItem("TOP_OBJECT_TYPE (=Parent_Object_Type)").AddTranslation(language.ENG , "Parent_Object_Type") ;
			AddItem("TOP_OBJECT_FILE_NAME (=Parent_File_Name)").AddTranslation(language.ENG , "Parent_File_Name") ;
			AddItem("TOP_OBJECT_REVISION (=Parent_Revision)").AddTranslation(language.ENG , "Parent_Revision") ;
			AddItem("CO_topObj_RevisionTechnically").AddTranslation(language.ENG , "Änderung Baugruppe Top Technisch") ;
			AddItem("PARENT_OBJECT_ID (=Grandfather_ERP_Identifier)").AddTranslation(language.ENG , "Grandfather_ERP_Identifier") ;
			AddItem("Vault - Def_Text").AddTranslation(language.ENG , "Vault - Def_Text") ;
			AddItem("PARENT_OBJECT_CLASSIFICATION (=Grandfather_Object_Classification)").AddTranslation(language.ENG , "Grandfather_Object_Classification") ;
			AddItem("PARENT_OBJECT_TYPE (=Grandfather_Object_Type)").AddTranslation(language.ENG , "Grandfather_Object_Type") ;
			AddItem("PARENT_OBJECT_FILE_NAME (=Grandfather_File_Name)").AddTranslation(language.ENG , "Grandfather_File_Name") ;
			AddItem("PARENT_OBJECT_REVISION (=Grandfather_Revision)").AddTranslation(language.ENG , "Grandfather_Revision") ;
			AddItem("SUPPLIER.CODE").AddTranslation(language.ENG , "COMPANY.CODE") ;
			AddItem("SUPPLIER.PARTSLIST_ITEM_MODE").AddTranslation(language.ENG , "COMPANY.PARTSLIST_ITEM_MODE") ;
			AddItem("PURCHASING.BATCH_OF_QUANTITY").AddTranslation(language.ENG , "PURCHASING.QUANTITY") ;
			AddItem("CO_topObj_State").AddTranslation(language.ENG , "Änderung Baugruppe Top State") ;
			AddItem("PROJECT").AddTranslation(language.ENG , "PROJEKT") ;
			AddItem("PROJECT.DRAWNUMBER").AddTranslation(language.ENG , "PROJEKT.BEZEICHNUNG") ;
			AddItem("MCAD_State").AddTranslation(language.ENG , "MCAD_STATUS") ;
			AddItem("Vault - Object_Type").AddTranslation(language.ENG , "Vault - Objekt Typ") ;
			AddItem("Vault - Order_Pos").AddTranslation(language.ENG , "Vault - Bestell Pos") ;
			// AddItem never checks for an existing key, so this adds a second "CO_topObj_State"
			// item; Translate stops at the first match, so under ENG the earlier "Änderung
			// Baugruppe Top State" is returned.
			AddItem("CO_topObj_State").AddTranslation(language.ENG , "Änderung Baugruppe Top CheckInState") ;
			AddItem("Vault - Name_of_Part").AddTranslation(language.ENG , "Vault - Bezeichnung") ;
			AddItem("Vault - Unit_Presentation").AddTranslation(language.ENG , "Vault - Produktionseinheit") ;
			AddItem("Vault - Unit_Calculation").AddTranslation(language.ENG , "Vault - Kalkulationseinheit") ;
			AddItem("Vault - Classification_Production").AddTranslation(language.ENG , "Vault - Klassifizierung Produktion") ;
			AddItem("Vault - Supplier_reference").AddTranslation(language.ENG , "Vault - Lieferant Referenz") ;
			AddItem("CO_topObj_RevisionTechnically").AddTranslation(language.ENG , "Änderung Baugruppe Top Technisch") ;
			AddItem("Vault - Plant_Main_Level").AddTranslation(language.ENG , "Vault - Standort auf Topebene") ;
			AddItem("Vault - Plant_current_level").AddTranslation(language.ENG , "Vault - Standort auf akt. Ebene") ;
			AddItem("Vault - Supplier_code").AddTranslation(language.ENG , "Vault Lieferantencode") ;
			AddItem("Vault - Supplier_type").AddTranslation(language.ENG , "Vault Lieferanten Typ") ;
			AddItem("Vault - Supplier_prot_group").AddTranslation(language.ENG , "Vault - Lieferanten Schutzgruppe") ;
			AddItem("Vault - Manufacture_code").AddTranslation(language.ENG , "Vault - Herstellercode") ;

		}
		public language thisLanguage {
			get {
				return this.currentLanguage ;
			}
			set {
				this.currentLanguage = value ;
			}
		}
		public List<languageItem> Items {
			get {
				return this.items ;
			}
			set {
				this.items = value ;
			}
		}
		/// <summary>
		/// Returns the new item so a translation can be chained onto the same call.
		/// </summary>
		public languageItem AddItem ( string original ) {
			languageItem languageItem = new languageItem(original) ;
			this.Items.Add(languageItem) ;
			return languageItem ;
		}
		/// <summary>
		/// Looks for the first item whose key equals the argument (case-sensitive, ordinal ==),
		/// then the first sub-item in the current language. If a matching item has no sub-item for
		/// that language, the scan goes on to later items. For example, under ENG "SUPPLIER.CODE"
		/// yields "COMPANY.CODE", and "Unknown" shows the box and returns "Unknown".
		/// </summary>
		public string Translate ( string original ) {
			foreach ( languageItem languageItem in this.Items ) {
				if ( languageItem.original == original ) {
					foreach ( languageSubItem languageSubItem in languageItem.Subitems ) {
						if ( languageSubItem.language == this.currentLanguage ) {
							return languageSubItem.translated ;
						}
					}
				}
			}
			// Modal and blocking: every missed key raises its own box before the key comes back
			// unchanged.
			MessageBox.Show("Item not found " + original , "Translation failure" , MessageBoxButtons.OK , MessageBoxIcon.Hand) ;
			return original ;
		}
    }
	/// <summary>
	/// One key plus its translations. The constructor adds a DEU entry equal to the key, which a
	/// later DEU AddTranslation replaces.
	/// </summary>
	public class languageItem
	{
		private string originalText ;
		private List<languageSubItem> subitems ;
		/// <summary>
		/// The list is created before AddTranslation runs, because AddTranslation works on
		/// Subitems.
		/// </summary>
		public languageItem ( string original ) {
			this.subitems = new List<languageSubItem>() ;
			this.originalText = original ;
			// Gives every item a DEU wording from the start, so a DEU lookup on a registered key
			// always finds a match.
			this.AddTranslation(language.DEU , original) ;
		}
		public string original {
			get {
				return this.originalText ;
			}
		}
		/// <summary>
		/// An earlier entry for the same language is replaced.
		/// </summary>
		public void AddTranslation ( language language , string translated ) {
			// Keeps at most one sub-item per language. This means the first-match loop in
			// Translate sees the latest text for that language.
			this.Subitems.RemoveAll(s => s.language == language) ;
			languageSubItem languageSubItem = new languageSubItem(language , translated) ;
			this.Subitems.Add(languageSubItem) ;
		}
		public List<languageSubItem> Subitems {
			get {
				return this.subitems ;
			}
		}
	}
	/// <summary>
	/// One language and text pair inside a languageItem; Translate compares its language with the
	/// translator's current one.
	/// </summary>
	public class languageSubItem
	{
		private language itemLanguage ;
		private string translatedText ;
		public languageSubItem ( language language , string translated ) {
			this.language = language ;
			this.translated = translated ;
		}
		public language language {
			get {
				return this.itemLanguage ;
			}
			set {
				this.itemLanguage = value ;
			}
		}
		public string translated {
			get {
				return this.translatedText ;
			}
			set {
				this.translatedText = value ;
			}
		}
	}
}
