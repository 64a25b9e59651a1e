using System.Collections.Generic;
using System.Data.Common;
using DataBase;
using Basics;

namespace Proracuni.ProjectNew
{
    public class VrstaObjektaCollection : Collection
    {
        #region Private members

        //**************************************************************
        //*
        //* Instance private member
        //*
        //**************************************************************
        private static VrstaObjektaCollection instance;

        #endregion

        #region Constructors

        //*********************************************************
        //*
        //* Default, and only consturctor. Sets value in ChildObjects
        //*   parent class, so data could be loaded.
        //*
        //*********************************************************
        private VrstaObjektaCollection()
        {
            // The base collection needs the concrete child to build its items when loading.
            base.ChildObject = this;
        }

        #endregion

        #region Public properties

        //*********************************************************
        //*
        //* Property that has one purpose only, that returns the
        //* one and only instance of collection object - singleton.
        //*
        //*********************************************************
        public static VrstaObjektaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is set before loading, so objects built inside the loop that read
                    // Instance see this same collection rather than starting a second load.
                    instance = new VrstaObjektaCollection();

                    // Fills in collection object with default values when
                    //   global Instance is accessed
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteObjekta");
                    while (dr.Read())
                    {
                        // Built with the reader constructor, which does not insert rows; the
                        // no-argument constructor would add a new row for each.
                        VrstaObjekta vo = new VrstaObjekta(dr);
                        instance.Add(vo);
                    }
                    // On a read error the field already holds a partly filled collection, and
                    // later gets return it without reloading.
                    dr.Close();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        #endregion

        #region Public methods

        //*********************************************************
        //*
        //* Dispose method
        //*
        //*********************************************************
        public override void Dispose()
        {
            // After Dispose the next Instance get reloads everything from the database.
            List.Clear();
            instance = null;
        }
        //*********************************************************
        //*
        //* Overriden add method. "Smarter" method that adds object to
        //*    collection, knowing weather it's database read, or just
        //*    creates new object.
        //*
        //*********************************************************
        public override void Add()
        {
            // The new object adds itself to Instance in its constructor.
            new VrstaObjekta();
        }
        //*********************************************************
        //*
        //* Indexer object. Calls base find method and returns found 
        //*   item cast as VrstaObjekta 
        //*
        //*********************************************************
        public VrstaObjekta this[int index]
        {
            get
            {
                return base[index] as VrstaObjekta;
            }
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaObjekta 
        //*
        //*********************************************************
        public VrstaObjekta Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaObjekta;
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaObjekta 
        //*
        //*********************************************************
        public VrstaObjekta Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaObjekta;
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaObjekta 
        //*
        //*********************************************************
        public VrstaObjekta Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaObjekta;
        }
        
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaObjekta 
        //*
        //*********************************************************
        public VrstaObjekta Find(int Id)
        {
            // Linear search over the loaded items; returns the first with a matching id, or null.
            foreach (VrstaObjekta vrsta in this)
            {
                if (vrsta.Id == Id)
                {
                    return vrsta;
                }
            }
            return null;
        }

        public VrstaObjekta DohvatiStambeneZgrade()
        {
            VrstaObjekta objReturn = null;

            // Works on the static instance, not on this, so it only makes sense when called on
            // Instance.
            foreach(VrstaObjekta objekt in instance)
            {
                // Residential buildings are found by the fixed id 1 in the table; it returns null
                // if that row is absent.
                if (objekt.Id == 1)
                {
                    objReturn = objekt;
                    break;
                }
            }
            return objReturn;
        }

        public VrstaObjekta DohvatiNestambeneZgrade()
        {
            VrstaObjekta objReturn = null;

            foreach (VrstaObjekta objekt in instance)
            {
                // Non-residential buildings use the fixed id 2.
                if (objekt.Id == 2)
                {
                    objReturn = objekt;
                    break;
                }
            }
            return objReturn;
        }

        public VrstaObjekta DohvatiMjesoviteZgrade()
        {
            VrstaObjekta objReturn = null;

            foreach (VrstaObjekta objekt in instance)
            {
                // Mixed-use buildings use the fixed id 3.
                if (objekt.Id == 3)
                {
                    objReturn = objekt;
                    break;
                }
            }
            return objReturn;
        }

        public VrstaObjekta DohvatiSlobodnostojeceZgrade()
        {
            VrstaObjekta objReturn = null;

            foreach (VrstaObjekta objekt in instance)
            {
                // Detached buildings use the fixed id 4, not the Slobodnostojece flag.
                if (objekt.Id == 4)
                {
                    objReturn = objekt;
                    break;
                }
            }
            return objReturn;
        }
        #endregion
    }
}
