/*
 * Reuses the ShemaProracun1 calculation unchanged, passing the mechanical ventilation object to
 * its constructor.
 */
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class ShemaProracun13 : ShemaProracun1
    {
        #region Konstruktor

        public ShemaProracun13(MehanickaVentilacija mehanickaVentilacija) : base(mehanickaVentilacija) { }

        #endregion
    }
}
