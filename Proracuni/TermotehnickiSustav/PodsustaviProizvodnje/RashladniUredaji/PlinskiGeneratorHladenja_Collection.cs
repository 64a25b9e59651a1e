/*
 * Holds PlinskiGeneratorHladenja objects loaded from the database view
 * V3_PlinskiGeneratoriHladenja, either all of them or those of one PodsustavProizvodnjeHladenja,
 * and passes their changes upward. Add(object) hooks each item's ProracunChanged to
 * PlinskiGeneratorHladenja_Changed and Remove(object) unhooks it, so a change in a held item
 * raises the collection's own ProracunChanged through OnProracunChanged. Lookups by Id, Naziv or
 * subsystem scan the list in order and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    public class PlinskiGeneratorHladenja_Collection : Basics.Collection
    {
        private PodsustavProizvodnjeHladenja _podsustavProizvodnjeHladenja;

        private PodsustavProizvodnjeHladenja PodsustavProizvodnjeHladenja
        {
            get { return _podsustavProizvodnjeHladenja; }
            set
            {
                if (_podsustavProizvodnjeHladenja != value)
                {
                    _podsustavProizvodnjeHladenja = value;
                }
            }
        }


        /// <summary>
        /// Constructor for Load of all PlinskiGeneratorHladenja
        /// </summary>
        public PlinskiGeneratorHladenja_Collection()
        {
            ChildObject = this;

            DbDataReader dbReader;
            string sqlString;
            sqlString = "SELECT * FROM V3_PlinskiGeneratoriHladenja";
            dbReader = DataBase.ManageDB.GetDataReader(sqlString);
            // Each row becomes one item built from the reader's current row and goes through Add,
            // so it is subscribed before the constructor returns; an empty view gives an empty
            // collection.
            while (dbReader.Read())
            {
                PlinskiGeneratorHladenja obj = null;

                obj = new PlinskiGeneratorHladenja(dbReader);

                Add(obj);
            }
            dbReader.Close();
        }


        /// <summary>
        /// Constructor for Load of PlinskiGeneratorHladenja of one PodsustavProizvodnjeHladenja
        /// </summary>
        public PlinskiGeneratorHladenja_Collection(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            ChildObject = this;

            _podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;

            DbDataReader dbReader;
            string sqlString;
            // The filter compares IdPodsustaviProizvodnjeHladenja with the given subsystem's Id; a
            // null argument throws here, before any query runs.
            sqlString = "SELECT * FROM V3_PlinskiGeneratoriHladenja WHERE IdPodsustaviProizvodnjeHladenja = " + podsustavProizvodnjeHladenja.Id;
            dbReader = DataBase.ManageDB.GetDataReader(sqlString);
            while (dbReader.Read())
            {
                PlinskiGeneratorHladenja obj = null;

                obj = new PlinskiGeneratorHladenja(dbReader);

                Add(obj);
            }
            dbReader.Close();
        }


        public override void Dispose()
        {
            UnsubscribeChildObjects();
            List.Clear();
        }


        public override void Add() { }
        public override void Add(object obj)
        {
            (obj as PlinskiGeneratorHladenja).ProracunChanged += new EventHandler(PlinskiGeneratorHladenja_Changed);
            base.Add(obj);
        }

        public override void Remove(object obj)
        {
            (obj as PlinskiGeneratorHladenja).ProracunChanged -= new EventHandler(PlinskiGeneratorHladenja_Changed);
            base.Remove(obj);
        }

        public void Remove()
        {
            // Walks from the last index down so removing an item never shifts one not yet visited;
            // with three items it removes index 2, then 1, then 0.
            for (int i = Count - 1; i >= 0; i--)
                    Remove(this[i]);
        }

        public new PlinskiGeneratorHladenja this[int index]
        {
            get { return base[index] as PlinskiGeneratorHladenja; }
        }


        public PlinskiGeneratorHladenja Find(int Id)
        {
            foreach (PlinskiGeneratorHladenja obj in this)
                if (obj.Id == Id)
                    return obj;

            return null;
        }

        public PlinskiGeneratorHladenja Find(string Naziv)
        {
            foreach (PlinskiGeneratorHladenja obj in this)
                if (obj.Naziv == Naziv)
                    return obj;

            return null;
        }

        public PlinskiGeneratorHladenja Find(PodsustavProizvodnje podsustavProizvodnje)
        {
            foreach (PlinskiGeneratorHladenja obj in this)
                if (obj.PodsustavProizvodnjeHladenja.Id == podsustavProizvodnje.Id)
                    return obj;

            return null;
        }

        public PlinskiGeneratorHladenja CreatePlinskiGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            PlinskiGeneratorHladenja newObj = new PlinskiGeneratorHladenja(podsustavProizvodnjeHladenja);
            // Going through Add subscribes the new item, so its later changes reach
            // ProracunChanged.
            Add(newObj);
            return newObj;
        }


        //Events
        private void PlinskiGeneratorHladenja_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public event EventHandler ProracunChanged;
        public void OnProracunChanged()
        {
            // The event fires only when there is a listener, the global events flag is on and the
            // application state is not Zero; the collection is the sender and the event args are
            // null.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag &&
                Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Zero)
                ProracunChanged(this, null);
        }
    }
}
