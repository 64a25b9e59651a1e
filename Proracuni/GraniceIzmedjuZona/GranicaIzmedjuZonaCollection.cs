/*
 * Keeps one in-memory, database-loaded collection of the boundaries between pairs of zones and
 * derives monthly and yearly heat-flow totals through them. The private constructor fills the
 * collection from the GraniceIzmedjuZona table, and each added item has its change events
 * re-raised as collection-level events. Zone removal, global data requests and collection changes
 * are handled through subscriptions made once loading ends and undone in Dispose. Lookups return a
 * zone's boundaries, or the building parts and openings on the far side of them, and OdrediQl
 * turns one boundary and one month into a signed heat quantity.
 */
using System;
using System.Collections.Generic;
using Proracuni.KlimatskiPodaci;
using System.Windows.Forms;
using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;

namespace Proracuni.GraniceIzmedjuZona
{
    public class GranicaIzmedjuZonaCollection : Basics.Collection
    {
        #region Instance and Constructor

        /// <summary>
        /// Backing field for the singleton; null until Instance is first read and again after
        /// Dispose.
        /// </summary>
        static GranicaIzmedjuZonaCollection instance;

        private GranicaIzmedjuZonaCollection()
        {
            
            // ChildObject is given to the base collection before any row is added.
            ChildObject = this;

            // Every row of the table becomes one GranicaIzmedjuZona, and the override of Add below
            // attaches that item's events.
            System.Data.Common.DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM GraniceIzmedjuZona");
                        
            while (reader.Read())
            {
                GranicaIzmedjuZona gz = new GranicaIzmedjuZona(reader);
                Add(gz);
            }
            
            // The reader is closed only after the loop ends, so an exception inside the loop
            // leaves it open.
            reader.Close();

            // Subscriptions are attached after loading, so the Adds made while reading rows do not
            // reach the CollectionChanged handler here.
            SubscribeEvents();

        }
        
        //METODE
        //singleton pattern
        public static GranicaIzmedjuZonaCollection Instance
        {
            // Lazily builds the collection on first access, which runs the database read; later
            // reads return the same object until Dispose clears it.
            get
            {
                if (instance == null)
                    instance = new GranicaIzmedjuZonaCollection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Detaches the external subscriptions and empties the list without calling Remove, so
        /// per-item handlers stay attached; clearing Instance makes the next read reload from the
        /// database.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            List.Clear();
            Instance = null;
        }

        #endregion

        #region Events

        public event EventHandler ToplinskiDobitakChanged;
        void OnToplinskiDobitakChanged()
        {
            // Each raiser stays silent while the application is in the DatababaseManage state, so
            // item changes made there are not passed on to listeners.
            if (ToplinskiDobitakChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.DatababaseManage)
                ToplinskiDobitakChanged(this, null);
        }

        public event EventHandler DefiniranaChanged;
        void OnDefiniranaChanged()
        {
            if (DefiniranaChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.DatababaseManage)
                DefiniranaChanged(this, null);
        }

        public event EventHandler ChkOplosjeChanged;
        void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.DatababaseManage)
                ChkOplosjeChanged(this, null);
        }

        public event EventHandler OtvorGradjevniDioChanged;
        /// <summary>
        /// Unlike the other raisers this one is protected, so a derived class can also raise
        /// OtvorGradjevniDioChanged.
        /// </summary>
        protected void OnOtvorGradjevniDioChanged()
        {
            if (OtvorGradjevniDioChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.DatababaseManage)
                OtvorGradjevniDioChanged(this, null);
        }

        public event EventHandler GranicaSuceljaChanged;
        void OnGranicaSuceljaChanged()
        {
            if (GranicaSuceljaChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.DatababaseManage)
                GranicaSuceljaChanged(this, null);
        }

        #region Subscribe events

        private void SubscribeEvents()
        {
            // Reading ZonaCollection.Instance here may itself create and load that collection if
            // it does not exist yet.
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
            Basics.SharedEvents.GraniceIzmedjuZonaRequested += new EventHandler(Events_GraniceIzmedjuZonaRequested);
            CollectionChanged += new EventHandler(GranicaIzmedjuZonaCollection_CollectionChanged);
        }

        private void UnsubscribeEvents()
        {
            // Removal works because a delegate to the same method on the same object compares
            // equal to the one added.
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
            Basics.SharedEvents.GraniceIzmedjuZonaRequested -= Events_GraniceIzmedjuZonaRequested;
            CollectionChanged -= GranicaIzmedjuZonaCollection_CollectionChanged;
        }

        #endregion //SubscribeEvents

        #region Add/Remove

