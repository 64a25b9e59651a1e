#region

using Basics;

#endregion

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Process-wide cache of all rows, built once on first access and shared by every caller.
    /// </summary>
    public class AlfaKoeficijentTipleCollection : Collection
	{
		#region Private

		private static AlfaKoeficijentTipleCollection instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="AlfaKoeficijentTipleCollection"/> class.
		/// </summary>
		private AlfaKoeficijentTipleCollection()
		{
		    ChildObject = this;
		}

	    #endregion

		#region Public Properties

		/// <summary>
		/// Gets the instance.
		/// </summary>
		public static AlfaKoeficijentTipleCollection Instance
		{
			get
			{
				if (instance == null)
				{
					// The instance is assigned before loading, so a re-entrant access during
					// loading sees the partly filled list instead of starting a second load.
					instance = new AlfaKoeficijentTipleCollection();

					var dr = DataBase.ManageDB.GetDataReader("SELECT * FROM AlfaKoeficijentiTiple");
					// An empty table leaves an empty collection that is still cached and not
					// reloaded.
					while (dr.Read())
					{
						var alfaKoeficijentTiple = new AlfaKoeficijentTiple(dr);
						instance.Add(alfaKoeficijentTiple);
					}
					dr.Close();
				}

				return instance;
			}
			private set { instance = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Disposes the collection.
		/// </summary>
		public override void Dispose()
		{
			// Clears the cached items and drops the singleton, so the next access to Instance
			// reloads everything from the database.
			List.Clear();
			
            Instance = null;
		}

		/// <summary>
		/// Adds the item to collection.
		/// </summary>
		public override void Add()
		{
			// The constructor already adds the new object to this collection.
			new AlfaKoeficijentTiple();
		}

		public AlfaKoeficijentTiple this[int index]
		{
			get { return base[index] as AlfaKoeficijentTiple; }
		}

        /// <summary>
		/// Finds the row in collection.
		/// </summary>
		/// <param name="PrimaryKeyValue">The primary key value.</param>
		/// <returns></returns>
		public new AlfaKoeficijentTiple Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as AlfaKoeficijentTiple;
		}

		/// <summary>
		/// Finds the row via some column.
		/// </summary>
		/// <param name="ColumnName">Name of the column.</param>
		/// <param name="ColumnValue">The column value.</param>
		/// <returns></returns>
		public new AlfaKoeficijentTiple Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as AlfaKoeficijentTiple;
		}

		/// <summary>
		/// Finds the row via some set of column.
		/// </summary>
		/// <param name="ColumnNames">Names of the columns.</param>
		/// <param name="ColumnValues">The column values.</param>
		/// <returns></returns>
		public new AlfaKoeficijentTiple Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as AlfaKoeficijentTiple;
		}

		/// <summary>
		/// Finds the specified item by its Id.
		/// </summary>
		/// <param name="Id">The Id value.</param>
		/// <returns></returns>
		public AlfaKoeficijentTiple Find(int Id)
		{
			// Linear scan that returns the first match, or null when no item has that id.
			foreach (AlfaKoeficijentTiple alfaKoeficijentTiple in this)
			{
				if(alfaKoeficijentTiple.Id == Id) return alfaKoeficijentTiple;
			}

			return null;
		}

		#endregion
    }
}
