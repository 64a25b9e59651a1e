namespace Proracuni.XMLExport3
{
    public partial class Naselja_Collection : Basics.Collection
    {
        /// <summary>
        /// One instance shared by the whole program; null until first assigned.
        /// </summary>
        private static Naselja_Collection instance;
    }
}
