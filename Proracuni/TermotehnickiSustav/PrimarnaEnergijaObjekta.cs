/*
 * Computes the building's energy balance in one pass. Every production, distribution, emission,
 * air-handling, cooling, lighting and PV item becomes a PrimarnaPoElementima entry holding
 * delivered, auxiliary and primary energy, and each entry also adds to accumulators on its own
 * zone. Entries go into a project list and, when their zone is the active one, also into a zone
 * list. Both lists are grouped by carrier and summed into primary energy and CO2. Finally the
 * electric total is netted against produced electricity. AzurirajProracun drives the whole
 * sequence, and the str* properties only format the stored results for the property grid.
 */
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Linq;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.RezultatProracuna;
using Proracuni.SustaviRasvjete;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;

namespace Proracuni.TermotehnickiSustav
{
    /// <summary>
    /// Computes delivered and primary energy, CO2 and renewable shares. Elements are gathered into
    /// project and active-zone lists, grouped by carrier, summed, and then netted for produced
    /// electricity.
    /// </summary>
    public class PrimarnaEnergijaObjekta : Logika
    {
        /// <summary>
        /// Category captions for the property grid. The numeric prefixes sort the zone block before
        /// the project block. The attributes below repeat the same text as literals, so renaming a
        /// constant moves no property to another category.
        /// </summary>
        const string catZona = "01. Aktivna zona";
        const string catProjekt = "02. Cijeli projekt";

        /// <summary>
        /// Every element of the calculation for the whole project. The zone element list holds a
        /// subset of the same objects, not copies, so an element appears in both lists when its
        /// zone is active.
        /// </summary>
        private List<PrimarnaPoElementima> _primarnaPoElementimaList;
        /// <summary>
        /// Carrier groups built from the project element list. AzurirajProracun replaces this list
        /// with a new one on each run.
        /// </summary>
        private List<PrimarnaPoEnergentima> _primarnaPoEnergentimaList;
        /// <summary>
        /// Active-zone elements only. Lighting of a residential zone is left out even when that
        /// zone is active, although the project list keeps it.
        /// </summary>
        private List<PrimarnaPoElementima> _primarnaPoElementimaZonaList;
        private List<PrimarnaPoEnergentima> _primarnaPoEnergentimaZonaList;


        /// <summary>
        /// Zone results are snapshots of the zone that was active when AzurirajProracun last ran.
        /// The str* properties that read AktivnaZona directly always show whichever zone is
        /// assigned now.
        /// </summary>
        private double _zona_E_prim;
        private double _termotehnickiZona_E_prim;
        private double _rasvjetaZona_E_prim;
        /// <summary>
        /// Set only by the bonus step. It holds the electric primary energy with produced
        /// electricity added back, before any flooring.
        /// </summary>
        private double _zona_E_el_prim_old;
        /// <summary>
        /// Raw electric group sum of the zone after the primary sums, then floored at 0 by the zone
        /// bonus step when it is negative.
        /// </summary>
        private double _zona_E_el_prim;
        /// <summary>
        /// Produced PV and CHP electricity of the active zone in kWh. The element pass builds it
        /// with += after OcistiStaroStanje has reset it.
        /// </summary>
        private double _zona_E_el_out;
        private double _zona_E_el_out_bonus;
        /// <summary>
        /// CO2 total of the zone carrier groups, computed before the bonus step so the flooring
        /// there does not affect it.
        /// </summary>
        private double _zona_CO2;
        private Zona _aktivna_zona;

        /// <summary>
        /// Project results follow the same rules as the zone fields but cover the elements of every
        /// zone.
        /// </summary>
        private double _projekt_E_prim;
        private double _termotehnickiProjet_E_prim;
        private double _ravjetaProjekt_E_prim;
        private double _projekt_E_el_prim_old;
        private double _projekt_E_el_prim;
        private double _projekt_E_el_out;
        private double _projekt_E_el_out_bonus;
        private double _projekt_CO2;
        private double _projekt_E_ren;
        private double _projekt_E_ren1;
        /// <summary>
        /// The project E_ren, E_ren1, E_del_HCW, E_sol, E_del_aux and E_L fields are filled only in
        /// IzracunajUdioObnovljiveEnergije, by summing the accumulators that each zone collected
        /// during the element pass.
        /// </summary>
        private double _projekt_E_del_HCW;
        private double _projekt_E_sol;
        private double _projekt_E_del_aux;
        private double _projekt_E_L;
        /// <summary>
        /// Project renewable shares in percent, clamped to the range 0 to 100.
        /// </summary>
        private double _projekt_r_ren_1;
        private double _projekt_r_ren_2;


