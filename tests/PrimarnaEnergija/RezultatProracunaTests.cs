/*
 * Checks the static limits that the certificate's results are held to. The allowed annual heating
 * need grows with the shape factor for a multi-dwelling building and changes with the climate
 * flag. The allowed primary energy depends on building type and climate.
 */
using Proracuni.NSCertifikat;
using Proracuni.RezultatProracuna;
using Tests.Shared;
using Xunit;

namespace PrimarnaEnergijaTests
{
    /// <summary>
    /// The rules the certificate rests on: the regulation's limits of the zone's results.
    /// </summary>
    public class RezultatProracunaTests : IClassFixture<ProjektFixture>
    {
        [Fact]
        public void AllowedHeatingNeedFollowsShapeFactorOnlyForResidentialBuildings()
        {
            VrstaZgrade visestambena = VrstaZgrade_Collection.Instance.Find(1);
            VrstaZgrade uredska = VrstaZgrade_Collection.Instance.Find(3);

            Assert.Equal(40.50f, RezultatProracuna.DopustenaQhnd(visestambena, 0.10f, true), 2);
            Assert.Equal(52.675f, RezultatProracuna.DopustenaQhnd(visestambena, 0.50f, true), 2);
            Assert.Equal(74.99f, RezultatProracuna.DopustenaQhnd(visestambena, 2.00f, true), 2);
            Assert.Equal(45.99f, RezultatProracuna.DopustenaQhnd(visestambena, 1.50f, false), 2);
            // An office building and a null type both return -1 for the heating-need limit.
            Assert.Equal(-1, RezultatProracuna.DopustenaQhnd(uredska, 0.50f, true));
            Assert.Equal(-1, RezultatProracuna.DopustenaQhnd(null, 0.50f, true));
        }

        [Fact]
        public void AllowedPrimaryEnergyDependsOnTypeAndClimate()
        {
            Assert.Equal(80, RezultatProracuna.DopustenaEprim(VrstaZgrade_Collection.Instance.Find(1), true));
            Assert.Equal(70, RezultatProracuna.DopustenaEprim(VrstaZgrade_Collection.Instance.Find(2), false));
            // A type id outside the covered types also returns -1.
            Assert.Equal(-1, RezultatProracuna.DopustenaEprim(VrstaZgrade_Collection.Instance.Find(9), true));
        }
    }
}
