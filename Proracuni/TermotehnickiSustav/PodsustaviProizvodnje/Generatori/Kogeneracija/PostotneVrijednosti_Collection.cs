/*
 * Loads every row of the V3_KogeneracijaPostoci view once, on first access to Instance, and wraps
 * each row in a PostotneVrijednosti subtype chosen by its IdVrstaPostotaka column. Callers then
 * fetch entries by position, by Id, or by the pair of IdKogeneracija and IdVrstaPostotaka. The
 * collection also exposes a ProracunChanged event that is raised only when global application
 * flags allow it. Dispose clears the rows and the shared reference, so the next Instance access
 * reads the database again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    public class PostotneVrijednosti_Collection : Basics.Collection
    {
        private static PostotneVrijednosti_Collection _instance;
        private PostotneVrijednosti_Collection()
        {
            ChildObject = this;

            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_KogeneracijaPostoci");

            while(dr.Read())
            {
                PostotneVrijednosti obj = null;

                // The column is compared as text: 1 maps to PostociOpterecenja, 2 to
                // PostociToplinskaEnergija, 3 to PostociIskoristivosti and 4 to
                // ProizElEnergPoPostocima.
                if( dr["IdVrstaPostotaka"].ToString() == "1")
                {
                    obj = new PostociOpterecenja(dr);
                }
                else if (dr["IdVrstaPostotaka"].ToString() == "2")
                {
                    obj = new PostociToplinskaEnergija(dr);
                }
                else if (dr["IdVrstaPostotaka"].ToString() == "3")
                {
                    obj = new PostociIskoristivosti(dr);
                }
                else if (dr["IdVrstaPostotaka"].ToString() == "4")
                {
                    obj = new ProizElEnergPoPostocima(dr);
                }

                Add(obj);
            }

            // Closed only after the loop, because each constructor is handed the reader while it
            // is positioned on its own row.
            dr.Close();
        }
        #region [ singleton implementation ]
        public static PostotneVrijednosti_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PostotneVrijednosti_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        #endregion // singleton implementation

        #region [ overrides ]
        public override void Dispose()
        {
            base.List.Clear();

            Instance = null;
        }

        public override void Add()
        {

        }
        #endregion [ Overrides ]

        /// <summary>
        /// The as cast yields null for an item of another type instead of throwing.
        /// </summary>
        public new PostotneVrijednosti this[int index]
        {
            get { return (base[index] as PostotneVrijednosti); }
        }
        public PostotneVrijednosti Find(int Id)
        {
            foreach (PostotneVrijednosti jedinicaKo in this)
                if (jedinicaKo.Id == Id)
                    return jedinicaKo;
            return null;
        }
        /// <summary>
        /// Both ids must match; returns the first such entry in load order, or null.
        /// </summary>
        public PostotneVrijednosti Find(int idKogeneracija, int idVrstaPostotaka)
        {
            foreach (PostotneVrijednosti jedinicaKo in this)
                if (jedinicaKo.IdKogeneracija == idKogeneracija && jedinicaKo.IdVrstaPostotaka == idVrstaPostotaka)
                    return jedinicaKo;
            return null;
        }
        private void Kogeneracija_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }
        public event EventHandler ProracunChanged;
        public void OnProracunChanged()
        {
            if (ProracunChanged != null)
            {
                // Even with subscribers present, nothing is raised while GlobalEventsFlag is off
                // or the application state is ProjectLoading.
                if (Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.ProjectLoading)
                {
                    // Handlers receive null as the event arguments, not EventArgs.Empty.
                    ProracunChanged(this, null);
                }
            }
        }
    }
}
