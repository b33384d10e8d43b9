using System;

namespace DalroTor.ITExport
{
    /// <summary>
    /// Holds seven independent values, each exposed through one property that stores whatever is
    /// assigned, null included, with no checks or conversion.
    /// </summary>
    class DataRecord
    {
        private string _NS_Bezeichnung;
        private string _NS_NOBEZ;
        private string _PS_ZMberechnung;
        private bool _NS_entfernt;
        private Int64 _NS_BEZ_lock;
        private double _PS_ZMdreh;
        private string _NS_img_pdf;

        /// <summary>
        /// Leaves every field at its default: the four strings null, Flag false, LargeValue 0 and
        /// Ratio 0.0.
        /// </summary>
        public DataRecord()
        {
        }

        /// <summary>
        /// Fills only the fields behind FirstText and SecondText, in that argument order; the other
        /// five keep their defaults.
        /// </summary>
        public DataRecord(string bEZEICHNUNG, string nOBEZ)
        {
            _NS_Bezeichnung = bEZEICHNUNG;
            _NS_NOBEZ = nOBEZ;
        }

        public string FirstText
        {
            get
            {
                return _NS_Bezeichnung;
            }

            set
            {
                _NS_Bezeichnung = value;
            }
        }

        public string SecondText
        {
            get
            {
                return _NS_NOBEZ;
            }

            set
            {
                _NS_NOBEZ = value;
            }
        }

        public string ThirdText
        {
            get
            {
                return _PS_ZMberechnung;
            }

            set
            {
                _PS_ZMberechnung = value;
            }
        }

        public bool Flag
        {
            get
            {
                return _NS_entfernt;
            }

            set
            {
                _NS_entfernt = value;
            }
        }

        /// <summary>
        /// The long property and its Int64 field are the same type, so values pass through
        /// unchanged.
        /// </summary>
        public long LargeValue
        {
            get
            {
                return _NS_BEZ_lock;
            }

            set
            {
                _NS_BEZ_lock = value;
            }
        }

        public double Ratio
        {
            get
            {
                return _PS_ZMdreh;
            }

            set
            {
                _PS_ZMdreh = value;
            }
        }

        /// <summary>
        /// Written in shorter syntax, but it reads and writes its field exactly as the other
        /// properties do.
        /// </summary>
        public string Label { get => _NS_img_pdf; set => _NS_img_pdf = value; }
    }
}
