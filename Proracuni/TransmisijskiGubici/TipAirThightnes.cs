/*
 * Internal enum, visible only within its assembly; GrijaniNegrijani is value 0.
 */
using System.Data.Common;

using DataBase;//
using Basics;
using Proracuni;
using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;

namespace Proracuni.TransmisijskiGubici
{
    internal enum TipAirThightnes { GrijaniNegrijani, NegrijaniVanjski }
}
