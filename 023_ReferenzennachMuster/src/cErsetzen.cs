/*
 * Carries one replacement entry as plain read-write properties with no checks: an old name, a new
 * name, a type string and a copied flag, which default to null and false.
 */
using System.Windows.Forms;
using Inventor;

using InventorHelpers;

using System.Web;


namespace Referenzen_nach_Muster
{
	public class cErsetzen
	{
		private  string _alter_name;

		public  string alter_name
		{
			get {return _alter_name;}
			set { _alter_name = value; }
		}

		private  string _neuer_name;
		public  string neuer_name { get {return _neuer_name; }
			set { _neuer_name = value; }
		}

		private  string _typ;
		public  string typ
		{
			get { return _typ; }
			set { _typ = value;}
		}

		private bool _kopiert;
		public bool kopiert
		{
			get { return _kopiert; }
			set { _kopiert = value; }
		}
	}
}
