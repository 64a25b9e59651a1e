namespace Proracuni.XMLExport3
{
    public partial class Naselja_Collection : Basics.Collection
    {
        /// <summary>
        /// One instance shared by the whole program; null until first assigned.
        /// </summary>
        private static Naselja_Collection instance;

        /// <summary>
        /// The settlements of the catalogue table Naselja, with the one flagged Default.
        /// </summary>
        private Naselja_Collection()
        {
            ChildObject = this;
            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM Naselja");
            while (dr.Read())
            {
                Add(new Naselja_Record(System.Convert.ToInt32(dr["Id"]), dr["Naziv"].ToString(), System.Convert.ToInt32(dr["Default"]) == 1));
            }
            dr.Close();
        }
    }
}
