/*
 * Holds the inputs and results of one solar-gain calculation row for a month and an orientation.
 * Its only logic is Qss = Qsd + Qsi. Every float has a Str companion that formats it with two
 * decimals in the current culture for display. Values arrive through the full constructor or the
 * setters. The parameterless constructor leaves every number at 0 and both references null.
 */
using DataBase.Shared;
using System;

namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
    public class StaklenikProracun
    {
        #region Properties

        /// <summary>
        /// Month and orientation identify which row of a per-month, per-orientation result this
        /// object is. Nothing here validates them.
        /// </summary>
        KlimatskiPodaci.Mjesec _mjesec;
        Orijentacija _orijentacija;

        /// <summary>
        /// Plain floats with no range checks. Negative or NaN inputs pass through to the Str
        /// properties unchanged, NaN being formatted as "NaN".
        /// </summary>
        float _fsh;
        float _ffe;
        float _ge;
        float _ffw;
        float _gw;
        float _aw;
        float _alfaP;
        float _ap;
        float _hpTot;
        float _hpe;
        float _ip;
        float _sumaAps;

        /// <summary>
        /// Qsd and Qsi make up Qss. Qsd1 and Qsd2 are stored on their own and are not summed into
        /// anything here.
        /// </summary>
        float _qsd;
        float _qsi;

        float _qsd1;
        float _qsd2;

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Used when the object is filled afterwards through the setters. Every value stays at its
        /// default until then.
        /// </summary>
        public StaklenikProracun()
        {

        }

        /// <summary>
        /// Arguments map one-to-one, in this order, to the backing fields. All the numbers are
        /// float, so swapped arguments compile without error and the call site must follow this
        /// order exactly.
        /// </summary>
        public StaklenikProracun(KlimatskiPodaci.Mjesec mjesec, Orijentacija orijentacija, float fsh, float ffe, float ge, float ffw, float gw, float aw, float alfaP,
            float ap, float hpTot, float hpe, float ip, float sumaAps, float qsd, float qsi, float qsd1, float qsd2)
        {
            _mjesec = mjesec;
            _orijentacija = orijentacija;

            _fsh = fsh;
            _ffe = ffe;
            _ge = ge;
            _ffw = ffw;
            _gw = gw;
            _aw = aw;
            _alfaP = alfaP;
            _ap = ap;

            _hpTot = hpTot;
            _hpe = hpe;
            _ip = ip;
            _sumaAps = sumaAps;

            _qsd = qsd;
            _qsi = qsi;
            _qsd1 = qsd1;
            _qsd2 = qsd2;
        }

        #endregion // Constructors

        #region Public Properties

        /// <summary>
        /// Plain references with no change notification. A caller that edits one must refresh any
        /// display of this object itself.
        /// </summary>
        public KlimatskiPodaci.Mjesec Mjesec
        {
            get
            {
                return _mjesec;
            }

            set
            {
                _mjesec = value;
            }
        }

        public Orijentacija Orijentacija
        {
            get
            {
                return _orijentacija;
            }

            set
            {
                _orijentacija = value;
            }
        }

        #region Vertikalne fasade

        public float Fsh
        {
            get
            {
                return _fsh;
            }

            set
            {
                _fsh = value;
            }
        }

        /// <summary>
        /// Two-decimal formatting in the current culture. For example, Fsh 0.9 shows as "0.90", or
        /// "0,90" where the decimal separator is a comma.
        /// </summary>
        public string StrFsh
        {
            get
            {
                return String.Format("{0:0.00}", Fsh);
            }
        }

        public float Ffe
        {
            get
            {
                return _ffe;
            }

            set
            {
                _ffe = value;
            }
        }

        public string StrFfe
        {
            get
            {
                return String.Format("{0:0.00}", Ffe);
            }
        }

        public float Ge
        {
            get
            {
                return _ge;
            }

            set
            {
                _ge = value;
            }
        }

        public string StrGe
        {
            get
            {
                return String.Format("{0:0.00}", Ge);
            }
        }

        #endregion // Vertikalne fasade

        #region Prozori

        /// <summary>
        /// Like every other setter in this class, these store the value as given and trigger no
        /// recalculation.
        /// </summary>
        public float Ffw
        {
            get
            {
                return _ffw;
            }

            set
            {
                _ffw = value;
            }
        }

        public string StrFfw
        {
            get
            {
                return String.Format("{0:0.00}", Ffw);
            }
        }

        public float Gw
        {
            get
            {
                return _gw;
            }

            set
            {
                _gw = value;
            }
        }

        public string StrGw
        {
            get
            {
                return String.Format("{0:0.00}", Gw);
            }
        }

        public float Aw
        {
            get
            {
                return _aw;
            }

            set
            {
                _aw = value;
            }
        }

        public string StrAw
        {
            get
            {
                return String.Format("{0:0.00}", Aw);
            }
        }

        public float AlfaP
        {
            get
            {
                return _alfaP;
            }

            set
            {
                _alfaP = value;
            }
        }

        public string StrAlfaP
        {
            get
            {
                return String.Format("{0:0.00}", AlfaP);
            }
        }

        public float Ap
        {
            get
            {
                return _ap;
            }

            set
            {
                _ap = value;
            }
        }

        public string StrAp
        {
            get
            {
                return String.Format("{0:0.00}", Ap);
            }
        }

        #endregion // Prozori

        #region Transporantni elementi prozora

        /// <summary>
        /// HpTot, Hpe, Ip and SumaAps are independent inputs. Nothing here checks that they agree
        /// with each other or with Aw and Ap.
        /// </summary>
        public float HpTot
        {
            get
            {
                return _hpTot;
            }

            set
            {
                _hpTot = value;
            }
        }

        public string StrHpTot
        {
            get
            {
                return String.Format("{0:0.00}", HpTot);
            }
        }

        public float Hpe
        {
            get
            {
                return _hpe;
            }

            set
            {
                _hpe = value;
            }
        }

        public string StrHpe
        {
            get
            {
                return String.Format("{0:0.00}", Hpe);
            }
        }

        public float Ip
        {
            get
            {
                return _ip;
            }

            set
            {
                _ip = value;
            }
        }

        public string StrIp
        {
            get
            {
                return String.Format("{0:0.00}", Ip);
            }
        }

        public float SumaAps
        {
            get
            {
                return _sumaAps;
            }

            set
            {
                _sumaAps = value;
            }
        }

        public string StrSumaAps
        {
            get
            {
                return String.Format("{0:0.00}", SumaAps);
            }
        }

        #endregion // Transporantni elementi prozora

        #region Solarni dobitci

        public float Qsd
        {
            get
            {
                return _qsd;
            }

            set
            {
                _qsd = value;
            }
        }

        public string StrQsd
        {
            get
            {
                return String.Format("{0:0.00}", Qsd);
            }
        }

        public float Qsi
        {
            get
            {
                return _qsi;
            }

            set
            {
                _qsi = value;
            }
        }

        public string StrQsi
        {
            get
            {
                return String.Format("{0:0.00}", Qsi);
            }
        }

        /// <summary>
        /// Computed on each read, so it reflects later setter changes to Qsd or Qsi. For example,
        /// Qsd 120.5 and Qsi 30.25 give 150.75, shown as "150.75".
        /// </summary>
        public float Qss
        {
            get
            {
                return Qsd + Qsi;
            }
        }

        public string StrQss
        {
            get
            {
                return String.Format("{0:0.00}", Qss);
            }
        }

        /// <summary>
        /// Stored only. Qss does not include Qsd1 or Qsd2, so a caller that needs them in a total
        /// must add them itself.
        /// </summary>
        public float Qsd1
        {
            get
            {
                return _qsd1;
            }

            set
            {
                _qsd1 = value;
            }
        }

        public string StrQsd1
        {
            get
            {
                return String.Format("{0:0.00}", Qsd1);
            }
        }

        public float Qsd2
        {
            get
            {
                return _qsd2;
            }

            set
            {
                _qsd2 = value;
            }
        }

        public string StrQsd2
        {
            get
            {
                return String.Format("{0:0.00}", Qsd2);
            }
        }

        #endregion // Solarni dobitci

        #endregion // Public Properties
    }
}
