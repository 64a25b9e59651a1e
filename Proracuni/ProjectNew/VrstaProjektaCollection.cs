using System.Collections.Generic;
using System.Data.Common;
using DataBase;
using Basics;

namespace Proracuni.ProjectNew
{
    public class VrstaProjektaCollection : Collection
    {
        #region Private members

        //**************************************************************
        //*
        //* Instance private member
        //*
        //**************************************************************
        private static VrstaProjektaCollection instance;

        #endregion

        #region Constructors

        //*********************************************************
        //*
        //* Default, and only consturctor. Sets value in ChildObjects
        //*   parent class, so data could be loaded.
        //*
        //*********************************************************
        private VrstaProjektaCollection()
        {
            // The base collection needs the concrete child to build its items.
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
        public static VrstaProjektaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before loading so that reads of Instance during the loop return
                    // this collection instead of starting another load.
                    instance = new VrstaProjektaCollection();

                    // Fills in collection object with default values when
                    //   global Instance is accessed
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteProjekta");
                    while (dr.Read())
                    {
                        VrstaProjekta vrstaProjekta = new VrstaProjekta(dr);
                        // Rows flagged as preliminary design are never put into the collection, so
                        // DohvatiIdejniProjekt on Instance always returns null.
                        if (vrstaProjekta.ChkIdejni == false)
                        {
                            instance.Add(vrstaProjekta);
                        }
                    }
                    // On a read error the partly filled collection stays stored and is not
                    // reloaded.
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
            // The next Instance get reloads from the database and filters again.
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
            new VrstaProjekta();
        }
        //*********************************************************
        //*
        //* Indexer object. Calls base find method and returns found 
        //*   item cast as VrstaProjekta 
        //*
        //*********************************************************
        public VrstaProjekta this[int index]
        {
            get
            {
                return base[index] as VrstaProjekta;
            }
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaProjekta 
        //*
        //*********************************************************
        public VrstaProjekta Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaProjekta;
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaProjekta 
        //*
        //*********************************************************
        public VrstaProjekta Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaProjekta;
        }
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaProjekta 
        //*
        //*********************************************************
        public VrstaProjekta Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaProjekta;
        }
        
        //*********************************************************
        //*
        //* Overloaded Find method. Calls base find method and returns found 
        //*   item cast as VrstaProjekta 
        //*
        //*********************************************************
        public VrstaProjekta Find(int Id)
        {
            foreach (VrstaProjekta vrsta in this)
            {
                if (vrsta.Id == Id)
                {
                    return vrsta;
                }
            }
            return null;
        }

        public VrstaProjekta DohvatiGlavniProjekt()
        {
            VrstaProjekta objReturn = null;

            // Searches the static instance, not this, and returns the first item whose flag is
            // set; order follows the database read.
            foreach(VrstaProjekta projekt in instance)
            {
                if (projekt.ChkGlavni == true)
                {
                    objReturn = projekt;
                    break;
                }
            }
            return objReturn;
        }

        public VrstaProjekta DohvatiIdejniProjekt()
        {
            VrstaProjekta objReturn = null;

            foreach (VrstaProjekta projekt in instance)
            {
                // Items with this flag were filtered out when Instance was loaded.
                if (projekt.ChkIdejni == true)
                {
                    objReturn = projekt;
                    break;
                }
            }
            return objReturn;
        }

        public VrstaProjekta DohvatiCertifikat()
        {
            VrstaProjekta objReturn = null;

            foreach (VrstaProjekta projekt in instance)
            {
                // Returns the first certificate type, or null when no loaded row has the flag.
                if (projekt.ChkCertifikat == true)
                {
                    objReturn = projekt;
                    break;
                }
            }
            return objReturn;
        }
        #endregion
    }
}
