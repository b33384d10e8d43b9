/*
 * Holds five independent flags, one per file kind, each read and written through a plain property,
 * and IsEmpty reports whether none of them is set.
 */
namespace ITKomponentenErsetzenMehrereRegeleditor {
    public class DateiTypFilter {
        private bool _ipt;

        private bool _sm;

        private bool _iam;

        private bool _ccp;

        private bool _drw;

        public bool IPT {
            get {
                return this._ipt;
            }

            set {
                this._ipt = value;
            }
        }

        public bool SM {
            get {
                return this._sm;
            }

            set {
                this._sm = value;
            }
        }

        public bool IAM {
            get {
                return this._iam;
            }

            set {
                this._iam = value;
            }
        }

        public bool CCP {
            get {
                return this._ccp;
            }

            set {
                this._ccp = value;
            }
        }

        public bool DRW {
            get {
                return this._drw;
            }

            set {
                this._drw = value;
            }
        }

        /// <summary>
        /// True only when all five flags are false: the nested checks reach the final DRW test only
        /// if the first four are clear, and any set flag falls through to false, e.g. only CCP set
        /// returns false.
        /// </summary>
        public bool IsEmpty {
            get {
                if (!this._ipt) {
                    if (!this._sm) {
                        if (!this._iam) {
                            if (!this._ccp) {
                                return !this._drw;
                            }
                        }
                    }
                }

                return false;
            }
        }
    }
}
