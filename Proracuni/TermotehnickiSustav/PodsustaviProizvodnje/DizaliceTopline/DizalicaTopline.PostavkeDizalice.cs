/*
 * Holds the heat pump settings for a property grid. Most stored values come in two parts. A hidden
 * typed property ignores unchanged assignments, stores the field, calls a change handler and runs
 * a database update named after the property. A visible Str* property formats the value with two
 * decimals and parses, range-checks and forwards user input. The two parts do not always run in
 * the same order: some setters notify before writing to the database and others write first.
 * Read-only display values are pulled from PodsustavProizvodnje sub-objects or from the selected
 * meteorological record, and most fall back to 0 when the source object is missing.
 */
using System;

using Basics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;
using DataBase;
using System.Drawing.Design;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public partial class DizalicaTopline:Logika
    {
        //Public properties 

        [DisplayName("Dodatni električni grijač")]
        [Description("Definira postoji li dodatni električni grijač za grijanje i PTV. Ako pomoćni grijač postoji, podrazumijeva se da dogrijava svu potrebnu energiju.")]
        [ReadOnly(false)]
        [DefaultValue("Da")]
        [Category("02. Postavke dizalice")]
        [Browsable(true), TypeConverter(typeof(cmbBool))]
        public string StrDodatniElektricniGrijac 
        { 
            // Maps ChkDodatniElektricniGrijac onto the "Da"/"Ne" pair that cmbBool shows in the
            // grid.
            get { if (ChkDodatniElektricniGrijac == true) {return "Da";} else {return "Ne";} } 
            // Only the exact, case-sensitive string "Da" means true. Any other text, such as "da",
            // "Yes" or an empty string, switches the heater flag off.
            set { bool selection; if (value == "Da") {selection=true;} else {selection=false;} ChkDodatniElektricniGrijac=selection; } 
        }
        /// <summary>
        /// Stored as an int flag so it can be persisted. ChkKorisnickiUnos_Binova and
        /// StrKorisnickiUnos_Binova are bool and string views over this value.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Binova 
        { 
            get 
            { 
                return _korisnickiUnos_binova; 
            } 
            set 
            { 
                // The equality guard stops a repeated assignment of the same value from re-running
                // the handlers, the visibility refresh and the database write.
                if (this._korisnickiUnos_binova != value) 
                { 
                    _korisnickiUnos_binova = value;

                    // Runs in this order: the bin-specific handler, then the grid visibility
                    // refresh, then the global change notice. The database update runs last, so it
                    // executes only after all three return.
                    OnKorisnickiUnos_Binova_change();
                    HandlePropertiesVisibility();
                    Logika.OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_Binova"));                   
                } 
            } 
        }

        /// <summary>
        /// A plain flag. Setting it calls no handler and performs no database write.
        /// </summary>
        [Browsable(false)]
        public bool ChkIznosKarakteristikaChanged 
        { 
            get { return _chkIznosKarakteristikaChanged; } 
            set { _chkIznosKarakteristikaChanged = value; } 
        }

        /// <summary>
        /// A plain flag like ChkIznosKarakteristikaChanged, with no notification or persistence.
        /// </summary>
        [Browsable(false)]
        public bool ChkOblikKarakteristikaChanged 
        {   
            get { return _chkOblikKarakteristikaChanged; } 
            set { _chkOblikKarakteristikaChanged = value; } 
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Binova 
        { 
            get 
            {
                // Any nonzero value reads as true, so a stored 2 also counts as manual bin entry.
                if (KorisnickiUnos_Binova == 0) { return false; } else {return true;}
            }
            set 
            {
                // Writes only 0 or 1 and goes through KorisnickiUnos_Binova, so the change guard,
                // handlers and persistence all apply. Setting true over a stored 2 writes 1 and
                // triggers the handlers.
                int output; if (value==false) {output=0;} else {output=1;} KorisnickiUnos_Binova=output;
            } 
        }

        
        [Category("02. Postavke dizalice")]
        [Description("Definira da li se temperaturni razredi (binovi) zadaju proizvoljno ili ih se definira na temelju valoriziranih temperaturnih podataka zadanog grada.")]
        [DefaultValue("Ne")]
        [DisplayName("Ručno zadavanje binova")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(false)]
        public string StrKorisnickiUnos_Binova 
        { 
            get { if (ChkKorisnickiUnos_Binova == true) {return "Da";} else {return "Ne";} } 
            // Chains string to bool to int: "Da" becomes true, then 1, then the stored setter. Any
            // other text becomes 0.
            set { bool selection; if (value == "Da") {selection=true;} else {selection=false;} ChkKorisnickiUnos_Binova=selection; } 
        }

        /// <summary>
        /// Number of temperature classes (bins). The setter silently ignores values below 2 and
        /// unchanged values, so the field keeps its previous value in those cases.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int BrojRazreda 
        { 
            get { return _brojRazreda; } 
            set 
            { 
                if (this._brojRazreda != value && value>=2 ) 
                {
                    this._brojRazreda = value;
                    // The class-count handler runs before the database update, so the update runs
                    // only after the handler returns.
                    OnBrojRazredaChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojRazreda"));
                } 
            } 
        }

        [Category("02. Postavke dizalice")]
        [Description("Broj temperaturnih razreda (bin-ova).")]
        [DefaultValue("0")]
        [DisplayName("Broj bin-ova")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrBrojRazreda 
        { 
            // Uses two decimal places, so 10 bins display as 10.00 or 10,00 depending on the
            // current culture.
            get { return String.Format("{0:0.00}", BrojRazreda); } 
            set 
            {   
                int output=0; 
                // int.TryParse with default styles accepts only whole-number text. Input with a
                // decimal part, such as "10.00", fails to parse and nothing changes.
                if (int.TryParse(value, out output) == true) 
                {     
                    // This check is looser than the one in BrojRazreda. For example, 1 passes here
                    // but is then dropped by the property setter, which requires at least 2.
                    if (output > 0) 
                    {    
                        BrojRazreda = output; 
                    }                   
                }
            } 
        }

        /// <summary>
        /// Daily hours when the heat pump is off. The handler runs before the database update.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double T_co 
        { 
            get 
            { 
                return _t_co; 
            } 
            set 
            {
                if (_t_co != value) 
                {
                    _t_co = value; 
                    OnT_co_Change();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "T_co"));
                } 
            } 
        }



        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("t co")]
        [Description("Broj sati u danu u kojima dizalica topline nije u pogonu t<sub>co</sub> [h]. Sati su podijeljeni u postotke. Primjerice, 13:15 se zapisuje kao 13,25, 13:30 se zapisuje kao 13,50, a 13:45 se zapisuje kao 13,75.")]
        [DefaultValue(PREPORUCENI_T_CO)]    
        [Browsable(true)]
        public string StrT_co 
        { 
            get { return String.Format("{0:0.00}", T_co); } 
            // Accepts 0 to 24 inclusive, parsed in the current culture. For example, 25 or -1
            // parse successfully but are dropped, and the stored value stays unchanged.
            set { double output = 0.0; if (Double.TryParse(value, out output) == true) {if (output >= 0 && output <=24) {T_co =output;}} } 
        }

        /// <summary>
        /// Has no field of its own. The getter reads the upper boundary temperature of the selected
        /// meteorological record. The setter looks up a record for the given temperature and
        /// assigns it through ValoriziraniMeteoPodaci_T_gr, where notification and persistence
        /// happen. What reads back is the found record's boundary, not necessarily the number that
        /// was passed in.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double T_gr 
        { 
            get { return ValoriziraniMeteoPodaci_T_gr.GornjaGranicaTempOkoline; } 
            set  { ValoriziraniMeteoPodaci_T_gr = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp( value, this);}
        }

        [Browsable(false)]
        public ValoriziraniMeteoPodaciRecord ValoriziraniMeteoPodaci_T_gr
        {
            get
            {
                // Lazily selects the record for PREPORUCNI_T_GR the first time it is read, so
                // T_gr, DH_tot and the string view have a record to read before any user choice.
                if (_valoriziraniMeteoPodaci_T_gr == null)
                {
                    _valoriziraniMeteoPodaci_T_gr = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(PREPORUCNI_T_GR, this);
                }
                return _valoriziraniMeteoPodaci_T_gr; 
            }
            set
            {
                // Compares record references, so assigning the same record instance does nothing.
                // The handler and the global notice both run before the database write under the
                // name T_gr.
                if (_valoriziraniMeteoPodaci_T_gr != value)
                {
                    _valoriziraniMeteoPodaci_T_gr = value;
                    OnGranicnaTempChanged();
                    Logika.OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "T_gr"));
                }
            }         
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("t gr")]
        [Description("Temperatura do koje se grije prostor, temperatura granice grijanja t<sub>gr</sub> (ponekad se označava sa θ<sub>lim</sub>) [°C].")]
        [DefaultValue(PREPORUCNI_T_GR)]   
        [Browsable(true)]
        public string StrGornjaGranicnaTempGrijanjaRecord 
        { 
            get 
            { 
                return String.Format("{0:0.00}", ValoriziraniMeteoPodaci_T_gr.GornjaGranicaTempOkoline); 
            } 
            set 
            { 
                double output = 0.0; 
                if (Double.TryParse(value, out output) == true) 
                {
                    // Clamps the input into the collection's range of available boundary
                    // temperatures before the lookup. For example, with bounds of 10 and 20,
                    // entering 25 stores 20 and entering 5 stores 10. Values inside the range are
                    // passed on as typed.
                    if (output < ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this))
                    {
                        // The bound is fetched a second time here rather than reused from the
                        // comparison.
                        output = ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this);
                    }
                    else if (output > ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaGornjeGranice(this))
                    {
                        output = ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaGornjeGranice(this);
                    }

                    T_gr = output;
                }
                     
            } 
        }

        /// <summary>
        /// Auxiliary power used for the whole time the pump runs. Unlike most settings in this
        /// class, this setter and its three siblings write to the database first and notify
        /// afterwards. All four share OnP_gen_aux_Change.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double P_gen_aux_HW
        {
            get
            {
                return _P_gen_aux_HW;
            }
            set
            {
                if (_P_gen_aux_HW != value)
                {
                    _P_gen_aux_HW = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_gen_aux_HW"));

                    // Runs after the database update, so the handler sees the value already
                    // persisted.
                    OnP_gen_aux_Change();
                }
            }
        }

        /// <summary>
        /// Auxiliary power in heating mode. It follows the same guard, persist and notify order as
        /// P_gen_aux_HW.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double P_gen_aux_H
        {
            get
            {
                return _P_gen_aux_H;
            }
            set
            {
                if (_P_gen_aux_H != value)
                {
                    _P_gen_aux_H = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_gen_aux_H"));

                    OnP_gen_aux_Change();
                }
            }
        }

        /// <summary>
        /// Auxiliary power in DHW mode. It follows the same guard, persist and notify order as
        /// P_gen_aux_HW.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double P_gen_aux_W
        {
            get
            {
                return _P_gen_aux_W;
            }
            set
            {
                if (_P_gen_aux_W != value)
                {
                    _P_gen_aux_W = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_gen_aux_W"));

                    OnP_gen_aux_Change();
                }
            }
        }

        /// <summary>
        /// Stand-by auxiliary power. It is persisted under the property name P_gen_aux_StandBy even
        /// though its field is named differently.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double P_gen_aux_StandBy
        {
            get
            {
                return _P_gen_aux_stand_by;
            }
            set
            {
                if (_P_gen_aux_stand_by != value)
                {
                    _P_gen_aux_stand_by = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_gen_aux_StandBy"));

                    OnP_gen_aux_Change();
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("P gen,aux,HW")]
        [Description("Ukupna snaga pomoćnih uređaja koji nisu uključeni u COP a koriste se cijelo vrijeme kad DT radi P<sub>gen,aux,HW</sub> [kW].")]
        [DefaultValue(0)]
        public string StrP_gen_aux_HW
        {
            get
            {
                return String.Format("{0:0.00}", P_gen_aux_HW);
            }
            set
            {
                double output = 0.0;
                if (Double.TryParse(value, out output) == true)
                {
                    // Zero is accepted and negatives are ignored. For example, "-0.5" parses but
                    // leaves P_gen_aux_HW unchanged.
                    if (output >= 0)
                    {
                        P_gen_aux_HW = output;
                    }
                }
            }
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("P gen,aux,H")]
        [Description("Ukupna snaga pomoćnih uređaja koji nisu uključeni u COP a koriste se kad DT radi u režimu grijanja P<sub>gen,aux,H</sub> [kW].")]
        [DefaultValue(0)]
        [Browsable(true)]
        public string StrP_gen_aux_H
        {
            get
            {
                return String.Format("{0:0.00}", P_gen_aux_H);
            }
            set
            {
                double output = 0.0;
                if (Double.TryParse(value, out output) == true)
                {
                    // The same non-negative rule as the HW input: zero is allowed and a negative
                    // value is dropped.
                    if (output >= 0)
                    {
                        P_gen_aux_H =output;
                    }
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("P gen,aux,W")]
        [Description("Ukupna snaga pomoćnih uređaja koji nisu uključeni u COP a koriste se kad DT radi u režimu pripreme PTV-a. P<sub>gen,aux,W</sub> [kW].")]
        [DefaultValue(0)]
        public string StrP_gen_aux_W
        {
            get
            {
                return String.Format("{0:0.00}", P_gen_aux_W);
            }
            set
            {
                double output = 0.0;
                if (Double.TryParse(value, out output) == true)
                {
                    // The same non-negative rule applies to the DHW auxiliary power.
                    if (output >= 0)
                    {
                        P_gen_aux_W =output;
                    }
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("P gen,aux,stand-by")]
        [Description("Ukupna snaga pomoćnih uređaja koji nisu uključeni u COP a koriste se kad DT ne radi (u stand-by) P<sub>gen,aux,stand-by</sub> [kW].")]
        [DefaultValue(0)] 
        public string StrP_gen_aux_StandBy
        {
            get
            {
                return String.Format("{0:0.00}",P_gen_aux_StandBy );
            }
            set
            {
                double output = 0.0;
                if (Double.TryParse(value, out output) == true)
                {
                    // The same non-negative rule applies to the stand-by auxiliary power.
                    if (output >= 0)
                    {
                        P_gen_aux_StandBy =output;
                    }
                }
            }
        }


        /// <summary>
        /// Location of the auxiliary devices, held as a record reference. A changed reference
        /// triggers OnProracunChange and is persisted under the name
        /// IdSmjestajPomocnihUredajaRecord, the integer id view below.
        /// </summary>
        [Browsable(false)]
        public SmjestajPomocnihUredajaRecord SmjestajPomocnihUredajaRecord 
        { 
            get 
            { return _smjestajPomocnihUredajaRecord;} 
            set 
            { 
                if (_smjestajPomocnihUredajaRecord != value) 
                {
                    _smjestajPomocnihUredajaRecord = value; 
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajPomocnihUredajaRecord"));
                } 
            } 
        }

        [Category("02. Postavke dizalice")]
        [DisplayName("Smještaj pomoćnih uređaja")]
        [Description("Smještaj pomoćnih uređaja.")]
        [DefaultValue("U grijanom prostoru")]
        [TypeConverter(typeof(cmbSmjestajPomUredaja))]
        [ReadOnly(false)]
        public string strSmjestajPomocnihUredajaRecord 
        { 
            get 
            { 
                // When no record is selected, the grid shows an empty string instead of failing.
                if (SmjestajPomocnihUredajaRecord != null)
                {
                    return SmjestajPomocnihUredajaRecord.Naziv;
                }
                else
                {
                    return "";
                }
            } 
            set 
            { 
                // Expects text that starts with the numeric id followed by a colon, e.g. "3:U
                // grijanom prostoru" gives id 3. Text without a colon makes IndexOf return -1, so
                // Substring throws. A non-numeric prefix makes Convert.ToInt32 throw.
                int idBrojac=System.Convert.ToInt32(value.Substring(0,value.IndexOf(":"))); 
                SmjestajPomocnihUredajaRecord=SmjestajPomocnihUredajaCollection.Instance.Find(idBrojac); 

            } 
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdSmjestajPomocnihUredajaRecord 
        { 
            get 
            { 
                // Returns 0 when no record is selected, so 0 stands for no selection.
                if (SmjestajPomocnihUredajaRecord != null)
                {
                    return SmjestajPomocnihUredajaRecord.Id;
                }
                else
                {
                    return 0;
                } 
            } 
            set 
            { 
                // Assigning an id goes through the record setter. Persistence and OnProracunChange
                // therefore happen only if Find returns a different reference.
                SmjestajPomocnihUredajaRecord = SmjestajPomocnihUredajaCollection.Instance.Find(value); 
            } 
        }



        [Browsable(false)]
        [DataBase(false)]
        public double B_gen_aux 
        { 
            get 
            { 
                // Unlike the name and id views, this reads the record without a null check, so a
                // location record must be selected before it is read.
                return SmjestajPomocnihUredajaRecord.B_gen_aux;
            } 
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("b gen,aux")]
        [Description("Redukcijski temperatrurni faktor za pomoćnu energiju b<sub>gen,aux</sub> [-].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrTB_gen_aux 
        { get { return String.Format("{0:0.00}",B_gen_aux); }}


        /// <summary>
        /// Maximum condenser outlet temperature. The setter writes to the database first and then
        /// calls OnProracunChange.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_hp_opr 
        { 
            get { return _theta_hp_opr; } 
            set 
            {
                if (_theta_hp_opr != value) 
                {
                    _theta_hp_opr = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_hp_opr"));
                    OnProracunChange();
                } 
            } 
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ hp,opr")]
        [Description("Najveća temperatura na izlazu iz kondenzatora θ<sub>hp,opr</sub> [°C].")]
        [DefaultValue(PREPORUCNI_THETA_HP_OPR)] 
        [Browsable(true)]
        public string StrTheta_hp_opr 
        { 
            get { return String.Format("{0:0.00}", Theta_hp_opr); }
            // Negative input is ignored and zero is accepted.
            set { double output = 0.0; if (Double.TryParse(value, out output) == true) {if (output >=0) {Theta_hp_opr = output;}}}
        }


        /// <summary>
        /// Desired DHW temperature. It uses the same guard, then persist, then OnProracunChange
        /// order as Theta_hp_opr.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_w_out 
        { 
            get { return _theta_w_out; } 
            set 
            { 
                if (_theta_w_out != value) 
                {
                    _theta_w_out = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_w_out"));
                    OnProracunChange();
                } 
            } 
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ w,out")]
        [Description("Željena temperatura PTV θ<sub>w,out</sub>[°C].")]
        [DefaultValue(PREPORUCNI_THETA_W_OUT)] 
        [Browsable(true)]
        public string StrTheta_w_out 
        { 
            get { return String.Format("{0:0.00}", Theta_w_out); }
            // Negative input is ignored and zero is accepted, as for the other DHW temperatures.
            set { double output = 0.0; if (Double.TryParse(value, out output) == true) {if (output >=0) {Theta_w_out = output;}}}
        }

        /// <summary>
        /// Cold supply water temperature, with the same write-then-notify order.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_w_in 
        { 
            get { return _theta_w_in; } 
            set 
            { 
                if (_theta_w_in != value) 
                {
                    _theta_w_in = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_w_in"));

                    OnProracunChange();
                } 
            } 
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ w,in")]
        [Description("Temperatura napojne hladne vode (iz vodovoda) θ<sub>w,in</sub> [°C].")]
        [DefaultValue(PREPORUCNI_THETA_W_IN)] 
        [Browsable(true)]
        public string StrTheta_w_in 
        { 
            get { return String.Format("{0:0.00}", Theta_w_in); }
            // Negative input is ignored and zero is accepted.
            set { double output = 0.0; if (Double.TryParse(value, out output) == true) {if (output >=0) {Theta_w_in = output;}}}
        }

        /// <summary>
        /// Not persisted and raises no notification. Its grid view has no setter, so this value can
        /// only be assigned from code.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public double Theta_W_avg 
        { 
            get { return _theta_W_avg; } 
            set { if (_theta_W_avg != value) {_theta_W_avg = value;}} 
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ W,avg")]
        [Description("Prosječna temperatura na izlazu iz kondenzatora kod režima grijanja PTV θ<sub>W,avg</sub> [°C].")]
        [DefaultValue(52.25)]        
        public string StrTheta_W_avg 
        { 
            // The grid's DefaultValue of 52.25 affects only the grid's default marking. The
            // property starts from whatever the field holds.
            get { return String.Format("{0:0.00}", Theta_W_avg); }
        }

        /// <summary>
        /// Balance temperature. The setter persists first and then calls OnTheta_bal_Change.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_bal 
        {
            get
            {
                return _theta_bal;
            }
            set 
            { 
                if (_theta_bal != value) 
                {
                    _theta_bal = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_bal"));

                    OnTheta_bal_Change();
                } 
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ bal")]
        [Description("Balansna temperatura θ<sub>bal</sub>[°C].")]
        [DefaultValue(PREPORUCNI_THETA_BAL)] 
        public string StrTheta_bal
        { 
            get { return String.Format("{0:0.00}", Theta_bal); }
            // Has no range check, so negative values are accepted. The other temperature inputs
            // above reject negatives.
            set { double output = 0.0; if (Double.TryParse(value, out output) == true) {Theta_bal = output;}}
        }

        /// <summary>
        /// Design outdoor temperature. Unlike the other temperature setters, it notifies
        /// OnProracunChange and the global listener before writing to the database.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_e_des 
        { 
            get { return _theta_e_des; } 
            set 
            { 
                if (_theta_e_des != value) 
                {
                    _theta_e_des = value;

                    OnProracunChange();
                    Logika.OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_e_des"));
                } 
            } 
        }

        [ReadOnly(false)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ e,des ")]
        [Description("Projektna vanjska temperatura dizalice topline θ<sub>e,des</sub> [°C].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrTheta_e_des 
        { 
            get 
            { 
                return String.Format("{0:0.00}", Theta_e_des); 
            } 
            set 
            { 
                double output = 0.0; 
                // Accepts any parsable number, including negatives such as -15.
                if (Double.TryParse(value, out output) == true) 
                {
                    Theta_e_des = output;
                }
            }
            
        }

        [Browsable(false)]
        public double DH_tot
        {
            get
            {
                // Comes from the currently selected meteorological record, so it changes whenever
                // T_gr selects a different record. It uses the same lazy default record when
                // nothing has been chosen yet.
                return ValoriziraniMeteoPodaci_T_gr.DH_H_k;
            }         
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("DH tot ")]
        [Description("Ukupni kumulativni broj stupanj sati grijanja do gornje granične temp. grijanja prostora DH<sub>tot</sub> [°Ch].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrDH_tot 
        { get { return String.Format("{0:0.00}", DH_tot); } }

        /// <summary>
        /// A plain cached value. It is not persisted, raises no notification and is read-only in
        /// the grid.
        /// </summary>
        [Browsable(false)]        
        public double T_tot 
        {   get { return _t_tot; } 
            set 
            { 
                if (_t_tot != value) 
                {
                    _t_tot = value; 
                } 
            } 
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("T tot ")]
        [Description("Ukupno vrijeme rada sustava, odnosno svih temperaturnih razreda T<sub>tot</sub> [h].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrT_tot 
        { get { return String.Format("{0:0.00}", T_tot); } }

        [Browsable(false)]
        public double Theta_i_des
        {
            get
            {
                // The heating system's zone takes priority. The DHW system's zone is used only
                // when there is no heating system, and 0 is returned when neither exists.
                if (PodsustavProizvodnje.SustavGrijanja != null)
                {
                    return PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.Zona.Ti;
                }
                else if (PodsustavProizvodnje.SustavPripremePTV != null)
                {
                    return PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.Zona.Ti;
                }
                else return 0;
                
            }
        }

        [Browsable(false)]
        public double Theta_i_des_za_K_H_bu_cap
        {
            get
            {
                // A constant 20 that does not depend on the zone, so it can differ from
                // Theta_i_des whenever the zone's Ti is not 20.
                return 20;
            }
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ i,des ")]
        [Description("Temperatura prostorije θ<sub>i,des</sub> [°C]. Za izračun k<sub>H,bu,cap</sub> uvijek se koristi fiksna vrijednost 20 [°C]")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrTheta_i_des
        {
            get
            {
                return String.Format("{0:0.00}", Theta_i_des);
            }
        }

        [Browsable(false)]
        public double Theta_s_des
        {
            get
            {
                // Taken from the distribution subsystem, with 0 when that subsystem is absent. The
                // return and delta temperatures below use the same fallback.
                if (PodsustavProizvodnje.PodsustavRazvoda != null)
                {
                    return (PodsustavProizvodnje.PodsustavRazvoda.Theta_s_des);
                }
                else
                {
                    return 0;
                }
            }
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ s,des ")]
        [Description("Projektna temperatura polaza ogrjevnog medija u sustav θ<sub>s,des</sub> [°C].")]
        [DefaultValue("0")]        
        [Browsable(true)]
        public string StrTheta_s_des
        {
            get
            {
                return String.Format("{0:0.00}", Theta_s_des);
            }
        }

        [Browsable(false)]
        public double Theta_r_des
        {
            get
            {
                // Returns 0 without a distribution subsystem, the same fallback as the supply
                // temperature.
                if (PodsustavProizvodnje.PodsustavRazvoda != null)
                {
                    return (PodsustavProizvodnje.PodsustavRazvoda.Theta_r_des);
                }
                else
                {
                    return 0;
                }
            }
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ r,des ")]
        [Description("Projektna temperatura povrata ogrjevnog medija u sustav θ<sub>r,des</sub> [°C].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrTheta_r_des
        {
            get
            {
                return String.Format("{0:0.00}", Theta_r_des);
            }
        }

        /// <summary>
        /// Set from code only. It is not persisted, raises no notification and appears read-only in
        /// the grid.
        /// </summary>
        [Browsable(false)]
        public double Theta_e_des_koristeni 
        { 
            get 
            { 
                return _theta_e_des_koristeni; 
            } 
            set 
            { 
                if (_theta_e_des_koristeni != value) 
                {
                    _theta_e_des_koristeni=value;
                } 
            } 
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("θ e,des,used")]
        [Description("Projektna temperatura sustava razvoda θ<sub>e,des,used</sub> određena prema vrsti dizalice topline [°C].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrTheta_e_des_koristeni 
        {
            get
            {
                return String.Format("{0:0.00}", Theta_e_des_koristeni);
            }
        }

        [Browsable(false)]
        public double Delta_theta_dis_des
        {
            get
            {
                // Returns 0 when there is no distribution subsystem.
                if (PodsustavProizvodnje.PodsustavRazvoda != null)
                {
                    return (PodsustavProizvodnje.PodsustavRazvoda.Delta_theta_dis_des);
                }
                else
                {
                    return 0;
                }
                
            }
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("Δθ dis,des")]
        [Description("Projektna razlika temperatura [°C].")]
        [DefaultValue("0")]
        [Browsable(true)]
        public string StrDelta_theta_dis_des
        {
            get
            {
                return String.Format("{0:0.00}", Delta_theta_dis_des);
            }
        }

        [Browsable(false)]
        public double N
        { get {

            // Only the distribution subsystem is checked for null. Its TipOgrjevnogTijela_Record
            // is read without a check, so that record must exist whenever a distribution subsystem
            // does.
            if (PodsustavProizvodnje.PodsustavRazvoda != null)
            {
                return PodsustavProizvodnje.PodsustavRazvoda.TipOgrjevnogTijela_Record.N;
            }
            else
            {
                return 0;
            }
            }}

        [Browsable(true)]
        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("n")]
        [Description("Eksponent toplinskog učinka ogrjevnog tijela n [-].")]
        [DefaultValue("0")]        
        public string StrN { get { return String.Format("{0:0.00}", N); } }

        /// <summary>
        /// A computed capacity for the first standard operating point. It is not persisted, and the
        /// setter only stores the value without notifying anyone.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public double Phi_H_hp_sngl_theta_sk_prva 
        {   
            get { return _phi_H_hp_sngl_theta_sk_prva;} 
            set {if (_phi_H_hp_sngl_theta_sk_prva != value) {_phi_H_hp_sngl_theta_sk_prva = value;}} 
        }

        [ReadOnly(true)]
        [Category("02. Postavke dizalice")]
        [DisplayName("Φ H,hp,sngl(θe,des,θsk,1)")]
        [Description("Učinak dizalice topline u pojedinačnom radu grijanja prostora interpoliran prema temperaturi izvora za prvi theta_sk standardne radne točke Φ<sub>H,hp,sngl(θe,des,θsk,1)</sub> [kW].")]
        [DefaultValue("0,00")]        
        [Browsable(true)]
        public string StrPhi_H_hp_sngl_theta_sk_prva 
        { 
            get
            {
                // Display only: there is no setter, so the grid cannot change this value.
                return String.Format("{0:0.00}", Phi_H_hp_sngl_theta_sk_prva);
            }
        }
        
        /// <summary>
        /// The last-operating-point counterpart of Phi_H_hp_sngl_theta_sk_prva. It is likewise not
        /// persisted and raises no notification.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public double Phi_H_hp_sngl_theta_sk_zadnja 
        {   
            get { return _phi_H_hp_sngl_theta_sk_zadnja;} 
            set {if (_phi_H_hp_sngl_theta_sk_zadnja != value) {_phi_H_hp_sngl_theta_sk_zadnja = value;}} 
        }
    }
}
