/*
 * Loads every row of the V3_PodsustaviSpremnika view into one lazily created shared collection,
 * building an AkumulacijskiSpremnikToplineGrijanje, AkumulacijskiSpremnikToplinePTV or
 * AkumulacijskiSpremnikToplineHladenja for each row according to its TipPodsustavaSpremnika code.
 * Each item added through Add(object) has its own ProracunChanged hooked to a handler. That
 * handler re-raises the change through the static ProracunChanged event, so a form can listen in
 * one place for edits to any item. Lookup, filtering and bulk-removal helpers walk the shared
 * Instance, matching items by id, by linked SustavGrijanja, SustavPripremePTV or SustavHladenja,
 * and by type code. Dispose clears the items and resets the singleton, so the next Instance access
 * queries the database again.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Basics;
using DataBase;

#endregion

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    public class AkumulacijskiSpremnikToplineGeneric_Collection : Collection
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first Instance read and is set back
        /// to null by Dispose.
        /// </summary>
        private static AkumulacijskiSpremnikToplineGeneric_Collection instance = null;

        /// <summary>
        /// Event za informiranje form o promjenama 
        /// </summary>
        public static event EventHandler ProracunChanged;

        #region Constructors
        /// <summary>
        /// Private so that the only way to build the collection is through the Instance getter. The
        /// code column is read as a string and compared with "0", "1" and "2". For example, a row
        /// whose TipPodsustavaSpremnika is 1 becomes an AkumulacijskiSpremnikToplinePTV.
        /// </summary>
        private AkumulacijskiSpremnikToplineGeneric_Collection()
        {
            base.ChildObject = this;

            System.Data.Common.DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM V3_PodsustaviSpremnika");
            while (dataReader.Read())
            {
                AkumulacijskiSpremnikToplineGeneric item = null;

                if (dataReader["TipPodsustavaSpremnika"].ToString() == "0")
                {
                    item = new AkumulacijskiSpremnikToplineGrijanje(dataReader);
                }
                else if (dataReader["TipPodsustavaSpremnika"].ToString() == "1")
                {
                    item = new AkumulacijskiSpremnikToplinePTV(dataReader);
                }
                else if (dataReader["TipPodsustavaSpremnika"].ToString() == "2")
                {
                    item = new AkumulacijskiSpremnikToplineHladenja(dataReader);
                }

                // Rows are added through the overridden Add(object), so each loaded item is
                // already wired to the change relay when construction finishes.
                Add(item);
            }
            // Closed only after the loop has consumed every row, because each item's constructor
            // reads its values from the current row of the open reader.
            dataReader.Close();

            SubscribeEvents();
        }
        #endregion

        #region Properties
        public static AkumulacijskiSpremnikToplineGeneric_Collection Instance
        {
            get
            {
                // The first read of Instance runs the constructor and so queries the database;
                // later reads return the same object until Dispose clears it.
                if (instance == null)
                {
                    instance = new AkumulacijskiSpremnikToplineGeneric_Collection();
                }
                return instance;
            }

            private set { instance = value; }
        }

        public AkumulacijskiSpremnikToplineGeneric this[int index]
        {
            get
            {
                // Uses an as cast, so an element of another type comes back as null instead of
                // throwing.
                return base[index] as AkumulacijskiSpremnikToplineGeneric;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Metoda za dispose objekta
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();

            List.Clear();
            // Goes through the private setter to null the singleton. The cleared object is then no
            // longer reachable through Instance, and the next access reloads every row from the
            // view.
            Instance = null;
        }
        /// <summary>
        /// Metoda za subscribe evenata
        /// </summary>
        private void SubscribeEvents()
        {           
        }
        /// <summary>
        /// Metoda za unsubscribe evenata
        /// </summary>
        private void UnsubscribeEvents()
        {          
        }
        /// <summary>
        /// The items as a list; a copy, so callers can change it without touching the collection.
        /// </summary>
        public List<AkumulacijskiSpremnikToplineGeneric> GetList()
        {
            return GetList<AkumulacijskiSpremnikToplineGeneric>();
        }

        public override void Add()
        {            
        }
        /// <summary>
        /// Metoda za dodavane objekta
        /// </summary>
        public override void Add(object o)
        {
            // Handler is attached after the base add. Remove detaches it with -= before the base
            // remove, so a removed item no longer raises the collection-level event.
            base.Add(o);
            (o as AkumulacijskiSpremnikToplineGeneric).ProracunChanged += AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;
           
        }
        /// <summary>
        /// Metoda za brisanje objekta
        /// </summary>
        public override void Remove(object o)
        {
            (o as AkumulacijskiSpremnikToplineGeneric).ProracunChanged -= AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;

            base.Remove(o);
           
        }
        /// <summary>
        /// Metoda za pronalaženje objekta unutar liste
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as AkumulacijskiSpremnikToplineGeneric;
        }
        /// <summary>
        /// Metoda za pronalaženje objekta unutar liste
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as AkumulacijskiSpremnikToplineGeneric;
        }
        /// <summary>
        /// Metoda za pronalaženje objekta unutar liste
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as AkumulacijskiSpremnikToplineGeneric;
        }
        public AkumulacijskiSpremnikToplineGeneric Find(int Id)
        {
            // Linear scan that returns the first item whose Id equals the argument, or null when
            // none matches or the collection is empty.
            foreach (AkumulacijskiSpremnikToplineGeneric item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// Metoda za vraćanje akumulacijskih spremnika toplina sa određenim sustavom grijanja
        /// </summary>
        public List<AkumulacijskiSpremnikToplineGeneric> GetListBySustavGrijanja(SustavGrijanja sustavGrijanja)
        {
            List<AkumulacijskiSpremnikToplineGeneric> lista = new List<AkumulacijskiSpremnikToplineGeneric>();
            // Iterates the shared Instance, not necessarily this object, and returns a new list.
            // The result is empty when nothing is linked to the given SustavGrijanja.
            foreach (AkumulacijskiSpremnikToplineGeneric item in AkumulacijskiSpremnikToplineGeneric_Collection.Instance)
            {
                if (sustavGrijanja == item.SustavGrijanja)
                {
                    lista.Add(item);
                }
            }
            return lista;
        }
        /// <summary>
        /// Metoda za brisanje spremnika vezanih uz određeni sustav grijanja
        /// </summary>
        public void Remove(SustavGrijanja sustavGrijanja)
        {
            int range = Instance.Count;
            // Walks from the last index down so that removing an element does not shift the ones
            // still to be checked. For example, with 3 items where indices 0 and 1 match, i runs
            // 2, 1, 0 and both removals hit the intended items.
            for (int i = range - 1; i >= 0; i--)
            {
                if (AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i].SustavGrijanja == sustavGrijanja)
                {
                    Remove(AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i]);
                }
            }
        }
        /// <summary>
        /// Metoda za brisanje spremnika vezanih uz određeni sustav pripreme PTV-a
        /// </summary>
        public void Remove(SustavPripremePTV sustavPripremePTV)
        {
            int range = Instance.Count;
            for (int i = range - 1; i >= 0; i--)
            {
                if (AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i].SustavPripremePTV == sustavPripremePTV)
                {
                    Remove(AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i]);
                }
            }
        }
        /// <summary>
        /// Metoda za brisanje spremnika vezanih uz određeni sustav hladenja
        /// </summary>
        public void Remove(SustavHladenja sustavHladenja)
        {
            int range = Instance.Count;
            for (int i = range - 1; i >= 0; i--)
            {
                if (AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i].SustavHladenja == sustavHladenja)
                {
                    Remove(AkumulacijskiSpremnikToplineGeneric_Collection.Instance[i]);
                }
            }
        }
        /// <summary>
        /// Metoda koja provjerava dali je spremnik topline definiran
        /// </summary>
        public bool AkumulacijskiSpremnikToplineDefinirani(SustavGrijanja sustavGrijanja)
        {
            // True when at least one item in Instance is linked to the given SustavGrijanja.
            return GetListBySustavGrijanja(sustavGrijanja).Count > 0;
        }
        /// <summary>
        /// Metoda koja provjerava dali je spremnik topline validni
        /// </summary>
        public bool AkumulacijskiSpremnikToplineValidni(SustavGrijanja sustavGrijanja)
        {
            // Starts as true, so a SustavGrijanja with no linked items counts as valid. The loop
            // stops at the first item whose ErrorList reports errors.
            bool validni = true;

            List<AkumulacijskiSpremnikToplineGeneric> lista = GetListBySustavGrijanja(sustavGrijanja);
            foreach (AkumulacijskiSpremnikToplineGeneric item in lista)
            {
                if (item.ErrorList.HasErrors)
                {
                    validni = false;
                    break;
                }
            }

            return validni;
        }
        /// <summary>
        /// Metoda za vraćanje akumulacijskih spremnika toplina grijanja sa određenim sustavom grijanja
        /// </summary>
        public List<AkumulacijskiSpremnikToplineGrijanje> GetListAkumulacijskiSpremnikToplineGrijanje(SustavGrijanja sustavGrijanja)
        {
            List<AkumulacijskiSpremnikToplineGrijanje> lista = new List<AkumulacijskiSpremnikToplineGrijanje>();
            foreach (AkumulacijskiSpremnikToplineGeneric item in AkumulacijskiSpremnikToplineGeneric_Collection.Instance)
            {
                // Both the linked system and the TIP_SPREMNIKA_GRIJANJE code must match. The as
                // cast yields the typed item that the constructor created for that code.
                if (item.SustavGrijanja == sustavGrijanja && item.TipPodsustavaSpremnika == AkumulacijskiSpremnikToplineGeneric.TIP_SPREMNIKA_GRIJANJE)
                {
                    lista.Add(item as AkumulacijskiSpremnikToplineGrijanje);
                }
            }
            return lista;
        }
        /// <summary>
        /// Metoda za vraćanje akumulacijskih spremnika toplina PTV sa određenim sustavom grijanja
        /// </summary>
        public List<AkumulacijskiSpremnikToplinePTV> GetListAkumulacijskiSpremnikToplinePTV(SustavGrijanja sustavGrijanja)
        {
            List<AkumulacijskiSpremnikToplinePTV> lista = new List<AkumulacijskiSpremnikToplinePTV>();
            foreach (AkumulacijskiSpremnikToplineGeneric item in AkumulacijskiSpremnikToplineGeneric_Collection.Instance)
            {
                // Same filter as the heating variant, but it keeps only items whose type code
                // equals TIP_SPREMNIKA_PTV.
                if (item.SustavGrijanja == sustavGrijanja && item.TipPodsustavaSpremnika == AkumulacijskiSpremnikToplineGeneric.TIP_SPREMNIKA_PTV)
                {
                    lista.Add(item as AkumulacijskiSpremnikToplinePTV);
                }
            }
            return lista;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Subscribed to every item in Add(object); it forwards the sending item unchanged.
        /// </summary>
        private void AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }

        /// <summary>
        /// Raises the static event only when someone is subscribed, the global events flag is on,
        /// and the application is not in the Loading state. This filters out changes that happen
        /// while data is being loaded.
        /// </summary>
        private void OnProracunChanged(object sender)
        {
            // ovo đe dolaziti samo do izmjena nad objektom akumulator
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                // The original sender item is passed through, with null in place of EventArgs.
                ProracunChanged(sender, null);
            }
        }
        #endregion
    }
}
