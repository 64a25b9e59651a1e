/*
 * Loads and holds the pipe sections (DionicaCjevovoda) of one distribution subsystem. The
 * constructor reads that subsystem's rows from the V3_DioniceCjevovoda view. If there are no rows
 * it builds 18 default sections; if there are exactly nine it adds nine more with the other
 * insulation state. CreateDionice builds one set of nine from the first three entries of the
 * VrstaDionice and PozicijaCjevovoda catalogues. Callers then look sections up by Id, through the
 * base-class Find overloads, or by type, position and insulation with GetObjectBy.
 */
using System.Collections;
using System.Data.OleDb;
using System.Data.SqlClient;
using Basics;
using DataBase;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	public class DionicaCjevovodaCollection: Collection
	{
		#region Attributes & Properties
		private PodsustavRazvoda _grijanjePodsustavRazvoda;
		#endregion


		public DionicaCjevovodaCollection ( PodsustavRazvoda podsustavRazvoda) 
		{
            this.ChildObject = this;		
			_grijanjePodsustavRazvoda = podsustavRazvoda;

            string queryString = "SELECT * FROM V3_DioniceCjevovoda WHERE IdPodsustaviRazvoda='";

            // The subsystem Id goes inside the single quote left open at the end of queryString,
            // so only rows with that IdPodsustaviRazvoda are returned.
            DbDataReader reader = ManageDB.GetDataReader(queryString + podsustavRazvoda.Id + "'");

			if (reader.HasRows)
			{
				while (reader.Read())
				{
					DionicaCjevovoda dionicaCjevovoda = null;
                    // Each section is built from the reader's current row, so it has to be created
                    // before the next Read moves the reader on.
                    dionicaCjevovoda = new DionicaCjevovoda(reader);
					this.Add(dionicaCjevovoda)                ;
				}

				// Exactly nine loaded rows means only one insulation state was stored; the other
				// nine sections are then created with the opposite insulation state.
				if (this.Count == 9)
				{
                    // SpecialLoading and a false SpecialLoadingFlag are in effect only while the
                    // missing nine are created. Afterwards the flag goes back to true and the
                    // state to Running, whatever the state was before.
                    SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.SpecialLoading;
                    SharedGlobals.Instance.SpecialLoadingFlag = false;
                    // Example: if the first loaded section has CijeviIzoliraneBool true, the nine
                    // added sections get false, which gives 18 sections in total.
                    CreateDionice(podsustavRazvoda, !this[0].CijeviIzoliraneBool);                   
                    SharedGlobals.Instance.SpecialLoadingFlag = true;
                    SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Running;
				}
			}
			else
			{
				// With no stored rows, the uninsulated set is added first (indexes 0-8) and the
				// insulated set second (indexes 9-17).
				this.CreateDionice(podsustavRazvoda, false); 
                this.CreateDionice(podsustavRazvoda, true); 
			}

            // The reader is closed on both branches, after the loaded rows have been read.
            reader.Close();
			SubscribeEvents();
		}

        private void CreateDionice(PodsustavRazvoda podsustavRazvoda, bool cijeviIzolirane)
        {
            // The nine sections are added in position-major order: position 0 with types 0, 1 and
            // 2, then position 1, then position 2. The offset within the set is position*3 + type,
            // so type 1 at position 2 lands at offset 7.
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[0], cijeviIzolirane));               
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[0], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[0], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[1], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[1], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[1], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[2], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[2], cijeviIzolirane));
            this.Add(new DionicaCjevovoda(podsustavRazvoda, VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[2], cijeviIzolirane));           
        }

		#region Standard Methods: Dispose, (Subscribe), (Unsubscribe)
		/// <summary>
		/// Event handlers are detached before List.Clear, so the child objects are unsubscribed
		/// while they are still in the list.
		/// </summary>
		public override void Dispose()
		{
			UnsubscribeEvents();
			this.UnsubscribeChildObjects();
			List.Clear();
		}

		private void SubscribeEvents()
		{
		}

		private void UnsubscribeEvents()
		{
		}

		#endregion

		#region Add & Remove

        public override void Add()
		{
		}        

        public override void Add(object o)
		{
			base.Add(o);
		}

        public override void Remove(object o)
        {
            base.Remove(o);
        }

		#endregion

		#region CollectionBase overrides

		/// <summary>
		/// Read-only typed access. The as cast gives null instead of throwing if the stored item is
		/// not a DionicaCjevovoda.
		/// </summary>
		public DionicaCjevovoda this[int index] 
		{
            get 
			{
				return base[index] as DionicaCjevovoda;
			}
		}

        public DionicaCjevovoda Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as DionicaCjevovoda;
		}

        public DionicaCjevovoda Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as DionicaCjevovoda;
		}

        public DionicaCjevovoda Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as DionicaCjevovoda;
		}
		/// <summary>
		/// An int argument binds to this overload rather than to Find(object). So Find(5) scans the
		/// list by Id and returns the first match, or null if none matches.
		/// </summary>
		public DionicaCjevovoda Find(int Id){
			foreach (DionicaCjevovoda dionicaZaPretraziti in this) {
				if(dionicaZaPretraziti.Id == Id) return dionicaZaPretraziti;
			}
			return null;
		}
		#endregion

        #region "Public Methods"

        /// <summary>
        /// Returns the first section whose type record, position record and insulation flag all
        /// equal the arguments, or null if none does.
        /// </summary>
        public DionicaCjevovoda GetObjectBy(VrstaDionice_Record vrstaDionice, PozicijaCjevovoda_Record pozicijaCjevovoda, bool izoliraneCijevi)
        {
            DionicaCjevovoda temp = null;

            foreach (DionicaCjevovoda var in this)
            {
                if (var.VrstaDionice_Record == vrstaDionice && var.PozicijaCjevovoda == pozicijaCjevovoda && var.CijeviIzoliraneBool == izoliraneCijevi)
                {
                    temp = var;
                    break;
                }
            }

            return temp;
        }

        #endregion
    }

}
