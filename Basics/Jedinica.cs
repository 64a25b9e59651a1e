/*
 * Units for values, numbered 0 to 3; MJ is the default.
 */
namespace Basics
{
    public enum Jedinica
    {
        MJ,
        kWh,
        MJ_m2,
        Wh_m2
    }
}