        /// <summary>
        /// The parameterless overload does nothing, so new boundaries enter only through
        /// Add(object).
        /// </summary>
        public override void Add()
        {
            
        }
        /// <summary>
        /// Expects o to be a GranicaIzmedjuZona; any other type makes each "as" cast null and the
        /// subscriptions below throw after base.Add has already stored it.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);

            (o as GranicaIzmedjuZona).ToplinskiDobitakChanged += new EventHandler(GranicaIzmedjuZonaCollection_ToplinskiDobitakChanged);
            (o as GranicaIzmedjuZona).DefiniranaChanged += new EventHandler(GranicaIzmedjuZonaCollection_DefiniranaChanged);
            (o as GranicaIzmedjuZona).ChkOplosjeChanged += new EventHandler(GranicaIzmedjuZonaCollection_ChkOplosjeChanged);
            (o as GranicaIzmedjuZona).OtvorGradjevniDioChanged += new EventHandler(GranicaIzmedjuZonaCollection_OtvorGradjevniDioChanged);
            (o as GranicaIzmedjuZona).GranicaSuceljaChanged += new EventHandler(GranicaIzmedjuZonaCollection_GranicaSuceljaChanged);
            (o as GranicaIzmedjuZona).ErrorsListChanged += new EventHandler(GranicaIzmedjuZonaCollection_ErrorsListChanged);
        }
        /// <summary>
        /// Detaches every item handler before the base removal, mirroring Add, so a removed
        /// boundary no longer forwards its events to this collection.
        /// </summary>
        public override void Remove(object o)
        {
            (o as GranicaIzmedjuZona).ToplinskiDobitakChanged -= new EventHandler(GranicaIzmedjuZonaCollection_ToplinskiDobitakChanged);
            (o as GranicaIzmedjuZona).DefiniranaChanged -= new EventHandler(GranicaIzmedjuZonaCollection_DefiniranaChanged);
            (o as GranicaIzmedjuZona).ChkOplosjeChanged -= new EventHandler(GranicaIzmedjuZonaCollection_ChkOplosjeChanged);
            (o as GranicaIzmedjuZona).OtvorGradjevniDioChanged -= new EventHandler(GranicaIzmedjuZonaCollection_OtvorGradjevniDioChanged);
            (o as GranicaIzmedjuZona).GranicaSuceljaChanged -= new EventHandler(GranicaIzmedjuZonaCollection_GranicaSuceljaChanged);
            (o as GranicaIzmedjuZona).ErrorsListChanged -= new EventHandler(GranicaIzmedjuZonaCollection_ErrorsListChanged);

            base.Remove(o);
        }

        #endregion //Add/Remove

        void GranicaIzmedjuZonaCollection_ToplinskiDobitakChanged(object sender, EventArgs e)
        {
            OnToplinskiDobitakChanged();
        }

        /// <summary>
        /// When a zone is removed, every boundary that has it as either side is removed too; the
        /// boundaries are gathered into a separate list first, so the collection is not changed
        /// while it is being enumerated.
        /// </summary>
        void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            List<GranicaIzmedjuZona> susjedneGranice = GetSusjedneZone((e as Basics.CollectionEventArgs).o as Zona);

            if (susjedneGranice != null)
            {
                foreach (GranicaIzmedjuZona _g in susjedneGranice)
                {
                   Remove(_g);
                }
            }
        }

        void GranicaIzmedjuZonaCollection_DefiniranaChanged(object sender, EventArgs e)
        {
            OnDefiniranaChanged();
        }

        void GranicaIzmedjuZonaCollection_ChkOplosjeChanged(object sender, EventArgs e)
        {
            OnChkOplosjeChanged();
           
        }

        void GranicaIzmedjuZonaCollection_OtvorGradjevniDioChanged(object sender, EventArgs e)
        {
            OnOtvorGradjevniDioChanged();
        }

        void GranicaIzmedjuZonaCollection_GranicaSuceljaChanged(object sender, EventArgs e)
        {
            OnGranicaSuceljaChanged();
        }

        void Events_GraniceIzmedjuZonaRequested(object sender, EventArgs e)
        {
            // Answers a global request by storing a fresh result in SharedGlobals: Definiran is
            // always false here, and Validan is true only if no boundary has errors.
            Basics.ProracunZoneData proracunData = new Basics.ProracunZoneData();
            proracunData.Definiran = false;
            proracunData.Validan = GraniceIzmedjuZonaValidne();
            Basics.SharedGlobals.Instance.ProracunDataGraniceIzmedjuZona = proracunData;
        }

        void GranicaIzmedjuZonaCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            // Item error changes and any change of membership both pass on to the error-list
            // notification of the base and then to the global one.
            base.OnZonaErrorListChanged();
            Basics.SharedEvents.OnGlobalErrorListChanged();
        }

        void GranicaIzmedjuZonaCollection_CollectionChanged(object sender, EventArgs e)
        {
            base.OnZonaErrorListChanged();
            Basics.SharedEvents.OnGlobalErrorListChanged();
        }

        #endregion //Events

        #region Get/Find/Set

        /// <summary>
        /// Hides the base indexer; an element that is not a GranicaIzmedjuZona comes back as null.
        /// </summary>
        public new GranicaIzmedjuZona this[int index]
        {
            get { return base[index] as GranicaIzmedjuZona; }
        }

        public new GranicaIzmedjuZona Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GranicaIzmedjuZona;
        }

        public new GranicaIzmedjuZona Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GranicaIzmedjuZona;
        }
        
        public new GranicaIzmedjuZona Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GranicaIzmedjuZona;
        }

        /// <summary>
        /// Linear scan by Id returning the first match in collection order, or null if none
        /// matches.
        /// </summary>
        public GranicaIzmedjuZona Find(int Id)
        {
            foreach (GranicaIzmedjuZona item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reports whether the singleton exists without creating it, unlike reading Instance.
        /// </summary>
        public static bool IsNull()
        {
            return (instance == null);
        }

        //vraca objekte u obliku liste
        public List<GranicaIzmedjuZona> GetList()
        {
            // Copies the items into a new list, so the caller can change the list without changing
            // the collection.
            List<GranicaIzmedjuZona> gList = new List<GranicaIzmedjuZona>();
            foreach (GranicaIzmedjuZona g in Instance)
            {
                gList.Add(g);
            }
            return gList;
        }

        /// <summary>
        /// Returns the boundaries where z is Zona1 or Zona2, compared by reference; the list is
        /// empty, never null, when none match.
        /// </summary>
        public List<GranicaIzmedjuZona> GetSusjedneZone(Zona z)
        {
            //kreiraj praznu listu
            List<GranicaIzmedjuZona> gList = new List<GranicaIzmedjuZona>();
            //prodji kroz cijelu kolekciju granicaIzmeđuZona
            foreach (GranicaIzmedjuZona g in Instance)
            {
                //provjeri da li je zona1 ili zona 2 od trenutne granice željena zona
                if (g.Zona1 == z || g.Zona2 == z)
                {
                    //dodaj tu granicu u listu
                    gList.Add(g);
                }
            }

            return gList;
        }

        /// <summary>
        /// Sums OdrediQl over each boundary of z for one month; a term is positive when z is warmer
        /// than the zone on the other side, so the total is a net signed value.
        /// </summary>
        public float OdrediDobitkeKrozGranice(int mjesec, Zona z)
        {
            //lista susjednih zona
            float dobitak = 0;
            List<GranicaIzmedjuZona> gList = Instance.GetSusjedneZone(z);
            //za svaku susjednu zonu
            foreach (GranicaIzmedjuZona g in gList)
            {
                dobitak += OdrediQl(g, mjesec, z);
            }
            return dobitak;
        }
        /// <summary>
        /// Builds its total exactly as the monthly gain does, from the same OdrediQl terms for z
        /// and month.
        /// </summary>
        public float OdrediGubitkeKrozGranice(int mjesec, Zona z)
        {
            float gubitak = 0;
            List<GranicaIzmedjuZona> gList = Instance.GetSusjedneZone(z);
            //za svaku susjednu zonu
            foreach (GranicaIzmedjuZona g in gList)
            {
                gubitak += OdrediQl(g, mjesec, z);
            }
            return gubitak;   
        }

        public float OdrediDobitkeKrozGranice(Zona z)
        {
            //lista susjednih zona
            float dobitak = 0;
            // As in the monthly gain, the boundaries are z's, and z decides which side's
            // temperature counts as Ti1 in OdrediQl.
            List<GranicaIzmedjuZona> gList = Instance.GetSusjedneZone(z);
            //za svaku susjednu zonu
            foreach (GranicaIzmedjuZona g in gList)
            {
                //za svaki mjesec
                for (int i = 1; i <= 12; i++)
                {
                    dobitak += OdrediQl(g, i, z);
                }
            }
            return dobitak;
        }
        public float OdrediGubitkeKrozGranice(Zona z)
        {
            float gubitak = 0;
            // As in the yearly gain, the boundary list is z's and z sets the sign of each term.
            List<GranicaIzmedjuZona> gList = Instance.GetSusjedneZone(z);
            //za svaku susjednu zonu
            foreach (GranicaIzmedjuZona g in gList)
            {
                //za svaki mjesec
                for (int i = 1; i <= 12; i++)
                {
                    gubitak += OdrediQl(g, i, z);
                }
            }
            return gubitak;     
        }

        /// <summary>
        /// Heat through one boundary in one month: (sum of A·U plus V·0.3·0.33) times (Ti1 − Ti2)
        /// times the month's seconds, divided by 1,000,000.
        /// </summary>
        private float OdrediQl(GranicaIzmedjuZona g,int mjesec,Zona z)
        {
            //varijable
            float sumAU = g.GetSumAU();
            float V = g.V;
            // If either zone is null both temperatures stay 0, so the result is 0.
            float Ti1 = 0;
            float Ti2 = 0;

            //provjeri da li je zona z zona1 ili zona 2
            //ako je z zona 1, onda je ti1 ti zona 1 i ti2 ti zona 2
            //ovo je zbog predznaka
            if (g.Zona1 == z && g.Zona1 != null && g.Zona2 != null)
            {
                Ti1 = g.Zona1.Ti;
                Ti2 = g.Zona2.Ti;
            }
            //ako je z iz zone 2, onda ti1 je ti iz zone 2 a ti2 je iz zone 1
            else if (g.Zona1 != null && g.Zona2 != null)
            {
                Ti1 = g.Zona2.Ti;
                Ti2 = g.Zona1.Ti;
            }


            //formula za izračunavanje Ql

            float vel = sumAU + V * 0.3f * 0.33f;
            float Ql;
            // mjesec must be 1 to 12; a 30-day month gives 30·24·3600 = 2,592,000 seconds.
            float sec = MjesecCollection.Instance[mjesec - 1].BrojDana*24*3600;
            // Continuing the example with Ti1 = 20 and Ti2 = 18: 19.9·2·2,592,000 = 103,161,600,
            // and the division gives 103.16.
            Ql = vel * ( Ti1 - Ti2) * sec;
            Ql = Ql / 1000000;
            

            return Ql;
        }

        /// <summary>
        /// True when no boundary has errors, including when the collection is empty; the loop stops
        /// at the first boundary with errors.
        /// </summary>
        public bool SveGraniceDefinirane()
        {
            bool definiran = true;
            foreach (GranicaIzmedjuZona g in Instance)
            {
                if (g.ErrorList.HasErrors)
                {
                    definiran = false;
                    break;
                }
            }
            return definiran;
        }

        #region GradjevniDio

        /// <summary>
        /// Collects the building parts of boundaries that touch zona and are of the GradjevniDio
        /// interface type; a part whose own Zona is zona is skipped, so only the far side's parts
        /// are returned.
        /// </summary>
        public List<GradjevniDio> GetListGradjevniDioByZone(Zona zona, bool onlyChecked = false)
        {
            List<GradjevniDio> gZoneList = new List<GradjevniDio>();

            // Iterates the field instance rather than the property, so the collection is not
            // created here.
            foreach (GranicaIzmedjuZona granica in instance)
            {
                //ako se zona koja treba izdvojiti nalazi u prvoj ili drugoj jednom od dvije granice
                if (granica.Zona1 == zona || granica.Zona2 == zona)
                {
                    //ako je tip sucelja objekt, onda se dodaje u listu - trenutna zona
                    if (granica.TipSucelja.Id == (int)SharedEnumsList.TipSucelja.GradjevniDio)
                    {
                        foreach (GranicaGeneric gg in granica.GraniceSucelja)
                        {
                            if ((gg is GranicaGradjevniDio) && ((gg as GranicaGradjevniDio).GradjevniDio != null) && ((gg as GranicaGradjevniDio).GradjevniDio.Zona != zona))
                            {
                                // With onlyChecked false every matching part is added; with it
                                // true only entries whose ChkOplosjeBool is set.
                                if (!onlyChecked)
                                {
                                    gZoneList.Add((gg as GranicaGradjevniDio).GradjevniDio);
                                }
                                else if (gg.ChkOplosjeBool)
                                {
                                    gZoneList.Add((gg as GranicaGradjevniDio).GradjevniDio);
                                }
                            }
                        }
                    }
                }
            }
            return gZoneList;
        }
        #endregion //GradjevniDio

        /// <summary>
        /// Same selection as GetSusjedneZone, but it reads the instance field instead of the
        /// property.
        /// </summary>
        public List<GranicaIzmedjuZona> GetListByZone(Zona zona)
        {
            List<GranicaIzmedjuZona> gZoneList = new List<GranicaIzmedjuZona>();

            foreach (GranicaIzmedjuZona granica in instance)
            {
                //ako se zona koja treba izdvojiti nalazi u prvoj ili drugoj jednom od dvije granice
                if (granica.Zona1 == zona || granica.Zona2 == zona)
                {
                  gZoneList.Add(granica);
                }
            }
            return gZoneList;
        }

        #region Otvor
        /// <summary>
        /// Mirror of GetListGradjevniDioByZone for openings: boundaries of zona with the Otvor
        /// interface type, openings not belonging to zona, optionally only checked ones.
        /// </summary>
        public List<Otvor> GetListOtvorByZone(Zona zona, bool onlyChecked = false)
        {
            List<Otvor> gZoneList = new List<Otvor>();

            foreach (GranicaIzmedjuZona granica in instance)
            {
                //ako se zona koja treba izdvojiti nalazi u prvoj ili drugoj jednom od dvije granice
                if (granica.Zona1 == zona || granica.Zona2 == zona)
                {
                    //ako je tip sucelja objekt, onda se dodaje u listu - trenutna zona
                    if (granica.TipSucelja.Id == (int)SharedEnumsList.TipSucelja.Otvor)
                    {
                        foreach (GranicaGeneric gg in granica.GraniceSucelja)
                        {
                            if ((gg is GranicaOtvor) && ((gg as GranicaOtvor).Otvor != null) && ((gg as GranicaOtvor).Otvor.Zona != zona))
                            {
                                if (!onlyChecked)
                                {
                                    gZoneList.Add((gg as GranicaOtvor).Otvor);
                                }
                                else if (gg.ChkOplosjeBool)
                                {
                                    gZoneList.Add((gg as GranicaOtvor).Otvor);
                                }
                            }
                        }
                    }
                }
            }
            return gZoneList;
        }
        #endregion //OTVOR


        //nalazi granicu za odredjeno sucelje
        //trazi u svim granicama unutar odredjene zone, odredjeno sucelje po kljucu
        public GranicaGradjevniDio GetGranicaByGradjevniDio(Zona zona, GradjevniDio gradjevniDio)
        {
            // Returns the first match in collection order among the boundaries of zona with the
            // GradjevniDio interface type, or null if none has one for this part.
            GranicaGradjevniDio granicaGradjevniDio = null;
            foreach (GranicaIzmedjuZona granicaIzmedjuZona in instance)
            {
                if (granicaIzmedjuZona.Zona1 == zona || granicaIzmedjuZona.Zona2 == zona)
                {
                    if (granicaIzmedjuZona.TipSucelja.Id == (int)SharedEnumsList.TipSucelja.GradjevniDio)
                    {
                        // The search inside one boundary is left to its GraniceSucelja collection;
                        // the loop stops as soon as that returns a non-null entry.
                        granicaGradjevniDio = granicaIzmedjuZona.GraniceSucelja.GetGranicaByGradjevniDio(gradjevniDio);
                        if (granicaGradjevniDio != null)
                        {
                            break;
                        }
                    }
                }
            }
            return granicaGradjevniDio;
        }


        //nalazi granicu za odredjeno sucelje
        //trazi u svim granicama unutar odredjene zone, odredjeno sucelje po kljucu
        public GranicaOtvor GetGranicaByOtvor(Zona zona, Otvor otvor)
        {
            // Same first-match search as for building parts, restricted to boundaries with the
            // Otvor interface type.
            GranicaOtvor granicaOtvor = null;
            foreach (GranicaIzmedjuZona granicaIzmedjuZona in instance)
            {
                if (granicaIzmedjuZona.Zona1 == zona || granicaIzmedjuZona.Zona2 == zona)
                {
                    if (granicaIzmedjuZona.TipSucelja.Id == (int)SharedEnumsList.TipSucelja.Otvor)
                    {
                        granicaOtvor = granicaIzmedjuZona.GraniceSucelja.GetGranicaByOtvor(otvor);
                        if (granicaOtvor != null)
                        {
                            break;
                        }
                    }
                }
            }
            return granicaOtvor;
        }
        #endregion //Find//Set

        #region IsValid

        /// <summary>
        /// Computes the same result as SveGraniceDefinirane; it is used only for the Validan flag
        /// of the data request.
        /// </summary>
        private bool GraniceIzmedjuZonaValidne()
        {
            bool granicaValidna = true;
            foreach (GranicaIzmedjuZona g in Instance)
            {
                if (g.ErrorList.HasErrors)
                {
                    granicaValidna = false;
                    break;
                }
            }
            return granicaValidna;
        }

        #endregion
    }
}
