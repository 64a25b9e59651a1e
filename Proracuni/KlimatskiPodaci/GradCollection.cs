/*
 * Holds the shared, lazily loaded list of all cities from table Gradovi in RedniBroj order and
 * answers reference-station and climate-zone questions about them. The lookups go through
 * Instance, which loads the table on first use, and Dispose clears the list so that the next read
 * reloads it. The zone choice rests on one threshold: if the temperature for a city's
 * MinTempMjesec is above 3, the city falls in the Primorska zone, otherwise in Kontinentalna.
 * Through ICustomTypeDescriptor the collection shows itself to a property grid as one property per
 * city, named "#0", "#1" and so on, whose value is the Grad object itself.
 */
namespace Proracuni.KlimatskiPodaci
{
    using Basics;
    using DataBase;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class GradCollection : Collection, ICustomTypeDescriptor
    {
        static GradCollection instance;

        GradCollection()
        { ChildObject = this; }

        public static GradCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GradCollection();

                    // ORDER BY RedniBroj fixes the list order, which is also the order of the "#n"
                    // grid properties.
                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Gradovi ORDER BY RedniBroj");
                    while (dr.Read())
                    {
                        Grad grad = new Grad(dr);
                        instance.Add(grad);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Creates a new Grad with the argument false; the collection gains that city only if the
        /// Grad constructor adds it.
        /// </summary>
        public override void Add() { new Grad(false); }

        public Grad this[int index]
        {
            get { return base[index] as Grad; }
        }

        public Grad Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Grad;
        }

        public Grad Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Grad;
        }

