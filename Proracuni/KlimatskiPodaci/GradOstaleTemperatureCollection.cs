/*
 * Loads every row of GradoviOstaleTemperature into one shared collection of GradOstaleTemperature
 * objects the first time Instance is read. Later reads return the same collection until Dispose
 * empties it and clears the reference, and then the next read queries again. Records created from
 * a Grad add themselves here. The typed indexer and Find overloads cast base results with as,
 * which gives null for items of another type.
 */
using System.Collections.Generic;

namespace Proracuni.KlimatskiPodaci
{
	public class GradOstaleTemperatureCollection : Basics.Collection
	{
		#region default code

		static GradOstaleTemperatureCollection instance;
		GradOstaleTemperatureCollection()
		{
			ChildObject = this;
		}
		public static GradOstaleTemperatureCollection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new GradOstaleTemperatureCollection();

					/////////////////////////
					// punjenje kolekcije prema kwerendiju
					/////////////////////////
					
					System.Data.Common.DbDataReader dbReader = DataBase.ManageDB.GetDataReader("SELECT * FROM GradoviOstaleTemperature");
  			 
					while (dbReader.Read())
					{
						// Each item is built from the current reader row; on the server that
						// constructor parses the columns itself in LoadData.
						Proracuni.KlimatskiPodaci.GradOstaleTemperature childObject = new Proracuni.KlimatskiPodaci.GradOstaleTemperature(dbReader);
						instance.Add(childObject);
					}
					dbReader.Close();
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
		public new GradOstaleTemperature this[int index]
		{
			get { return base[index] as GradOstaleTemperature; }
		}

		public new GradOstaleTemperature Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as GradOstaleTemperature;
		}
		public new GradOstaleTemperature Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as GradOstaleTemperature;
		}
		public new GradOstaleTemperature Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as GradOstaleTemperature;
		}
		#endregion

		/// <summary>
		/// An int argument binds here rather than to Find(object). It scans the items in order and
		/// returns the first whose IdGradovi equals Id, or null.
		/// </summary>
		public GradOstaleTemperature Find(int Id)
		{
			foreach (GradOstaleTemperature got in this)
			{
				if (got.IdGradovi == Id)
					return got;
			}

			return null;
		}
	}
}
