/*
 * Checks that when a building part is removed from the collection while a room's flag is "Ne", the
 * room's link to it stays empty after the flag returns to "Da", both on the object and in the
 * Prostorije row.
 */
using System;
using Basics;
using DataBase;
using Proracuni.GradjevniDijelovi;
using Proracuni.ZastitaOdSuncevogZracenja;
using Tests.Shared;
using Xunit;

namespace Tests.ZastitaOdSuncevogZracenja
{
    public class ZastitaOdSuncevogZracenjaTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _p;

        public ZastitaOdSuncevogZracenjaTests(ProjektFixture p)
        {
            _p = p;
            // Each test starts with the fixture's zone as the active zone in the shared
            // SharedGlobals instance.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void Room_WallDeletedWhileTheFlagIsOffIsNotBackWhenItIsOn()
        {
            GradjevniDio zid = new GradjevniDio();
            GradjevniDioCollection.Instance.Add(zid);
            var forma = global::ZastitaOdSuncevogZracenja.uiZastitaOdSuncevogZracenja.Instance.FrmProstorija;
            forma.AddProstorija();
            Prostorija soba = forma.SelectedProstorija;
            soba.strZastavica = "Da";
            // The selection text is the one-based collection position, a colon and the name, so
            // index 0 gives "1: " plus the name.
            soba.strGradjevniDio = (GradjevniDioCollection.Instance.GetIndexOf(zid) + 1) + ": " + zid.Naziv;
            Assert.Same(zid, soba.GradjevniDio);

            // The removal happens while the flag is off, so turning it back on must not restore
            // the old link.
            soba.strZastavica = "Ne";
            GradjevniDioCollection.Instance.Remove(zid);
            soba.strZastavica = "Da";

            Assert.Null(soba.GradjevniDio);
            // The stored IdGradjevniDio must read back as 0, not only the in-memory reference.
            Assert.Equal(0, Convert.ToInt32(ManageDB.GetScalar("SELECT IdGradjevniDio FROM Prostorije WHERE Id = " + soba.Id)));
        }
    }
}
