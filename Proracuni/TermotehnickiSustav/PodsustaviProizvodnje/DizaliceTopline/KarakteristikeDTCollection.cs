/*
 * KarakteristikeDTCollection holds the KarakteristikaDT items of one DizalicaTopline. The
 * constructor loads that owner's rows from V3_KarakteristikeDT and recalculates each item before
 * adding it, and only then subscribes to three owner events. A change to the standard operating
 * point or to the user COP/output input empties and rebuilds the items from StandardnaRadnaTocka,
 * recalculates them and raises OblikKarakteristikaChanged. A change of output at the operating
 * point only recalculates the items and raises IznosPodatkaChange. Through ICustomTypeDescriptor,
 * a property grid sees one "#i" property per item, and Dispose detaches the collection from its
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav;
using System.Collections.ObjectModel;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// With ExpandableObjectConverter, a property grid can expand the collection into the per-item
    /// descriptors that GetProperties builds.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KarakteristikeDTCollection : Collection, ICustomTypeDescriptor
    {
        /// <summary>
        /// This is the owner whose Id selects the rows to load. Its events are subscribed in
        /// SubscribeEvents and removed in Dispose.
        /// </summary>
        DizalicaTopline _dizalicaTopline;

        public KarakteristikeDTCollection(DizalicaTopline dizalicaTopline)
        {
            base.ChildObject = this;
            _dizalicaTopline = dizalicaTopline;
            // Only rows whose IdDizaliceTopline matches the owner's Id are read. The Id is
            // concatenated into the SQL text as a quoted string.
            DbDataReader rdr = ManageDB.GetDataReader("SELECT * FROM V3_KarakteristikeDT WHERE IdDizaliceTopline = '" + dizalicaTopline.Id.ToString() + "'");
            while (rdr.Read())
            {
                KarakteristikaDT newKarkK = new KarakteristikaDT(rdr);
                // Each item is recalculated before Add, and Add also hooks its IznosPodatkaChange.
                newKarkK.AzurirajProracun();

                this.Add(newKarkK);
            }
            rdr.Close();

            // Owner events are attached after loading, so no rebuild handler runs while the
            // collection is still being filled.
            SubscribeEvents();
        }

        /// <summary>
        /// Dispose detaches from the owner's events, then from the base child objects, and then
        /// empties the underlying List.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            base.UnsubscribeChildObjects();
            List.Clear();
        }

        /// <summary>
        /// SubscribeEvents and UnsubscribeEvents must list the same three handlers. A handler added
        /// in one and missing from the other would keep the owner referencing this collection after
        /// Dispose.
        /// </summary>
        void SubscribeEvents()
        {
            _dizalicaTopline.StandardnaTockaChange += DizalicaTopline_StandardnaRadnaTockaChanged;
            _dizalicaTopline.UcinakURadnojTockiChange += DizalicaTopline_UcinakURadnojTockiChange;
            _dizalicaTopline.KorisnickiUnos_COP_ucinak_changed += DizalicaTopline_KorisnickiUnos_COP_ucinak_changed;
        }
        void UnsubscribeEvents()
        {
            _dizalicaTopline.StandardnaTockaChange -= DizalicaTopline_StandardnaRadnaTockaChanged;
            _dizalicaTopline.UcinakURadnojTockiChange -= DizalicaTopline_UcinakURadnojTockiChange;
            _dizalicaTopline.KorisnickiUnos_COP_ucinak_changed -= DizalicaTopline_KorisnickiUnos_COP_ucinak_changed;
        }

        #region ICustomTypeDescriptor

        /// <summary>
        /// These members delegate to TypeDescriptor with noCustomTypeDesc set to true. That returns
        /// the default metadata for this instance without calling back into this descriptor.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true); ;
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
        /// KarakteristikeDTDescriptor describes the item at position idx as a property named "#idx"
        /// whose value is the item itself. The item is captured in the constructor, so the
        /// descriptor keeps pointing to it even after the collection is rebuilt.
        /// </summary>
        public class KarakteristikeDTDescriptor : PropertyDescriptor
        {
            KarakteristikeDTCollection collection;
            int index = -1;

            KarakteristikaDT karakteristika;
            /// <summary>
            /// One StringBuilder is shared by Name and DisplayName, and each getter resets Length
            /// to 0 before appending.
            /// </summary>
            StringBuilder sb;
            
            public KarakteristikeDTDescriptor(KarakteristikeDTCollection coll, int idx) : base("#" + idx.ToString(), null)
            {
                this.collection = coll;
                this.index = idx;
                this.karakteristika = coll[idx];
                sb = new StringBuilder();
            }

            public override AttributeCollection Attributes
            {
                get
                {
                    return new AttributeCollection(null);
                }
            }


            public override bool CanResetValue(object component)
            {
                return true;
            }

            public override Type ComponentType
            {
                get
                {
                    return this.collection.GetType();
                }
            }

            /// <summary>
            /// For an item with Theta_sc 35, the display name is "Za θsc = 35°C". The double uses
            /// default formatting.
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    sb.Length = 0;

                    sb.Append("Za θsc = ");
                    sb.Append(karakteristika.Theta_sc);
                    sb.Append("°C");
                    return sb.ToString();
                }
            }

            public override string Description
            {
                get
                {
                    return "Pregled i uređivanje karakteristika dizalice topline za temperaturu standardne radne točke.";
                }
            }

            /// <summary>
            /// GetValue ignores component and always returns the captured item.
            /// </summary>
            public override object GetValue(object component)
            {
                return karakteristika;
            }

            /// <summary>
            /// The property reports itself as writable, but SetValue and ResetValue are empty, so
            /// assigning or resetting through this descriptor changes nothing.
            /// </summary>
            public override bool IsReadOnly
            {
                get
                {
                    return false;
                }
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

            /// <summary>
            /// PropertyType is the runtime type of the captured item.
            /// </summary>
            public override Type PropertyType
            {
                get
                {
                    return karakteristika.GetType();
                }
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

        /// <summary>
        /// The attribute filter is ignored, and the full list is returned.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// GetProperties builds a new descriptor for each index on every call, so the number of
        /// properties follows the current List.Count.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Create a new collection object PropertyDescriptorCollection
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            for (int i = 0; i < List.Count; i++)
            {
                KarakteristikeDTDescriptor pd = new KarakteristikeDTDescriptor(this, i);
                pds.Add(pd);
            }
            return pds;
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion ICustomTypeDescriptor

        #region base overrides

        
        /// <summary>
        /// The parameterless Add does nothing, so items are only added through Add(object).
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// o is expected to be a KarakteristikaDT. Its IznosPodatkaChange is then forwarded by
        /// KarakteristikaDT_IznosPodatkaChange.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as KarakteristikaDT).IznosPodatkaChange += this.KarakteristikaDT_IznosPodatkaChange;
        }

        /// <summary>
        /// The handler is removed before the base removal, mirroring Add.
        /// </summary>
        public override void Remove(object o)
        {
            (o as KarakteristikaDT).IznosPodatkaChange -= this.KarakteristikaDT_IznosPodatkaChange;
            base.Remove(o);
        }
        /// <summary>
        /// The typed indexer returns null if the stored object is not a KarakteristikaDT.
        /// </summary>
        public new KarakteristikaDT this[int index]
        {
            get { return (base[index] as KarakteristikaDT); }
        }

        /// <summary>
        /// FindByTheta_sc scans linearly for the item whose Theta_sc is nearest to theta_sc. With
        /// items 35, 45 and 55 and a query of 42, 35 (difference 7) is replaced by 45 (difference
        /// 3), and 45 is kept. Because the comparison is strict, a tie keeps the earlier item, and
        /// an empty collection returns null.
        /// </summary>
        public KarakteristikaDT FindByTheta_sc(double theta_sc)
        {
            KarakteristikaDT result = null;

            foreach (KarakteristikaDT karakteristika in this)
            {
                if (result == null)
                {
                    result = karakteristika;
                }
                else
                {
                    if (Math.Abs(karakteristika.Theta_sc - theta_sc) < Math.Abs(result.Theta_sc - theta_sc))
                    {
                        result = karakteristika;
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// These typed wrappers return null when the base search finds nothing or finds an object
        /// of another type.
        /// </summary>
        public new KarakteristikaDT Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as KarakteristikaDT);
        }

        public new KarakteristikaDT Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as KarakteristikaDT);
        }

        public new KarakteristikaDT Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as KarakteristikaDT);
        }

        /// <summary>
        /// Find(int) returns the first item whose Id matches, or null.
        /// </summary>
        public KarakteristikaDT Find(int Id)
        {
            foreach (KarakteristikaDT karakteristika in this)
            {
                if (karakteristika.Id == Id)
                {
                    return karakteristika;
                }
            }
             
            return null;
        }

        #endregion base overrides

        #region Proracun

        /// <summary>
        /// Recalculates every item in list order.
        /// </summary>
        public void AzurirajSveKarakteristike()
        {
            foreach (KarakteristikaDT karakteristika in this)
            {
                karakteristika.AzurirajProracun();
            }
        }


        /// <summary>
        /// DefinirajKarakteristike empties this collection, then creates BrojKarakteristikaDT new
        /// items. Each new item is added to dizalicaTopline.Karakteristike and given Theta_sc from
        /// the same index. With a count of 2 and Theta_sc {35, 55}, two items are created, for 35
        /// and 55. Theta_sc needs at least that many entries.
        /// </summary>
        public void DefinirajKarakteristike(DizalicaTopline dizalicaTopline)
        {
            ObrisiSveIzKolekcije(this);
            StandardnaRadnaTockaRecord standardnaRadnaTocka = dizalicaTopline.StandardnaRadnaTocka;

            for (int index = 0; index < standardnaRadnaTocka.BrojKarakteristikaDT; index++)
            {
                KarakteristikaDT nova = new KarakteristikaDT(dizalicaTopline);

                dizalicaTopline.Karakteristike.Add(nova);
                // Theta_sc is assigned after the Add, so the item is already subscribed when the
                // value changes.
                nova.Theta_sc = standardnaRadnaTocka.Theta_sc[index];

                DefinirajUcinak_COP_Unos(nova, standardnaRadnaTocka);
                DefinirajUcinak_COP_Relativni(nova, standardnaRadnaTocka);
            }
        }
        #region Definiranje ucinaka za korisni unos

        /// <summary>
        /// For each temperature in Theta_sk_unos_list, this defines the user-input output and COP
        /// entries under an int key. The cast truncates toward zero, so 7.9 gives 7 and -2.5 gives
        /// -2, and 7.2 and 7.8 both give key 7.
        /// </summary>
        public void DefinirajUcinak_COP_Unos(KarakteristikaDT karakteristika, StandardnaRadnaTockaRecord standardnaRadnaTocka)
        {

            foreach (double theta in standardnaRadnaTocka.Theta_sk_unos_list)
            {
                int key = (int)theta;
                karakteristika.DefinirajTempUcinakKorisnika(key);
                karakteristika.DefinirajTempCOPKorisnika(key);
            }
        }


        #endregion Definiranje ucinaka za korisni unos

        #region Definiranje ucinaka za relativni unos

        /// <summary>
        /// Does the same for Theta_sk_racunanje_list, defining the relative output and COP entries
        /// with the same truncated keys.
        /// </summary>
        public void DefinirajUcinak_COP_Relativni(KarakteristikaDT karakteristika, StandardnaRadnaTockaRecord standardnaRadnaTocka)
        {
            foreach (double theta in standardnaRadnaTocka.Theta_sk_racunanje_list)
            {
                int key = (int)theta;

                karakteristika.DefinirajTempUcinakRelativni(key);
                karakteristika.DefinirajTempCOPRelativni(key);
            }
        }


        #endregion Definiranje ucinaka za relativni unos


        /// <summary>
        /// Items are removed from the last index down to 0, so the indexes still to be visited stay
        /// valid. Each item goes through the overridden Remove, which detaches its handler.
        /// </summary>
        void ObrisiSveIzKolekcije(Collection kolekcija)
        {
            int count = kolekcija.Count - 1;

            for (int index = count; index >= 0; index--)
            {
                kolekcija.Remove(kolekcija[index]);
            }
        }
        #endregion Proracun


        #region events

        #region OblikKarakteristikaChange
        public event EventHandler OblikKarakteristikaChanged;
        /// <summary>
        /// The event is raised only when it has subscribers, SharedGlobals.GlobalEventsFlag is set
        /// and the application is not closing. The sender is this and the args are null.
        /// </summary>
        void OnOblikKarakteristikaChanged()
        {
            if (OblikKarakteristikaChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                OblikKarakteristikaChanged(this, null);
            }
        }
        #endregion

        #region IznosPodatka Change
        public event EventHandler IznosPodatkaChange;
        /// <summary>
        /// Uses the same guard as OnOblikKarakteristikaChanged.
        /// </summary>
        void OnIznosPodatkaChange()
        {
            if (IznosPodatkaChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                IznosPodatkaChange(this, null);
            }
        }
        #endregion

        #region PrimaryValue_COP_Ucinak_changed
        /// <summary>
        /// The items are rebuilt from the sender, which is expected to be a DizalicaTopline, and
        /// then recalculated. Only after that are the shape change and the global property change
        /// announced.
        /// </summary>
        public void DizalicaTopline_KorisnickiUnos_COP_ucinak_changed(object sender, EventArgs e)
        {
            DefinirajKarakteristike(sender as DizalicaTopline);
            AzurirajSveKarakteristike();
            this.OnOblikKarakteristikaChanged();
            Logika.OnPropertyValueChanged();
        }

        #endregion

        #region UcinakURadnojTocki_Change
        /// <summary>
        /// Output at the operating point does not change which items exist, so they are only
        /// recalculated and a value change is raised.
        /// </summary>
        public void DizalicaTopline_UcinakURadnojTockiChange(object sender, EventArgs e)
        {
            AzurirajSveKarakteristike();
            this.OnIznosPodatkaChange();
            Logika.OnPropertyValueChanged();
        }
        #endregion

        #region StandardnaRadnaTockaChanged
        public void DizalicaTopline_StandardnaRadnaTockaChanged(object sender, EventArgs e)
        {
            DefinirajKarakteristike(sender as DizalicaTopline);
            AzurirajSveKarakteristike();

            this.OnOblikKarakteristikaChanged();
            Logika.OnPropertyValueChanged();
        }
        #endregion

        #region RadnuTockuDT_IznosChange
        /// <summary>
        /// An item's value change is re-raised as the collection's own IznosPodatkaChange, with
        /// this as the sender.
        /// </summary>
        public void KarakteristikaDT_IznosPodatkaChange(object sender, EventArgs e)
        {
            this.OnIznosPodatkaChange();
        }
        #endregion

        #endregion events


    }
}
