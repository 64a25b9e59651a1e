/*
 * Bit flags for choosing which parts to print, so several can be combined with bitwise OR.
 */
using System;

namespace Basics
{
    [Flags]
    public enum ElementiIspisaEnum
    {
        None = 0,
        IskaznicaPotrebneEnergije = 0b00001,
        TehnickiOpisZgrade = 0b00010,
        ProracunFizikalnihSvojstava = 0b00100,
        PrimijnjeniPropisiNorme = 0b01000,
        EnergetskiCertifikat = 0b10000,
        TermotehnickiSustavi = 0b100000,
        /// <summary>
        /// Equals 1|2|4|8 = 15, so it holds the first four flags and not EnergetskiCertifikat (16)
        /// or TermotehnickiSustavi (32).
        /// </summary>
        IspisCijelogProjekta = 0b01111
    }
}
