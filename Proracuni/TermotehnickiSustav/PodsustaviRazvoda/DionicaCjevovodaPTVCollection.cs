/*
 * Loads the pipe sections of one PTV distribution subsystem from the V3_DioniceCjevovodaPTV view.
 * When no rows are stored, it builds a default set instead. The constructor reads rows through a
 * data reader, links each section to the subsystem, and otherwise falls back to CreateDionice,
 * which adds six sections per insulation flag, twelve in all. When exactly 18 rows come back,
 * those are disposed and replaced with the twelve defaults, with the shared application state
 * switched around that rebuild. Lookups scan the list by id, by base column search, or by loop,
 * position and insulation together.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class DionicaCjevovodaPTVCollection : Basics.Collection
    {
        /// <summary>
        /// Owning subsystem, assigned from the constructor argument.
        /// </summary>
        private PodsustaviRazvodaPTV.PodsustavRazvodaPTV _PTVpodsustavRazvoda;

        public DionicaCjevovodaPTVCollection(PodsustaviRazvodaPTV.PodsustavRazvodaPTV podsustavRazvoda)
        {
            // Assigned first, before any of the Add calls below run.
            ChildObject = this;
            this._PTVpodsustavRazvoda = podsustavRazvoda;


            // ako nemaš nikakve dionice dodaj osnovne dionice cjevovoda

            string SqlUpit = "SELECT * FROM V3_DioniceCjevovodaPTV WHERE IdPodsustavRazvodaPTV='" + podsustavRazvoda.Id + "'";

            System.Data.Common.DbDataReader dataReader = DataBase.ManageDB.GetDataReader(SqlUpit);

            // There are three outcomes. No rows gives the twelve defaults. Exactly 18 rows are
            // discarded and replaced by the twelve defaults. Any other count, such as 12 or 7, is
            // kept as read.
            if (dataReader.HasRows)
            {
                while (dataReader.Read())
                {
                    DionicaCjevovodaPTV dionicaCjevovoda = new DionicaCjevovodaPTV(dataReader);
                    // Sections built from a row get their owning subsystem here, while the
                    // constructor used by CreateDionice receives it as an argument.
                    dionicaCjevovoda.PodsustavRazvodaPTV = podsustavRazvoda;
                    Add(dionicaCjevovoda);
                }

                // For the rebuild, the state is set to Normal with the special flag off.
                // Afterwards it is set to SpecialLoading with the flag on, whatever it was before
                // this constructor ran.
                if (Count == 18)
                {
                    Basics.SharedGlobals.Instance.ApplicationState = Basics.SharedGlobals.AppState.Normal;
                    Basics.SharedGlobals.Instance.SpecialLoadingFlag = false;


                    // Walking from the last index down keeps lower indices valid if disposing an
                    // item takes it out of this collection; Clear then empties the list either
                    // way.
                    for (int i = Count - 1; i >= 0; i--)
                    {
                        this[i].Dispose(this[i]);

                    }
                    Clear();

                    // Uninsulated sections are added first and insulated ones second, so indices 0
                    // to 5 carry false and 6 to 11 carry true.
                    this.CreateDionice(podsustavRazvoda, false);
                    this.CreateDionice(podsustavRazvoda, true);
                    Basics.SharedGlobals.Instance.SpecialLoadingFlag = true;
                    Basics.SharedGlobals.Instance.ApplicationState = Basics.SharedGlobals.AppState.SpecialLoading;
                }
            }
            else
            {
                this.CreateDionice(podsustavRazvoda, false);
                this.CreateDionice(podsustavRazvoda, true);
            }

            // The reader is closed only after all rows are read and any rebuild has run, since
            // CreateDionice does not use it.
            dataReader.Close();

            SubscribeEvents();

        }


        /// <summary>
        /// kreira standardne dionice za svaku kombinaciju cirkulacijske petlje i pozicije cjevovoda
        /// </summary>
        /// <param name="podsustavRazvoda"></param>
        /// <param name="cijeviIzolirane"></param>
        void CreateDionice(PodsustaviRazvodaPTV.PodsustavRazvodaPTV podsustavRazvoda, bool cijeviIzolirane)
        {
            // Adds six sections for the given insulation flag, pairing loop entries 0 and 1 with
            // position entries 0, 1 and 2, with the loop varying fastest. The two shared
            // collections must hold at least two and three entries.
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[0], cijeviIzolirane));
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[0], cijeviIzolirane));
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[1], cijeviIzolirane));
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[1], cijeviIzolirane));
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[2], cijeviIzolirane));
            this.Add(new DionicaCjevovodaPTV(podsustavRazvoda, PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PodsustaviRazvoda.PozicijaCjevovoda_Collection.Instance[2], cijeviIzolirane));
        }


        public override void Dispose()
        {
            // The event hooks here are empty. The base's child objects are unsubscribed before the
            // inner list is cleared, so items are dropped without the per-item Dispose used in the
            // constructor.
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
        }

        void SubscribeEvents()
        {
        }

        void UnsubscribeEvents()
        {

        }

        /// <summary>
        /// Sections enter only through Add(object) with a constructed DionicaCjevovodaPTV, because
        /// this overload returns at once.
        /// </summary>
        public override void Add()
        {
            // nema direktnog Add-a!
            return;
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        /// <summary>
        /// Hides the base indexer. The as cast yields null for an element that is not a
        /// DionicaCjevovodaPTV instead of throwing.
        /// </summary>
        new public DionicaCjevovodaPTV this[int index]
        {
            get
            {
                return base[index] as DionicaCjevovodaPTV;
            }
        }

        /// <summary>
        /// Base search results are cast the same way, so a match of another type also comes back as
        /// null.
        /// </summary>
        public DionicaCjevovodaPTV Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as DionicaCjevovodaPTV;
        }

        public DionicaCjevovodaPTV Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as DionicaCjevovodaPTV;
        }

        public DionicaCjevovodaPTV Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as DionicaCjevovodaPTV;
        }

        /// <summary>
        /// Linear scan that returns the first section with that Id, or null when none matches;
        /// later duplicates are never returned.
        /// </summary>
        public DionicaCjevovodaPTV Find(int Id)
        {
            foreach (DionicaCjevovodaPTV i in this)
            {
                if (i.Id == Id)
                {
                    return i;
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the first section whose loop and position records compare equal with == and
        /// whose insulation flag matches, or null otherwise. With the defaults from CreateDionice,
        /// each combination of the shared entries occurs once.
        /// </summary>
        public DionicaCjevovodaPTV GetObjectBy(RazvodPTV.CirkulacijskaPetlja_Record cirkulacijskaPetlja, PozicijaCjevovoda_Record pozicijaCjevovoda, bool izoliraneCijevi)
        {
            DionicaCjevovodaPTV dionicaCjevovoda = null;
            foreach (DionicaCjevovodaPTV dionica in this)
            {
                if (dionica.CirkulacijskaPetlja_Record == cirkulacijskaPetlja && dionica.PozicijaCjevovoda == pozicijaCjevovoda && dionica.CijeviIzoliraneBool == izoliraneCijevi)
                {
                    dionicaCjevovoda = dionica;
                    break;
                }
            }
            return dionicaCjevovoda;
        }
    }

}
