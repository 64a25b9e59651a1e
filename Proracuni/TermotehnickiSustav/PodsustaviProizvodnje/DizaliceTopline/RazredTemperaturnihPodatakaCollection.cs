/*
 * Loads the temperature classes (bins) of one heat pump from the database, keeps them numbered by
 * RedniBroj, and recalculates them whenever the heat pump or its characteristics change. The
 * constructor reads the stored rows through Add, which numbers each class and hooks its change
 * events, and only then subscribes to the heat pump's events. Depending on which event fires, the
 * handlers rebuild the classes for the reference city, re-create each class's interpolated outputs
 * and COP, recalculate every class in list order and sum their T into T_tot, then raise a global
 * change notice and ProracunChanged. Through ICustomTypeDescriptor each class appears as an
 * expandable property named "#index" in a property grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.ComponentModel;

using Basics;
using DataBase;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// With ExpandableObjectConverter and the GetProperties override below, a property grid shows
    /// this collection as a node whose children are the individual classes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RazredTemperaturnihPodatakaCollection : Basics.Collection, ICustomTypeDescriptor
    {

        #region Konstante

        /// <summary>
        /// Slot indexes into the two-element array returned by both GetGraniceInterpolacije
        /// methods; they must stay 0 and 1 and differ, or those methods write out of range or
        /// overwrite one bound.
        /// </summary>
        public int GORNJA_GRANICA_RASPONA = 1;
        public int DONJA_GRANICA_RASPONA = 0;


        #endregion



        #region Privatna polja

        private DizalicaTopline _dizalicaTopline;
        /// <summary>
        /// True only while the constructor loads classes from the database; the public property
        /// lets other code read or set it.
        /// </summary>
        private bool _chkAzuriranjeKolekcijeTraje;
        /// <summary>
        /// Sum of T over all classes, forced to 0 when SharedGlobals.NumberIsValid rejects the sum.
        /// </summary>
        private double _t_tot;
        private Dictionary<double, RazredTemperaturnihPodataka> _razrediPremaTheta_sc_in;

        #endregion



        #region Javna polja



        #endregion



        #region Konstruktori

        public RazredTemperaturnihPodatakaCollection(DizalicaTopline dizalicaTopline)
            : base()
        {
            // Hands the base collection a reference to this derived instance.
            this.ChildObject = this;
            _t_tot = 0;

            _dizalicaTopline = dizalicaTopline;
            _chkAzuriranjeKolekcijeTraje = true;

            _razrediPremaTheta_sc_in = new Dictionary<double, RazredTemperaturnihPodataka>(45);

            // The rows are ordered by RedniBroj because Add overwrites each class's RedniBroj with
            // its position, so the read order becomes the numbering 1..n.
            DbDataReader ursReader = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_RazrediTemperaturnihPodataka WHERE IdDizaliceTopline = '" + dizalicaTopline.Id + "' ORDER BY RedniBroj ASC");
            while (ursReader.Read())
            {
                RazredTemperaturnihPodataka newRazred = new RazredTemperaturnihPodataka(ursReader);
                this.Add(newRazred);
            }
            ursReader.Close();

            // Heat pump events are hooked only after every stored class is loaded, so the rebuild
            // and recalculation handlers always work on the full set.
            SubscribeEvents();
            _chkAzuriranjeKolekcijeTraje = false;

        }

        #endregion


        #region Dispose

        /// <summary>
        /// Clears the list directly rather than through Remove, so the RedniBroj renumbering in
        /// Remove does not run during disposal.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();
        }

        #endregion



        #region Događaji

        /// <summary>
        /// Five heat pump events only trigger recalculation, the class-count and user bin input
        /// events rebuild the classes, a city change also rebuilds them, and a change in the
        /// characteristics' shape re-creates only the interpolated data.
        /// </summary>
        private void SubscribeEvents()
        {
            _dizalicaTopline.T_co_Change += DizalicaTopline_PropertyChanged;
            _dizalicaTopline.GranicnaTempChanged += DizalicaTopline_PropertyChanged;
            _dizalicaTopline.BrojRazredaChange += DizalicaTopline_BrojRazredaChange;
            _dizalicaTopline.KorisnickiUnos_Binova_change += DizalicaTopline_BrojRazredaChange;
            _dizalicaTopline.GradChange += DizalicaTopline_GradChange;
            _dizalicaTopline.Karakteristike.OblikKarakteristikaChanged += KarakteristikeDT_OblikChanged;
            _dizalicaTopline.Karakteristike.IznosPodatkaChange += Karakteristike_ProracunChanged;
            _dizalicaTopline.Theta_bal_Change += DizalicaTopline_PropertyChanged;
            _dizalicaTopline.P_gen_aux_Change += DizalicaTopline_PropertyChanged;
            _dizalicaTopline.RezimRadaDTChange += DizalicaTopline_PropertyChanged;
        }

        /// <summary>
        /// Must mirror SubscribeEvents handler for handler; any event left attached keeps the heat
        /// pump calling back into this collection after Dispose.
        /// </summary>
        private void UnsubscribeEvents()
        {
            _dizalicaTopline.T_co_Change -= DizalicaTopline_PropertyChanged;
            _dizalicaTopline.GranicnaTempChanged -= DizalicaTopline_PropertyChanged;
            _dizalicaTopline.BrojRazredaChange -= DizalicaTopline_BrojRazredaChange;
            _dizalicaTopline.KorisnickiUnos_Binova_change -= DizalicaTopline_BrojRazredaChange;
            _dizalicaTopline.GradChange -= DizalicaTopline_GradChange;
            _dizalicaTopline.Karakteristike.OblikKarakteristikaChanged -= KarakteristikeDT_OblikChanged;
            _dizalicaTopline.Karakteristike.IznosPodatkaChange -= Karakteristike_ProracunChanged;
            _dizalicaTopline.Theta_bal_Change -= DizalicaTopline_PropertyChanged;
            _dizalicaTopline.P_gen_aux_Change -= DizalicaTopline_PropertyChanged;
            _dizalicaTopline.RezimRadaDTChange -= DizalicaTopline_PropertyChanged;
        }

        #endregion            



        #region Properties

        public bool ChkAzuriranjeKolekcijeTraje
        {
            get { return _chkAzuriranjeKolekcijeTraje; }
            set { _chkAzuriranjeKolekcijeTraje = value; }
        }


        /// <summary>
        /// Written only by Postavi_T_tot, so it changes only when a recalculation or a class's
        /// TChanged runs.
        /// </summary>
        public double T_tot
        {
            get { return _t_tot; }
            private set
            {
                _t_tot = value;
            }
        }

        /// <summary>
        /// Read by the rebuild handlers, which pass it to DefinirajRazrede and
        /// DefinirajInterpoliranePodatke.
        /// </summary>
        public DizalicaTopline DizalicaTopline
        {
            get { return _dizalicaTopline; }
            set { _dizalicaTopline = value; }
        }

        #endregion



        #region ICustomTypeDescriptor methods

        /// <summary>
        /// Each ICustomTypeDescriptor member delegates to TypeDescriptor with noCustomTypeDesc set
        /// to true, which makes TypeDescriptor ignore this interface and so not call back into
        /// these methods.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Every class descriptor reports the collection itself as the owner of its value.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// The attribute filter is ignored; the grid always gets one descriptor per class.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Built fresh on each call, one descriptor per list position; with three classes the
            // grid gets properties #0, #1 and #2.
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            for (int i = 0; i < this.List.Count; i++)
            {
                RazredTempPodatakaDescriptor pd = new RazredTempPodatakaDescriptor(this, i);
                pds.Add(pd);
            }
            return pds;
        }

        #region TypeDescriptor (using RazredDescriptor)

        /// <summary>
        /// Captures the class at its index when created, so GetValue returns that object even if
        /// the collection changes afterwards; SetValue and ResetValue do nothing, so edits happen
        /// only through the returned class's own properties.
        /// </summary>
        public class RazredTempPodatakaDescriptor : PropertyDescriptor
        {
            private RazredTemperaturnihPodatakaCollection collection;
            private int index;
            private RazredTemperaturnihPodataka razred;
            /// <summary>
            /// Shared by Name and DisplayName; each clears it with Length = 0 before building its
            /// text.
            /// </summary>
            private StringBuilder sb;

            /// <summary>
            /// The base name "#idx" matches what Name returns.
            /// </summary>
            public RazredTempPodatakaDescriptor(RazredTemperaturnihPodatakaCollection coll, int idx)
                : base("#" + idx.ToString(), null)
            {
                this.collection = coll;
                this.index = idx;
                this.razred = coll[idx];

                sb = new StringBuilder();
            }

            public override AttributeCollection Attributes
            {
                get
                {
                    return new AttributeCollection(null);
                }
            }

            /// <summary>
            /// Reports that a reset is possible, although ResetValue below leaves the class
            /// unchanged.
            /// </summary>
            public override bool CanResetValue(object component)
            {
                return true;
            }

            public override Type ComponentType
            {
                get { return this.collection.GetType(); }
            }

            public override string DisplayName
            {
                get
                {
                    sb.Length = 0;
                    sb.Append("θ(sc): ");
                    // Uses the current culture, so a Theta_sc of -7 shows as "θ(sc): -7.00° " or
                    // with a comma as separator, depending on culture.
                    sb.Append(string.Format("{0:0.00}", razred.Theta_sc));
                    sb.Append("° ");
                    return sb.ToString();
                }
            }

            public override string Description
            {
                get { return "Pregled i promjena podataka o razredu temperaturnih podataka (bin-ova) dizalice topline."; }
            }

            public override object GetValue(object component)
            {
                return this.razred;
            }

            /// <summary>
            /// Not read-only, so the grid lets the user expand and edit the class; SetValue itself
            /// ignores replacement values.
            /// </summary>
            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override string Name
            {
                get
                {
                    sb.Length = 0;
                    sb.Append("#");
                    sb.Append(index);
                    return sb.ToString();
                }
            }

            public override Type PropertyType
            {
                // Taken from the runtime type of the captured class.
                get { return this.razred.GetType(); }
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }

            public override void SetValue(object component, object value)
            {
            }
        }

        #endregion
        #endregion

        #region ICollection methods

        #region Add

        /// <summary>
        /// The parameterless Add creates nothing.
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object o)
        {
            // Counted after base.Add so Count already includes the new item: the third class added
            // gets RedniBroj 3, whatever number it had before. ProracunChanged is hooked to a full
            // recalculation, TChanged only to the T_tot sum.
            base.Add(o);
            (o as RazredTemperaturnihPodataka).RedniBroj = this.Count;
            (o as RazredTemperaturnihPodataka).ProracunChanged += Razred_ProracunChanged;
            (o as RazredTemperaturnihPodataka).TChanged += Razred_TChanged;
        }

        #endregion



        #region Remove

        /// <summary>
        /// Handlers are detached before removal so the removed class no longer triggers
        /// recalculation of this collection.
        /// </summary>
        public override void Remove(object o)
        {
            (o as RazredTemperaturnihPodataka).ProracunChanged -= Razred_ProracunChanged;
            (o as RazredTemperaturnihPodataka).TChanged -= Razred_TChanged;
            base.Remove(o);
            // Renumbering runs after removal: taking out RedniBroj 2 of four classes turns 3 into
            // 2 and 4 into 3.
            RemoveRedniBroj(o as RazredTemperaturnihPodataka);
        }

        #endregion

        #endregion

        #region Collection methods

        /// <summary>
        /// Zero-based list position, unlike the one-based RedniBroj; returns null if the stored
        /// item is not a RazredTemperaturnihPodataka.
        /// </summary>
        public RazredTemperaturnihPodataka this[int index]
        {
            get { return base[index] as RazredTemperaturnihPodataka; }
        }

        /// <summary>
        /// Linear scan keeping collection order; returns an empty list when nothing matches.
        /// </summary>
        public List<RazredTemperaturnihPodataka> FindByDizalicaTopline(int idDizaliceTopline)
        {
            List<RazredTemperaturnihPodataka> lista = new List<RazredTemperaturnihPodataka>(5);
            foreach (RazredTemperaturnihPodataka razred in this)
            {
                if (razred.DizalicaTopline.Id == idDizaliceTopline)
                {
                    lista.Add(razred);
                }
            }
            return lista;
        }

        /// <summary>
        /// Hides the base Find(object) to return the class type instead of object.
        /// </summary>
        public new RazredTemperaturnihPodataka Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RazredTemperaturnihPodataka;
        }

        public RazredTemperaturnihPodataka Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RazredTemperaturnihPodataka;
        }

        public RazredTemperaturnihPodataka Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RazredTemperaturnihPodataka;
        }

        /// <summary>
        /// Returns the first class with that Id, or null.
        /// </summary>
        public RazredTemperaturnihPodataka Find(int Id)
        {
            foreach (RazredTemperaturnihPodataka x in this)
            {
                if (x.Id == Id)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Compares doubles exactly; ignoreRazred lets a caller look for another class with the
        /// same Theta_sc_in while skipping the class being checked.
        /// </summary>
        public RazredTemperaturnihPodataka FindByTheta_sc_in(double theta_sc_in, RazredTemperaturnihPodataka ignoreRazred = null)
        {
            foreach (RazredTemperaturnihPodataka x in this)
            {
                if (x.Theta_sc_in == theta_sc_in && x != ignoreRazred)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Classes are updated before T_tot so the sum reads the T values left by those updates.
        /// </summary>
        public void AzurirajProracun()
        {
            AzurirajRazrede();
            Postavi_T_tot();
        }


        /// <summary>
        /// RedniBroj 1 is updated as the first class with zero inputs; RedniBroj 2 gets values from
        /// the meteo record found for Theta_bal and from the class at list position 0; every other
        /// class uses its parameterless update.
        /// </summary>
        public void AzurirajRazrede()
        {
            foreach (RazredTemperaturnihPodataka razred in this)
            {
                if (razred.RedniBroj == 1)
                {
                    razred.AzurirajProracun(true, 0, 0, 0, 0, 0, 0);
                }
                else if (razred.RedniBroj == 2)
                {
                    double referentnaTemp = this.DizalicaTopline.Theta_bal;
                    double DH_H_k = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(referentnaTemp, this.DizalicaTopline).DH_H_k;
                    // this[0] is read as the previous class; because foreach goes in list order,
                    // it has already been updated in this pass when the RedniBroj 1 class sits at
                    // position 0.
                    double DH_H_theta_h_lim_prev = this[0].DH_H_theta_h_lim;
                    double N_k = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(referentnaTemp, this.DizalicaTopline).N_k;
                    double theta_i_des_za_K_H_bu_cap = this.DizalicaTopline.Theta_i_des_za_K_H_bu_cap;
                    double DH_H_theta_l_lim_prev = this[0].DH_H_theta_l_lim;
                    double N_k_theta_h_lim_prev = this[0].N_k_theta_h_lim;
                    razred.AzurirajProracun(false, DH_H_k, DH_H_theta_h_lim_prev, theta_i_des_za_K_H_bu_cap,
                        referentnaTemp, N_k, N_k_theta_h_lim_prev);
                }
                else
                {
                    razred.AzurirajProracun();
                }
            }
        }


        private void Postavi_T_tot()
        {
            this.T_tot = Izracunaj_T_tot();
        }

        /// <summary>
        /// An empty collection gives 0.
        /// </summary>
        private double Izracunaj_T_tot()
        {
            double brojRadnihSati = 0;
            foreach (RazredTemperaturnihPodataka razred in this)
            {
                brojRadnihSati += razred.T;
            }
            if (!SharedGlobals.NumberIsValid(brojRadnihSati))
                brojRadnihSati = 0;

            return brojRadnihSati;
        }


        /// <summary>
        /// No classes gives false and one class gives true; otherwise the classes are sorted by
        /// RedniBroj and each upper boundary must exactly equal the next lower one, as with
        /// -10..-2, -2..4, 4..15, 15..32.
        /// </summary>
        public bool ProvjeriDodirivanjeSusjednihRazreda(int idDizaliceTopline)
        {
            bool dodiruju = true;
            List<RazredTemperaturnihPodataka> lista = this.FindByDizalicaTopline(idDizaliceTopline);
            if (lista.Count == 0)
                dodiruju = false;
            else if (lista.Count == 1)
                dodiruju = true;
            else
            {
                // Sorts the filtered copy, leaving the collection's own order unchanged.
                Sort(lista);
                for (int i = 0; i < lista.Count - 1; i++)
                {
                    if (lista[i].GornjaTemperaturnaGranica != lista[i + 1].DonjaTemperaturnaGranica)
                    {
                        dodiruju = false;
                        break;
                    }
                }
            }

            return dodiruju;
        }        

        #region RedniBroj

        /// <summary>
        /// Highest RedniBroj plus one; an empty collection gives 1.
        /// </summary>
        public int GetNextRedniBroj()
        {
            int najveciRedniBroj = 0;
            foreach (RazredTemperaturnihPodataka x in this)
            {
                if (x.RedniBroj > najveciRedniBroj)
                {
                    najveciRedniBroj = x.RedniBroj;
                }
            }
            return najveciRedniBroj + 1;
        }

        /// <summary>
        /// Renumbers only when the base collection's ObjectRemovedEventEnable is true;
        /// SharedGlobals.moveInProgress is set for the duration of the number changes.
        /// </summary>
        public void RemoveRedniBroj(RazredTemperaturnihPodataka razred)
        {
            if (this.ObjectRemovedEventEnable)
            {
                SharedGlobals.Instance.moveInProgress = true;
                foreach (RazredTemperaturnihPodataka x in this)
                {
                    if (x.RedniBroj > razred.RedniBroj)
                    {
                        x.RedniBroj -= 1;
                    }
                }
                SharedGlobals.Instance.moveInProgress = false;
            }
        }

        #endregion


        #endregion


        #region Sort RedniBroj
        /// <summary>
        /// Sorts the given list in place by RedniBroj, ascending.
        /// </summary>
        private void Sort(List<RazredTemperaturnihPodataka> lista)
        {
            // sortiranje liste od pocetka prema rednom broju
            lista.Sort(
                delegate(RazredTemperaturnihPodataka p1, RazredTemperaturnihPodataka p2)
                {
                    return p1.RedniBroj.CompareTo(p2.RedniBroj);
                }
                );
        }

        /// <summary>
        /// Rebuilds the list in RedniBroj order by looking up the numbers 1..Count, so it depends
        /// on the numbers being exactly that sequence; it clears and refills List directly,
        /// bypassing Add and Remove.
        /// </summary>
        private void Sort()
        {
            List<RazredTemperaturnihPodataka> _temp = new List<RazredTemperaturnihPodataka>();
            for (int i = 0; i < Count; i++)
            {
                int _redniBroj = i + 1;
                _temp.Add(this.Find("RedniBroj", _redniBroj));
            }
            this.List.Clear();
            foreach (RazredTemperaturnihPodataka x in _temp)
            {
                this.List.Add(x);
            }
        }
        #endregion



        #region Razredi i interpolirani podaci


        /// <summary>
        /// Funkcija za definiranje temperaturnih razreda ovisno o odabranom gradu.
        /// </summary>
        public void DefinirajRazrede(DizalicaTopline dizalicaTopline)
        {
            //obrisi postojece razrede i interpolirane vrijednosti        
            ObrisiSveIzKolekcije(this);

            // Only the stations of the two valorised data sets (V3_GradoviValoriziranihMeteoPodataka:
            // 1 Zagreb, 2 Split) get fixed classes. Every other city gets BrojRazreda empty classes.
            if (dizalicaTopline.ReferentniGrad.IdGradovi == GradoviValoriziranihMeteoPodatakaCollection.Instance.Find(1).IdGradovi)
            {   //zagreb ima fiksne razrede                
                // Added through Add, so the fixed classes are numbered 1..n in creation order
                // after the old ones were removed.
                DefinirajRazredeZagreba(dizalicaTopline, this);
            }
            else if (dizalicaTopline.ReferentniGrad.IdGradovi == GradoviValoriziranihMeteoPodatakaCollection.Instance.Find(2).IdGradovi)
            {   //split ima fiksne razrede
                DefinirajRazredeSplita(dizalicaTopline, this);
            }
            else
            {   //definiraj zadani broj razreda
                DefinirajPromijenjiveRazrede(dizalicaTopline, this);

            }
        }

        /// <summary>
        /// Refreshes each class's property visibility, which DefinirajRazrede also does per class
        /// as it adds them.
        /// </summary>
        private void AzurirajPrikazRazreda()
        {
            foreach (RazredTemperaturnihPodataka razred in this)
            {
                razred.HandlePropertiesVisibility();
            }
        }

        /// <summary>
        /// Four contiguous classes covering -10 to 32 degrees, each with a representative Theta_sc
        /// inside it (-7, 2, 7, 20).
        /// </summary>
        private void DefinirajRazredeZagreba(DizalicaTopline dizalicaTopline, RazredTemperaturnihPodatakaCollection kolekcija)
        {

            RazredTemperaturnihPodataka razred = StvoriRazred(dizalicaTopline, -10, -2, -7);
            kolekcija.Add(razred);
            // Called after Add, once the class has its RedniBroj and handlers.
            razred.HandlePropertiesVisibility();

            razred = StvoriRazred(dizalicaTopline, -2, 4, 2);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();

            razred = StvoriRazred(dizalicaTopline, 4, 15, 7);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();

            razred = StvoriRazred(dizalicaTopline, 15, 32, 20);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();
        }

        /// <summary>
        /// Three contiguous classes covering -3 to 35 degrees with representative temperatures 2, 7
        /// and 20.
        /// </summary>
        private void DefinirajRazredeSplita(DizalicaTopline dizalicaTopline, RazredTemperaturnihPodatakaCollection kolekcija)
        {

            RazredTemperaturnihPodataka razred = StvoriRazred(dizalicaTopline, -3, 4, 2);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();

            razred = StvoriRazred(dizalicaTopline, 4, 15, 7);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();

            razred = StvoriRazred(dizalicaTopline, 15, 35, 20);
            kolekcija.Add(razred);
            razred.HandlePropertiesVisibility();
        }


        /// <summary>
        /// One class per meteo record for the heat pump's city, using the record's lower boundary
        /// also as Theta_sc.
        /// </summary>
        private void DefinirajRazredePremaValorMeteoPod(DizalicaTopline dizalicaTopline, RazredTemperaturnihPodatakaCollection kolekcija)
        {
            List<ValoriziraniMeteoPodaciRecord> meteoPodaci = ValoriziraniMeteoPodaciCollection.Instance.GetPodatkeZaGrad(dizalicaTopline);
            RazredTemperaturnihPodataka razred;
            foreach (ValoriziraniMeteoPodaciRecord mp in meteoPodaci)
            {
                razred = StvoriRazred(dizalicaTopline, mp.DonjaGranicaTempOkoline, mp.GornjaGranicaTempOkoline, mp.DonjaGranicaTempOkoline);
                kolekcija.Add(razred);
                razred.HandlePropertiesVisibility();
            }
        }

        /// <summary>
        /// Creates BrojRazreda default classes; zero or a negative count creates none.
        /// </summary>
        private void DefinirajPromijenjiveRazrede(DizalicaTopline dizalicaTopline, RazredTemperaturnihPodatakaCollection kolekcija)
        {
            int brojRazreda = dizalicaTopline.BrojRazreda;
            for (int i = 0; i < brojRazreda; i++)
            {
                RazredTemperaturnihPodataka razred = new RazredTemperaturnihPodataka(dizalicaTopline);
                kolekcija.Add(razred);
                razred.HandlePropertiesVisibility();
            }
        }

        /// <summary>
        /// Boundaries and Theta_sc are set by the object initializer after the constructor runs.
        /// </summary>
        private RazredTemperaturnihPodataka StvoriRazred(DizalicaTopline dizalicaTopline, double donjaGranicaTempOkoline, double gornjaGranicaTempOkoline, double theta_sc)
        {
            RazredTemperaturnihPodataka _razred = new
                RazredTemperaturnihPodataka(dizalicaTopline)
            {
                DonjaTemperaturnaGranica = donjaGranicaTempOkoline,
                GornjaTemperaturnaGranica = gornjaGranicaTempOkoline,
                Theta_sc = theta_sc
            };

            return _razred;
        }

        /// <summary>
        /// Funkcija za definiranje interpoliranih vrijednosti za pojedini temperaturni razred ovisno o odabranom gradu.
        /// </summary>
        public void DefinirajInterpoliranePodatke(DizalicaTopline dizalicaTopline)
        {
            // For each class, old interpolated COP and output entries are removed before new ones
            // are defined, outputs first and COP second.
            foreach (RazredTemperaturnihPodataka razred in this)
            {
                ObrisiSveIzKolekcije(razred.InterpoliraniCOP);
                ObrisiSveIzKolekcije(razred.InterpoliraniUcinci);

                razred.DefinirajInterpoliraneUcinke(dizalicaTopline);
                razred.DefinirajInterpoliraniCOP(dizalicaTopline);
            }
        }


        /// <summary>
        /// Removes from the last index down so each removal leaves the remaining indexes valid; on
        /// this collection that goes through the overridden Remove, which detaches handlers, and
        /// removing the highest number first leaves nothing to renumber. An empty collection is
        /// skipped.
        /// </summary>
        private void ObrisiSveIzKolekcije(Basics.Collection kolekcija)
        {
            int colCount = kolekcija.Count - 1;
            for (int i = colCount; i >= 0; i--)
            {
                kolekcija.Remove(kolekcija[i]);
            }
        }

        /// <summary>
        /// Funkcija za određivanje gornje i donje granice interpolacije
        /// </summary>
        public double[] GetGraniceInterpolacije(RazredTemperaturnihPodatakaCollection razredi, double theta_sc_in)
        {
            // Needs at least two classes: with fewer the index lookups throw. Values below the
            // range use the first two sorted temperatures and values above use the last two; for
            // {-7, 2, 7, 20} an input of 5 gives [2, 7], 7 gives [7, 20], 25 gives [7, 20] and -10
            // gives [-7, 2]. Duplicates can give equal lower and upper bounds.
            double[] granice = new Double[2];

            List<double> listaTheta_sc_in = new List<double>(razredi.Count);
            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                listaTheta_sc_in.Add(razred.Theta_sc_in);
            }
            // Sorting ascending makes the search independent of the order of the passed
            // collection, which need not be this one.
            listaTheta_sc_in.Sort();

            //odredivanje rednog broja donje granice "i" za koji važi:
            //theta_sc_in[i] <= thetaOkoline < thetaOkolineInterpolacija[i+1]

            if (theta_sc_in <= listaTheta_sc_in[0])
            {
                granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[0];
                granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[1];
            }
            else if (theta_sc_in >= listaTheta_sc_in[listaTheta_sc_in.Count - 1])
            {
                granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[listaTheta_sc_in.Count - 2];
                granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[listaTheta_sc_in.Count - 1];
            }
            else
            {
                for (int i = 1; i < listaTheta_sc_in.Count; i++)
                {
                    if (theta_sc_in < listaTheta_sc_in[i])
                    {
                        granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[i - 1];
                        granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[i];
                        break;
                    }
                }
            }

            return granice;
        }

        /// <summary>
        /// Funkcija za određivanje gornje i donje granice interpolacije
        /// </summary>
        public double[] GetGraniceInterpolacijeKarakteristike(KarakteristikeDTCollection razredi, double theta_sc_in)
        {
            // Same bracket search as GetGraniceInterpolacije, but over each characteristic's
            // Theta_sc, with the same minimum of two entries and the same out-of-range behaviour.
            double[] granice = new Double[2];

            List<double> listaTheta_sc_in = new List<double>(razredi.Count);
            foreach (KarakteristikaDT karakteristika in razredi)
            {
                listaTheta_sc_in.Add(karakteristika.Theta_sc);
            }
            listaTheta_sc_in.Sort();

            //odredivanje rednog broja donje granice "i" za koji važi:
            //theta_sc_in[i] <= thetaOkoline < thetaOkolineInterpolacija[i+1]

            if (theta_sc_in <= listaTheta_sc_in[0])
            {
                granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[0];
                granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[1];
            }
            else if (theta_sc_in >= listaTheta_sc_in[listaTheta_sc_in.Count - 1])
            {
                granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[listaTheta_sc_in.Count - 2];
                granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[listaTheta_sc_in.Count - 1];
            }
            else
            {
                for (int i = 1; i < listaTheta_sc_in.Count; i++)
                {
                    if (theta_sc_in < listaTheta_sc_in[i])
                    {
                        granice[DONJA_GRANICA_RASPONA] = listaTheta_sc_in[i - 1];
                        granice[GORNJA_GRANICA_RASPONA] = listaTheta_sc_in[i];
                        break;
                    }
                }
            }

            return granice;
        }


        #endregion



        #region Event listeners

        /// <summary>
        /// A class change triggers a full recalculation before the global notice and this
        /// collection's own event.
        /// </summary>
        void Razred_ProracunChanged(object sender, EventArgs e)
        {
            AzurirajProracun();

            Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        /// <summary>
        /// A change in one class's T only needs the sum redone, not a recalculation of the classes.
        /// </summary>
        void Razred_TChanged(object sender, EventArgs e)
        {
            Postavi_T_tot();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        /// <summary>
        /// Class count or user bin input changes rebuild the classes, then their interpolated data,
        /// then recalculate, in that order because each step works on the result of the one before.
        /// </summary>
        void DizalicaTopline_BrojRazredaChange(object sender, EventArgs e)
        {
            DefinirajRazrede(this.DizalicaTopline);
            DefinirajInterpoliranePodatke(this.DizalicaTopline);
            AzurirajProracun();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        /// <summary>
        /// A different reference city may mean different fixed classes, so everything is rebuilt as
        /// for a class count change.
        /// </summary>
        void DizalicaTopline_GradChange(object sender, EventArgs e)
        {
            DefinirajRazrede(this.DizalicaTopline);
            DefinirajInterpoliranePodatke(this.DizalicaTopline);
            AzurirajProracun();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        void DizalicaTopline_PropertyChanged(object sender, EventArgs e)
        {
            AzurirajProracun();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        /// <summary>
        /// The classes stay; only their interpolated outputs and COP are re-created before
        /// recalculation.
        /// </summary>
        void KarakteristikeDT_OblikChanged(object sender, EventArgs e)
        {
            DefinirajInterpoliranePodatke(this.DizalicaTopline);
            AzurirajProracun();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }

        void Karakteristike_ProracunChanged(object sender, EventArgs e)
        {
            AzurirajProracun();

            Basics.Logika.OnPropertyValueChanged();
            OnProracunChanged();
        }


        #endregion


        #region Events


        public event EventHandler RazredAdded;

        private void OnRazredAdded()
        {
            // Raised only with subscribers, with GlobalEventsFlag set and outside the Loading
            // state, so loading a project raises none of these events.
            if ((RazredAdded != null) && (SharedGlobals.Instance.GlobalEventsFlag == true) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
                RazredAdded(this, null);
        }

        public event EventHandler RazredRemoved;

        private void OnRazredRemoved()
        {
            if ((RazredRemoved != null) && (SharedGlobals.Instance.GlobalEventsFlag == true) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
                RazredRemoved(this, null);
        }

        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            // Same conditions as the other events; every handler above ends by calling this after
            // the global change notice.
            if ((ProracunChanged != null) && (SharedGlobals.Instance.GlobalEventsFlag == true) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
                ProracunChanged(this, null);
        }


        #endregion

    }
}
