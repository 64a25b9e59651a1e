/*
 * Holds one lazily created collection of openings (Otvor) loaded from the Otvori table, and makes
 * a ProracunOtvor or a DeklariraniOtvor for each row. Every opening added through Add has fourteen
 * of its change events wired to private handlers. These re-raise the changes as collection-level
 * events, which are suppressed while SharedGlobals reports the Load state. The query methods
 * filter the openings by zone, building element, orientation or type flags, and mostly add up
 * areas as PlostinaW × ZbrojOtvora. Shared data requests are answered by writing results into
 * SharedGlobals, and the openings of a zone are removed when ZonaCollection removes that zone.
 * Dispose detaches everything and clears the singleton, so the next Instance access reloads from
 * the database.
 */
using System;
using System.Collections.Generic;
using Basics;
using Proracuni.Zone;
using DataBase.Shared;
using DataBase;

namespace Proracuni.Otvori {
    public class OtvorCollection : Basics.Collection {

        #region private parameters

        /// <summary>
        /// Backing field for the singleton; it is null until the first Instance access and again
        /// after Dispose.
        /// </summary>
        static OtvorCollection instance;

        #endregion // private parameters

        #region private constructors

        //Pravi instancu loadanjem iz baze i subscribea events
        OtvorCollection() {

            // Points the base Collection at this derived instance before any rows are added
            // through the overridden Add.
            ChildObject = this;
            // Reads every row of the Otvori table; each row becomes one opening, in reader order.
            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM Otvori");

            while(dr.Read())
            {

                Otvor otvor = null;

                // Only a Proracun column whose text is exactly "1" gives a calculated opening; any
                // other value gives a declared one.
                if ( dr["Proracun"].ToString() == "1" )
                {
                    otvor = new ProracunOtvor(dr);
                }
                else
                {
                    otvor = new DeklariraniOtvor(dr);
                }
                // Goes through the overridden Add, so each loaded opening gets its handlers and
                // raises OnOtvorCollectionChanged once per row.
                Add(otvor);
            }
            // Closes the reader before the events are subscribed; the collection's own
            // Added/Changed handlers are not attached yet while rows load.
            dr.Close();
            // Subscribing last means the load loop above does not trigger this class's
            // CollectionChanged, ObjectAdded or ObjectRemoved handlers.
            SubscribeEvents();
        }

        #endregion //private constructors

        #region public properties

        /// <summary>
        /// Lazy singleton: the first get runs the private constructor, and with it the database
        /// load; a get after Dispose builds a fresh instance.
        /// </summary>
        public static OtvorCollection Instance
        {
            get {
                // The field is assigned only after the constructor finishes, so instance stays
                // null during loading.
                if ( instance == null ) instance = new OtvorCollection();
                return instance;
            }
            // Private so only Dispose can reset the singleton from inside the class.
            private set {
                instance = value;
            }
        }

        #endregion // public properties

        #region private methods

        /// <summary>
        /// Joins the collection to the zone collection, to SharedEvents requests and to its own
        /// base-class events; the constructor calls it once.
        /// </summary>
        void SubscribeEvents() {

            // events. we need to subscribe to them in each instance that needs them
            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);

            //ako drugi objekt zatraži podatke o otvorima
            SharedEvents.OtvoriDataRequested += new EventHandler(Events_OtvoriDataRequested);
            //zahtjev za podatke o plostini otvora procelja
            SharedEvents.OtvoriObjectDataRequested += new EventHandler(Events_OtvoriObjectDataRequested);

            // These three handlers keep error lists and diffusion listeners up to date when
            // membership changes.
            CollectionChanged += new EventHandler(OtvorCollection_CollectionChanged);
            ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
            ObjectAdded += new EventHandler(OtvorCollection_ObjectAdded);
        }

        /// <summary>
        /// Reverses SubscribeEvents and also detaches five of the per-opening handlers from every
        /// opening still held.
        /// </summary>
        void UnsubscribeEvents() {

            // Touching ZonaCollection.Instance here can itself create the zone collection if it
            // does not exist yet.
            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);

            SharedEvents.OtvoriDataRequested -= new EventHandler(Events_OtvoriDataRequested);
            SharedEvents.OtvoriObjectDataRequested -= new EventHandler(Events_OtvoriObjectDataRequested);

