/*
 * Holds the ordered layers (Sloj) of a building element, loaded from the Slojevi table in
 * RedniBroj order, and re-raises each layer's change events as events of the collection. Adding a
 * layer attaches its handlers, and removing one detaches them and closes the gap in RedniBroj
 * numbering. Move shifts the ordinals between the old and new position, then Sort rebuilds the
 * list in ordinal order and RedoslijedChanged fires. Every collection event is suppressed while
 * the shared application state is Testing. Layers are also shown one per row in a property grid
 * through ICustomTypeDescriptor, and can be split into diffusion sublayers with R of at most 0.25
 * each.
 */
using System;
using System.Collections.Generic;
using Basics;
using Proracuni.Materijali;
using System.ComponentModel;
using DataBase;
using System.Drawing.Design;
using System.Reflection;
using Math = System.Math;

namespace Proracuni.GradjevniDijelovi
{
    public class SlojCollection : Basics.Collection, ICustomTypeDescriptor
    {
        /// <summary>
        /// Set only by the constructor that takes a GradjevniDio; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private GradjevniDio _gradjevniDio;
        /// <summary>
        /// Loads every row of Slojevi, whatever building element it belongs to, and passes each
        /// through Add so its event handlers are attached.
        /// </summary>
        public SlojCollection()
        {
            ChildObject = this;
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Slojevi ORDER BY RedniBroj ASC");
            while (dr.Read())
            {
                Sloj owner = new Sloj(dr);
                Add(owner);
            }
            dr.Close();
            // Subscribed after the load loop, so this collection starts listening to its own
            // CollectionChanged only once the stored layers are in.
            SubscribeEvents();
        }
        /// <summary>
        /// Loads only the layers whose IdGradjevniDijelovi matches the given element's Id, ordered
        /// by RedniBroj so that list position follows the ordinal.
        /// </summary>
        public SlojCollection(GradjevniDio gd)
        {
            ChildObject = this;
            _gradjevniDio = gd;
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Slojevi WHERE IdGradjevniDijelovi='" + gd.Id + "' ORDER BY RedniBroj ASC");
            while (dr.Read())
            {
                Sloj owner = new Sloj(dr);
                Add(owner);
            }
            dr.Close();
            
            SubscribeEvents();
        }

        /// <summary>
        /// Handlers are detached before List.Clear because UnsubscribeEvents walks the current
        /// layers; if the list were cleared first, every layer would stay wired to this collection.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            base.UnsubscribeChildObjects();
            List.Clear();
        }

        #region evenhandlers

