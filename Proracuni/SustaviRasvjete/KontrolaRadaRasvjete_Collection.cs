/*
 * Keeps a single, lazily built list of the two lighting control modes, Manual and Auto, and
 * narrows the choice by the presence detection id. GetList leaves out Auto when BezDetekcije is
 * passed, and GetDefault(int) then picks Manual, so the offered list and the default agree.
 * Dispose clears the entries and resets the instance for a rebuild on next access.
 */
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class KontrolaRadaRasvjete_Collection : Basics.Collection
    {
        private static KontrolaRadaRasvjete_Collection _instance;

        private KontrolaRadaRasvjete_Collection()
        {
            ChildObject = this;
            // Manual must stay ahead of Auto, because GetDefault(int) walks the list in this
            // order. With BezDetekcije it is the check on the first item that returns Manual, so
            // reversing the order would return Auto instead.
            Add(new KontrolaRadaRasvjete(1, "Manual", 0.2, 0.3, 0.4, true));
            Add(new KontrolaRadaRasvjete(2, "Auto", 0.75, 0.77, 0.85, false));
        }

        public static KontrolaRadaRasvjete_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new KontrolaRadaRasvjete_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public enum Enums
        {
            Manual = 1,
            Auto = 2
        };

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add() { }

        public KontrolaRadaRasvjete this[int index] => base[index] as KontrolaRadaRasvjete;

        public KontrolaRadaRasvjete Find(int Id)
        {
            foreach (KontrolaRadaRasvjete item in this)
                if (item.Id == Id)
                    return item;

            return null;
        }

        public KontrolaRadaRasvjete Find(string tempVrsta)
        {
            foreach (KontrolaRadaRasvjete item in this)
                if (item.Naziv == tempVrsta)
                    return item;

            return null;
        }

        public KontrolaRadaRasvjete GetDefault()
        {
            foreach (KontrolaRadaRasvjete item in this)
                if (item.Default)
                    return item;

            return null;
        }

        /// <summary>
        /// Example: with the BezDetekcije id, Manual (id 1) passes the first test and is returned.
        /// With any other id, Manual fails both tests and Auto (id 2) is returned next. Null comes
        /// back only if neither entry is in the list.
        /// </summary>
        public KontrolaRadaRasvjete GetDefault(int detekcijaPrisutnistiId)
        {
            foreach (KontrolaRadaRasvjete item in this)
            {
                if (detekcijaPrisutnistiId == (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije && item.Id == (int)KontrolaRadaRasvjete_Collection.Enums.Manual)
                    return item;
                else if (item.Id == (int)KontrolaRadaRasvjete_Collection.Enums.Auto)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change it without touching the shared
        /// collection. With BezDetekcije only Manual is returned; otherwise both entries come back
        /// in stored order.
        /// </summary>
        public List<KontrolaRadaRasvjete> GetList(int detekcijaPrisutnistiId)
        {
            List<KontrolaRadaRasvjete> tempList = new List<KontrolaRadaRasvjete>();

            foreach (KontrolaRadaRasvjete item in this)
            {
                if (detekcijaPrisutnistiId == (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije && item.Id == (int)KontrolaRadaRasvjete_Collection.Enums.Auto)
                    continue;
                else
                    tempList.Add(item);               
            }

            return tempList;
        }
    }
}
