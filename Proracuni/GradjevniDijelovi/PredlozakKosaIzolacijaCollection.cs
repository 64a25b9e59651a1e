using System;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Collection of inclined insulations presets
    /// </summary>
    public class PredlozakKosaIzolacijaCollection : Collection
	{
		#region Atributi
		#endregion // Atributi

		#region Constructors and destructor
        /// <summary>
        /// Loads all inclined insulations presets from database
        /// </summary>
        public PredlozakKosaIzolacijaCollection()
		{
            base.ChildObject = this;
            // Loads every sloped-insulation template regardless of parent layer.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakKoseIzolacije");
            while (dr.Read())
			{
                PredlozakKosaIzolacija testObject = new PredlozakKosaIzolacija(dr);
				Add(testObject);
			}
			dr.Close();
		}
        public PredlozakKosaIzolacijaCollection(PredlozakSloj predlozakSloj)
        {
            base.ChildObject = this;
            // Filters by parent layer Id. Unlike the mixed-layer collection, the parent is not
            // kept.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakKoseIzolacije WHERE IdPredlozakSlojevi='" + predlozakSloj.Id + "'");
            while (dr.Read())
            {
                PredlozakKosaIzolacija testObject = new PredlozakKosaIzolacija(dr);
                Add(testObject);
            }
            dr.Close();
        }
        /// <summary>
        /// Clears all list entries of instance
        /// </summary>
        public override void Dispose()
		{
			// Clears the list only; the items are not released.
			this.List.Clear();
		}
		#endregion // Constructors and destructor
		
		#region Properties
		#endregion // Properties

		#region Collection Management
		/// <summary>
		/// Empty on purpose; items come through Add(object).
		/// </summary>
		public override void Add()
		{
		}
        /// <summary>
        /// Adds new list items
        /// </summary>
        /// <param name="o">Inclined insulation preset</param>
		public override void Add(object o)
		{
			// No visual change event here, unlike the mixed-layer collection.
			base.Add(o);			
		}		
        /// <summary>
        /// Removes list item
        /// </summary>
        /// <param name="o">Inclined insulation</param>
        public override void Remove(object o)
		{
			// A null item is ignored.
			if (o != null)
			{
				base.Remove(o);
			}
		}
		#endregion // Collection Management

		#region Search
        public PredlozakKosaIzolacija this[int index]
		{
			get { return base[index] as PredlozakKosaIzolacija; }
		}
        /// <summary>
        /// Generic search with primary key value
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns>null if PrimaryKeyValue not found</returns>
        public PredlozakKosaIzolacija Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as PredlozakKosaIzolacija;
		}
        /// <summary>
        /// Generic search parameterisation
        /// </summary>
        /// <param name="ColumnName">Search column name</param>
        /// <param name="ColumnValue">Search column value</param>
        /// <returns>null if search column value not found</returns>
        public new PredlozakKosaIzolacija Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as PredlozakKosaIzolacija;
		}
        /// <summary>
        /// Generic search parameterisation
        /// </summary>
        /// <param name="ColumnNames">Array of search column names</param>
        /// <param name="ColumnValues">Array od search column values</param>
        /// <returns>null if search columb value not found</returns>
        public PredlozakKosaIzolacija Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as PredlozakKosaIzolacija;
		}
        /// <summary>
        /// Search Inclined insulation preset by id 
        /// </summary>
        /// <param name="Id">Incined insulation preset id</param>
        public PredlozakKosaIzolacija Find(int Id)
        {
            // First item with a matching Id wins; no match gives null.
            foreach (PredlozakKosaIzolacija g in this)
            {
                if (g.Id == Id)
                {
                    return g;
                }
            }
            return null;

        }
        #endregion
    }
}