        private void SubscribeEvents()
        {
            CollectionChanged += new EventHandler(SlojCollection_CollectionChanged);
        }
        /// <summary>
        /// Removing a newly built EventHandler works because delegates compare equal when they wrap
        /// the same method on the same target.
        /// </summary>
        private void UnsubscribeEvents()
        {
            CollectionChanged -= new EventHandler(SlojCollection_CollectionChanged);
            foreach (Sloj s in this)
            {
                s.ToplinskiOtporChange -= new EventHandler(Sloj_ToplinskiOtporChanged);
                s.VisualChange -= new EventHandler(Sloj_VisualChange);
                s.PlosnaMasaChanged -= new EventHandler(Sloj_PlosnaMasaChanged);
                s.DebljinaChanged -= new EventHandler(Sloj_DebljinaChanged);
                s.ErrorsListChanged -= new EventHandler(SlojCollection_ErrorsListChanged);
            }
        }
        /// <summary>
        /// Each On... method raises its event with this collection as sender and null EventArgs,
        /// and does nothing when there are no subscribers or ApplicationState is Testing.
        /// </summary>
        public event EventHandler RedoslijedChanged;
        public void OnRedoslijedChanged()
        {
            if (RedoslijedChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
                RedoslijedChanged(this, null);
        }
        public event EventHandler ToplinskiOtporChanged;
        public void OnToplinskiOtporChanged()
        {
            if (ToplinskiOtporChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
                ToplinskiOtporChanged(this, null);
        }
        public event EventHandler VisualChange;
        void OnVisualChange()
        {


           if(VisualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
               VisualChange(this, null);
        }
        public event EventHandler PlosnaMasaChanged;
        private void OnPlosnaMasaChanged()
        {
            if (PlosnaMasaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
                PlosnaMasaChanged(this, null);
        }
        public event EventHandler DebljinaChanged;
        private void OnDebljinaChanged()
        {
            if (DebljinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
                DebljinaChanged(this, null);
        }
        public event EventHandler ErrorsListChanged;
        private void OnErrorsListChanged()
        {
            if (ErrorsListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Testing)
                ErrorsListChanged(this, null);
        }
        /// <summary>
        /// These layer handlers re-raise one layer's event as the collection's event, so listeners
        /// learn that something changed but not which layer sent it.
        /// </summary>
        private void Sloj_ToplinskiOtporChanged(object sender, EventArgs e)
        {
            OnToplinskiOtporChanged();
        }
        private void Sloj_VisualChange(object sender, EventArgs e)
        {
            OnVisualChange();
        }
        private void Sloj_PlosnaMasaChanged(object sender, EventArgs e)
        {
            OnPlosnaMasaChanged();
        }
        private void Sloj_DebljinaChanged(object sender, EventArgs e)
        {
            OnDebljinaChanged();
        }
        private void SlojCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChanged();
        }

        /// <summary>
        /// Any change in membership reaches listeners as DebljinaChanged, the same event that a
        /// single layer's thickness change produces.
        /// </summary>
        private void SlojCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnDebljinaChanged();
        }
        #endregion

        /// <summary>
        /// Hidden from the property grid and recomputed on every read by scanning the layers for a
        /// heterogeneous material.
        /// </summary>
        [Browsable(false)]
        public bool HeteroExists
        {
            get
            {
                return CheckIfHeteroExists();
            }
        }

        #region RedniBroj

        public override void Add()
        {
            
        }
        /// <summary>
        /// The base add runs first, then five handlers are attached to the layer; o must be a Sloj,
        /// because for anything else the as cast yields null and the first subscription throws
        /// NullReferenceException.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as Sloj).ToplinskiOtporChange += new EventHandler(Sloj_ToplinskiOtporChanged);
            (o as Sloj).VisualChange += new EventHandler(Sloj_VisualChange);
            (o as Sloj).PlosnaMasaChanged += new EventHandler(Sloj_PlosnaMasaChanged);
            (o as Sloj).DebljinaChanged += new EventHandler(Sloj_DebljinaChanged);
            (o as Sloj).ErrorsListChanged += new EventHandler(SlojCollection_ErrorsListChanged);
            
            
        }
        public override void Remove(object o)
        {
            (o as Sloj).ToplinskiOtporChange -= new EventHandler(Sloj_ToplinskiOtporChanged);
            (o as Sloj).VisualChange -= new EventHandler(Sloj_VisualChange);
            (o as Sloj).PlosnaMasaChanged -= new EventHandler(Sloj_PlosnaMasaChanged);
            (o as Sloj).DebljinaChanged -= new EventHandler(Sloj_DebljinaChanged);
            (o as Sloj).ErrorsListChanged -= new EventHandler(SlojCollection_ErrorsListChanged);
            // Renumbering runs after the base removal, so the removed layer is not shifted and its
            // unchanged RedniBroj serves as the pivot; removing layer 2 of 4 turns ordinals 3 and
            // 4 into 2 and 3.
            base.Remove(o);
            RemoveRedniBroj(o as Sloj);
            
        }
        

        #endregion
        #region Override
        /// <summary>
        /// Typed view of the base indexer; an entry that is not a Sloj comes back as null.
        /// </summary>
        public Sloj this[int index]
        {
            get
            {
                return base[index] as Sloj;
            }
        }
        public Sloj Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Sloj;
        }
        public Sloj Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Sloj;
        }
        public Sloj Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Sloj;
        }
        /// <summary>
        /// Linear scan on Id that returns the first match, or null when no layer has that Id.
        /// </summary>
        public Sloj Find(int Id)
        {
            foreach (Sloj s in this)
            {
                if (s.Id == Id)
                    return s;
            }
            return null;
        }
        #endregion
        #region Dizajn
        /// <summary>
        /// The ICustomTypeDescriptor members below pass noCustomTypeDesc as true, so TypeDescriptor
        /// returns default metadata instead of calling back into this class and recursing.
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
        /// Because the collection itself is returned, a property grid hands this collection as the
        /// component to each item descriptor.
        /// </summary>
        public Object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        /// <summary>
        /// The attribute filter is ignored; the same per-layer descriptors are returned either way.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }
        /// <summary>
        /// Builds one descriptor per list entry, named "#0", "#1" and so on, so a property grid
        /// shows the layers as rows in place of the collection's own properties; the set is rebuilt
        /// on every call, so it follows the current count.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            // Iterate the list of layers
            for (int i = 0; i < this.List.Count; i++)
            {
                // Create a property descriptor for the layer item and add to the property descriptor collection
                SlojCollectionPropertyDescriptor pd = new SlojCollectionPropertyDescriptor(this, i);
                pds.Add(pd);
            }
            // return the property descriptor collection
            return pds;
        }
        #endregion
        /// <summary>
        /// Daje sljedeći redni broj
        /// </summary>
        public int GetNextRedniBroj()
        {
            // Returns the highest RedniBroj plus one, not Count plus one: ordinals 1, 2 and 5 give
            // 6, and an empty collection gives 1.
            int i = 0;
            foreach (Sloj plo in this)
            {
                if (plo.RedniBroj > i)
                {
                    i = plo.RedniBroj;
                }
            }
            return i+1;
        }
        /// <summary>
        /// Uklanjanje sloja i njegovo re-Numerisano
        /// </summary>
        /// <param name="sloj"></param>
        public void RemoveRedniBroj(Sloj sloj)
        {
            // When the base ObjectRemovedEventEnable flag is off, renumbering is skipped entirely
            // and the removed ordinal stays as a gap.
            if (ObjectRemovedEventEnable)
            {
                // The shared moveInProgress flag is true only for the duration of the decrement
                // loop.
                SharedGlobals.Instance.moveInProgress = true;
                foreach (Sloj plo in this)
                {
                    if (plo.RedniBroj > sloj.RedniBroj)
                    {
                        plo.RedniBroj--;
                    }
                }
                SharedGlobals.Instance.moveInProgress = false;
            }
        }


        /// <summary>
        /// Metoda koja se poziva kada se promjeni redni broj nekog sloja
        /// </summary>
        /// <param name="sloj"></param>
        /// <param name="destRedniBroj"></param>
        public void Move(Sloj sloj, int destRedniBroj)
        {
            // The original ordinal is kept as the fixed pivot for both loops, and neither loop
            // touches the moved layer itself. With four layers, moving 1 to 3 turns ordinals 2 and
            // 3 into 1 and 2, then the moved layer becomes 3; moving 3 to 1 turns 1 and 2 into 2
            // and 3, then the moved layer becomes 1.
            int sourceRedniBroj = sloj.RedniBroj;
            // A destination outside 1..Count, or equal to the current ordinal, leaves every
            // ordinal as it is, yet Sort and RedoslijedChanged below still run.
            if (destRedniBroj > 0 && destRedniBroj <= base.Count && destRedniBroj != sourceRedniBroj)//da se ne pomjera izvan kolekcije
            {
                if (destRedniBroj > sourceRedniBroj)//ako se pomjera na nize slojeve
                {
                    //prvo se promjeni sloj koji treba promjeniti, ali ide u negativnom pravcu
                    foreach (Sloj s in this)
                    {
                        if (s.RedniBroj > sourceRedniBroj && s.RedniBroj <= destRedniBroj)
                        {
                            s.RedniBroj--;
                        }
                    }
                }
                else
                {
                    foreach (Sloj s in this)
                    {
                        if (s.RedniBroj < sourceRedniBroj && s.RedniBroj >= destRedniBroj)
                        {
                            s.RedniBroj++;
                        }
                    }
                }
                //na kraju se postavlja sloj na odgovarajuce mjesto
                sloj.RedniBroj = destRedniBroj;
            }
            Sort();
            OnRedoslijedChanged();
        }

        /// <summary>
        /// Rebuilds the inner list by looking up the layer with RedniBroj 1, 2 and so on up to
        /// Count, so it depends on the ordinals being exactly 1..Count with no gaps or duplicates.
        /// </summary>
        private void Sort()
        {
            List<Sloj> mesta = new List<Sloj>();
            for (int i = 0; i < this.Count; i++)
            {
                int j = i + 1;
                mesta.Add(Find("RedniBroj", j));
            }
            // The same layer objects are put back, so the handlers attached in Add stay in place.
            List.Clear();
            foreach (Sloj s in mesta)
            {
                List.Add(s);
            }
        }
        /// <summary>
        /// Daje listu slojeva ispod slojada grijanja
        /// </summary>
        /// <returns></returns>
        public List<Sloj> GetSlojeviIspodGrijanja()
        {
            List<Sloj> slojevi;
            // Returns the layers with a larger RedniBroj than the heating layer, which is itself
            // excluded; ordinals 1 to 5 with heating at 3 give layers 4 and 5.
            Sloj sloj = GetPodnoGrijanje();
            if (sloj != null)
            {
                slojevi = new List<Sloj>();
                foreach (Sloj s in this)
                {
                    if (s.RedniBroj > sloj.RedniBroj)
                    {
                        slojevi.Add(s);
                    }
                }
            }
            else
            {
                slojevi = List as List<Sloj>;
            }
            return slojevi;
        }
        /// <summary>
        /// Daje listu slojeva iznad slojada grijanja
        /// </summary>
        /// <returns></returns>
        public List<Sloj> GetSlojeviIznadGrijanja()
        {
            List<Sloj> slojevi;
            // Mirror of GetSlojeviIspodGrijanja: it returns the layers with a smaller RedniBroj
            // than the heating layer, so heating at 3 gives layers 1 and 2.
            Sloj sloj = GetPodnoGrijanje();
            if (sloj != null)
            {
                slojevi = new List<Sloj>();
                foreach (Sloj s in this)
                {
                    if (s.RedniBroj < sloj.RedniBroj)
                    {
                        slojevi.Add(s);
                    }
                }
            }
            else
            {
                slojevi = List as List<Sloj>;
            }
            return slojevi;
        }
        /// <summary>
        /// Metoda koja daje index sloja povrsinskog grijanja
        /// </summary>
        /// <returns></returns>
        public Sloj GetPodnoGrijanje()
        {
            // Returns the first layer in list order with ChkGrijanjeBool set, or null; both split
            // methods above pivot on it.
            foreach (Sloj plo in this)
            {
                if (plo.ChkGrijanjeBool)
                {
                    return plo;
                }
            }
            return null;
        }
        /// <summary>
        /// Metoda koja daje sloj koji je heterogen
        /// </summary>
        /// <returns></returns>
        public Sloj GetHetero()
        {
            // Returns the first layer whose material has HeteroBool set; CheckIfHeteroExists and
            // HeteroExists depend on it.
            foreach (Sloj plo in this)
            {
                if (plo.Materijal.HeteroBool)
                {
                    return plo;
                }
            }
            return null;
        }
        /// <summary>
        /// Metoda koja provjerava da li postoji heterogeni sloj
        /// </summary>
        /// <returns></returns>
        public bool CheckIfHeteroExists()
        {
            if (GetHetero() != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Metoda koja vraca sloj sa vazduhom
        /// </summary>
        /// <returns></returns>
        public Sloj GetSlojSaZrakom()
        {
            // There is no break, so when several layers are air layers, the last one in list order
            // is returned.
            Sloj sloj = null;
            foreach (Sloj s in this)
            {
                if (s.JeSlojZraka())
                {
                    sloj=s;
                }
            }
            return sloj;
        }
        /// <summary>
        /// Vrača sloj ka u kojem je hidroizolacija, ako se hidroizolacija ne nalazi vraća null
        /// </summary>
        /// <returns></returns>
        public Sloj DohvatiSlojHidroizolacije()
        {
            // Also keeps scanning, so the last layer with ChkHidroBool set wins.
            Sloj sloj = null;
            foreach(Sloj s in this)
            {
                if (s.ChkHidroBool)
                {
                    sloj = s;
                }
            }
            return sloj;
        }
        /// <summary>
        /// Vraća sloj koji je jako ventiliran
        /// </summary>
        /// <returns></returns>
        public Sloj DohvatiSlojJakoVentiliranogZraka()
        {
            // Unlike the two lookups above, this one stops at the first layer that has ChkZrakBool
            // set and ZrakV equal to 3.
            Sloj sloj = null;
            foreach (Sloj s in this)
            {
                if (s.ChkZrakBool && s.ZrakV == 3)
                {
                    sloj = s;
                    break;
                }
            }
            return sloj;
        }
        /// <summary>
        /// Metoda koja daje sloj sa kosim materijalom
        /// </summary>
        /// <returns></returns>
        public Sloj GetKosi()
        {
            // Returns the first layer whose material has KosiBool set, or null; CheckIfKosiExists
            // only tests the result for null.
            foreach (Sloj plo in this)
            {
                if (plo.Materijal.KosiBool)
                {
                    return plo;
                }
            }
            return null;
        }
        /// <summary>
        /// Metoda koja provjerava da li postoji kosi sloj
        /// </summary>
        /// <returns></returns>
        public bool CheckIfKosiExists()
        {
            if (GetKosi() != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Metoda koja daje sloj sa XPS-om
        /// </summary>
        /// <returns></returns>
        public Sloj GetXps()
        {
            // Returns the first layer whose material has XpsBool set, or null; CheckIfXpsExists
            // only tests the result for null.
            foreach (Sloj plo in this)
            {
                if (plo.Materijal.XpsBool)
                {
                    return plo;
                }
            }
            return null;
        }
        /// <summary>
        /// Metoda koja provjerava da li postoji XPS
        /// </summary>
        /// <returns></returns>
        public bool CheckIfXpsExists()
        {
            if (GetXps() != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Nullira R kod svih slojeva
        /// </summary>
        public void ClearR()
        {
            // Delegates to each layer's own ClearR.
            foreach (Sloj s in this)
            {
                s.ClearR();
            }
        }
        /// <summary>
        /// Metoda koja vraca listu Sljoeva difuzija
        /// </summary>
        /// <param name="sloj"></param>
        /// <returns></returns>
        public List<SlojDifuzija> ConvertToSlojDifuzija(Sloj sloj)
        {
            List<SlojDifuzija> temp = new List<SlojDifuzija>();
            // A layer with R up to 0.25 becomes one sublayer with its full thickness and R; a
            // layer with larger R is cut into equal parts, so that no part exceeds 0.25.
            if (sloj.R <= 0.25F)
            {
                SlojDifuzija slojDif = new SlojDifuzija()
                {
                    SlojReference = sloj,
                    ChkHidroBool = sloj.ChkHidroBool,
                    ChkZrakBool = sloj.ChkZrakBool,
                    Materijal = sloj.Materijal,
                    Debljina = sloj.Debljina,
                    R = sloj.R,
                    HeterogeniSlojevi = sloj.HeterogeniSlojevi
                };
                temp.Add(slojDif);
            }
            else
            {
                // Example: R 0.6 and Debljina 12 give broj = ceil(2.4) = 3, so three sublayers
                // each get Debljina 4 and R 0.2; R of exactly 0.5 gives two parts of 0.25.
                int broj = (int)Math.Ceiling(sloj.R / 0.25F);
                for (int i = 0; i < broj; i++)
                {
                    // Every part references the same source Sloj, material and HeterogeniSlojevi;
                    // only thickness and R are divided.
                    SlojDifuzija slojDif = new SlojDifuzija()
                    {
                        SlojReference = sloj,
                        ChkHidroBool = sloj.ChkHidroBool,
                        ChkZrakBool = sloj.ChkZrakBool,
                        Materijal = sloj.Materijal,
                        Debljina = sloj.Debljina / broj,
                        R = sloj.R / broj,
                        HeterogeniSlojevi = sloj.HeterogeniSlojevi
                    };
                    temp.Add(slojDif);
                }
            }
            return temp;
        }
        /// <summary>
        /// Metoda koja dohvata listu slojeva difuzija na osnovu ulazne kolekcije osloja
        /// </summary>
        /// <param name="slojevi"></param>
        /// <returns></returns>
        public List<SlojDifuzija> GetListSlojDifuzija(List<Sloj> slojevi)
        {
            // Sublayers are appended in the order of the given list, and each layer's parts stay
            // together.
            List<SlojDifuzija> list = new List<SlojDifuzija>();
            foreach (Sloj s in slojevi)
            {
                list.AddRange(ConvertToSlojDifuzija(s));
            }
            return list;
        }
        /// <summary>
        /// Metoda koja dohvata listu slojeva difuzija na osnovu svoje kolekcije slojeva
        /// </summary>
        /// <returns></returns>
        public List<SlojDifuzija> GetListSlojDifuzija()
        {
            // Same as the overload above, but runs over this collection in list order.
            List<SlojDifuzija> list = new List<SlojDifuzija>();
            foreach (Sloj s in this)
            {
                list.AddRange(ConvertToSlojDifuzija(s));
            }
            return list;
        }
        /// <summary>
        /// Metoda koja provjerava debljine slojeva, koliko ih ima, da li su u opsegu
        /// </summary>
        public bool ProvjeriDebljineSlojeva()
        {
            // Returns false when any layer has a thickness of exactly 0; an empty collection
            // passes as true.
            bool temp = true;
            foreach (Sloj s in this)
            {
                if (s.Debljina == 0)
                {
                    temp = false;
                }
            }
            return temp;
        }
        /// <summary>
        /// Metoda koja na osnovu ispunjenosti polja za vanjske slojeve prekontroliše da li su parametri određeni po normama
        /// </summary>
        /// <returns></returns>
        public bool ProvjeriIspravnostSlojeva()
        {
            // Stops at the first layer whose ErrorList reports errors; an empty collection returns
            // true.
            bool temp = true;
            foreach (Sloj s in this)
            {
                if (s.ErrorList.HasErrors)
                {
                    temp = false;
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// Dohvata sloj na osnovu id-a sloja
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Sloj u materijalu</returns>
        public static Sloj GetSlojById(int id)
        {
            // Works in two steps: the building element id is read from Slojevi, then the layer is
            // looked up among that element's Slojevi taken from the GradjevniDioCollection
            // singleton, so the returned object is the instance held there.
            string query = "SELECT IdGradjevniDijelovi FROM Slojevi WHERE Id = " + id;
            System.Data.Common.DbDataReader dataReader = ManageDB.GetDataReader(query);
            dataReader.Read();
            int idGradjevniDio = int.Parse(dataReader[0].ToString());
            dataReader.Close();
            GradjevniDio gradjevniDio = GradjevniDioCollection.Instance.GetGradjevniDioByID(idGradjevniDio);
            // Find(int) returns null when that element's collection has no layer with this id.
            return gradjevniDio.Slojevi.Find(id);
        }

        #region CustomTypeDescriptor Members
        /// <summary>
        /// Presents one collection entry as a property; its index is fixed at creation, and
        /// GetProperties builds new descriptors on each call.
        /// </summary>
        public class SlojCollectionPropertyDescriptor : PropertyDescriptor
        {
            SlojCollection collection = null;
            int index = -1;
            /// <summary>
            /// The base name "#" plus the index matches the Name override below.
            /// </summary>
            public SlojCollectionPropertyDescriptor(SlojCollection coll, int idx)
                : base("#" + idx.ToString(), null)
            {
                this.collection = coll;
                this.index = idx;
            }
            public override AttributeCollection Attributes => new AttributeCollection(null);

            public override bool CanResetValue(object component)
            {
                return true;
            }

            public override Type ComponentType => collection.GetType();

            public override string DisplayName
            {
                get
                {
                    
                    Sloj slVeza = collection[index];
                    // The label is 1-based, so index 0 shows as "Sloj 1".
                    return "Sloj " + (index + 1).ToString();
                }
            }
            public override string Description
            {
                get
                {
                    
                    Sloj slVeza = collection[index];
                    return "Pregled i promjena podataka o sloju!";
                }
            }

            /// <summary>
            /// The component argument is ignored; the value is the layer at the stored index of the
            /// captured collection.
            /// </summary>
            public override object GetValue(object component)
            {
                return collection[index];
            }

            public override bool IsReadOnly => false;

            public override string Name => "#" + index.ToString();

            /// <summary>
            /// Taken from the layer's runtime type, so a property grid picks converters and editors
            /// for that type.
            /// </summary>
            public override Type PropertyType => collection[index].GetType();

            public override void ResetValue(object component)
            {
                return;
            }

            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }

            public override void SetValue(object component, object value)
            {
                return;
            }
        }
        #endregion
    }
}