            CollectionChanged -= new EventHandler(OtvorCollection_CollectionChanged);
            ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
            ObjectAdded -= new EventHandler(OtvorCollection_ObjectAdded);
            // Walks the static instance field, which is this object while Dispose runs and before
            // it resets the singleton.
            foreach ( Otvor o in instance ) {
                o.TransmisijskiGubitakChange -= new EventHandler(Otvor_TransmisijskiGubitakChange);
                o.ZastitaOdSuncevogChange -= new EventHandler(OtvorCollection_ZastitaOdSuncevogChange);
                o.ToplinskiDobitakChange -= new EventHandler(Otvor_ToplinskiDobitakChange);
                o.DobitakPrekoStaklenikaChange -= new EventHandler(Otvor_DobitakPrekoStaklenikaChange);
                o.PlostinaOtvoraProceljaChanged -= new EventHandler(OtvorCollection_PlostinaOtvoraProceljaChanged);
            }
        }


        #endregion // private methods

        #region public methods
        
        /// <summary>
        /// Order matters: handlers are detached while the openings are still in the list, then the
        /// base detaches children, the list is emptied, and last the singleton is cleared.
        /// </summary>
        public override void Dispose() {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// A new opening created without a row is always a declared opening.
        /// </summary>
        public override void Add() {
            Add(new DeklariraniOtvor());
        }

        /// <summary>
        /// The argument must be an Otvor; the casts below throw NullReferenceException for any
        /// other object, and by then base.Add has already stored it.
        /// </summary>
        public override void Add(object o) {
            base.Add(o);

            ( o as Otvor ).TransmisijskiGubitakChange += new EventHandler(Otvor_TransmisijskiGubitakChange);
            ( o as Otvor ).ZastitaOdSuncevogChange += new EventHandler(OtvorCollection_ZastitaOdSuncevogChange);
            ( o as Otvor ).ToplinskiDobitakChange += new EventHandler(Otvor_ToplinskiDobitakChange);
            ( o as Otvor ).DobitakPrekoStaklenikaChange += new EventHandler(Otvor_DobitakPrekoStaklenikaChange);
            ( o as Otvor ).PlostinaOtvoraProceljaChanged += new EventHandler(OtvorCollection_PlostinaOtvoraProceljaChanged);
            (o as Otvor).ChkOplosjeChanged += new EventHandler(OtvorCollection_ChkOplosjeChanged);
            (o as Otvor).BrojOtvoraChanged += new EventHandler(OtvorCollection_BrojOtvoraChanged);
            (o as Otvor).PlostinaWChanged += new EventHandler(OtvorCollection_PlostinaWChanged);
            (o as Otvor).GradjevniDioChanged += new EventHandler(OtvorCollection_GradjevniDioChanged);
            (o as Otvor).OtvorDifuzijaChanged += new EventHandler(OtvorCollection_OtvorDifuzijaChanged);
            (o as Otvor).ErrorsListChanged += new EventHandler(OtvorCollection_ErrorsListChanged);
            (o as Otvor).UwChanged +=new EventHandler(OtvorCollection_UwChanged);
            (o as Otvor).ZonaChanged += new EventHandler(OtvorCollection_ZonaChanged);
            (o as Otvor).ProracunChanged += new EventHandler(OtvorCollection_ProracunChanged);

            // Tells other parts of the program through SharedEvents that the set of openings
            // changed.
            SharedEvents.OnOtvorCollectionChanged(true);
        }

        /// <summary>
        /// Detaches the same fourteen handlers that Add attached, so a removed opening no longer
        /// drives the collection's events.
        /// </summary>
        public override void Remove(object o) {
            ( o as Otvor ).TransmisijskiGubitakChange -= new EventHandler(Otvor_TransmisijskiGubitakChange);
            ( o as Otvor ).ZastitaOdSuncevogChange -= new EventHandler(OtvorCollection_ZastitaOdSuncevogChange);
            ( o as Otvor ).ToplinskiDobitakChange -= new EventHandler(Otvor_ToplinskiDobitakChange);
            ( o as Otvor ).DobitakPrekoStaklenikaChange -= new EventHandler(Otvor_DobitakPrekoStaklenikaChange);
            ( o as Otvor ).PlostinaOtvoraProceljaChanged -= new EventHandler(OtvorCollection_PlostinaOtvoraProceljaChanged);
          (o as Otvor).ChkOplosjeChanged -= new EventHandler(OtvorCollection_ChkOplosjeChanged);
          (o as Otvor).BrojOtvoraChanged -= new EventHandler(OtvorCollection_BrojOtvoraChanged);
          (o as Otvor).PlostinaWChanged -= new EventHandler(OtvorCollection_PlostinaWChanged);
          (o as Otvor).GradjevniDioChanged -= new EventHandler(OtvorCollection_GradjevniDioChanged);
          (o as Otvor).OtvorDifuzijaChanged -= new EventHandler(OtvorCollection_OtvorDifuzijaChanged);
          (o as Otvor).ErrorsListChanged -= new EventHandler(OtvorCollection_ErrorsListChanged);
          (o as Otvor).UwChanged -= new EventHandler(OtvorCollection_UwChanged);
          (o as Otvor).ZonaChanged -= new EventHandler(OtvorCollection_ZonaChanged);
          (o as Otvor).ProracunChanged -= new EventHandler(OtvorCollection_ProracunChanged);

          // Removal from the base list happens after detaching, and the shared notification
          // follows it.
          base.Remove(o);

          SharedEvents.OnOtvorCollectionChanged(true);
        }

        /// <summary>
        /// Typed read-only indexer over the base list; an element that is not an Otvor reads as
        /// null.
        /// </summary>
        public Otvor this[int index] {
            get { return base[index] as Otvor; }
        }

        /// <summary>
        /// Returns a new list, empty when nothing matches; a null gradjevniDio can match openings
        /// with no building element.
        /// </summary>
        public List<Otvor> GetListByGradjevniDio(GradjevniDijelovi.GradjevniDio gradjevniDio) {
            List<Otvor> otvori = new List<Otvor>();
            foreach ( Otvor item in Instance ) {
                if ( item.GradjevniDio == gradjevniDio ) {
                    otvori.Add(item);
                }
            }
            return otvori;
        }

        /// <summary>
        /// Openings of the zone that have no building element set.
        /// </summary>
        public List<Otvor> GetListByNoneGradjevniDio(Zona zona) {
            List<Otvor> otvori = new List<Otvor>();
            foreach ( Otvor item in Instance ) {
                if ( item.Zona == zona && item.GradjevniDio == null ) {
                    otvori.Add(item);
                }
            }
            return otvori;
        }

        /// <summary>
        /// Many of the zone-based methods below build on this list.
        /// </summary>
        public List<Otvor> GetListByZona(Zona zona) {
            List<Otvor> otvori = new List<Otvor>();
            foreach ( Otvor item in Instance ) {
                if ( item.Zona == zona ) {
                    otvori.Add(item);
                }
            }
            return otvori;
        }

        /// <summary>
        /// Sums Uw × PlostinaW × ZbrojOtvora over the zone; e.g. Uw 1.4, PlostinaW 2 and
        /// ZbrojOtvora 3 add 8.4, and an empty zone gives 0.
        /// </summary>
        public float GetSumUwByZona(Zona zona) {
            float ret = 0;
            foreach ( Otvor o in Instance ) {
                if ( o.Zona == zona ) {
                    ret += o.Uw * o.PlostinaW * o.ZbrojOtvora;
                }
            }
            return ret;
        }

        /// <summary>
        /// Delegates to the base primary-key lookup and casts, giving null when nothing is found or
        /// the result is not an Otvor.
        /// </summary>
        public Otvor Find(object PrimaryKeyValue) {
            return base.Find(PrimaryKeyValue) as Otvor;
        }

        public Otvor Find(string ColumnName, object ColumnValue) {
            return base.Find(ColumnName, ColumnValue) as Otvor;
        }

        public Otvor Find(String[] ColumnNames, object[] ColumnValues) {
            return base.Find(ColumnNames, ColumnValues) as Otvor;
        }

        /// <summary>
        /// Linear search by Id over this collection; returns the first match or null.
        /// </summary>
        public Otvor Find(int Id) {
            foreach (Otvor o in this) {
                if (o.Id == Id) {
                    return o;
                }
            }
            return null;
           
        }

      

        /// <summary>
        /// Lets callers test for the singleton without triggering the database load that Instance
        /// would start.
        /// </summary>
        public static bool IsNull() {
            return  instance == null;
        }

        /// <summary>
        /// Maps orientation Id values 1 to 8 onto the matching count fields; e.g. Id 3 with BrS = 2
        /// gives true.
        /// </summary>
        bool PostojiStranaSvijeta(Otvor o, Orijentacija orijentacija) {
            // A null opening or orientation, or any Id outside 1 to 8, falls through to false.
            if ( o != null && orijentacija != null ) {
                switch ( orijentacija.Id ) {
                    case 1:
                        if ( o.BrI != 0 ) return true;
                        break;
                    case 2:
                        if ( o.BrZ != 0 ) return true;
                        break;
                    case 3:
                        if ( o.BrS != 0 ) return true;
                        break;
                    case 4:
                        if ( o.BrJ != 0 ) return true;
                        break;
                    case 5:
                        if ( o.BrSI != 0 ) return true;
                        break;
                    case 6:
                        if ( o.BrSZ != 0 ) return true;
                        break;
                    case 7:
                        if ( o.BrJI != 0 ) return true;
                        break;
                    case 8:
                        if ( o.BrJZ != 0 ) return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// This selects openings of zone z that belong to the element and have a nonzero count on
        /// the orientation, as tested by PostojiStranaSvijeta.
        /// </summary>
        public List<Otvor> GetOtvorListByGradjevniDio(GradjevniDijelovi.GradjevniDio gradjevniDio, Orijentacija orijentacija, Zona z)
        {
          // A null orientation makes PostojiStranaSvijeta false for every item, so the result is
          // then empty.
          List<Otvor> ret = new List<Otvor>();
          int count = 0;
          foreach (Otvor item in Instance)
          {
            if ( PostojiStranaSvijeta(item, orijentacija) && item.Zona == z && item.GradjevniDio == gradjevniDio )
            {
              ret.Add(item);              
            }
            count++;
          }
          return ret;
        }

        /// <summary>
        /// Takes the zone from the building element itself and uses GetBrojOtvoraByOrijentacija
        /// rather than PostojiStranaSvijeta for the orientation test.
        /// </summary>
        public List<Otvor> GetListByGradjevniDio(GradjevniDijelovi.GradjevniDio gradjevniDio, Orijentacija orijentacija) {
            List<Otvor> ret = new List<Otvor>();

            // A null element or orientation returns the empty list without scanning.
            if ( gradjevniDio != null && orijentacija != null ) {
                foreach ( Otvor item in Instance ) {
                    if ( item.Zona == gradjevniDio.Zona && item.GradjevniDio == gradjevniDio && item.GetBrojOtvoraByOrijentacija(orijentacija) > 0 )
                    {
                        ret.Add(item);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Openings of the zone whose type has the ChkPlastStaklenika flag set.
        /// </summary>
        public List<Otvor> GetOtvorPlastStaklenika(Zona zona) {
            List<Otvor> otvori = new List<Otvor>();
            foreach ( Otvor item in Instance ) {
                if ( item.TipOtvora.ChkPlastStaklenika && item.Zona == zona) {
                    otvori.Add(item);
                }
            }
            return otvori;
        }

        /// <summary>
        /// Same filter as above, narrowed to openings with at least one unit on the given
        /// orientation.
        /// </summary>
        public List<Otvor> GetOtvorPlastStaklenika(Zona zona, Orijentacija orijentacija) {
            List<Otvor> otvori = new List<Otvor>();
            foreach ( Otvor item in Instance ) {
                if ( item.TipOtvora.ChkPlastStaklenika && item.Zona == zona && item.GetBrojOtvoraByOrijentacija(orijentacija) > 0 ) {
                    otvori.Add(item);
                }
            }
            return otvori;
        }

        /// <summary>
        /// ukloni otvore u toj zoni
        /// </summary>
        /// <param name="zona"></param>
        public void RemoveOtvori(Zona zona) {
            // Iterates from the end so that removing an item does not shift the indices still to
            // be visited; e.g. with 5 items, i goes 4 down to 0.
            int count = Instance.Count;
            for ( int i = count - 1; i >= 0; i-- ) {
                if ( Instance[i].Zona == zona ) {
                    // Each removal detaches handlers and raises the shared collection-changed
                    // notification, once per opening removed.
                    Remove(Instance[i]);
                }
            }
        }

        /// <summary>
        /// Vraća listu označenih otvora unutar određene zone
        /// </summary>
        /// <param name="zona">zona za koju se provjerava</param>
        /// <returns>lista označenih otvora</returns>
        public List<Otvor> GetCheckedOtvorByZona(Zona zona)
        {
          // Filters on CheckedOznacenBool and reads the static field directly, not through
          // Instance.
          List<Otvor> ret = new List<Otvor>();

          foreach(Otvor o in instance)
          {
            if(o.Zona == zona && o.CheckedOznacenBool)
            {              
                ret.Add(o);
            }
          }
          return ret;
        }

        /// <summary>
        /// Izračunava ukupnu plosinu prozora koji se nalaze u procelju određene zone
        /// </summary>
        /// <param name="zona">zone za koju koja se računa</param>
        /// <returns>ukupna velicina prozora na procelju</returns>
        public float OdrediPlostinuProzora(Zona zona)
        {
          // Adds PlostinaW × ZbrojOtvora only for facade openings whose type is marked as a
          // window; e.g. a 1.5 area window with count 4 adds 6.
          float tempPlostina = 0;

          List<Otvor> lista = GetListByZona(zona);

          foreach (Otvor o in lista)
          {
            // ChkProzor is an int, so it is compared with the DaNe.Da value cast to int.
            if (o.CheckedDioProceljaBool && o.TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da)
            {
                tempPlostina += o.PlostinaW * o.ZbrojOtvora;
            }
          }

          return tempPlostina;
        }

        /// <summary>
        /// Same sum as OdrediPlostinuProzora but without the window-type test, so every facade
        /// opening counts.
        /// </summary>
        public float OdrediPlostinuProzoraProcelja(Zona zona)
        {
          float tempPlostina = 0;

          List<Otvor> lista = GetListByZona(zona);

          foreach (Otvor o in lista)
          {
            if (o.CheckedDioProceljaBool)             
            {
                tempPlostina += o.PlostinaW * o.ZbrojOtvora;
            }
          }

          return tempPlostina;
        }

    /// <summary>
    /// Vraća listu otvora označenih za oplošje unutar određene zone
    /// </summary>
    /// <param name="zona">zona za koju se provjerava</param>
    /// <returns>lista otvora koji pripadaju oplošju</returns>
    public List<Otvor> GetOplosjeList(Zona zona)
    {
      // Openings of the zone flagged with ChkOplosjeBool; reads the static field directly.
      List<Otvor> ret = new List<Otvor>();

      foreach (Otvor o in instance)
      {
        if (o.Zona == zona && o.ChkOplosjeBool)
        {
          ret.Add(o);
        }
      }
      return ret;
    }

    /// <summary>
    /// Izračunava ukupnu plosinu otvora koji pripadaju oplošju određene zone
    /// </summary>
    /// <param name="zona">zone za koju koja se računa</param>
    /// <returns>ukupna velicina otvora u oplošju</returns>
    public float OdrediOplosjeZone(Zona zona)
    {
      // Total area PlostinaW × ZbrojOtvora of the openings returned by GetOplosjeList; 0 when none
      // are flagged.
      float tempPlostina = 0;

      List<Otvor> lista = GetOplosjeList(zona);

      foreach (Otvor o in lista)
      {
        tempPlostina += o.PlostinaW * o.ZbrojOtvora;
      }

      return tempPlostina;
    }

    /// <summary>
    /// Vraca listu otvora odabrane orijentacije za odredenu zonu
    /// </summary>
    /// <param name="zona">odabrana zona (hladna ili topla)</param>
    /// <param name="orijentacija">orijentacija prema svjetskoj strani</param>
    /// <returns>lista otvora</returns>
    public List<Otvor> GetOtvorByOrijentacija(Zona zona, Orijentacija orijentacija)
    {
      // An opening is listed when it has at least one unit facing the given orientation.
      List<Otvor> lista = new List<Otvor>();
      foreach (Otvor o in Instance)
      {
        if (o.Zona == zona && o.GetBrojOtvoraByOrijentacija(orijentacija) > 0)
        {
          lista.Add(o);
        }        
      }
      return lista;
    }

    /// <summary>
    /// Vraća listu svih prozora za  Certifikat Izvješce o energetskim svojstvima zgrade
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>lista prozora za Izvješce o energetskim svojstvima zgrade</returns>
    public List<Otvor> GetListOtvoriZaCertifikatByZone(Zona zona)
    {        

        // Narrows the zone's openings to those whose type is flagged ChkCertifikatProzor.
        List<Otvor> ret = new List<Otvor>();
        List<Otvor> lista = GetListByZona(zona);

        foreach (Otvor item in lista)
        {
            if (item.TipOtvora.ChkCertifikatProzor)
            {                
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Vraća listu svih vrata za  Certifikat Izvješce o energetskim svojstvima zgrade
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>lista vrata za Izvješce o energetskim svojstvima zgrade</returns>
    public List<Otvor> GetListVrataZaCertifikatByZone(Zona zona)
    {
        // Narrows the zone's openings to types flagged ChkCertifikatVrata.
        List<Otvor> ret = new List<Otvor>();
        List<Otvor> lista = GetListByZona(zona);

        foreach (Otvor item in lista)
        {
            if (item.TipOtvora.ChkCertifikatVrata)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Vraća listu svih kupola za  Certifikat Izvješce o energetskim svojstvima zgrade
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>lista kupola za Izvješce o energetskim svojstvima zgrade</returns>
    public List<Otvor> GetListKupoleZaCertifikatByZone(Zona zona)
    {
        // Narrows the zone's openings to types flagged ChkCertifikatKupola.
        List<Otvor> ret = new List<Otvor>();
        List<Otvor> lista = GetListByZona(zona);

        foreach (Otvor item in lista)
        {
            if (item.TipOtvora.ChkCertifikatKupola)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Vraća listu svih vjetrobrana za  Certifikat Izvješce o energetskim svojstvima zgrade
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>lista vjetrobrana za Izvješce o energetskim svojstvima zgrade</returns>
    public List<Otvor> GetListVjetrobraniZaCertifikatByZone(Zona zona)
    {
        // Narrows the zone's openings to types flagged ChkCertifikatVjetrobran.
        List<Otvor> ret = new List<Otvor>();
        List<Otvor> lista = GetListByZona(zona);

        foreach (Otvor item in lista)
        {
            if (item.TipOtvora.ChkCertifikatVjetrobran)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Vraća listu svih roleta za  Certifikat Izvješce o energetskim svojstvima zgrade
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>lista roleta za Izvješce o energetskim svojstvima zgrade</returns>
    public List<Otvor> GetListRoleteZaCertifikatByZone(Zona zona)
    {
        // Narrows the zone's openings to types flagged ChkCertifikatRolete.
        List<Otvor> ret = new List<Otvor>();
        List<Otvor> lista = GetListByZona(zona);

        foreach (Otvor item in lista)
        {
            if (item.TipOtvora.ChkCertifikatRolete)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Vraća otvor koji je od svih zadanih otvora s maksimalnom površinom za  Certifikat Izvješce o energetskim svojstvima zgrade (za dio za prozore i vrata)
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>otvor koji ima maksimalnu površinu</returns>
    public Otvor GetOtvorMaxPovrsinaZaCertifikatByZone(Zona zona) {

        // Picks the opening with the largest ZbrojOtvora × PlostinaW; the strict comparison keeps
        // the earlier one on ties, so totals 4, 6, 6 pick the second; an empty list gives null.
        List<Otvor> lista = GetListOtvoriZaCertifikatByZone(zona);
        Otvor o = null;
        if (lista.Count > 0)
        {
            o = lista[0];
            foreach (Otvor item in lista)
            {
                if (item.ZbrojOtvora * item.PlostinaW > o.ZbrojOtvora * o.PlostinaW)
                {
                    o = item;
                }
            }            
        }
        return (o); 
    }

    /// <summary>
    /// Vraća otvor koji je od svih zadanih otvora s maksimalnom površinom za  Certifikat Izvješce o energetskim svojstvima zgrade (za dio za vrata)
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>otvor koji ima maksimalnu površinu</returns>
    public Otvor GetVrataMaxPovrsinaZaCertifikatByZone(Zona zona)
    {

        // Same largest-total-area rule as for windows, over the door list; null when the zone has
        // no doors.
        List<Otvor> lista = GetListVrataZaCertifikatByZone(zona);
        Otvor o = null;
        if (lista.Count > 0)
        {
            o = lista[0];
            foreach (Otvor item in lista)
            {                
                if (item.ZbrojOtvora * item.PlostinaW > o.ZbrojOtvora * o.PlostinaW)
                {
                    o = item;
                }
            }            
        }
        return (o);
    }

    /// <summary>
    /// Vraća otvor koji je od svih zadanih otvora s maksimalnom površinom za  Certifikat Izvješce o energetskim svojstvima zgrade (za dio za kupole)
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>otvor koji ima maksimalnu površinu</returns>
    public Otvor GetKupoleMaxPovrsinaZaCertifikatByZone(Zona zona)
    {

        // Same largest-total-area selection over the dome list; ties keep the first found.
        List<Otvor> lista = GetListKupoleZaCertifikatByZone(zona);
        Otvor o = null;
        if (lista.Count > 0)
        {
            o = lista[0];
            foreach (Otvor item in lista)
            {
                if (item.ZbrojOtvora * item.PlostinaW > o.ZbrojOtvora * o.PlostinaW)
                {
                    o = item;
                }
            }
        }
        return (o);
    }

    /// <summary>
    /// Vraća otvor koji je od svih zadanih otvora s maksimalnom površinom za  Certifikat Izvješce o energetskim svojstvima zgrade (za dio za vjetrobrane)
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>otvor koji ima maksimalnu površinu</returns>
    public Otvor GetVjetrobraniMaxPovrsinaZaCertifikatByZone(Zona zona)
    {

        // Same largest-total-area selection over the windbreak list; null when the list is empty.
        List<Otvor> lista = GetListVjetrobraniZaCertifikatByZone(zona);
        Otvor o = null;
        if (lista.Count > 0)
        {
            o = lista[0];
            foreach (Otvor item in lista)
            {
                if (item.ZbrojOtvora * item.PlostinaW > o.ZbrojOtvora * o.PlostinaW)
                {
                    o = item;
                }
            }
        }
        return (o);
    }

    /// <summary>
    /// Vraća otvor koji je od svih zadanih otvora s maksimalnom površinom za  Certifikat Izvješce o energetskim svojstvima zgrade (za dio za role)
    /// </summary>
    /// <param name="zona">Zona za koju se računa</param>
    /// <returns>otvor koji ima maksimalnu površinu</returns>
    public Otvor GetRoleteMaxPovrsinaZaCertifikatByZone(Zona zona)
    {

        // Same largest-total-area selection over the shutter list; null when the list is empty.
        List<Otvor> lista = GetListRoleteZaCertifikatByZone(zona);
        Otvor o = null;
        if (lista.Count > 0)
        {
            o = lista[0];
            foreach (Otvor item in lista)
            {
                if (item.ZbrojOtvora * item.PlostinaW > o.ZbrojOtvora * o.PlostinaW)
                {
                    o = item;
                }
            }
        }
        return (o);
    }
    #region Header-reports
    /// <summary>
    /// True as soon as the zone has any opening at all, valid or not.
    /// </summary>
    public bool OtvoriDefinirani(Zona zona)
    {
      return GetListByZona(zona).Count > 0;
    }

    /// <summary>
    /// Stops at the first opening with errors; a zone with no openings counts as valid.
    /// </summary>
    public bool OtvoriValidni(Zona zona)
    {
      bool isValid = true;

      List<Otvor> lista = GetListByZona(zona);

      foreach (Otvor o in lista)
      {
        if (o.ErrorList.HasErrors)
        {
          isValid = false;
          break;
        }
      }
      return isValid;
    }
    #endregion
    /// <summary>
    /// Izračunava ukupnu plosinu otvora koji se nalaze u procelju određene zone
    /// </summary>
    /// <param name="zona">zona za koju se računa</param>
    /// <returns>ukupna plostina otvora na procelju</returns>
    float IzracunajPovrsinuProcelja(Zona zona) {
        // Adds PlostinaSum of each facade opening, not PlostinaW × ZbrojOtvora as
        // OdrediPlostinuProzoraProcelja does.
        float tempPlostina = 0;
        List<Otvor> lista = GetListByZona(zona);
        foreach ( Otvor o in lista ) {
            if ( o.CheckedDioProceljaBool ) {
                tempPlostina += o.PlostinaSum;
            }
        }
        return tempPlostina;
    }

        /// <summary>
        /// The per-opening handlers below drop the opening and re-raise with the collection as
        /// sender.
        /// </summary>
        void OtvorCollection_ZastitaOdSuncevogChange(object sender, EventArgs e) {
            OnZastitaOdSuncaChange();
        }

        void Otvor_TransmisijskiGubitakChange(object sender, EventArgs e) {
            OnTransmisijskiGubitakChange();
        }

        void Otvor_ToplinskiDobitakChange(object sender, EventArgs e) {
            OnToplinskiDobitakChange();
        }

        /// <summary>
        /// Keeps openings from outliving their zone; the event args must be CollectionEventArgs
        /// carrying the removed Zona.
        /// </summary>
        void ZonaCollection_ObjectRemoved(object sender, EventArgs e) {
            RemoveOtvori((e as CollectionEventArgs).o as Proracuni.Zone.Zona);
        }

        void Otvor_DobitakPrekoStaklenikaChange(object sender, EventArgs e) {
            OnDobitakPrekoStaklenikaChange();
        }

        void OtvorCollection_PlostinaOtvoraProceljaChanged(object sender, EventArgs e) {
            OnPlostinaOtvoraProceljaChanged();
        }

    void OtvorCollection_ChkOplosjeChanged(object sender, EventArgs e)
    {
      OnChkOplosjeChanged();
    }
    void OtvorCollection_BrojOtvoraChanged(object sender, EventArgs e)
    {
      OnBrojOtvoraChanged();
    }
    void OtvorCollection_PlostinaWChanged(object sender, EventArgs e)
    {
      OnPlostinaWChanged();
    }
    void OtvorCollection_GradjevniDioChanged(object sender, EventArgs e)
    {
      OnGradjevniDioChanged(e);
    }

        /// <summary>
        /// Unlike the other forwards, this one passes the changed opening on as the event sender.
        /// </summary>
        void OtvorCollection_OtvorDifuzijaChanged(object sender, EventArgs e) {
            OnOtvorDifuzijaChanged(sender as Otvor);
        }

        /// <summary>
        /// Request and response go through shared state: the requesting zone is the sender, and the
        /// answer is left in SharedGlobals.ProracunDataOtvori for it to read after raising the
        /// event.
        /// </summary>
        void Events_OtvoriDataRequested(object sender, EventArgs e) {
            Proracuni.Zone.Zona zona = sender as Proracuni.Zone.Zona;
            ProracunZoneData d = new ProracunZoneData();
            d.Definiran = OtvoriDefinirani(zona);
            d.Validan = OtvoriValidni(zona);
            d.Zona = zona;
            SharedGlobals.Instance.ProracunDataOtvori = d;
        }

        /// <summary>
        /// Only a Zona sender is answered; for any other sender OtvoriObjectData keeps its previous
        /// value.
        /// </summary>
        void Events_OtvoriObjectDataRequested(object sender, EventArgs e) {
            if ( sender is Proracuni.Zone.Zona ) {
                float plostinaDioProceljaSum = IzracunajPovrsinuProcelja(sender as Proracuni.Zone.Zona);
                SharedGlobals.Instance.OtvoriObjectData = plostinaDioProceljaSum;
            }
        }

        /// <summary>
        /// An opening's error change refreshes the zone-level and then the global error list.
        /// </summary>
        void OtvorCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        /// <summary>
        /// Membership changes refresh the error lists too, since adding or removing openings
        /// changes which errors exist.
        /// </summary>
        void OtvorCollection_CollectionChanged(object sender, EventArgs e) {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        /// <summary>
        /// Removal and addition both raise OtvorDifuzijaChanged with the affected opening as
        /// sender.
        /// </summary>
        void OtvorCollection_ObjectRemoved(object sender, EventArgs e) {
            Otvor otvor = (e as CollectionEventArgs).o as Otvor;
            OnOtvorDifuzijaChanged(otvor);
        }

        void OtvorCollection_ObjectAdded(object sender, EventArgs e) {
            Otvor otvor = (e as CollectionEventArgs).o as Otvor;
            OnOtvorDifuzijaChanged(otvor);
        }

        /// <summary>
        /// Passes the opening's GeneralObjectChangedEventArgs through unchanged; other argument
        /// types arrive as null.
        /// </summary>
        void OtvorCollection_ZonaChanged(object sender, EventArgs e) {
            OnZonaChanged(e as GeneralObjectChangedEventArgs);
        }

        /// <summary>
        /// Same pass-through of GeneralObjectChangedEventArgs for Uw changes.
        /// </summary>
        void OtvorCollection_UwChanged(object sender, EventArgs e) {
            OnUwChanged(e as GeneralObjectChangedEventArgs);
        }

        void OtvorCollection_ProracunChanged(object sender, EventArgs e){
            OnProracunChanged();
        }

        #endregion // public methods
        #region public events

        /// <summary>
        /// Collection-level notice that one opening's calculation setting changed.
        /// </summary>
        public event EventHandler ProracunChanged;
        protected void OnProracunChanged()
        {

            // The only raiser that also needs GlobalEventsFlag; the others check just that the
            // application is not in the Load state.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
            {
                ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Raised for any opening's ZastitaOdSuncevogChange, with null arguments.
        /// </summary>
        public event EventHandler ZastitaOdSuncaChange;
        void OnZastitaOdSuncaChange() {
            if ( ZastitaOdSuncaChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                ZastitaOdSuncaChange(this, null);
            }
        }

        /// <summary>
        /// Collection-level transmission-loss notice, raised for any opening's change.
        /// </summary>
        public event EventHandler TransmisijskiGubitakChange;
        void OnTransmisijskiGubitakChange() {
            if ( TransmisijskiGubitakChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                TransmisijskiGubitakChange(this, null);
            }
        }

        public event EventHandler ToplinskiDobitakChange;
        /// <summary>
        /// Public, so code outside the class can raise the heat-gain notice directly.
        /// </summary>
        public void OnToplinskiDobitakChange() {
            if ( ToplinskiDobitakChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                ToplinskiDobitakChange(this, null);
            }
        }


        /// <summary>
        /// Re-raised from any opening's DobitakPrekoStaklenikaChange while not loading.
        /// </summary>
        public event EventHandler DobitakPrekoStaklenikaChange;
        protected void OnDobitakPrekoStaklenikaChange() {
            if ( DobitakPrekoStaklenikaChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                DobitakPrekoStaklenikaChange(this, null);
            }
        }

        /// <summary>
        /// Static, so subscribers stay attached across Dispose and a rebuilt instance; the sender
        /// is the instance that raised it.
        /// </summary>
        public static event EventHandler PlostinaOtvoraProceljaChanged;
        void OnPlostinaOtvoraProceljaChanged() {
            if ( PlostinaOtvoraProceljaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                PlostinaOtvoraProceljaChanged(this, null);
            }
        }

    /// <summary>
    /// Raised when any opening's envelope flag changes, which affects GetOplosjeList and
    /// OdrediOplosjeZone.
    /// </summary>
    public event EventHandler ChkOplosjeChanged;
    void OnChkOplosjeChanged()
    {
      if (ChkOplosjeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
      {
        ChkOplosjeChanged(this, null);
      }
    }

    /// <summary>
    /// Raised when any opening's unit count changes, with null arguments.
    /// </summary>
    public event EventHandler BrojOtvoraChanged;
    void OnBrojOtvoraChanged()
    {
      if (BrojOtvoraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
      {
        BrojOtvoraChanged(this, null);
      }
    }

    /// <summary>
    /// Raised when any opening's PlostinaW changes, which feeds every area sum above.
    /// </summary>
    public event EventHandler PlostinaWChanged;
    void OnPlostinaWChanged()
    {
      if (PlostinaWChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
      {
        PlostinaWChanged(this, null);
      }
    }

    /// <summary>
    /// The only forwarder of this group that passes the opening's original event arguments on.
    /// </summary>
    public event EventHandler GradjevniDioChanged;
    void OnGradjevniDioChanged(EventArgs e)
    {
      if (GradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
      {
        GradjevniDioChanged(this, e);
      }
    }

        /// <summary>
        /// Subscribers receive the opening, not the collection, as sender, and null arguments.
        /// </summary>
        public event EventHandler OtvorDifuzijaChanged;
        void OnOtvorDifuzijaChanged(Otvor otvor) {
            if ( OtvorDifuzijaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                OtvorDifuzijaChanged(otvor, null);
            }
        }

        /// <summary>
        /// Zone changes keep the opening's GeneralObjectChangedEventArgs for subscribers.
        /// </summary>
        public event EventHandler ZonaChanged;
        void OnZonaChanged(GeneralObjectChangedEventArgs e) {
            if ( ZonaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                ZonaChanged(this, e);
            }
        }

        /// <summary>
        /// Uw changes keep the opening's GeneralObjectChangedEventArgs; they affect GetSumUwByZona.
        /// </summary>
        public event EventHandler UwChanged;
        void OnUwChanged(GeneralObjectChangedEventArgs e) {
            if ( UwChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load ) {
                UwChanged(this, e);
            }
        }

        #endregion // public events
    }
}
