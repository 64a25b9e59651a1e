/*
 * Loads every row of GradoviOsnovniPodaci into one shared collection of GradOsnovniPodaci objects
 * the first time Instance is read. Later reads return the same collection until Dispose empties it
 * and clears the reference, and then the next read runs the query again. The typed indexer and
 * Find overloads cast the base results with as, which gives null when an item is not of this type.
 */
using System.Collections.Generic;

namespace Proracuni.KlimatskiPodaci
{
	public class GradOsnovniPodaciCollection : Basics.Collection
	{
		#region default code

		static GradOsnovniPodaciCollection instance;
		GradOsnovniPodaciCollection()
		{
			ChildObject = this;
		}
		public static GradOsnovniPodaciCollection Instance
		{
			get
			{
				// If loading throws, instance goes back to null before the exception is rethrown,
				// so a later read runs the query again instead of returning a half-filled
				// collection.
				if (instance == null)
				{
					instance = new GradOsnovniPodaciCollection();
					try
					{

					/////////////////////////
					// punjenje kolekcije prema kwerendiju
					/////////////////////////
					
					System.Data.Common.DbDataReader dbReader = DataBase.ManageDB.GetDataReader("SELECT * FROM GradoviOsnovniPodaci");
  			 
					while (dbReader.Read())
					{
						Proracuni.KlimatskiPodaci.GradOsnovniPodaci childObject = new Proracuni.KlimatskiPodaci.GradOsnovniPodaci(dbReader);
						instance.Add(childObject);
					}
					dbReader.Close();
					}
					catch
					{
						instance = null;
						throw;
					}
				}

				return instance;
			}
			private set
			{
				instance = value;
			}
		}
		public override void Dispose()
		{
			this.List.Clear();
			Instance = null;
		}
		public override void Add()
		{

		}
		public new GradOsnovniPodaci this[int index]
		{
			get { return base[index] as GradOsnovniPodaci; }
		}

		public new GradOsnovniPodaci Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as GradOsnovniPodaci;
		}
		public new GradOsnovniPodaci Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as GradOsnovniPodaci;
		}
		public new GradOsnovniPodaci Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as GradOsnovniPodaci;
		}
		#endregion

		/// <summary>
		/// An int argument binds here rather than to Find(object). It scans the items in order and
		/// returns the first whose IdGradovi equals Id, or null.
		/// </summary>
		public GradOsnovniPodaci Find(int Id)
		{
			foreach(GradOsnovniPodaci gop in this)
			{
				if (gop.IdGradovi == Id)
					return gop;
			}

			return null;
		}
	}
}
