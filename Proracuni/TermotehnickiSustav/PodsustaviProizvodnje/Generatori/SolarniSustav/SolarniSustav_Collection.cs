/*
 * Loads SolarniSustavMjesecno records from the V3_SolarniSustavi table into a collection, either
 * all rows or only the rows of one production subsystem. It then re-raises each item's
 * ProracunChanged event as the collection's own. Items enter through Add(object), which subscribes
 * the collection to the item before storing it, and Remove undoes that subscription. The Find
 * overloads are linear searches that return the first match. CreateSolarniSustav builds new items
 * without storing them, picks their purpose from a KonfiguracijaSustava, and sets their
 * additional-heater flag from a checkbox or from a fixed list of configuration codes.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class SolarniSustav_Collection : Basics.Collection
    {
        #region Private fields

        /// <summary>
        /// Owning subsystem; only the filtering constructor sets it, so it stays null after the
        /// parameterless one.
        /// </summary>
        private PodsustavProizvodnje _podsustavProizvodnje;
        #endregion
        #region Main properties

       PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
            set
            {
                if (_podsustavProizvodnje != value)
                {
                    _podsustavProizvodnje = value;
                    
                }
            }
        }

        #endregion
        #region Main Procedures

        public SolarniSustav_Collection()
        {
            // ChildObject is set before any row is loaded, so it is already in place when Add runs
            // for each row.
            this.ChildObject = this;

            // Every row of the table is loaded, whatever subsystem it belongs to.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_SolarniSustavi");

            while (dr.Read())
            {
                SolarniSustavMjesecno solarniSustavMjesecno = null;
                // Each item is built while the reader is on its row, then stored through the
                // Add(object) override so the collection is subscribed to it.
                solarniSustavMjesecno = new SolarniSustavMjesecno(dr);

                this.Add(solarniSustavMjesecno);
            }
            // The reader is closed only after every row has been consumed.
            dr.Close();
        }

        public SolarniSustav_Collection(PodsustavProizvodnje podsustavProizvodnje)
        {
            this.ChildObject = this;
            // The owner is stored before the query so it is already set while the rows are turned
            // into items.
            _podsustavProizvodnje = podsustavProizvodnje;

            // Only rows whose IdPodsustaviProizvodnje equals the given subsystem's Id are loaded;
            // a null subsystem throws here, before any query runs.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_SolarniSustavi WHERE IdPodsustaviProizvodnje = " + podsustavProizvodnje.Id);

            while (dr.Read())
            {
                SolarniSustavMjesecno solarniSustavMjesecno = null;
                solarniSustavMjesecno = new SolarniSustavMjesecno(dr);

                this.Add(solarniSustavMjesecno);
            }
            dr.Close();
        }

        public override void Dispose()
        {
            // Child subscriptions are released before the underlying list is emptied.
            this.UnsubscribeChildObjects();
            this.List.Clear();
        }

        /// <summary>
        /// The parameterless Add does nothing here; items come from the constructors or from
        /// CreateSolarniSustav followed by Add(object).
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object obj)
        {

            // The as cast gives null for any other type, so the next line throws and nothing is
            // stored.
            SolarniSustavMjesecno solarniSustav = (obj as SolarniSustavMjesecno);
            // The handler is attached before base.Add, so the item's changes reach
            // SolarniSustav_Changed from the moment it is in the list.
            solarniSustav.ProracunChanged += new EventHandler(SolarniSustav_Changed);
            base.Add(obj);

        }

        public override void Remove(object obj)
        {
            SolarniSustavMjesecno solarniSustav = (obj as SolarniSustavMjesecno);
            // A new delegate over the same target and method compares equal, so this detaches the
            // handler that Add attached.
            solarniSustav.ProracunChanged -= new EventHandler(SolarniSustav_Changed);
            base.Remove(obj);
        }

        #endregion
        #region Accessors

        public SolarniSustavMjesecno this[int index]
        {
            // Returns null when the element at that index is not a SolarniSustavMjesecno.
            get { return (base[index] as SolarniSustavMjesecno); }
        }

        /// <summary>
        /// With duplicate Ids only the first item is ever returned; null means no match.
        /// </summary>
        public SolarniSustavMjesecno Find(int Id)
        {
            foreach (SolarniSustavMjesecno solarniSustav in this)
            {
                if (solarniSustav.Id == Id)
                    return solarniSustav;
            }

            return null;
        }

        public SolarniSustavMjesecno Find(string Naziv)
        {
            foreach (SolarniSustavMjesecno solarniSustav in this)
            {
                // String == is ordinal and case-sensitive, so "Sustav" does not match "sustav".
                if (solarniSustav.Naziv == Naziv)
                    return solarniSustav;
            }

            return null;
        }
        public SolarniSustavMjesecno Find(PodsustavProizvodnje podsustavProizvodnje)
        {
            foreach (SolarniSustavMjesecno solarniSustav in this)
            {
                // Matching is by subsystem Id, not by reference, so a separately loaded instance
                // of the same subsystem still matches; the argument and the subsystem of each item
                // scanned must not be null.
                if (solarniSustav.PodsustavProizvodnje.Id == podsustavProizvodnje.Id)
                    return solarniSustav;
            }

            return null;
        }


        #endregion
        #region Additional functions

        /// <summary>
        /// The new item is returned without being added to this collection; the caller decides
        /// whether to store it.
        /// </summary>
        public SolarniSustavMjesecno CreateSolarniSustav(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracija)
        {
            NamjenaSolarnogSustava namjena = GetNamjenaSolarnogSustava(konfiguracija);

            SolarniSustavMjesecno solarniSustav = new SolarniSustavMjesecno(podsustavProizvodnje, namjena);

            // Configuration codes that get the additional heater even when the checkbox is off.
            string[] moguciSolarniSustavDodatniGenerator = { "GRI_1_6", "GRI_PTV_2_6", "GRI_PTV_2_7", "GRI_PTV_2_8", "GRI_PTV_2_9", "PTV_3_4" };
            List<string> popisSolarniSustavDodatniGenerator = new List<string>(moguciSolarniSustavDodatniGenerator);

            // Either condition alone is enough. The Oznaka match is exact and case-sensitive. When
            // neither holds, PostojiDodatniGrijac keeps the value the constructor gave it.
            if (konfiguracija.ChkSolarniDodatniGenerator || popisSolarniSustavDodatniGenerator.Contains(konfiguracija.Oznaka))
            {
                solarniSustav.PostojiDodatniGrijac = 1;
            }

            return solarniSustav;
        }

        public SolarniSustavMjesecno CreateSolarniSustav(PodsustavProizvodnje podsustavProizvodnje, NamjenaSolarnogSustava namjenaSolarnogSustava)
        {
            return new SolarniSustavMjesecno(podsustavProizvodnje, namjenaSolarnogSustava);
        }

        /// <summary>
        /// Both ChkSustavGrijanja and ChkSustavPTV checked gives the entry with Id 2,
        /// ChkSustavGrijanja alone Id 3, and ChkSustavPTV alone Id 1. Neither checked also falls
        /// back to Id 2.
        /// </summary>
        private NamjenaSolarnogSustava GetNamjenaSolarnogSustava(KonfiguracijaSustava konfiguracija)
        {
            if ((konfiguracija.ChkSustavGrijanja) && (konfiguracija.ChkSustavPTV))
            {
                return NamjenaSolarnogSustava_Collection.Instance.Find(2);
            }
            else if (konfiguracija.ChkSustavGrijanja)
            {
                return NamjenaSolarnogSustava_Collection.Instance.Find(3);
            }
            else if (konfiguracija.ChkSustavPTV)
            {
                return NamjenaSolarnogSustava_Collection.Instance.Find(1);

            }
            else
            {
                return NamjenaSolarnogSustava_Collection.Instance.Find(2);
            }

        }

        #endregion
        #region Events

        #region Solarni sustavi

        /// <summary>
        /// Trigeriranje ProracunChanged eventa čim se 
        /// </summary>
        /// <param name="sender">Objekt koji je pokrenuo događaj</param>
        /// <param name="e">Argumenti događaja</param>
        private void SolarniSustav_Changed(object sender, EventArgs e)
        {
            // A change in any item is re-raised from the collection, so a listener subscribes once
            // here instead of on every item.
            OnProracunChanged();
        }

        #endregion

        #region Property changes

        /// <summary>
        /// Pokreće se nakon utjecaja na proračun. 
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Pokreće se nakon utjecaja na proračun.
        /// </summary>
        public void OnProracunChanged()
        {
            // Raised only when there are listeners, global events are on and the application is
            // not in ShowDatabase state. Unlike the subsystem's version, it does not check the
            // iterative-calculation flag. EventArgs is null, so handlers must not read e.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.ShowDatabase)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion
        #endregion
    }
}
