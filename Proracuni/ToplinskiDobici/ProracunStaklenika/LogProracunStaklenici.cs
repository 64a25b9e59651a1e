/* 
 * Logika za objekte procuna staklenika
 */

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using DataBase.Shared;
using System.Windows.Forms;
using System.Data;
using Basics;
using Proracuni.Otvori;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
    /// <summary>
    /// Computes monthly staklenik gains for one zone. Per orientation, it averages glazing and wall
    /// parameters taken from the zone's partition walls and envelope openings. Per month, it
    /// combines those with the city's irradiance into one StaklenikProracun entry, then sums the
    /// entries into a monthly Qsd/Qsi/Qss table. Events from the shared singleton collections drive
    /// recalculation, and it only happens while this instance's zone is the active zone.
    /// </summary>
    public class LogProracunStaklenici : Logika
    {
        #region Fields

        /// <summary>
        /// Supplies Zona and PostavkeZone; it is assigned before SubscribeEvents runs, because
        /// subscribing reads PostavkeZone through it.
        /// </summary>
        private ToplinskiDobitak _toplinskiDobitak;
        /// <summary>
        /// The ten ...PoOrijentaciji fields hold the values of the orientation currently being
        /// processed. Each pass of AzurirajListuProracunaStaklenika overwrites them, and
        /// ProracunStaklenikaPremaOrijentaciji reads them, so they only have meaning between those
        /// two calls.
        /// </summary>
        float _fshPoOrijentaciji;
        float _ffePoOrijentaciji;
        float _gePoOrijentaciji;
        float _ffwPoOrijentaciji;
        float _gwPoOrijentaciji;
        float _awPoOrijentaciji;
        float _alfaPPoOrijentaciji;
        float _apPoOrijentaciji;
        float _hpTotPoOrijentaciji;
        float _hpeTotPoOrijentaciji;
        /// <summary>
        /// SumaAps and Ip are per-month working values, overwritten for every month inside
        /// ProracunStaklenikaPremaOrijentaciji and copied into that month's entry.
        /// </summary>
        float _sumaAps;
        float _ip;
        /// <summary>
        /// After a recalculation it holds twelve entries for every orientation, including
        /// orientations without any walls, whose entries are all zero.
        /// </summary>
        List<StaklenikProracun> _listaProracunaStaklenika;
        /// <summary>
        /// Cached monthly results table; null until first read or first recalculation.
        /// </summary>
        DataTable _rezultatiProracuna;
        #endregion

        #region Constructors

        /// <summary>
        /// Subscribes immediately, so the singleton collections keep this instance attached and
        /// calling its handlers until UnSubscribeEvents is called.
        /// </summary>
        public LogProracunStaklenici(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
            SubscribeEvents();
        }

        #endregion        

        #region Events

        /// <summary>
        /// Raised after a recalculation has finished, so listeners read the fresh list and table.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Every source event funnels into this private event; its single handler recalculates and
        /// then raises ProracunChanged.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Suppressed while the application state is Loading, so listeners are not notified during
        /// loading.
        /// </summary>
        public void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Same Loading guard, so while loading, no recalculation is started through this path at
        /// all.
        /// </summary>
        public void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// StaklenikProracunChanged and both opening events share DobitakPrekoStaklenikaChange,
        /// which checks the active zone. CollectionChanged and BtrChanged go straight to
        /// OnProracunChange, and the zone check for them happens in
        /// LogProracunStaklenici_ProracunChange.
        /// </summary>
        public void SubscribeEvents()
        {
            ProracunChange += LogProracunStaklenici_ProracunChange;
            PregradniZidGradjevniDioCollection.Instance.StaklenikProracunChanged += DobitakPrekoStaklenikaChange;
            PregradniZidGradjevniDioCollection.Instance.ProracunChanged += PregradniZidGradjevniDioCollection_ProracunChanged;
            PregradniZidGradjevniDioCollection.Instance.CollectionChanged += PregradniZidCollection_CollectionChanged;
            OtvorCollection.Instance.DobitakPrekoStaklenikaChange += DobitakPrekoStaklenikaChange;
            OtvorCollection.Instance.CollectionChanged += DobitakPrekoStaklenikaChange;
            // BtrChanged is attached only if PostavkeZone exists at subscribe time; a PostavkeZone
            // that appears later is not observed.
            if (ToplinskiDobitak.PostavkeZone != null)
                ToplinskiDobitak.PostavkeZone.BtrChanged += PostavkeZone_BtrChanged;
        }

        /// <summary>
        /// Must mirror SubscribeEvents handler for handler; any handler left attached keeps this
        /// instance reachable from the singletons and keeps it reacting to their events.
        /// </summary>
        public void UnSubscribeEvents()
        {
            ProracunChange -= LogProracunStaklenici_ProracunChange;
            PregradniZidGradjevniDioCollection.Instance.StaklenikProracunChanged -= DobitakPrekoStaklenikaChange;
            PregradniZidGradjevniDioCollection.Instance.ProracunChanged -= PregradniZidGradjevniDioCollection_ProracunChanged;
            PregradniZidGradjevniDioCollection.Instance.CollectionChanged -= PregradniZidCollection_CollectionChanged;
            OtvorCollection.Instance.DobitakPrekoStaklenikaChange -= DobitakPrekoStaklenikaChange;
            OtvorCollection.Instance.CollectionChanged -= DobitakPrekoStaklenikaChange;
            if (ToplinskiDobitak.PostavkeZone != null)
                ToplinskiDobitak.PostavkeZone.BtrChanged -= PostavkeZone_BtrChanged;
        }

        #endregion

        #region Override

        /// <summary>
        /// Hidden from the property grid and from every project view; only the display name is
        /// provided.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [System.ComponentModel.Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName => "Proračun dobitaka kroz staklenike";        

        #endregion

        #region  Properties for RGraph
                       
        /// <summary>
        /// Null when the active city is not a Grad; ProracunStaklenikaPremaOrijentaciji
        /// dereferences it without a check.
        /// </summary>
        public Grad Grad => SharedGlobals.Instance.ActiveGrad as Grad;

        /// <summary>
        /// Never returns null: a missing list is created on read, so assigning null just yields a
        /// new empty list on the next get.
        /// </summary>
        public List<StaklenikProracun> ListaProracunaStaklenika
        {
            get
            {
                if (_listaProracunaStaklenika == null)
                {
                    _listaProracunaStaklenika = new List<StaklenikProracun>();
                }
                return _listaProracunaStaklenika;
            }
            set { _listaProracunaStaklenika = value; }
        }
        
        /// <summary>
        /// Built lazily from ListaProracunaStaklenika on first read, and afterwards replaced only
        /// by AzurirajRezultateProracuna. Between recalculations it is a snapshot, not recomputed
        /// on each read.
        /// </summary>
        public DataTable RezultatiProracuna                          
        {
            get
            {
                if (_rezultatiProracuna == null)
                {
                    _rezultatiProracuna = DohvatiRezultateProracuna();
                }
                    return _rezultatiProracuna;
            }
            set
            {
                if (_rezultatiProracuna != value)
                {
                    _rezultatiProracuna = value;
                }
            }

        }

        #endregion

        #region Zona i parametri

        /// <summary>
        /// The zone compared with SharedGlobals.Instance.ActiveZona by every handler that gates
        /// recalculation.
        /// </summary>
        public Zone.Zona Zona => _toplinskiDobitak.Zona;

        public ToplinskiDobitak ToplinskiDobitak => _toplinskiDobitak;
        
        /// <summary>
        /// These parameter properties are plain stored values, written in
        /// AzurirajListuProracunaStaklenika and read in ProracunStaklenikaPremaOrijentaciji for the
        /// same orientation.
        /// </summary>
        public float FshPoOrijentaciji
        {
            get => _fshPoOrijentaciji;
            set => _fshPoOrijentaciji = value;
        }        
        
        public float FfePoOrijentaciji
        {
            get => _ffePoOrijentaciji;
            set => _ffePoOrijentaciji = value;
        }
        
        public float GePoOrijentaciji
        {
            get => _gePoOrijentaciji;
            set => _gePoOrijentaciji = value;
        }
        
        public float FfwPoOrijentaciji
        {
            get => _ffwPoOrijentaciji;
            set => _ffwPoOrijentaciji = value;
        }
        
        public float GwPoOrijentaciji
        {
            get => _gwPoOrijentaciji;
            set => _gwPoOrijentaciji = value;
        }
        
        public float AwPoOrijentaciji
        {
            get => _awPoOrijentaciji;
            set => _awPoOrijentaciji = value;
        }
        
        public float AlfaPPoOrijentaciji
        {
            get => _alfaPPoOrijentaciji;
            set => _alfaPPoOrijentaciji = value;
        }
        
        public float ApPoOrijentaciji
        {
            get => _apPoOrijentaciji;
            set => _apPoOrijentaciji = value;
        }

        public float HpTotPoOrijentaciji
        {
            get => _hpTotPoOrijentaciji;
            set => _hpTotPoOrijentaciji = value;
        }

        public float HpeTotPoOrijentaciji
        {
            get => _hpeTotPoOrijentaciji;
            set => _hpeTotPoOrijentaciji = value;
        }

        public float SumaAps
        {
            get => _sumaAps;
            set => _sumaAps = value;
        }

        public float Ip
        {
            get => _ip;
            set => _ip = value;
        }
              
        #endregion       
           
        #region Metode_za_tehnicki_sustav

        /// <summary>
        /// Builds twelve month rows plus a total row. Each month's Qsd, Qsi and Qss is the sum over
        /// all orientations via GetSumValue, stored as text with two decimals. The totals are
        /// accumulated from the unformatted floats, so they are not a sum of the displayed strings.
        /// </summary>
        DataTable DohvatiRezultateProracuna()
        {
            DataTable dataTable = new DataTable();

            // No DataType is set, so these are string columns and every result cell holds
            // formatted text.
            DataColumn[] dataColumns = new DataColumn[]
            {
                new DataColumn("Rbr"){Caption = "Mjesec"},
                new DataColumn("Mjesec"){Caption = "Mjesec"},
                new DataColumn("Qsd"){Caption = "Qsd"},
                new DataColumn("Qsi"){Caption = "Qsi"},
                new DataColumn("Qss"){Caption = "Qss"}
            };

            dataTable.Columns.AddRange(dataColumns);
            float qsdUkupno = 0;
            float qsiUkupno = 0;
            float qssUkupno = 0;
            // The month number i runs 1 to 12, while MjesecCollection is indexed from zero, hence
            // i - 1.
            for (int i = 1; i <= 12; i++)
            {
                Mjesec mjesec = MjesecCollection.Instance[i - 1];

                qsdUkupno = qsdUkupno + GetSumValue("Qsd", mjesec);
                qsiUkupno = qsiUkupno + GetSumValue("Qsi", mjesec);
                qssUkupno = qssUkupno + GetSumValue("Qss", mjesec);

                DataRow dataRow = dataTable.NewRow();
                dataRow["Rbr"] = mjesec.Id;
                dataRow["Mjesec"] = mjesec;
                dataRow["Qsd"] = $"{GetSumValue("Qsd", mjesec):0.00}";
                dataRow["Qsi"] = $"{GetSumValue("Qsi", mjesec):0.00}";
                dataRow["Qss"] = $"{GetSumValue("Qss", mjesec):0.00}";
                dataTable.Rows.Add(dataRow);
            }

            // The total row is appended after all twelve month rows, so it is always the last row.
            DataRow dataRowUkupno = dataTable.NewRow();
            dataRowUkupno["Rbr"] = "";
            dataRowUkupno["Mjesec"] = "Ukupno: ";
            dataRowUkupno["Qsd"] = $"{qsdUkupno:0.00}";
            dataRowUkupno["Qsi"] = $"{qsiUkupno:0.00}";
            dataRowUkupno["Qss"] = $"{qssUkupno:0.00}";
            dataTable.Rows.Add(dataRowUkupno);

            return dataTable;
        }


        /// <summary>
        /// Clears first, so no entry from an earlier run survives. For each orientation, all ten
        /// parameters must be set before ProracunStaklenikaPremaOrijentaciji is called, because it
        /// reads them through the properties.
        /// </summary>
        void AzurirajListuProracunaStaklenika()
        {
            ListaProracunaStaklenika.Clear();

            foreach (Orijentacija orijentacija in OrijentacijaCollection.Instance)
            {
                FshPoOrijentaciji = IzracunParametraFshe(orijentacija);
                FfePoOrijentaciji = IzracunParametraFfe(orijentacija);
                GePoOrijentaciji = IzracunParametraGe(orijentacija);
                FfwPoOrijentaciji = IzracunParametraFfw(orijentacija);
                GwPoOrijentaciji = IzracunParametraGw(orijentacija);
                AwPoOrijentaciji = IzracunParametraAw(orijentacija);
                AlfaPPoOrijentaciji = IzracunParametraAlfaP(orijentacija);
                ApPoOrijentaciji = IzracunParametraAp(orijentacija);
                HpTotPoOrijentaciji = IzracunParametraHpTot(orijentacija);
                HpeTotPoOrijentaciji = IzracunParametraHpeTot(orijentacija);

                ProracunStaklenikaPremaOrijentaciji(orijentacija);
            }
        }

        /// <summary>
        /// Replaces the cached table through the setter with one built from the list just
        /// recalculated.
        /// </summary>
        void AzurirajRezultateProracuna()
        {
            RezultatiProracuna = DohvatiRezultateProracuna();
        }

        /// <summary>
        /// For each partition wall of the zone, its openings are recalculated before the wall's own
        /// AzurirajProracun. Then its validity is checked and its error list refreshed.
        /// </summary>
        void AzurirajPregradneZidove()
        {
            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetListByZona(Zona);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                foreach (PregradniZidOtvor stakOtvor in pz.PregradniZidOtvori)
                {
                    stakOtvor.AzurirajProracun();
                }

                pz.AzurirajProracun();
                pz.CheckObjectValidity();
                pz.ErrorList.RefreshListProperties();
            }
        }

        /// <summary>
        /// Metoda za ažuriranje proračuna
        /// </summary>
        public void AzurirajProracun()
        {
            // Order matters: walls and openings are refreshed first because the parameter methods
            // read their Ffw, Gw, Aw, N, Ap, Hp and Hpe. The table is built last because it sums
            // the new list.
            AzurirajPregradneZidove();
            AzurirajListuProracunaStaklenika();
            AzurirajRezultateProracuna();
        }

        /// <summary>
        /// Returns one row per orientation for the given month, in OrijentacijaCollection order,
        /// filled with the formatted string values each entry already stores.
        /// </summary>
        public DataTable GetProracunParameters(Mjesec mjesec)
        {

            DataTable dataTable = new DataTable();
            DataColumn[] dataColumns = new DataColumn[]
            {
                new DataColumn("Orijentacija"),
                new DataColumn("Fshe"),
                new DataColumn("Ffe"),
                new DataColumn("ge"),
                new DataColumn("Ffw"),
                new DataColumn("gw"),
                new DataColumn("Aw"),
                new DataColumn("Sum"),
                new DataColumn("AlfaP"),
                new DataColumn("Ap"),
                new DataColumn("Ip"),
            
                new DataColumn("BTr"),

                new DataColumn("HpTot"),
                new DataColumn("Hpe"),
            };

            dataTable.Columns.AddRange(dataColumns);


            foreach (Orijentacija orijentacija in OrijentacijaCollection.Instance)
            {
                foreach (StaklenikProracun stakProracun in ListaProracunaStaklenika)
                {

                    // Aw is 0 when an orientation has no partition openings, so those orientations
                    // get no row even though entries exist for them.
                    if (stakProracun.Mjesec == mjesec && stakProracun.Orijentacija == orijentacija && stakProracun.Aw != 0)
                    {
                        DataRow dataRow = dataTable.NewRow();
                        dataRow["Orijentacija"] = orijentacija.Naziv;
                        dataRow["Ffe"] = stakProracun.StrFfe;
                        dataRow["Fshe"] = stakProracun.StrFsh;
                        dataRow["ge"] = stakProracun.StrGe;
                        dataRow["Ffw"] = stakProracun.StrFfw;
                        dataRow["gw"] = stakProracun.StrGw;
                        dataRow["Aw"] = stakProracun.StrAw;
                        dataRow["Sum"] = stakProracun.StrSumaAps;
                        dataRow["AlfaP"] = stakProracun.StrAlfaP;
                        dataRow["Ap"] = stakProracun.StrAp;
                        dataRow["Ip"] = stakProracun.StrIp;
                    
                        // BTr is the only column not taken from the entry; it is read from the
                        // active zone in SharedGlobals, not from Zona.
                        dataRow["BTr"] = $"{(SharedGlobals.Instance.ActiveZona as Zone.Zona).PostavkeZone.BTr:0.00}";

                        dataRow["HpTot"] = stakProracun.StrHpTot;
                        dataRow["Hpe"] = stakProracun.StrHpe;
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Sums one named property over every entry of the given month, which means across all
        /// orientations. A value whose text does not parse counts as 0, since TryParse yields 0 on
        /// failure.
        /// </summary>
        float GetSumValue(string v, Mjesec mjesec)
        {
            float suma = 0;
            float value = 0;
            foreach (StaklenikProracun stakProracun in ListaProracunaStaklenika)
            {
                value = 0;
                if (stakProracun.Mjesec == mjesec)
                {
                    float.TryParse(GetPropertyValue(stakProracun, v).ToString(), out value);
                    suma = suma + value;
                }
            }
            return suma;
        }

        /// <summary>
        /// Produces twelve entries for one orientation, using the parameters already stored in the
        /// ...PoOrijentaciji properties.
        /// </summary>
        void ProracunStaklenikaPremaOrijentaciji(Orijentacija orijentacija)
        {
            for (int i = 1; i <= 12; i++)
            {
                Mjesec mjesec = MjesecCollection.Instance[i - 1];
                // The irradiance record is looked up by the active city's Id and the 1-based month
                // number.
                GradGlobalnoSuncevoZracenje suncevo = Grad.SuncevoZracenje.Find((SharedGlobals.Instance.ActiveGrad as Grad).Id, i);

                // Ip is the irradiance on a 90° surface of this orientation, while SumaAps weights
                // each wall's own tilt.
                Ip = OdrediIpZracenja(90, orijentacija, suncevo);
                SumaAps = IzracunApsPovrsina(orijentacija, suncevo);

                // Seconds in the month, 86400 per day; for example, 31 days gives 2,678,400, well
                // inside int range.
                int ZZ = 86400 * mjesec.BrojDana;
                // FdMW is (1 - Ffw) × gw × Aw; for example, Ffw 0.3, gw 0.6 and Aw 10 give 0.7 ×
                // 0.6 × 10 = 4.2.
                float FdMW = (1 - FfwPoOrijentaciji) * GwPoOrijentaciji * AwPoOrijentaciji;

                float FdRS = 0;
                // HpeTot is the divisor, so when it is 0 the term becomes 0 instead of dividing by
                // zero. For example, alfaP 0.5, Ap 8, HpTot 2 and HpeTot 4 give 0.5 × 8 × 0.5 = 2.
                if (HpeTotPoOrijentaciji != 0)
                {
                    FdRS = AlfaPPoOrijentaciji * ApPoOrijentaciji * (HpTotPoOrijentaciji / HpeTotPoOrijentaciji);
                }
                else
                {
                    FdRS = 0;
                }

                // The envelope factors scale the sum of both terms. With Fsh 1, Ffe 0.2 and ge
                // 0.5, and the values above, this gives 1 × 0.8 × 0.5 × (4.2 + 2) = 2.48, which is
                // then multiplied by Ip and ZZ.
                float QsdDPrekoStaklenika = FshPoOrijentaciji * (1 - FfePoOrijentaciji) * GePoOrijentaciji * (FdMW + FdRS) * Ip * ZZ;

                // Divided by one million and rounded to two decimals with halves away from zero,
                // so 2.125 becomes 2.13.
                QsdDPrekoStaklenika = (float)Math.Round((double)(QsdDPrekoStaklenika / 1000000), 2, MidpointRounding.AwayFromZero);

                float QsiDPrekoStaklenika;


                // Uses (1 - BTr) and SumaAps, which already contains each wall's irradiance, so
                // there is no Ip factor in this term.
                float qsd = (1 - Zona.PostavkeZone.BTr) * FshPoOrijentaciji * (1 - FfePoOrijentaciji) * GePoOrijentaciji * SumaAps;
                float qsi = 0;

                // Uses the same HpTot/HpeTot ratio as FdRS together with the vertical Ip, and
                // stays 0 when HpeTot is 0.
                if (HpeTotPoOrijentaciji != 0)
                {
                    qsi = FshPoOrijentaciji * (1 - FfePoOrijentaciji) * GePoOrijentaciji * AlfaPPoOrijentaciji * ApPoOrijentaciji * (HpTotPoOrijentaciji / HpeTotPoOrijentaciji) * Ip;
                }

                // The difference of the two terms is multiplied by the month's seconds, then
                // scaled and rounded like Qsd. It is negative whenever qsi exceeds qsd.
                QsiDPrekoStaklenika = (qsd - qsi) * ZZ;
                QsiDPrekoStaklenika = (float)Math.Round((double)(QsiDPrekoStaklenika / 1000000), 2, MidpointRounding.AwayFromZero);

                // Stores the month's inputs, both results and the intermediate FdMW and FdRS; the
                // argument order must match the StaklenikProracun constructor.
                ListaProracunaStaklenika.Add(new StaklenikProracun(
                    mjesec,
                    orijentacija,
                    FshPoOrijentaciji,
                    FfePoOrijentaciji,
                    GePoOrijentaciji,
                    FfwPoOrijentaciji,
                    GwPoOrijentaciji,
                     AwPoOrijentaciji,
                     AlfaPPoOrijentaciji,
                     ApPoOrijentaciji,
                     HpTotPoOrijentaciji,
                     HpeTotPoOrijentaciji,
                    Ip,
                     SumaAps,
                    QsdDPrekoStaklenika,
                    QsiDPrekoStaklenika,
                    FdMW,
                    FdRS));
            }
        }

        /// <summary>
        /// Returns Ffw as a mean over the orientation's partition openings, weighted by Aw × N. For
        /// example, Ffw 0.2 with Aw 2 and N 1, plus Ffw 0.4 with Aw 1 and N 2, gives (0.4 + 0.8) /
        /// 4 = 0.3.
        /// </summary>
        float IzracunParametraFfw(Orijentacija orijentacija)
        {
            float FfwPoOrijentaciji = 0;
            float Sumfa = 0;
            float Suma = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                foreach (PregradniZidOtvor stakOtvor in pz.PregradniZidOtvori)
                {
                    float ffw = stakOtvor.Ffw;
                    float aw = stakOtvor.Aw;
                    float n = stakOtvor.N;

                    Sumfa = Sumfa + ffw * aw * n;
                    Suma = Suma + aw * n;
                }
            }
            // Without openings Suma stays 0 and the result stays 0; if the quotient fails
            // NumberIsValid, the result is also reset to 0.
            if (Suma > 0)
                FfwPoOrijentaciji = Sumfa / Suma;

            if (!SharedGlobals.NumberIsValid(FfwPoOrijentaciji))
            {
                FfwPoOrijentaciji = 0;
            }

            return FfwPoOrijentaciji;
        }

        /// <summary>
        /// Averages gw over the partition openings with the same Aw × N weighting as
        /// IzracunParametraFfw.
        /// </summary>
        float IzracunParametraGw(Orijentacija orijentacija)
        {
            float GwPoOrijentaciji = 0;
            float Sumfa = 0;
            float Suma = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                foreach (PregradniZidOtvor stakOtvor in pz.PregradniZidOtvori)
                {
                    float gw = stakOtvor.Gw;
                    float aw = stakOtvor.Aw;
                    float n = stakOtvor.N;

                    Sumfa = Sumfa + gw * aw * n;
                    Suma = Suma + aw * n;
                }
            }

            if (Suma > 0)
                GwPoOrijentaciji = Sumfa / Suma;

            if (!SharedGlobals.NumberIsValid(GwPoOrijentaciji))
            {
                GwPoOrijentaciji = 0;
            }

            return GwPoOrijentaciji;
        }

        /// <summary>
        /// Total partition glazing area: each opening's Aw times its count N, summed over all walls
        /// of the orientation.
        /// </summary>
        float IzracunParametraAw(Orijentacija orijentacija)
        {
            float AwPoOrijentaciji = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                foreach (PregradniZidOtvor stakOtvor in pz.PregradniZidOtvori)
                {
                    float aw = stakOtvor.Aw;
                    float n = stakOtvor.N;

                    AwPoOrijentaciji = AwPoOrijentaciji + aw * n;
                }
            }

            return AwPoOrijentaciji;
        }

        /// <summary>
        /// Averages alfaP weighted by each wall's Ap; walls without an absorption coefficient are
        /// left out of both sums. For example, alfaP 0.4 on 6 and 0.7 on 2 gives 3.8 / 8 = 0.475.
        /// </summary>
        float IzracunParametraAlfaP(Orijentacija orijentacija)
        {
            float AlfaPPoOrijentaciji = 0;
            float SumaAlfaP = 0;
            float SumaAp = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                if (pz.KoeficijentApsorpcije == null) continue;
                float alfaP = pz.KoeficijentApsorpcije.AlfaP;
                float ap = pz.Ap;

                SumaAlfaP = SumaAlfaP + alfaP * ap;
                SumaAp = SumaAp + ap;
            }
            if (SumaAp > 0)
            {
                AlfaPPoOrijentaciji = SumaAlfaP / SumaAp;
            }

            if (!SharedGlobals.NumberIsValid(AlfaPPoOrijentaciji))
            {
                AlfaPPoOrijentaciji = 0;
            }


            return AlfaPPoOrijentaciji;
        }

        /// <summary>
        /// Sums Ap over every wall of the orientation, including walls that IzracunParametraAlfaP
        /// skips because they lack a coefficient.
        /// </summary>
        float IzracunParametraAp(Orijentacija orijentacija)
        {
            float ApPoOrijentaciji = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);

            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                float ap = pz.Ap;
                ApPoOrijentaciji = ApPoOrijentaciji + ap;
            }

            return ApPoOrijentaciji;
        }

        /// <summary>
        /// HpTot, like HpeTot in the next method, is a plain sum over the orientation's walls; only
        /// their ratio is used, in FdRS and qsi.
        /// </summary>
        float IzracunParametraHpTot(Orijentacija orijentacija)
        {
            float HpTotPoOrijentaciji = 0;

            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                float hp = pz.Hp;

                HpTotPoOrijentaciji = HpTotPoOrijentaciji + hp;
            }

            return HpTotPoOrijentaciji;
        }

        float IzracunParametraHpeTot(Orijentacija orijentacija)
        {
            float HpeTotPoOrijentaciji = 0;
            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetPregradniZidovi(Zona, orijentacija);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                float hpe = pz.Hpe;
                HpeTotPoOrijentaciji = HpeTotPoOrijentaciji + hpe;
            }
            return HpeTotPoOrijentaciji;
        }

        /// <summary>
        /// Collects the openings of every partition wall in the collection, without filtering by
        /// zone, and keeps each opening only once.
        /// </summary>
        List<Otvor> DohvatiSveOtvore()
        {
            List<Otvor> otvores = new List<Otvor>();

            foreach (PregradniZidGradjevniDio pz in PregradniZidGradjevniDioCollection.Instance)
            {
                foreach (Otvor ot in pz.DohvatiOtvore())
                {
                    if (!otvores.Contains(ot)) otvores.Add(ot);
                }
            }
            return otvores;
        }

       /// <summary>
       /// Each envelope opening's factor is the product of Izracunaj_F_hor, Izracunaj_F_ov and
       /// Izracunaj_F_fin for this orientation, weighted by PlostinaG times its count for the
       /// orientation. For example, factors 0.9 and 0.5 with weights 2 and 2 give 2.8 / 4 = 0.7.
       /// </summary>
       float IzracunParametraFshe(Orijentacija orijentacija)
        {
            float FshPoOrijentaciji = 0;

            float Sumfa = 0;
            float Suma = 0;

            List<Otvor> otvores = OtvorCollection.Instance.GetOtvorPlastStaklenika(Zona, orijentacija);

            foreach (Otvor otvor in otvores)
            {
                float f_hor = otvor.Izracunaj_F_hor(orijentacija);
                float f_ov = otvor.Izracunaj_F_ov(orijentacija);
                float f_fin = otvor.Izracunaj_F_fin(orijentacija);

                float fh = f_hor * f_ov * f_fin;

                float aw = otvor.PlostinaG;
                float n = otvor.GetBrojOtvoraByOrijentacija(orijentacija);

                Sumfa = Sumfa + fh * aw * n;
                Suma = Suma + aw * n;
            }
            // Guards the division, so an orientation without envelope openings yields 0.
            if (Suma != 0)
            {
                FshPoOrijentaciji = Sumfa / Suma;
            }

            if (!SharedGlobals.NumberIsValid(FshPoOrijentaciji))
            {
                FshPoOrijentaciji = 0;
            }
            return FshPoOrijentaciji;
        }

        /// <summary>
        /// Averages Izracunaj_F_F over the envelope openings with the same PlostinaG × count
        /// weighting as IzracunParametraFshe.
        /// </summary>
        float IzracunParametraFfe(Orijentacija orijentacija)
        {
            float FfePoOrijentaciji = 0;

            float Sumfa = 0;
            float Suma = 0;


            List<Otvor> otvores = OtvorCollection.Instance.GetOtvorPlastStaklenika(Zona, orijentacija);

            foreach (Otvor otvor in otvores)
            {
                float fh = otvor.Izracunaj_F_F();
                float aw = otvor.PlostinaG;
                float n = otvor.GetBrojOtvoraByOrijentacija(orijentacija);

                Sumfa = Sumfa + fh * aw * n;
                Suma = Suma + aw * n;
            }
            if (Suma != 0)
            {
                FfePoOrijentaciji = Sumfa / Suma;
            }

            if (!SharedGlobals.NumberIsValid(FfePoOrijentaciji))
            {
                FfePoOrijentaciji = 0;
            }
            return FfePoOrijentaciji;
        }

        /// <summary>
        /// Each opening's GOkomito is scaled by 0.9 before weighting, so GOkomito 0.6 contributes
        /// 0.54.
        /// </summary>
        float IzracunParametraGe(Orijentacija orijentacija)
        {
            float GePoOrijentaciji = 0;

            float Sumfa = 0;
            float Suma = 0;


            List<Otvor> otvores = OtvorCollection.Instance.GetOtvorPlastStaklenika(Zona, orijentacija);

            foreach (Otvor otvor in otvores)
            {
                float gh = otvor.GOkomito * 0.9f;
                float aw = otvor.PlostinaG;
                float n = otvor.GetBrojOtvoraByOrijentacija(orijentacija);

                Sumfa = Sumfa + gh * aw * n;
                Suma = Suma + aw * n;
            }
            if (Suma != 0)
            {
                GePoOrijentaciji = Sumfa / Suma;
            }

            if (!SharedGlobals.NumberIsValid(GePoOrijentaciji))
            {
                GePoOrijentaciji = 0;
            }
            return GePoOrijentaciji;
        }

        /// <summary>
        /// The sum of irradiance times alfaP times Ap runs over all walls of this zone with
        /// this orientation and an absorption coefficient. Each wall uses its own tilt.
        /// </summary>
        float IzracunApsPovrsina(Orijentacija orijentacija, GradGlobalnoSuncevoZracenje suncevo)
        {
            float ApsPovrsina = 0;

            // Filters the zone's walls by orientation here, unlike the parameter methods, which
            // use GetPregradniZidovi.
            foreach (PregradniZidGradjevniDio pz in PregradniZidGradjevniDioCollection.Instance.GetListByZona(Zona))
            {
                if (pz.KoeficijentApsorpcije != null && pz.Orijentacija == orijentacija)
                {
                    float ipLocal = OdrediIpZracenja(pz.Nagib, orijentacija, suncevo);

                    ApsPovrsina = ApsPovrsina + ipLocal * pz.KoeficijentApsorpcije.AlfaP * pz.Ap;
                }
            }

            return ApsPovrsina;
        }

        /// <summary>
        /// Builds the name of the property to read from the irradiance record: "S" with 90 gives
        /// "S_90". E and W share "E_W_", as do SE/SW and NE/NW, so paired orientations read the
        /// same value.
        /// </summary>
        float OdrediIpZracenja(int kut, Orijentacija orijentacija, GradGlobalnoSuncevoZracenje suncevo)
        {
            string nazivOrijentacije = string.Empty;
            switch (orijentacija.NazivEngShort)
            {
                case "N":
                    nazivOrijentacije = "N_" + kut.ToString();
                    break;
                case "S":
                    nazivOrijentacije = "S_" + kut.ToString();
                    break;
                case "E":
                    nazivOrijentacije = "E_W_" + kut.ToString();
                    break;
                case "W":
                    nazivOrijentacije = "E_W_" + kut.ToString();
                    break;
                case "SE":
                    nazivOrijentacije = "SE_SW_" + kut.ToString();
                    break;
                case "SW":
                    nazivOrijentacije = "SE_SW_" + kut.ToString();
                    break;
                case "NE":
                    nazivOrijentacije = "NE_NW_" + kut.ToString();
                    break;
                case "NW":
                    nazivOrijentacije = "NE_NW_" + kut.ToString();
                    break;
            }

            float ip = 0;
            // Reads the value by name from the record; text that fails to parse leaves ip at 0.
            float.TryParse(GetPropertyValue(suncevo, nazivOrijentacije).ToString(), out ip);

            return ip;
        }
        #endregion

        /// <summary>
        /// Returns a flat list of the openings of every partition wall in the zone, in wall order.
        /// </summary>
        public List<PregradniZidOtvor> GetListPregradniZidOtvoriProracun()
        {
            List<PregradniZidOtvor> otvori = new List<PregradniZidOtvor>();
            List<PregradniZidGradjevniDio> pzList = PregradniZidGradjevniDioCollection.Instance.GetListByZona(Zona);
            foreach (PregradniZidGradjevniDio pz in pzList)
            {
                foreach (PregradniZidOtvor stakOtvor in pz.PregradniZidOtvori)
                {
                    otvori.Add(stakOtvor);
                }
            }
            return otvori;
        }
       
        #region Events

        /// <summary>
        /// Shared by wall and opening events; changes that arrive while another zone is active are
        /// ignored.
        /// </summary>
        private void DobitakPrekoStaklenikaChange(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zone.Zona)
            {
                OnProracunChange();
            }
        }

        private void PregradniZidGradjevniDioCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zone.Zona)
            {
                OnProracunChange();
            }
        }

        /// <summary>
        /// No zone check here; it happens in LogProracunStaklenici_ProracunChange before anything
        /// is recalculated.
        /// </summary>
        private void PregradniZidCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        /// <summary>
        /// The only place that recalculates: the list and table are rebuilt first, and only then is
        /// ProracunChanged raised.
        /// </summary>
        private void LogProracunStaklenici_ProracunChange(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zone.Zona)
            {
                AzurirajProracun();
                OnProracunChanged();
            }


        }

        /// <summary>
        /// A BTr change alters qsd and the BTr column, yet it triggers the full recalculation
        /// through OnProracunChange.
        /// </summary>
        private void PostavkeZone_BtrChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }
        #endregion

    }
}