        public Grad Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Grad;
        }

        /// <summary>
        /// Linear scan by Id that returns the first match, or null if none matches. An int argument
        /// binds to this overload, not to Find(object).
        /// </summary>
        public Grad Find(int Id)
        {
            foreach (Grad g in this)
            {
                if (g.Id == Id) return g;
            }
            return null;
        }

        public List<Grad> GetListaGradova()
        {
            // Returns a new List, so adding or removing items in it leaves the collection
            // unchanged; the Grad objects themselves are shared.
            List<Grad> listaGradova = new List<Grad>();
            foreach (Grad grad in Instance)
            {
                listaGradova.Add(grad);
            }
            return listaGradova;
        }

        public List<Grad> GetReferentnePostaje()
        {
            List<Grad> refPostaje = new List<Grad>();
            // A city counts as a reference station when its ReferentnaPostaja is the city itself.
            foreach (Grad grad in Instance) { if (grad.ReferentnaPostaja == grad) { refPostaje.Add(grad); } }
            return refPostaje;
        }

        public Grad GetReferentanKontinentalna()
        {
            // Returns the first city in RedniBroj order that is flagged as the Kontinentalna
            // reference, or null if no city is flagged.
            foreach (Grad grad in Instance) { if (grad.ChkReferentanKontinentalna == true) return grad; }
            return null;
        }
        public Grad GetReferentanPrimorska()
        {
            // Returns the first city in RedniBroj order that is flagged as the Primorska
            // reference, or null if no city is flagged.
            foreach (Grad grad in Instance) { if (grad.ChkReferentanPrimorska == true) return grad; }
            return null;
        }

        public Grad OdrediGradReferentneZone(Grad aktivniGrad)
        {
            // Example: a value of exactly 3.0 is not above 3, so the Kontinentalna reference city
            // is returned, while 3.1 returns the Primorska one. The result is null if no city
            // carries the matching flag.
            float minTemp = aktivniGrad.GetTempByMjesec(aktivniGrad.MinTempMjesec);
            Grad referentniGrad = null;
            if (minTemp > 3) { referentniGrad = Instance.GetReferentanPrimorska(); }
            else { referentniGrad = Instance.GetReferentanKontinentalna(); }
            return referentniGrad;
        }

        public string OdrediReferentnuZonu(Grad aktivniGrad)
        {
            // The switch maps the enum value to its name; the starting "" is returned only for a
            // value that neither case lists.
            var refZona = "";

            switch (OdrediReferentnuKlimatskuZonu(aktivniGrad))
            {
                case ReferentnaKlimatskaZona.Primorska:
                    refZona = "Primorska"; break;
                case ReferentnaKlimatskaZona.Kontinentalna:
                    refZona = "Kontinentalna"; break;
            }

            return refZona;
        }

        public ReferentnaKlimatskaZona OdrediReferentnuKlimatskuZonu(Grad aktivniGrad)
        {
            // Uses the same threshold as OdrediGradReferentneZone: a value above 3 gives
            // Primorska, and 3 or below, negatives included, gives Kontinentalna.
            ReferentnaKlimatskaZona refClimaticZone = ReferentnaKlimatskaZona.Kontinentalna;

            float minTemp = aktivniGrad.GetTempByMjesec(aktivniGrad.MinTempMjesec);
            if (minTemp > 3)
            {
                refClimaticZone = ReferentnaKlimatskaZona.Primorska;
            }
            else
            {
                refClimaticZone = ReferentnaKlimatskaZona.Kontinentalna;
            }
            return refClimaticZone;
        }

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
        /// Every property, including the per-city ones, is reported as owned by the collection
        /// itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {

            // The attribute filter is ignored, so filtered and unfiltered requests return the same
            // per-city list.
            return GetProperties();
        }

        /// <summary>
        /// The descriptors are rebuilt on every call, so their number matches List.Count at the
        /// moment of the call.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            //Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            //Iterate the list of cities
            for (int i = 0; i < List.Count; i++)
            {
                //For each city create a property descriptor and add it to the collection
                GradCollectionPropertyDescriptor gpd = new GradCollectionPropertyDescriptor(this, i);
                pds.Add(gpd);
            }
            return pds;
        }

        public class GradCollectionPropertyDescriptor : System.ComponentModel.PropertyDescriptor
        {
            private GradCollection collection = null;
            /// <summary>
            /// Stays -1 only until the constructor runs. After that it is the fixed position this
            /// descriptor reads, so it refers to whichever city sits at that position when read.
            /// </summary>
            private int index = -1;

            /// <summary>
            /// The name is "#" plus the index, for example "#2" for the third city, so names stay
            /// distinct even when two cities share a NazivGrada.
            /// </summary>
            public GradCollectionPropertyDescriptor(GradCollection coll, int idx) : base(("#" + idx.ToString()), null)
            {
                collection = coll;
                index = idx;
            }

            public override AttributeCollection Attributes { get { return new AttributeCollection(null); } }

            public override bool CanResetValue(object component) { return true; }

            public override Type ComponentType { get { return collection.GetType(); } }

            /// <summary>
            /// The label shown in the grid is the city's NazivGrada.
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    Grad g = collection[index];
                    if (g.NazivGrada != null && g.NazivGrada != string.Empty)
                    {
                        return g.NazivGrada;
                    }
                    else { return g.NazivGrada; }
                }
            }

            public override string Description
            {
                get
                {
                    Grad g = collection[index];
                    return "Pregled i promjena podataka o gradu '" + g.NazivGrada + "'";
                }
            }

            public override object GetValue(object component)
            {
                // Returns the Grad object itself. SetValue and ResetValue below do nothing, so
                // assigning a whole new value through this descriptor has no effect.
                return collection[index];
            }

            public override bool IsReadOnly { get { return false; } }

            public override string Name
            {
                get { return "#" + index.ToString(); }
            }

            /// <summary>
            /// The property type is the runtime type of the city at this position, read anew on
            /// each call.
            /// </summary>
            public override Type PropertyType { get { return collection[index].GetType(); } }

            public override void ResetValue(object component) { }

            public override bool ShouldSerializeValue(object component) { return true; }

            public override void SetValue(object component, object value) { }

        }
    }

}
