/*
 * Holds one licence record as a mutable data object: each public property reads and writes its own
 * private field directly, with no checks, conversion or change notification, so callers can store
 * any value, including null strings.
 */
using System;

namespace LicenceApiClient
{
	public class LicenceItem
	{
		private string _CustomerNo;

		private string _ContractNo;

		private string _LicenseID;

		private string _Software;

		/// <summary>
		/// Any int is accepted here, including zero or negative counts.
		/// </summary>
		private int _Seats;

		private string _IPAdress;

		/// <summary>
		/// The expiry date is kept as text; nothing in this class parses it or checks its format.
		/// </summary>
		private string _Expiry_Date;

		private string _Contact;

		private LicenceUsageEnum _LicenceUsage;

		private LicenceStateEnum _LicenceState;

		/// <summary>
		/// Starts as the local time at which the object was created and changes only when a caller
		/// sets LastWrite.
		/// </summary>
		private DateTime _LastWrite = DateTime.Now;

		public string CustomerNo
		{
			get
			{
				return _CustomerNo;
			}
			set
			{
				_CustomerNo = value;
			}
		}

		public string ContractNo
		{
			get
			{
				return _ContractNo;
			}
			set
			{
				_ContractNo = value;
			}
		}

		public string LicenseID
		{
			get
			{
				return _LicenseID;
			}
			set
			{
				_LicenseID = value;
			}
		}

		public string Software
		{
			get
			{
				return _Software;
			}
			set
			{
				_Software = value;
			}
		}

		public int Seats
		{
			get
			{
				return _Seats;
			}
			set
			{
				_Seats = value;
			}
		}

		public string IPAdress
		{
			get
			{
				return _IPAdress;
			}
			set
			{
				_IPAdress = value;
			}
		}

		public string Expiry_Date
		{
			get
			{
				return _Expiry_Date;
			}
			set
			{
				_Expiry_Date = value;
			}
		}

		public string Contact
		{
			get
			{
				return _Contact;
			}
			set
			{
				_Contact = value;
			}
		}

		public LicenceUsageEnum LicenceUsage
		{
			get
			{
				return _LicenceUsage;
			}
			set
			{
				_LicenceUsage = value;
			}
		}

		public LicenceStateEnum LicenceState
		{
			get
			{
				return _LicenceState;
			}
			set
			{
				_LicenceState = value;
			}
		}

		public DateTime LastWrite
		{
			get
			{
				return _LastWrite;
			}
			set
			{
				_LastWrite = value;
			}
		}
	}
}