        /// <summary>
        /// All four lists start empty, so the delivered-energy getters return 0 until the first
        /// calculation has run.
        /// </summary>
        public PrimarnaEnergijaObjekta()
            : base()
        {
            _primarnaPoElementimaList = new List<PrimarnaPoElementima>();
            _primarnaPoEnergentimaList = new List<PrimarnaPoEnergentima>();
            _primarnaPoElementimaZonaList = new List<PrimarnaPoElementima>();
            _primarnaPoEnergentimaZonaList = new List<PrimarnaPoEnergentima>();
            // Assigning through the property rather than the field runs
            // HandlePropertiesVisibility, which reads the new zone's manual-entry flag. If no zone
            // is active, the null is ignored and the field stays null.
            this.AktivnaZona = (Zona)SharedGlobals.Instance.ActiveZona;
        }

        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Primarna energija";
            }
        }

        /// <summary>
        /// The public setters let a caller swap a list. OcistiStaroStanje clears through the
        /// fields, so the list swapped in is the one emptied on the next run.
        /// </summary>
        [Browsable(false)]
        public List<PrimarnaPoElementima> PrimarnaPoElementimaList
        {
            get
            {
                return _primarnaPoElementimaList;
            }
            set
            {
                _primarnaPoElementimaList = value;
            }
        }

        [Browsable(false)]
        public List<PrimarnaPoEnergentima> PrimarnaPoEnergentimaList
        {
            get
            {
                return _primarnaPoEnergentimaList;
            }
            set
            {
                _primarnaPoEnergentimaList = value;
            }
        }

        /// <summary>
        /// AzurirajProracun reads this list to build the zone carrier groups.
        /// Dohvati_E_del_AktivneZone and the Zona_E_del getter read it as well.
        /// </summary>
        [Browsable(false)]
        public List<PrimarnaPoElementima> PrimarnaPoElementimaZonaList
        {
            get
            {
                return _primarnaPoElementimaZonaList;
            }
            set
            {
                _primarnaPoElementimaZonaList = value;
            }
        }

        [Browsable(false)]
        public List<PrimarnaPoEnergentima> PrimarnaPoEnergentimaZonaList
        {
            get
            {
                return _primarnaPoEnergentimaZonaList;
            }
            set
            {
                _primarnaPoEnergentimaZonaList = value;
            }
        }

        /// <summary>
        /// AzurirajProracun sets this to the thermotechnical part plus the zone lighting primary
        /// energy, which together equal the sum over all zone carrier groups.
        /// </summary>
        [Browsable(false)]
        public double Zona_E_prim
        {
            get
            {
                return _zona_E_prim;
            }
            set
            {
                _zona_E_prim = value;
            }
        }

        /// <summary>
        /// Computed from the zone element list on every read instead of being stored. It therefore
        /// already includes the negative PV and CHP entries and needs no reset.
        /// </summary>
        [Browsable(false)]
        public double Zona_E_del
        {
            get
            {
                return Dohvati_E_del_AktivneZone();
            }
        }

        [DisplayName("E prim"), DefaultValue("0.00"), Description("Godišnja primarna energija aktivne zone [kWh]."), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_prim
        {
            get
            {
                // Formats with two decimals under the current culture. For example, 1234.567
                // becomes 1234.57 with a point separator or 1234,57 with a comma.
                return String.Format("{0:0.00}", Zona_E_prim);
            }
        }

        /// <summary>
        /// All zone carrier groups summed, minus the zone lighting primary energy collected during
        /// the element pass.
        /// </summary>
        [Browsable(false)]
        public double TermotehnickiZona_E_prim
        {
            get
            {
                return _termotehnickiZona_E_prim;
            }
            set
            {
                _termotehnickiZona_E_prim = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("E prim,termo"), Description("Primarna energija termotehnickih sustava aktivne zone [kWh]."), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strTermotehnickiZona_E_prim
        {
            get
            {
                return String.Format("{0:0.00}", TermotehnickiZona_E_prim);
            }
        }


        /// <summary>
        /// Filled during the element pass only when the active zone is non-residential. A
        /// residential active zone therefore shows 0 here even when it has lighting.
        /// </summary>
        [Browsable(false)]
        public double RasvjetaZona_E_prim
        {
            get
            {
                return _rasvjetaZona_E_prim;
            }
            set
            {
                _rasvjetaZona_E_prim = value;
            }
        }

        [DisplayName("E prim,rasvjeta"), Description("Primarna energija sustava rasvjete aktivne zone [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strRasvjetaZona_E_prim
        {
            get
            {
                return String.Format("{0:0.00}", RasvjetaZona_E_prim);
            }
        }

        [Browsable(false)]
        public double Zona_E_el_prim_old
        {
            get
            {
                return _zona_E_el_prim_old;
            }
            set
            {
                _zona_E_el_prim_old = value;
            }
        }

        [DisplayName("E prim,el'"), Description("Primarna električna energija aktivne zone, prije umanjenja za proizvedenu električnu energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_el_prim_old
        {
            get
            {
                return String.Format("{0:0.00}", Zona_E_el_prim_old);
            }
        }

        /// <summary>
        /// After AzurirajProracun's first summing step this holds the raw electric group sum. That
        /// sum can be negative when production exceeds use, and the bonus step then floors it at 0.
        /// </summary>
        [Browsable(false)]
        public double Zona_E_el_prim
        {
            get
            {
                return _zona_E_el_prim;
            }
            set
            {
                _zona_E_el_prim = value;
            }
        }

        [DisplayName("E prim,el"), Description("Primarna električna energija aktivne zone umanjena za proizvedenu električnu energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_el_prim
        {
            get
            {
                return String.Format("{0:0.00}", Zona_E_el_prim);
            }
        }

        [Browsable(false)]
        public double Zona_E_el_out
        {
            get
            {
                return _zona_E_el_out;
            }
            set
            {
                _zona_E_el_out = value;
            }
        }

        [DisplayName("E el,out"), Description("Proizvedena električna energija unutar aktivne zone, uključuje energiju proizvedenu fotonaponskim sustavima i kogeneracijom [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_el_out
        {
            get
            {
                return String.Format("{0:0.00}", Zona_E_el_out);
            }
        }

        /// <summary>
        /// Surplus electricity of the active zone in kWh, and 0 when the zone's electric net is not
        /// negative.
        /// </summary>
        [Browsable(false)]
        public double Zona_E_el_out_bonus
        {
            get
            {
                return _zona_E_el_out_bonus;
            }
            set
            {
                _zona_E_el_out_bonus = value;
            }
        }

        [DisplayName("E el,out,bonus"), Description("Preostala el. energija. Proizvedena el. energija na razini aktivne zone umanjena za primarnu el. energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_el_out_bonus
        {
            get
            {
                return String.Format("{0:0.00}", Zona_E_el_out_bonus);
            }
        }

        /// <summary>
        /// Sum of the CO2 values of the zone carrier groups. It is computed before the bonus step,
        /// so flooring the electric primary energy does not change it.
        /// </summary>
        [Browsable(false)]
        public double Zona_CO2
        {
            get
            {
                return _zona_CO2;
            }
            set
            {
                _zona_CO2 = value;
            }
        }

        [ShortName("CO<sub>2</sub>"), DisplayName("CO2"), Description("Godišnja emisija CO2 za aktivnu zonu [kg]."), ShortDescription("Godišnja emisija CO<sub>2</sub> za aktivnu zonu [kg]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_CO2
        {
            get
            {
                return String.Format("{0:0.00}", Zona_CO2);
            }
        }

        [Browsable(false)]
        public Zona AktivnaZona
        {
            get
            {
                return _aktivna_zona;
            }
            set
            {
                // A null assignment is ignored, so the previous zone stays active. Field
                // visibility is refreshed only on a real change.
                if (value != null && value != _aktivna_zona)
                {
                    _aktivna_zona = value;
                    HandlePropertiesVisibility();
                }
            }
        }

        [ReadOnly(true), Description("Obnovljiva energija proizvedena na lokaciji zgrade koja umanjuje isporučenu energiju zgradi [kWh]."), DefaultValue("0.00"), DisplayName("E ren"), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_ren
        {
            get
            {
                // Reads the active zone directly. When no zone is active, this getter and the
                // other getters that go through AktivnaZona throw a NullReferenceException.
                return String.Format("{0:0.00}", AktivnaZona.Zona_E_ren);
            }
        }

        [DisplayName("E ren,1"), Description("Obnovljiva energija isporučena zgradi (npr. drvna biomasa, bioplin), koja ne umanjuje isporučenu energiju zgradi [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_ren1
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_E_ren1);
            }
        }

        [ReadOnly(true), Description("Ukupna energija za grijanje, hlađenje i pripremu PTV [kWh]."), DefaultValue("0.00"), DisplayName("E del,HCW"), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_del_HCW
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_E_del_HCW);
            }
        }

        [ReadOnly(true), Description("Ukupna energija korištena za rad pomoćnih uređaja aktivne zone [kWh]."), DefaultValue("0.00"), DisplayName("E del,aux"), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_del_aux
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_E_del_aux);
            }
        }

        [DisplayName("E del"), Description("Ukupna isporučena energija aktivne zone [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona"), Browsable(true)]
        public string strZona_E_del
        {
            get
            {
                return String.Format("{0:0.00}", Zona_E_del);
            }
        }

        [DisplayName("E sol"), ReadOnly(true), Description("Energija dovedena solarnim toplovodnim sustavom (ne računa se u isporučenu) [kWh]."), Browsable(true), DefaultValue("0.00"), Category("01. Aktivna zona")]
        public string strZona_E_sol
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_E_sol);
            }
        }

        /// <summary>
        /// The flag is stored on the zone, so switching the active zone changes the value shown
        /// here without any write.
        /// </summary>
        [Browsable(false)]
        public Int32 KorisnickiUnos_R_ren
        {
            get
            {
                return this.AktivnaZona.KorisnickiUnos_R_ren;
            }
            set
            {
                if (this.AktivnaZona.KorisnickiUnos_R_ren != value)
                {
                    this.AktivnaZona.KorisnickiUnos_R_ren = value;
                    // Toggling manual entry changes whether the r ren fields are editable, so
                    // visibility is recomputed.
                    HandlePropertiesVisibility();
                }
            }
        }

        /// <summary>
        /// Maps the stored integer flag to a boolean, where any nonzero value counts as true. The
        /// setter writes only 0 or 1.
        /// </summary>
        [Browsable(false)]
        public Boolean ChkKorisnickiUnos_R_renBool
        {
            get
            {
                return KorisnickiUnos_R_ren == 0 ? false : true;
            }
            set
            {
                Int32 val = (!value ? 0 : 1);
                if (KorisnickiUnos_R_ren != val)
                {
                    KorisnickiUnos_R_ren = val;
                }
            }
        }

        [Description("Definira unosi li se R ren zone ručno ili se računa"), DisplayName("Korisnički unos R ren"), Browsable(true), DefaultValue("Ne"), Category("01. Aktivna zona"), TypeConverter(typeof(cmbBool)), ReadOnly(false)]
        public String StrChkKorisnickiUnos_R_renBool
        {
            get
            {
                if (ChkKorisnickiUnos_R_renBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set
            {
                // Any text other than "Da" counts as "Ne".
                Boolean val = (value == "Da" ? true : false);
                ChkKorisnickiUnos_R_renBool = val;
            }
        }

        /// <summary>
        /// Shows Zona_R_ren_1 of the active zone, which the project share also reads.
        /// IzracunajUdioObnovljiveEnergije writes its own result to Zona_R_ren_1_Izracun, not to
        /// this property.
        /// </summary>
        [Browsable(true), DisplayName("r ren,teh"), Description("Udio obnovljive energije u ukupnoj energiji za rad tehničkih sustava [%]"), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona")]
        public string strZona_R_ren_1
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_R_ren_1);
            }
            set
            {
                // The value is parsed with the current culture, and text that is not a number
                // throws. Equal values are skipped so the zone is not rewritten needlessly.
                if (Double.Parse(value) != AktivnaZona.Zona_R_ren_1)
                {
                    // Because equal numbers are skipped, retyping the same value in another form,
                    // such as 30 and 30.00, leaves the zone untouched.
                    AktivnaZona.Zona_R_ren_1 = Double.Parse(value);
                }
            }
        }

        [Browsable(true), DisplayName("r ren,termo"), Description("Udio obnovljive energije u ukupnoj energiji za rad termotehničkih sustava [%]"), DefaultValue("0.00"), ReadOnly(true), Category("01. Aktivna zona")]
        public string strZona_R_ren_2
        {
            get
            {
                return String.Format("{0:0.00}", AktivnaZona.Zona_R_ren_2);
            }
            set
            {
                if (Double.Parse(value) != AktivnaZona.Zona_R_ren_2)
                {
                    AktivnaZona.Zona_R_ren_2 = Double.Parse(value);
                }
            }
        }

        [Browsable(false)]
        public double Projekt_E_prim
        {
            get
            {
                return _projekt_E_prim;
            }
            set
            {
                _projekt_E_prim = value;
            }
        }

        [DisplayName("E prim"), Description("Primarna energija cijelog projekta [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_prim
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_prim);
            }
        }

        /// <summary>
        /// Sum of all project carrier groups minus all project lighting primary energy, set in
        /// AzurirajProracun.
        /// </summary>
        [Browsable(false)]
        public double TermotehnickiProjet_E_prim
        {
            get
            {
                return _termotehnickiProjet_E_prim;
            }
            set
            {
                _termotehnickiProjet_E_prim = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("E prim,termo"), Description("Primarna energija svih termotehničkih sustava u projektu [kWh]."), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strTermotehnickiProjet_E_prim
        {
            get
            {
                return String.Format("{0:0.00}", TermotehnickiProjet_E_prim);
            }
        }

        /// <summary>
        /// Adds E_prim_L for every lighting row, whether or not its zone is residential. The zone
        /// lighting field adds only the non-residential active zone.
        /// </summary>
        [Browsable(false)]
        public double RavjetaProjekt_E_prim
        {
            get
            {
                return _ravjetaProjekt_E_prim;
            }
            set
            {
                _ravjetaProjekt_E_prim = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("E prim,rasvjeta"), Description("Primarna energija svih sustava rasvjete u projektu [kWh]."), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strRavjetaProjekt_E_prim
        {
            get
            {
                return String.Format("{0:0.00}", RavjetaProjekt_E_prim);
            }
        }

        [Browsable(false)]
        public double Projekt_E_el_prim_old
        {
            get
            {
                return _projekt_E_el_prim_old;
            }
            set
            {
                _projekt_E_el_prim_old = value;
            }
        }

        [DisplayName("E' el,prim"), Description("Primarna električna energija na razini cijelog projekta, prije umanjenja za proizvedenu električnu energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_el_prim_old
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_el_prim_old);
            }
        }

        /// <summary>
        /// Like the zone field: it first holds the raw electric group sum, and
        /// OdrediBonusProizvedenEnergijeProjekt then floors it at 0.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_el_prim
        {
            get
            {
                return _projekt_E_el_prim;
            }
            set
            {
                _projekt_E_el_prim = value;
            }
        }

        [DisplayName("E el,prim"), Description("Primarna električna energija na razini cijelog projekta umanjena za proizvedenu električnu energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_el_prim
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_el_prim);
            }
        }

        /// <summary>
        /// Sum of E_el_chp_out and E_el_pv_out over every producer in the project, in kWh of
        /// electricity.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_el_out
        {
            get
            {
                return _projekt_E_el_out;
            }
            set
            {
                _projekt_E_el_out = value;
            }
        }

        [DisplayName("E el,out"), Description("Proizvedena električna energija na razini cijelog projekta, uključuje energiju proizvedenu fotonaponskim sustavima i kogeneracijom [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_el_out
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_el_out);
            }
        }

        /// <summary>
        /// Surplus electricity in kWh when project production outweighs electric use, and 0
        /// otherwise.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_el_out_bonus
        {
            get
            {
                return _projekt_E_el_out_bonus;
            }
            set
            {
                _projekt_E_el_out_bonus = value;
            }
        }

        [DisplayName("E el,out,bonus"), Description("Preostala el. energija. Proizvedena električna energija na razini cijelog projekta umanjena za primarnu električnu energiju [kWh]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_el_out_bonus
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_el_out_bonus);
            }
        }

        [Browsable(false)]
        public double Projekt_CO2
        {
            get
            {
                return _projekt_CO2;
            }
            set
            {
                _projekt_CO2 = value;
            }
        }

        [Browsable(true), ShortDescription("Godišnja emisija CO<sub>2</sub> za cijeli projekt [kg]."), ShortName("CO<sub>2</sub>"), DisplayName("CO2"), Description("Godišnja emisija CO2 za cijeli projekt [kg]."), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt")]
        public string strProjekt_CO2
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_CO2);
            }
        }

        /// <summary>
        /// Sum of every zone's Zona_E_ren. OcistiStaroStanje resets it, and
        /// IzracunajUdioObnovljiveEnergije resets it again before summing.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_ren
        {
            get
            {
                return _projekt_E_ren;
            }
            set
            {
                _projekt_E_ren = value;
            }
        }

        [Description("Obnovljiva energija proizvedena na lokaciji zgrade koja umanjuje isporučenu energiju zgradi (za cijeli projekt) [kWh]."), DisplayName("E ren"), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_ren
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_ren);
            }
        }

        [Browsable(false)]
        public double Projekt_E_ren1
        {
            get
            {
                return _projekt_E_ren1;
            }
            set
            {
                _projekt_E_ren1 = value;
            }
        }

        [DefaultValue("0.00"), Browsable(true), Description("Obnovljiva energija isporučena zgradi (npr. drvna biomasa, bioplin), koja ne umanjuje isporučenu energiju zgradi [kWh]."), DisplayName("E ren,1"), ReadOnly(true), Category("02. Cijeli projekt")]
        public string strProjekt_E_ren1
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_ren1);
            }
        }

        /// <summary>
        /// Sum of the zones' fuel and heat inputs. Heat pump and solar elements add 0 to it, and
        /// only their auxiliary electricity reaches the auxiliary total.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_del_HCW
        {
            get
            {
                return _projekt_E_del_HCW;
            }
            set
            {
                _projekt_E_del_HCW = value;
            }
        }

        [DisplayName("E del,HCW"), DefaultValue("0.00"), Description("Energija za grijanje, hlađenje i pripremu PTV dovedena neobnovljivim i obnovljivim izvorima [kWh]."), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_del_HCW
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_del_HCW);
            }
        }

        [Browsable(false)]
        public double Projekt_E_sol
        {
            get
            {
                return _projekt_E_sol;
            }
            set
            {
                _projekt_E_sol = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("E sol"), Description("Energija dovedena solarnim toplovodnim sustavom (ne računa se u isporučenu) [kWh]."), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_sol
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_sol);
            }
        }

        [Browsable(false)]
        public double Projekt_E_del_aux
        {
            get
            {
                return _projekt_E_del_aux;
            }
            set
            {
                _projekt_E_del_aux = value;
            }
        }

        [DefaultValue("0.00"), Browsable(true), Description("Ukupna energija za pogon pomoćnih uređaja [kWh]."), DisplayName("E del,aux"), ReadOnly(true), Category("02. Cijeli projekt")]
        public string strProjekt_E_del_aux
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_del_aux);
            }
        }

        /// <summary>
        /// Sum of the zones' Zona_El, which is the delivered lighting energy in kWh, not its
        /// primary energy.
        /// </summary>
        [Browsable(false)]
        public double Projekt_E_L
        {
            get
            {
                return _projekt_E_L;
            }
            set
            {
                _projekt_E_L = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("E <sub>L</sub>"), Description("Energija za rasvjetu [kWh]."), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_E_L
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_E_L);
            }
        }

        [Browsable(false)]
        public double Projekt_R_ren_1
        {
            get
            {
                return _projekt_r_ren_1;
            }
            set
            {
                _projekt_r_ren_1 = value;
            }
        }

        [Browsable(true), DisplayName("r ren 1"), Description("Udio obnovljive energije u ukupnoj energiji za rad tehničkih sustava [%]"), DefaultValue("0.00"), ReadOnly(true), Category("02. Cijeli projekt")]
        public string strProjekt_R_ren_1
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_R_ren_1);
            }
        }

        [Browsable(false)]
        public double Projekt_R_ren_2
        {
            get
            {
                return _projekt_r_ren_2;
            }
            set
            {
                _projekt_r_ren_2 = value;
            }
        }

        [DefaultValue("0.00"), DisplayName("r ren 2"), Description("Udio obnovljive energije u ukupnoj energiji za rad termotehničkih sustava [%]"), ReadOnly(true), Category("02. Cijeli projekt"), Browsable(true)]
        public string strProjekt_R_ren_2
        {
            get
            {
                return String.Format("{0:0.00}", Projekt_R_ren_2);
            }
        }

        /// <summary>
        /// Runs the full calculation in order: element pass, carrier grouping, primary sums, CO2,
        /// renewable shares and electricity bonus. Each step reads the fields the step before it
        /// wrote, so calling a later step on its own gives stale or already floored results.
        /// </summary>
        public void AzurirajProracun()
        {
            // Re-reading the active zone before the calculation keeps the zone fields in step with
            // the zone selected in the UI. The setter ignores null and an unchanged zone.
            this.AktivnaZona = (Zona)SharedGlobals.Instance.ActiveZona;
            IzracunajPrimarnuEnergijuZaSveElemente();

            // Carrier totals are rebuilt from the element lists on every run. The previous lists
            // are replaced, not merged.
            PrimarnaPoEnergentimaZonaList = IzracunajPoEnegentima(PrimarnaPoElementimaZonaList);
            // The project flag is passed but the grouping does not read it, so both calls group
            // identically.
            PrimarnaPoEnergentimaList = IzracunajPoEnegentima(PrimarnaPoElementimaList, true);

            // Only groups with the electric carrier are summed. The PV and CHP production entries
            // carry that carrier with negative delivered energy, so this sum is already net of
            // production and can be negative.
            Zona_E_el_prim = ZbrojiPrimarnuEnergiju(PrimarnaPoEnergentimaZonaList, true);
            Projekt_E_el_prim = ZbrojiPrimarnuEnergiju(PrimarnaPoEnergentimaList, true);

            // Lighting primary energy is subtracted from the all-carrier sum to get the
            // thermotechnical part, then added back below for the total. Both lighting
            // accumulators are filled while the elements are built, so this must run after
            // IzracunajPrimarnuEnergijuZaSveElemente.
            TermotehnickiZona_E_prim = ZbrojiPrimarnuEnergiju(PrimarnaPoEnergentimaZonaList, false) - RasvjetaZona_E_prim;
            TermotehnickiProjet_E_prim = ZbrojiPrimarnuEnergiju(PrimarnaPoEnergentimaList, false) - RavjetaProjekt_E_prim;

            // The total equals the all-carrier sum from line 850. Splitting and recombining it
            // only exposes the thermotechnical and lighting parts as separate fields.
            Zona_E_prim = TermotehnickiZona_E_prim + RasvjetaZona_E_prim;
            Projekt_E_prim = TermotehnickiProjet_E_prim + RavjetaProjekt_E_prim;

            Zona_CO2 = IzracunajCO2Ukupno(PrimarnaPoEnergentimaZonaList);
            // Both CO2 totals come from the carrier lists just built, so they cover exactly the
            // same elements as the primary sums.
            Projekt_CO2 = IzracunajCO2Ukupno(PrimarnaPoEnergentimaList);

            // The renewable share and the bonus must run after the primary sums. OdrediBonus*
            // overwrites Zona_E_el_prim and Projekt_E_el_prim with floored values, so any step
            // that needs the unfloored net must come before it.
            IzracunajUdioObnovljiveEnergije();
            // E_prim totals above already use the unfloored electric net, so a production surplus
            // lowers total primary energy even though E_el_prim is later shown as 0.
            OdrediBonusProizvedenEnergijeProjekt();
            // The zone bonus reads only zone fields, so running it after the project bonus changes
            // neither result.
            OdrediBonusProizvedenEnergijeZona();
        }

        /// <summary>
        /// Resets all zone accumulators in every zone and all totals. Zona_E_el_prim_old and
        /// Projekt_E_el_prim_old are not reset and keep their last values until the next bonus
        /// step.
        /// </summary>
        public void OcistiStaroStanje()
        {
            // Every zone is reset, not only the active one, because each element adds to the
            // accumulators of its own zone.
            foreach (Zona item in ZonaCollection.Instance)
            {
                item.Zona_El = 0;
                item.Zona_E_del_aux = 0;
                item.Zona_E_del_HCW = 0;
                item.Zona_E_ren = 0;
                item.Zona_E_ren1 = 0;
                item.Zona_E_sol = 0;
                item.Zona_R_ren_1_Izracun = 0;
                item.Zona_R_ren_2_Izracun = 0;
            }
            // The lists are cleared in place. The zone element list shares its objects with the
            // project list, and both must start empty before the element pass appends again.
            _primarnaPoElementimaList.Clear();
            _primarnaPoElementimaZonaList.Clear();
            _primarnaPoEnergentimaList.Clear();
            _primarnaPoEnergentimaZonaList.Clear();
            // The produced-electricity totals are reset here because the element pass adds PV and
            // CHP output to them with +=.
            _projekt_E_el_out = 0;
            _projekt_E_el_out_bonus = 0;
            _projekt_E_el_prim = 0;
            _projekt_E_prim = 0;
            _projekt_CO2 = 0;
            // The lighting primary accumulators also grow with += during the element pass and must
            // start from 0.
            _rasvjetaZona_E_prim = 0;
            _ravjetaProjekt_E_prim = 0;
            _termotehnickiProjet_E_prim = 0;
            _termotehnickiZona_E_prim = 0;
            _zona_E_el_out = 0;
            _zona_E_el_out_bonus = 0;
            _zona_E_el_prim = 0;
            _zona_E_prim = 0;
            _zona_CO2 = 0;
            _projekt_E_ren = 0;
            _projekt_E_del_HCW = 0;
            _projekt_E_sol = 0;
            _projekt_E_L = 0;
            _projekt_E_del_aux = 0;
            _projekt_r_ren_1 = 0;
            _projekt_r_ren_2 = 0;
        }

        /// <summary>
        /// Builds one or more elements per technical item in a fixed order: heating production,
        /// heating distribution, hot-water distribution, emission, air-handling heating, cooling
        /// production, cooling distribution, cooling emission, air-handling cooling, lighting and
        /// PV. Each element gets its carrier and its delivered, auxiliary and primary energy. It
        /// then adds its share to its zone's accumulators and is appended to the project list, and
        /// to the zone list when its zone is active. Zona is never assigned here. Each branch first
        /// sets Termotehnicki, Rasvjeta or Fotonapon where available, and only then reads Zona.
        /// </summary>
        private void IzracunajPrimarnuEnergijuZaSveElemente()
        {
            // Everything is cleared first because every element below adds into zone accumulators
            // with +=. Without the reset, repeated recalculations would keep growing the zone and
            // project values.
            OcistiStaroStanje();
            // Read again here rather than taken from AktivnaZona. When SharedGlobals has no active
            // zone this local is null and no element joins the zone list, while AktivnaZona keeps
            // the earlier zone.
            Zona aktivnaZona = SharedGlobals.Instance.ActiveZona as Zona;
            // This factor is used for auxiliary energy of every element. Auxiliary energy is
            // always valued as electricity, whatever the element's own carrier.
            PrimarnaEnergijaEnergent elektricniEnergent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
            #region Proizvodnja
            // A production subsystem can hold boilers, direct-fired tanks, electric instantaneous
            // heaters, solar systems, CHP units, district heating connections and heat pumps. Each
            // list is walked in turn, and every item adds at least one element.
            foreach (PodsustavProizvodnje item in PodsustavProizvodnjeCollection.Instance)
            {
                #region Kotlovi & DGA Kotlovi
                foreach (Kotao kotao in item.Kotlovi)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = kotao.Id;
                    primarnaPoElementima.Naziv = kotao.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    // The space and hot-water flags are set only when the annual output is
                    // strictly positive. Grouping later copies them onto the carrier group with an
                    // OR.
                    primarnaPoElementima.IsEnergentGrijanjeProstora = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_H_gnr_out_m, true) > 0 ? true : false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_W_gnr_out_m, true) > 0 ? true : false;
                    // A linked heating system takes precedence over a hot-water system. With
                    // neither, IdSustav and Termotehnicki keep their defaults. Every production
                    // element below makes the same choice.
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }
                    // Annual useful output, which is the starting term of the input balance
                    // computed below.
                    Double Q_HW_gnr_out = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_HW_gnr_out_m, true);
                    // Recovered auxiliary heat from the generator and both storage circuits. The
                    // balance subtracts it because that heat needs no fuel.
                    Double Q_gnr_ref = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_gnr_aux_rvd_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_st_aux_pu_rvd_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_W_st_aux_pu_rvd_m, true);
                    // Generator losses and both circuit losses, which the balance adds on top of
                    // the useful output.
                    Double Q_gnr_ls = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_gnr_ls_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_p_ls_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.Q_W_p_ls_m, true);
                    // Generator input is the useful output minus recovered auxiliary heat plus
                    // losses. Example: 10000 out, 300 recovered, 1200 losses gives 10900 kWh in.
                    primarnaPoElementima.Q_gen_in = Q_HW_gnr_out - Q_gnr_ref + Q_gnr_ls;
                    // Looked up by the boiler's chosen catalogue Id. The catalogue record decides
                    // below whether the boiler kind fixes the carrier.
                    VrsteOdaberivihKotlova_Record kotlovi_record = VrsteOdaberivihKotlova_Collection.Instance.Find(kotao.IdOdabraniKotlovi);
                    // A boiler type with its own actual carrier (StvarniEnergent) overrides the
                    // carrier derived from the fuel record. Only those boilers count their input
                    // as E_ren1 below.
                    if (kotlovi_record.StvarniEnergent != null)
                    {
                        primarnaPoElementima.Energent = kotlovi_record.StvarniEnergent;
                    }
                    else
                    {
                        primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find(kotao.VrstaEnergenta_Record.F_p_id);
                    }
                    // Auxiliary electricity of the generator and the storage and hot-water pump
                    // circuits. It is valued below with the electric factor, whatever the boiler
                    // burns.
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(kotao.W_gnr_aux_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.W_st_aux_pu_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(kotao.W_W_p_aux_m, true);
                    // Delivered energy is fuel input plus auxiliary electricity. Continuing the
                    // example: 10900 + 250 auxiliary = 11150 kWh.
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    // Fuel input uses its carrier factor and auxiliary energy uses the electric
                    // one. With factors of 1.1 and 1.6: 10900 × 1.1 + 250 × 1.6 = 11990 + 400 =
                    // 12390 kWh primary.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    // Fuel input goes to the zone's E_del_HCW and auxiliary energy to E_del_aux.
                    // IzracunajUdioObnovljiveEnergije later sums both into the project fields.
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;

                    if (kotlovi_record.StvarniEnergent != null)
                    {
                        primarnaPoElementima.Zona.Zona_E_ren += 0;
                        // E_ren1 is renewable input that still counts as delivered energy. The
                        // same Q_gen_in is therefore also in E_del_HCW above.
                        primarnaPoElementima.Zona.Zona_E_ren1 += primarnaPoElementima.Q_gen_in;
                    }
                    // The same object goes into both lists, so any later change to an element
                    // shows in the project and zone lists alike.
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion Kotlovi
                #region DGA
                foreach (DirektnoGrijaniSpremnikGeneric dga in item.DGASpremnici)
                {

                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = dga.Id;
                    primarnaPoElementima.Naziv = dga.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    // A direct-fired tank is always flagged for hot water only, whatever its
                    // output.
                    primarnaPoElementima.IsEnergentGrijanjePTV = true;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }

                    // Carrier ids 7 and 10 select gas and LPG. Id 9 and every other id fall back
                    // to electricity.
                    primarnaPoElementima.Energent = (dga.IdVrstaEnergenta == 7 ? PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1) : (dga.IdVrstaEnergenta == 10 ? PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1) : (dga.IdVrstaEnergenta == 9 ? PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1) : PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))));
                    // The DGA input takes the annual hot-water output of the whole production
                    // subsystem, not of this tank, plus the tank's total losses.
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(item.Q_W_gnr_out_m, true) + dga.Q_w_gnr_ls_ukupni;
                    // Auxiliary energy sums the tank's generator, storage pump and hot-water pump
                    // series.
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(dga.W_gnr_aux_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(dga.W_st_aux_pu_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(dga.W_W_p_aux_m, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    // Example: 4000 kWh of gas input at factor 1.1 plus 50 kWh of auxiliary at 1.6
                    // gives 4400 + 80 = 4480 kWh primary.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;

                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion DGA
                #region El protoci
                foreach (ElektricniProtocniZagrijacVode epzv in item.ElektricniProtocniZagrijaciVode)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = epzv.Id;
                    primarnaPoElementima.Naziv = epzv.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    // Flagged for hot water only when its annual input is positive, and never for
                    // space heating.
                    primarnaPoElementima.IsEnergentGrijanjePTV = SharedGlobals.IzracunajGodisnjuVrijednost(epzv.Q_W_gnr_in, true) > 0 ? true : false;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }

                    // The carrier comes from the heater's energy carrier record through its
                    // F_p_id, as for a boiler without a fixed carrier.
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find(epzv.VrstaEnergenta_Record.F_p_id);
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(epzv.Q_W_gnr_in, true);
                    // No auxiliary energy is counted, so all delivered energy is main energy for
                    // the heater's carrier group.
                    primarnaPoElementima.Pomocna = 0;
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion El protoci
                #region Solarni sustavi
                foreach (SolarniSustavMjesecno solSus in item.SolarniSustavi)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = solSus.Id;
                    primarnaPoElementima.Naziv = solSus.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    // The flags follow the annual useful solar heat for space heating and for hot
                    // water.
                    primarnaPoElementima.IsEnergentGrijanjeProstora = solSus.Q_H_sol_us_a > 0 ? true : false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = solSus.Q_W_sol_us_a > 0 ? true : false;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }

                    // The solar carrier receives delivered minus auxiliary energy, which is 0
                    // here. Grouping therefore makes a solar group with no delivered energy, while
                    // the pump electricity moves to the electric group.
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsSunceva", 1);
                    // Renewable solar heat summed over the months. It is kept on the element for
                    // reference and adds nothing to delivered energy.
                    primarnaPoElementima.Q_gen_in = solSus.Q_sol_renew_m.getSumaMjesecnihVrijednosti();
                    primarnaPoElementima.Pomocna = solSus.W_sol_aux_m.getSumaMjesecnihVrijednosti();
                    // Solar heat is not delivered energy. Only the pumps' auxiliary electricity is
                    // delivered, and only it carries primary energy.
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;

                    // Solar heat counts both as on-site renewable energy and as E_sol, and never
                    // enters E_del_HCW.
                    primarnaPoElementima.Zona.Zona_E_ren += solSus.Q_sol_renew_m.getSumaMjesecnihVrijednosti();
                    primarnaPoElementima.Zona.Zona_E_sol += solSus.Q_sol_renew_m.getSumaMjesecnihVrijednosti();
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;


                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion SS
                #region kogeneracije
                foreach (Kogeneracija kogeneracija in item.Kogeneracije)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = kogeneracija.Id;
                    primarnaPoElementima.Naziv = kogeneracija.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = kogeneracija.Q_H_gnr_out > 0 ? true : false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = kogeneracija.Q_W_gnr_out > 0 ? true : false;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }

                    // The CHP unit supplies its own carrier object, which decides its carrier
                    // group and the factor used below.
                    primarnaPoElementima.Energent = kogeneracija.Energent;
                    // Fuel input is taken as one annual value from the unit, not summed from a
                    // monthly series as for boilers.
                    primarnaPoElementima.Q_gen_in = kogeneracija.E_chp_gen_in;
                    primarnaPoElementima.Pomocna = kogeneracija.W_chp_gen_aux;
                    // Example: 8000 kWh of fuel and 100 kWh of auxiliary give 8100 kWh delivered.
                    // Both are multiplied by the fuel factor on the next step.
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    // CHP auxiliary energy is multiplied by the CHP fuel factor here, not by the
                    // electric factor as in the other generators.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Isporucena * primarnaPoElementima.Energent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }

                    // A second element records the CHP electricity output. It shares the unit's Id
                    // and is told apart only by the name suffix.
                    PrimarnaPoElementima primarnaPoElementimaProizvodnja = new PrimarnaPoElementima();
                    primarnaPoElementimaProizvodnja.Id = kogeneracija.Id;
                    primarnaPoElementimaProizvodnja.Naziv = kogeneracija.Naziv + " (Proizvodnja energ.)";
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementimaProizvodnja.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementimaProizvodnja.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementimaProizvodnja.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementimaProizvodnja.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }
                    primarnaPoElementimaProizvodnja.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    // Produced CHP electricity is entered as a separate negative electric element.
                    // Grouping by carrier then nets it against electric consumption, which the
                    // bonus step relies on.
                    primarnaPoElementimaProizvodnja.Q_gen_in = 0 - kogeneracija.E_el_chp_out;
                    primarnaPoElementimaProizvodnja.Pomocna = 0;
                    // Example: 3000 kWh produced gives a delivered value of -3000 and, with an
                    // electric factor of 1.6, a primary value of -4800.
                    primarnaPoElementimaProizvodnja.Isporucena = primarnaPoElementimaProizvodnja.Q_gen_in + primarnaPoElementimaProizvodnja.Pomocna;
                    primarnaPoElementimaProizvodnja.Primarna = primarnaPoElementimaProizvodnja.Isporucena * primarnaPoElementimaProizvodnja.Energent.Faktor;
                    // All flags stay false, so the production entry never marks the electric group
                    // as a heating or cooling carrier.
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanje = false;
                    primarnaPoElementimaProizvodnja.IsEnergentHladjenje = false;
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanjePTV = false;

                    primarnaPoElementimaProizvodnja.Zona.Zona_E_ren += 0;
                    primarnaPoElementimaProizvodnja.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementimaProizvodnja.Zona.Zona_E_del_aux += primarnaPoElementimaProizvodnja.Pomocna;

                    // The project total counts every CHP unit. The zone total below counts only
                    // units in the active zone, which keeps it aligned with the zone element list.
                    Projekt_E_el_out += kogeneracija.E_el_chp_out;
                    PrimarnaPoElementimaList.Add(primarnaPoElementimaProizvodnja);
                    if (primarnaPoElementimaProizvodnja.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementimaProizvodnja);
                        Zona_E_el_out += kogeneracija.E_el_chp_out;
                    }
                }
                #endregion kogeneracije
                #region Daljinsko grijanje
                foreach (DaljinskoGrijanje dg in item.DaljinskaGrijanja)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = dg.Id;
                    primarnaPoElementima.Naziv = dg.Naziv;
                    // The flags follow the annual district heat for space heating and for hot
                    // water.
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = SharedGlobals.IzracunajGodisnjuVrijednost(dg.Q_H_dh_out_m, true) > 0 ? true : false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = SharedGlobals.IzracunajGodisnjuVrijednost(dg.Q_W_dh_out_m, true) > 0 ? true : false;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1);
                    // The shared district heating carrier takes this subsystem's factor without
                    // committing it. With several district heating subsystems, the shared carrier
                    // keeps the factor of the last one processed.
                    primarnaPoElementima.Energent.DisableFaktorCommit = true;
                    primarnaPoElementima.Energent.Faktor = dg.F_p_dh;
                    primarnaPoElementima.Energent.DisableFaktorCommit = false;
                    // Input is space heat plus hot-water heat plus substation losses. Example:
                    // 20000 + 5000 + 800 = 25800 kWh; with F_p_dh at 0.9 the element's primary
                    // energy is 23220 kWh.
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(dg.Q_H_dh_out_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(dg.Q_W_dh_out_m, true) + SharedGlobals.IzracunajGodisnjuVrijednost(dg.ToplinskaPodstanica.Q_dh_gen_ls_m, true);
                    primarnaPoElementima.Pomocna = 0;
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    // Primary energy uses the subsystem factor directly, so it does not depend on
                    // the shared carrier's factor.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * dg.F_p_dh;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion DG
                #region dizalice topline
                foreach (DizalicaTopline dizalicaTopline in item.DizaliceTopline)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = dizalicaTopline.Id;
                    // The name is built from the Id with no separator, so Id 3 gives "Dizalica
                    // topline3".
                    primarnaPoElementima.Naziv = "Dizalica topline" + (dizalicaTopline.Id);
                    primarnaPoElementima.IsEnergentGrijanje = true;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    // Output inside and outside the season are added before the positive test, for
                    // space heating and hot water alike.
                    primarnaPoElementima.IsEnergentGrijanjeProstora = (dizalicaTopline.Q_H_gen_out_IzvanSezone + dizalicaTopline.Q_H_gen_out_UnutarSezone > 0) ? true : false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = (dizalicaTopline.Q_W_gen_out_IzvanSezone + dizalicaTopline.Q_W_gen_out_UnutarSezone > 0) ? true : false;
                    if (item.SustavGrijanja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                        primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    }
                    else
                    {
                        if (item.SustavPripremePTV != null)
                        {
                            primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                            primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                        }
                    }
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementima.Q_gen_in = dizalicaTopline.Q_HW_hp;
                    // Delivered electricity is compressor input plus backup heater plus total
                    // auxiliary. Example: 3000 + 200 + 150 = 3350 kWh, all of it stored as
                    // auxiliary energy.
                    primarnaPoElementima.Pomocna = dizalicaTopline.E_HW_hp_in + dizalicaTopline.E_HW_bu + dizalicaTopline.W_HW_gen_aux_ukupno;
                    // Only the heat pump's electricity is delivered energy. Ambient heat goes to
                    // E_ren below, and Q_gen_in is kept only for reference.
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    // In grouping, delivered minus auxiliary is 0 here. The electric group
                    // therefore receives the heat pump's electricity once, through the auxiliary
                    // pass.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Isporucena * primarnaPoElementima.Energent.Faktor;

                    // The zone's renewable energy takes the heat pump's renewable input, which is
                    // not part of delivered energy.
                    primarnaPoElementima.Zona.Zona_E_ren += dizalicaTopline.Q_HW_renew_in;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion DT
            }
            #endregion Proizvodnja
            #region Razvod
            // Each heating distribution subsystem yields a single element that carries only its
            // auxiliary electricity. Q_gen_in is not set.
            foreach (PodsustavRazvoda item in PodsustavRazvodaCollection.Instance)
            {
                #region Razvodi grijanja
                PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                primarnaPoElementima.Id = item.Id;
                primarnaPoElementima.Naziv = item.Naziv;
                primarnaPoElementima.IsEnergentGrijanje = false;
                primarnaPoElementima.IsEnergentHladjenje = false;
                primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                primarnaPoElementima.IsEnergentGrijanjePTV = false;
                primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                // Heating distribution, emission and cooling distribution dereference their system
                // without a null check. These subsystems must always have a system assigned.
                primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                // Annual auxiliary electricity of the heating distribution. Delivered energy
                // equals it, so grouping moves all of it into the electric group.
                primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_H_dis_aux_m, true);
                primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                PrimarnaPoElementimaList.Add(primarnaPoElementima);
                if (primarnaPoElementima.Zona == aktivnaZona)
                {
                    PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                }
                #endregion Razvodi grijanja
            }
            #endregion Razvodi
            #region Razvodi PTV
            foreach (PodsustavRazvodaPTV item in PodsustavRazvodaPTVCollection.Instance)
            {
                #region Razvodi grijanja
                PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                primarnaPoElementima.Id = item.Id;
                primarnaPoElementima.Naziv = item.Naziv;
                primarnaPoElementima.IsEnergentGrijanje = false;
                primarnaPoElementima.IsEnergentHladjenje = false;
                primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                primarnaPoElementima.IsEnergentGrijanjePTV = false;

                // Unlike heating distribution, hot-water distribution checks both system links and
                // leaves them unset when neither exists.
                if (item.SustavGrijanja != null)
                {
                    primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                    primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                }
                else
                {
                    if (item.SustavPripremePTV != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviPripremePTV;
                        primarnaPoElementima.Termotehnicki = item.SustavPripremePTV.TermotehnickiSustav;
                    }
                }
                primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_W_dis_aux_m, true);
                primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                PrimarnaPoElementimaList.Add(primarnaPoElementima);
                if (primarnaPoElementima.Zona == aktivnaZona)
                {
                    PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                }
                #endregion Razvodi grijanja
            }
            #endregion Razvodi PTV
            #region Predaja
            foreach (PodsustavPredaje item in PodsustavPredajeCollection.Instance)
            {
                #region Razvodi grijanja
                PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                primarnaPoElementima.Id = item.Id;
                primarnaPoElementima.Naziv = item.Naziv;
                primarnaPoElementima.IsEnergentGrijanje = false;
                primarnaPoElementima.IsEnergentHladjenje = false;
                primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                primarnaPoElementima.IsEnergentGrijanjePTV = false;
                primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                // Emission subsystems follow the same pattern as distribution: auxiliary
                // electricity only, valued with the electric factor.
                primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_H_em_aux_m, true);
                primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                PrimarnaPoElementimaList.Add(primarnaPoElementima);
                if (primarnaPoElementima.Zona == aktivnaZona)
                {
                    PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                }
                #endregion Razvodi grijanja
            }
            #endregion Predaja
            #region GViK
            // An air distribution subsystem yields a heating element here only when it is linked
            // to a heating system. The cooling pass later adds a separate element for the same
            // subsystem, with the same Id and name.
            foreach (Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZraka item in PodsustavRazvodaZrakaCollection.Instance)
            {
                if (item.SustavGrijanja != null)
                {
                    #region Razvodi grijanja
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = item.Id;
                    primarnaPoElementima.Naziv = item.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                    primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_fan_H, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                    #endregion Razvodi grijanja
                }
            }
            foreach (Klimakomora item in KlimakomoraCollection.Instance)
            {
                if (item.SustavGrijanja != null)
                {
                    #region klimakomore grijanje
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = item.Id;
                    // The suffix tells an air handler's heating element from its cooling element,
                    // which has the same Id.
                    primarnaPoElementima.Naziv = item.Naziv + " (grijanje)";
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    primarnaPoElementima.IdSustav = item.IdSustaviGrijanja;
                    primarnaPoElementima.Termotehnicki = item.SustavGrijanja.TermotehnickiSustav;
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    // Auxiliary energy adds the air handler's three heating-mode auxiliary series.
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_H_Ve_aux_mh, true) + SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_hru_H, true) + SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_rot_H, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                    #endregion klimakomore grijanje
                }
            }
            #endregion GViK
            #region Proizvodnja hladjenja
            // Cooling production subsystems hold electric, gas-fired and absorption generators,
            // and every one of them is flagged as a cooling carrier.
            foreach (PodsustavProizvodnjeHladenja item in PodsustavProizvodnjeHladenjaCollection.Instance)
            {
                #region Elektricni generatori Hladjenja
                foreach (ElektricniGeneratorHladenja egh in item.ElektricniGeneratori)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = egh.Id;
                    primarnaPoElementima.Naziv = egh.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = true;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    // Only the cooling system link is checked. When there is none, IdSustav and
                    // Termotehnicki keep their defaults.
                    if (item.SustavHladenja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                        primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                    }
                    // The chiller's electric input becomes its main energy. Grouping adds it to
                    // the electric group, together with all auxiliary electricity.
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(egh.E_C_gen_del_el_m, true);
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(egh.W_C_aux_cond_m, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    // Both terms use an electric factor here: one from the element's carrier and
                    // one from the shared electric carrier found at the start.
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion Elektricni generatori Hladjenja
                #region Plinski generatori hladjenja
                foreach (PlinskiGeneratorHladenja pgh in item.PlinskiGeneratori)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = pgh.Id;
                    primarnaPoElementima.Naziv = pgh.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = true;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    if (item.SustavHladenja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                        primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                    }
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(pgh.Q_C_gen_del_gas_m, true);
                    // Gas chillers always take the carrier flagged IsPlin.
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1);
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(pgh.W_C_aux_cond_m, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion Plinski generatori hladjenja
                #region Apsorpcijski generatori hladjenja
                foreach (ApsorpcijskiGeneratorHladenja agh in item.ApsorpcijskiGeneratori)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = agh.Id;
                    primarnaPoElementima.Naziv = agh.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = true;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    if (item.SustavHladenja != null)
                    {
                        primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                        primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                    }
                    // Absorption chillers take their input from the thermal series and their
                    // carrier from the generator itself.
                    primarnaPoElementima.Q_gen_in = SharedGlobals.IzracunajGodisnjuVrijednost(agh.Q_C_gen_out_therm_m, true);
                    primarnaPoElementima.Energent = agh.Energent;
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(agh.W_C_aux_cond_m, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Q_gen_in + primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Q_gen_in * primarnaPoElementima.Energent.Faktor + primarnaPoElementima.Pomocna * elektricniEnergent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += primarnaPoElementima.Q_gen_in;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion Apsorpcijski generatori hladjenja
            }
            #endregion Proizvodnja hladjenja
            #region Razvod hladjenja
            // Cooling distribution and cooling emission follow the heating distribution pattern:
            // one element per subsystem, carrying auxiliary electricity only.
            foreach (PodsustavRazvodaHladenja item in PodsustavRazvodaHladenjaCollection.Instance)
            {
                #region Razvodi grijanja
                PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                primarnaPoElementima.Id = item.Id;
                primarnaPoElementima.Naziv = item.Naziv;
                primarnaPoElementima.IsEnergentGrijanje = false;
                primarnaPoElementima.IsEnergentHladjenje = false;
                primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                primarnaPoElementima.IsEnergentGrijanjePTV = false;
                primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_C_dis_aux_m, true);
                primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                PrimarnaPoElementimaList.Add(primarnaPoElementima);
                if (primarnaPoElementima.Zona == aktivnaZona)
                {
                    PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                }
                #endregion Razvodi grijanja
            }
            #endregion Razvod hladjenja
            #region Predaja hladjenja
            foreach (PodsustavPredajeHladenja item in PodsustavPredajeHladenjaCollection.Instance)
            {
                #region Predaja hladjenja registri
                PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                primarnaPoElementima.Id = item.Id;
                primarnaPoElementima.Naziv = item.Naziv;
                primarnaPoElementima.IsEnergentGrijanje = false;
                primarnaPoElementima.IsEnergentHladjenje = false;
                primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                primarnaPoElementima.IsEnergentGrijanjePTV = false;
                primarnaPoElementima.IdSustav = item.IdSustavHladenja;
                primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_C_em_aux_fan_m, true);
                primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                PrimarnaPoElementimaList.Add(primarnaPoElementima);
                if (primarnaPoElementima.Zona == aktivnaZona)
                {
                    PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                }
                #endregion Predaja hladjenja registri
            }
            #endregion Predaja hladjenja
            #region GViK hladjenje
            foreach (Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZraka item in PodsustavRazvodaZrakaCollection.Instance)
            {
                if (item.SustavHladenja != null)
                {
                    #region Razvodi grijanja
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = item.Id;
                    primarnaPoElementima.Naziv = item.Naziv;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                    primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    // The cooling element of an air distribution subsystem adds its cooling fan
                    // series and its W_C_dis_aux_m series.
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_fan_C, true) + SharedGlobals.IzracunajGodisnjuVrijednost(item.W_C_dis_aux_m, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                    #endregion Razvodi grijanja
                }
            }
            foreach (Klimakomora item in KlimakomoraCollection.Instance)
            {
                #region klimakomore hladjenje
                if (item.SustavHladenja != null)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = item.Id;
                    primarnaPoElementima.Naziv = item.Naziv + " (hlađenje)";
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    primarnaPoElementima.IdSustav = item.IdSustaviHladenja;
                    primarnaPoElementima.Termotehnicki = item.SustavHladenja.TermotehnickiSustav;
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementima.Pomocna = SharedGlobals.IzracunajGodisnjuVrijednost(item.W_C_Ve_aux_mh, true) + SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_hru_C, true) + SharedGlobals.IzracunajGodisnjuVrijednost(item.W_Ve_aux_rot_C, true);
                    primarnaPoElementima.Isporucena = primarnaPoElementima.Pomocna;
                    primarnaPoElementima.Primarna = primarnaPoElementima.Pomocna * primarnaPoElementima.Energent.Faktor;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    if (primarnaPoElementima.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                    }
                }
                #endregion klimakomore hladjenje
            }
            #endregion GViK hladjenje
            #region Rasvjeta
            foreach (Proracuni.SustaviRasvjete.Rasvjeta rasvjeta in Proracuni.SustaviRasvjete.RasvjetaCollection.Instance)
            {
                // Null entries in the lighting collection are skipped.
                if (rasvjeta != null)
                {
                    PrimarnaPoElementima primarnaPoElementima = new PrimarnaPoElementima();
                    primarnaPoElementima.Id = rasvjeta.Id;
                    // IdSustav takes the lighting row's own Id, and no Termotehnicki is set for
                    // lighting.
                    primarnaPoElementima.IdSustav = rasvjeta.Id;
                    primarnaPoElementima.Naziv = rasvjeta.Naziv;
                    primarnaPoElementima.Rasvjeta = rasvjeta;
                    // E_L is both Q_gen_in and delivered energy, with zero auxiliary. Grouping
                    // therefore adds all of it to the electric group as main energy. The element's
                    // primary energy is E_prim_L, not E_L times a factor.
                    primarnaPoElementima.Q_gen_in = rasvjeta.E_L;
                    primarnaPoElementima.Isporucena = rasvjeta.E_L;
                    // Lighting primary energy is counted in the element only for non-residential
                    // zones. The project lighting sum below adds it for every zone.
                    primarnaPoElementima.Primarna = rasvjeta.Zona.VrstaZone.ChkNestambena ? rasvjeta.E_prim_L : 0;
                    primarnaPoElementima.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementima.Pomocna = 0;
                    primarnaPoElementima.IsEnergentGrijanje = false;
                    primarnaPoElementima.IsEnergentHladjenje = false;
                    primarnaPoElementima.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementima.IsEnergentGrijanjePTV = false;
                    primarnaPoElementima.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementima.Zona.Zona_E_del_aux += primarnaPoElementima.Pomocna;
                    // Lighting delivered energy is collected separately in Zona_El so the
                    // thermotechnical renewable share can exclude it from its base.
                    primarnaPoElementima.Zona.Zona_El += primarnaPoElementima.Isporucena;
                    PrimarnaPoElementimaList.Add(primarnaPoElementima);
                    // Lighting enters the active-zone list only for a non-residential zone, which
                    // keeps zone E_del consistent with zone lighting primary energy.
                    if (primarnaPoElementima.Zona == aktivnaZona && primarnaPoElementima.Zona.VrstaZone.Nestambena == 1)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementima);
                        RasvjetaZona_E_prim += rasvjeta.E_prim_L;
                    }
                    RavjetaProjekt_E_prim += rasvjeta.E_prim_L;
                }
            }
            #endregion Rasvjeta
            #region Fotonaponski sustavi
            foreach (FotonaponskiSustav item in FotonaponskiSustav_Collection.Instance)
            {
                // Null PV entries are skipped, as null lighting rows are.
                if (item != null)
                {
                    PrimarnaPoElementima primarnaPoElementimaProizvodnja = new PrimarnaPoElementima();
                    primarnaPoElementimaProizvodnja.Id = item.Id;
                    primarnaPoElementimaProizvodnja.IdSustav = item.Id;
                    primarnaPoElementimaProizvodnja.Naziv = item.Naziv + " (Proizvodnja energ.)";
                    primarnaPoElementimaProizvodnja.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                    primarnaPoElementimaProizvodnja.Fotonapon = item;
                    // PV output is a negative electric element, the same as CHP production, so it
                    // reduces net electric primary energy. The same output is also counted as
                    // E_ren.
                    primarnaPoElementimaProizvodnja.Q_gen_in = 0 - item.E_el_pv_out;
                    primarnaPoElementimaProizvodnja.Pomocna = 0;
                    // Delivered energy equals the negative output. For example, 4000 kWh produced
                    // gives -4000, which lowers Dohvati_E_del_Zone for its zone by 4000 kWh, and
                    // Zona_E_del too when that zone is active.
                    primarnaPoElementimaProizvodnja.Isporucena = primarnaPoElementimaProizvodnja.Q_gen_in;
                    primarnaPoElementimaProizvodnja.Primarna = primarnaPoElementimaProizvodnja.Isporucena * primarnaPoElementimaProizvodnja.Energent.Faktor;
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanje = false;
                    primarnaPoElementimaProizvodnja.IsEnergentHladjenje = false;
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanjeProstora = false;
                    primarnaPoElementimaProizvodnja.IsEnergentGrijanjePTV = false;

                    primarnaPoElementimaProizvodnja.Zona.Zona_E_del_HCW += 0;
                    primarnaPoElementimaProizvodnja.Zona.Zona_E_del_aux += primarnaPoElementimaProizvodnja.Pomocna;
                    primarnaPoElementimaProizvodnja.Zona.Zona_E_ren += item.E_el_pv_out;
                    PrimarnaPoElementimaList.Add(primarnaPoElementimaProizvodnja);
                    if (primarnaPoElementimaProizvodnja.Zona == aktivnaZona)
                    {
                        PrimarnaPoElementimaZonaList.Add(primarnaPoElementimaProizvodnja);
                        // Zona_E_el_out counts only active-zone producers. Projekt_E_el_out counts
                        // all of them.
                        Zona_E_el_out += item.E_el_pv_out;
                    }
                    Projekt_E_el_out += item.E_el_pv_out;
                }
            }
            #endregion Fotonaponski sustavi
        }

        /// <summary>
        /// Groups elements by carrier by reference equality. Main energy (delivered minus
        /// auxiliary) goes to the element's carrier, and all auxiliary energy then goes to one
        /// electric entry. An empty input returns an empty list.
        /// </summary>
        private List<PrimarnaPoEnergentima> IzracunajPoEnegentima(List<PrimarnaPoElementima> primarnaPoElementimaList, bool projekt = false)
        {
            List<PrimarnaPoEnergentima> primarnaPoEnergentimaList = new List<PrimarnaPoEnergentima>();
            PrimarnaPoEnergentima primarnaPoEnergentima;
            foreach (PrimarnaPoElementima element in primarnaPoElementimaList)
            {
                // Carriers are matched only against groups made earlier in this call, so every
                // call starts from an empty result.
                primarnaPoEnergentima = primarnaPoEnergentimaList.Find(x => x.Energent == element.Energent);
                if (primarnaPoEnergentima == null)
                {
                    primarnaPoEnergentima = new PrimarnaPoEnergentima();
                    primarnaPoEnergentima.Energent = element.Energent;
                    primarnaPoEnergentimaList.Add(primarnaPoEnergentima);
                }
                // IdZone keeps the zone of the last element added, so it has no meaning for
                // project-wide groups.
                primarnaPoEnergentima.IdZone = element.Zona.Id;
                // Flags are combined with OR: one heating element marks the whole carrier group as
                // heating, and no element clears a flag.
                if (element.IsEnergentGrijanje)
                {
                    primarnaPoEnergentima.IsEnergentGrijanje = true;
                }
                if (element.IsEnergentGrijanjePTV)
                {
                    primarnaPoEnergentima.IsEnergentGrijanjePTV = true;
                }
                if (element.IsEnergentGrijanjeProstora)
                {
                    primarnaPoEnergentima.IsEnergentGrijanjeProstora = true;
                }
                if (element.IsEnergentHladjenje)
                {
                    primarnaPoEnergentima.IsEnergentHladjenje = true;
                }
                // Only delivered minus auxiliary energy is added, and element primary energy is
                // not copied into the group. Example: a boiler with 11150 delivered and 250
                // auxiliary adds 10900 to its fuel group, and the 250 goes to the electric group
                // in the second pass.
                primarnaPoEnergentima.Isporucena += element.Isporucena - element.Pomocna;
            }
            // An electric group may already exist from electric main energy. Auxiliary energy is
            // added to that group rather than to a duplicate.
            PrimarnaPoEnergentima elektricna = primarnaPoEnergentimaList.Find(x => x.Energent.IsElektricna == 1);
            foreach (PrimarnaPoElementima primarnaPoElementima in primarnaPoElementimaList)
            {
                // Only positive auxiliary energy is moved. Production elements have zero auxiliary
                // and add nothing.
                if (primarnaPoElementima.Pomocna > 0)
                {
                    // The electric group is created here only when some element has positive
                    // auxiliary energy and no electric main energy existed.
                    if (elektricna == null)
                    {
                        elektricna = new PrimarnaPoEnergentima();
                        elektricna.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1);
                        primarnaPoEnergentimaList.Add(elektricna);
                    }
                    // The auxiliary pass overwrites IdZone again, so the electric group ends with
                    // the zone of the last element that had auxiliary energy.
                    elektricna.IdZone = primarnaPoElementima.Zona.Id;
                    elektricna.Isporucena += primarnaPoElementima.Pomocna;
                }
            }
            return primarnaPoEnergentimaList;
        }

        /// <summary>
        /// With elektricna true, only the electric carrier groups are summed. With false, all
        /// carriers are summed, including negative production.
        /// </summary>
        private double ZbrojiPrimarnuEnergiju(List<PrimarnaPoEnergentima> primarnaPoEnergentima, Boolean elektricna)
        {
            // Reads each group's own Primarna value. An empty list yields 0.
            Double ukupnaPrimarna = 0;
            foreach (PrimarnaPoEnergentima ppe in primarnaPoEnergentima)
            {
                if (elektricna)
                {
                    if (ppe.Energent.IsElektricna == 1)
                    {
                        ukupnaPrimarna = ukupnaPrimarna + (ppe.Primarna);
                    }
                }
                else
                {
                    ukupnaPrimarna = ukupnaPrimarna + (ppe.Primarna);
                }
            }
            return ukupnaPrimarna;
        }

        /// <summary>
        /// Adds the CO2 of every carrier group. The accumulator is named like the primary sum but
        /// holds kg of CO2, and an empty list gives 0.
        /// </summary>
        private double IzracunajCO2Ukupno(List<PrimarnaPoEnergentima> primarnaPoEnergentima)
        {
            Double ukupnaPrimarna = 0;
            foreach (PrimarnaPoEnergentima ppe in primarnaPoEnergentima)
            {
                ukupnaPrimarna = ukupnaPrimarna + (ppe.CO2);
            }
            return ukupnaPrimarna;
        }

        /// <summary>
        /// Expects Projekt_E_el_prim and Projekt_E_el_out from the current run. A second call on
        /// its own reads the floored 0, so the old value becomes Projekt_E_el_out × f and the bonus
        /// drops to 0.
        /// </summary>
        private void OdrediBonusProizvedenEnergijeProjekt()
        {
            // The factor is read again from the collection rather than from any element. It must
            // be the same electric factor the elements used, or the old and bonus values will not
            // match the netted sum.
            Single f = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1).Faktor;
            // Reconstructs the electric primary energy before produced electricity was netted off:
            // each PV and CHP element entered a negative delivered amount times the electric
            // factor, so adding Projekt_E_el_out * f back undoes that. Example: 5000 kWh primary
            // from consumers, 1000 kWh produced, f = 1.6 gives Projekt_E_el_prim = 5000 - 1600 =
            // 3400 and old = 3400 + 1600 = 5000.
            Projekt_E_el_prim_old = Projekt_E_el_prim + (Projekt_E_el_out * f);
            // A negative net value means production exceeded consumption. The surplus is turned
            // back into kWh of electricity by dividing by the factor, and the net primary value is
            // floored at zero. Example: net -800 with f = 1.6 gives a bonus of 500 kWh and a net
            // of 0.
            if (Projekt_E_el_prim < 0)
            {
                // The bonus is the positive surplus of electricity in kWh. It is not a primary
                // energy value.
                Projekt_E_el_out_bonus = -((Projekt_E_el_prim / f));
                Projekt_E_el_prim = 0;
            }
            else
            {
                // With a net of 0 or more nothing is floored and the bonus is 0.
                Projekt_E_el_out_bonus = 0;
            }
        }

        private void OdrediBonusProizvedenEnergijeZona()
        {
            // With an electric factor of 0, the bonus division below gives infinity for a negative
            // net.
            Single f = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1).Faktor;
            // This is the same reconstruction as for the project, restricted to the active zone.
            // Zona_E_el_out only counts producers whose zone is the active zone, so it matches
            // Zona_E_el_prim.
            Zona_E_el_prim_old = Zona_E_el_prim + (Zona_E_el_out * f);
            // Same floor-and-bonus rule as for the project. A zone that produces more than it uses
            // shows 0 primary electricity and a positive bonus.
            if (Zona_E_el_prim < 0)
            {
                Zona_E_el_out_bonus = -((Zona_E_el_prim / f));
                Zona_E_el_prim = 0;
            }
            else
            {
                Zona_E_el_out_bonus = 0;
            }
        }

        /// <summary>
        /// Sums delivered energy of the active-zone list, including negative PV and CHP production
        /// entries. It is 0 before the first calculation.
        /// </summary>
        public double Dohvati_E_del_AktivneZone()
        {
            Double Zona_E_del = 0;
            foreach (PrimarnaPoElementima item in PrimarnaPoElementimaZonaList)
            {
                Zona_E_del = Zona_E_del + item.Isporucena;
            }
            return Zona_E_del;
        }

        /// <summary>
        /// Same as the zone sum, over all elements of the project.
        /// </summary>
        public double Dohvati_E_del_Projekta()
        {
            Double Zona_E_del = 0;
            foreach (PrimarnaPoElementima item in PrimarnaPoElementimaList)
            {
                Zona_E_del = Zona_E_del + item.Isporucena;
            }
            return Zona_E_del;
        }

        /// <summary>
        /// Sums only the auxiliary energy of project elements. PV and CHP production entries add 0.
        /// </summary>
        public double Dohvati_E_del_aux_Projekta()
        {
            Double Zona_E_del = 0;
            foreach (PrimarnaPoElementima item in PrimarnaPoElementimaList)
            {
                Zona_E_del = Zona_E_del + item.Pomocna;
            }
            return Zona_E_del;
        }

        /// <summary>
        /// Scans the whole project list by zone reference, so for a residential zone it includes
        /// lighting delivered energy that the active-zone list leaves out. The renewable-share loop
        /// calls it twice per zone.
        /// </summary>
        private double Dohvati_E_del_Zone(Zona zona)
        {
            Double Zona_E_del = 0;
            foreach (PrimarnaPoElementima item in PrimarnaPoElementimaList)
            {
                if (item.Zona == zona)
                {
                    Zona_E_del = Zona_E_del + item.Isporucena;
                }
            }
            return Zona_E_del;
        }

        /// <summary>
        /// Sums the zone accumulators into the project fields and computes both renewable shares,
        /// per zone and for the project. It must run after the element pass, because it reads the
        /// zone accumulators and the project element list.
        /// </summary>
        private void IzracunajUdioObnovljiveEnergije()
        {
            // The project sums are reset here because the method accumulates over all zones on
            // each call.
            Projekt_E_ren = 0;
            Projekt_E_ren1 = 0;
            Projekt_E_del_HCW = 0;
            Projekt_E_sol = 0;
            Projekt_E_del_aux = 0;
            Projekt_E_L = 0;
            Double r_ren_1_suma = 0;
            Double r_ren_2_suma = 0;
            // Every zone is visited, not only the active one, so all zones' computed shares are
            // refreshed on each run.
            foreach (Zona zona in ZonaCollection.Instance)
            {
                Projekt_E_ren = Projekt_E_ren + zona.Zona_E_ren;
                Projekt_E_ren1 = Projekt_E_ren1 + zona.Zona_E_ren1;
                Projekt_E_del_HCW = Projekt_E_del_HCW + zona.Zona_E_del_HCW;
                Projekt_E_sol = Projekt_E_sol + zona.Zona_E_sol;
                Projekt_E_del_aux = Projekt_E_del_aux + zona.Zona_E_del_aux;
                // Project lighting energy is the sum of the zones' delivered lighting. It is used
                // below to take lighting out of the project base.
                Projekt_E_L = Projekt_E_L + zona.Zona_El;

                // The denominator uses the delivered energy of the zone being looped over.
                Double osnova1 = zona.Zona_E_ren + this.Dohvati_E_del_Zone(zona);
                // The share is (E_ren + E_ren1) / (E_ren + E_del) * 100. Example: E_ren 2000,
                // E_ren1 1000, E_del 8000 gives 3000 / 10000 * 100 = 30 %.
                zona.Zona_R_ren_1_Izracun = ((zona.Zona_E_ren + zona.Zona_E_ren1) / osnova1) * 100;
                // A zero denominator yields NaN or infinity, and this resets such a value to 0
                // before clamping.
                if (!SharedGlobals.NumberIsValid(zona.Zona_R_ren_1_Izracun)) { zona.Zona_R_ren_1_Izracun = 0; }
                // The share is clamped to 0–100 %. Negative delivery from PV or CHP production can
                // otherwise push it outside that range.
                zona.Zona_R_ren_1_Izracun = Math.Min(zona.Zona_R_ren_1_Izracun, 100);
                zona.Zona_R_ren_1_Izracun = Math.Max(zona.Zona_R_ren_1_Izracun, 0);
                // The second share excludes the zone's lighting energy from the base, so it covers
                // only thermotechnical systems. Example: 10000 base minus 2000 lighting gives 3000
                // / 8000 = 37.5 %.
                Double osnova2 = zona.Zona_E_ren + this.Dohvati_E_del_Zone(zona) - zona.Zona_El;
                zona.Zona_R_ren_2_Izracun = ((zona.Zona_E_ren + zona.Zona_E_ren1) / osnova2) * 100;
                if (!SharedGlobals.NumberIsValid(zona.Zona_R_ren_2_Izracun)) { zona.Zona_R_ren_2_Izracun = 0; }
                zona.Zona_R_ren_2_Izracun = Math.Min(zona.Zona_R_ren_2_Izracun, 100);
                zona.Zona_R_ren_2_Izracun = Math.Max(zona.Zona_R_ren_2_Izracun, 0);

                // The project share is weighted by each zone's base. It uses Zona_R_ren_1, which
                // can be the user-entered value, rather than the computed Zona_R_ren_1_Izracun.
                // Example: 30 % of a 10000 base contributes 3000 kWh.
                r_ren_1_suma = r_ren_1_suma + ((zona.Zona_R_ren_1 / 100) * osnova1);
                r_ren_2_suma = r_ren_2_suma + ((zona.Zona_R_ren_2 / 100) * osnova2);
            }
            // Dividing the weighted renewable kWh by the project base (E_ren + all delivered)
            // gives a percentage. It is reset to 0 when invalid and clamped to 0–100 like the zone
            // values.
            Projekt_R_ren_1 = (r_ren_1_suma / (Projekt_E_ren + this.Dohvati_E_del_Projekta())) * 100;
            if (!SharedGlobals.NumberIsValid(Projekt_R_ren_1)) { Projekt_R_ren_1 = 0; }
            Projekt_R_ren_1 = Math.Min(Projekt_R_ren_1, 100);
            Projekt_R_ren_1 = Math.Max(Projekt_R_ren_1, 0);
            // The project thermotechnical share removes the total lighting energy from its base,
            // mirroring the zone formula.
            Projekt_R_ren_2 = (r_ren_2_suma / (Projekt_E_ren + this.Dohvati_E_del_Projekta() - Projekt_E_L)) * 100;
            if (!SharedGlobals.NumberIsValid(Projekt_R_ren_2)) { Projekt_R_ren_2 = 0; }
            Projekt_R_ren_2 = Math.Min(Projekt_R_ren_2, 100);
            Projekt_R_ren_2 = Math.Max(Projekt_R_ren_2, 0);
        }

        /// <summary>
        /// The r ren fields are editable only when manual entry is on. The change event lets the
        /// grid refresh its combo boxes.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            //Roben1 i Roben2
            EditAttribute("strZona_R_ren_1", "isReadOnly", !this.ChkKorisnickiUnos_R_renBool);
            // Both zone shares follow the same flag, so they become editable or read-only
            // together.
            EditAttribute("strZona_R_ren_2", "isReadOnly", !this.ChkKorisnickiUnos_R_renBool);
            //Saljem event za refresh combo box-eva
            OnPropertyValueChanged();
        }
    }
}
