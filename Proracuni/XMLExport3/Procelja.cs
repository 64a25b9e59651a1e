/*
 * Sums opening areas for each facade orientation of the active zone and formats the totals as
 * strings for XML export. RefreshData runs Setup to rebuild every dictionary with the eight
 * orientation keys. It then passes each opening of the active zone to PribrojiPovrsine once for
 * every orientation where that opening's count is positive. The Get methods read those sums, so
 * RefreshData has to run first: until then the dictionaries are null. Each getter returns "area
 * (type name)" entries joined by "; ", and GetKoeficjent returns the area-weighted mean Ug of one
 * orientation.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.XMLExport3
{
    public class Procelja
    {
        /// <summary>
        /// Orientation codes double as dictionary keys; the set skips 5, and any code outside these
        /// eight makes the getters throw KeyNotFoundException.
        /// </summary>
        public const int SJEVERNO_PROCELJE = 1;
        public const int JUZNO_PROCELJE = 2;
        public const int ZAPADNO_PROCELJE = 3;
        public const int ISTOCNO_PROCELJE = 4;
        public const int SJEVEROISTOCNO_PROCELJE = 6;
        public const int JUGOISTOCNO_PROCELJE = 7;
        public const int JUGOZAPADNO_PROCELJE = 8;
        public const int SJEVEROZAPADNO_PROCELJE = 9;

        /// <summary>
        /// Shared instance, so the sums left by the last RefreshData are visible to every caller.
        /// </summary>
        static Procelja _instance;

        /// <summary>
        /// Each of these three maps an orientation to a map from type Id to summed area: glass area
        /// by glazing type, frame area by frame type, and area by sun-protection device type.
        /// </summary>
        Dictionary<int, Dictionary<int, double>> izvedbaOstakljenja;
        Dictionary<int, Dictionary<int, double>> okvirOstakljenja;
        Dictionary<int, Dictionary<int, double>> zastitaOdSunca;
        /// <summary>
        /// Per orientation, sum of Ug times glass area; divided by normalizatorKoeficijenta, the
        /// summed glass area, to give the weighted mean.
        /// </summary>
        Dictionary<int, double> koeficjentOstakljenja;
        Dictionary<int, double> normalizatorKoeficijenta;

        private Procelja() {}

        public static Procelja Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new Procelja();
                return _instance;
            }
        }

        public Zone.Zona AktivnaZona
        {
            get { return SharedGlobals.Instance.ActiveZona as Zone.Zona; }
        }

        /// <summary>
        /// Clearing before re-adding is required because Dictionary.Add throws on a key that is
        /// already present, so a second RefreshData would fail without it.
        /// </summary>
        private void Setup()
        {
            if (izvedbaOstakljenja == null)
                izvedbaOstakljenja = new Dictionary<int, Dictionary<int, double>>();
            if (okvirOstakljenja == null)
                okvirOstakljenja = new Dictionary<int, Dictionary<int, double>>();
            if (zastitaOdSunca == null)
                zastitaOdSunca = new Dictionary<int, Dictionary<int, double>>();
            if (koeficjentOstakljenja == null)
                koeficjentOstakljenja = new Dictionary<int, double>();
            if (normalizatorKoeficijenta == null)
                normalizatorKoeficijenta = new Dictionary<int, double>();
            izvedbaOstakljenja.Clear();
            okvirOstakljenja.Clear();
            zastitaOdSunca.Clear();
            koeficjentOstakljenja.Clear();
            normalizatorKoeficijenta.Clear();
            izvedbaOstakljenja.Add(SJEVERNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(JUZNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(ZAPADNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(ISTOCNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(SJEVEROISTOCNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(JUGOISTOCNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(JUGOZAPADNO_PROCELJE, new Dictionary<int, double>());
            izvedbaOstakljenja.Add(SJEVEROZAPADNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(SJEVERNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(JUZNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(ZAPADNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(ISTOCNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(SJEVEROISTOCNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(JUGOISTOCNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(JUGOZAPADNO_PROCELJE, new Dictionary<int, double>());
            okvirOstakljenja.Add(SJEVEROZAPADNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(SJEVERNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(JUZNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(ZAPADNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(ISTOCNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(SJEVEROISTOCNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(JUGOISTOCNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(JUGOZAPADNO_PROCELJE, new Dictionary<int, double>());
            zastitaOdSunca.Add(SJEVEROZAPADNO_PROCELJE, new Dictionary<int, double>());
            koeficjentOstakljenja.Add(SJEVERNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(JUZNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(ZAPADNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(ISTOCNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(SJEVEROISTOCNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(JUGOISTOCNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(JUGOZAPADNO_PROCELJE, 0);
            koeficjentOstakljenja.Add(SJEVEROZAPADNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(SJEVERNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(JUZNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(ZAPADNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(ISTOCNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(SJEVEROISTOCNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(JUGOISTOCNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(JUGOZAPADNO_PROCELJE, 0);
            normalizatorKoeficijenta.Add(SJEVEROZAPADNO_PROCELJE, 0);
        }

        /// <summary>
        /// Totals are rebuilt from zero on each call rather than added to, so repeated refreshes do
        /// not double count.
        /// </summary>
        public void RefreshData()
        {
            Setup();
            foreach (Proracuni.Otvori.Otvor otvor in Proracuni.Otvori.OtvorCollection.Instance)
                if (otvor.Zona == AktivnaZona)
                {
                    // The counts are floats, so a fractional count scales the areas
                    // proportionally; a zero or negative count adds nothing for that orientation.
                    if (otvor.BrS > 0)
                        PribrojiPovrsine(otvor, SJEVERNO_PROCELJE, otvor.BrS);
                    if (otvor.BrJ > 0)
                        PribrojiPovrsine(otvor, JUZNO_PROCELJE, otvor.BrJ);
                    if (otvor.BrZ > 0)
                        PribrojiPovrsine(otvor, ZAPADNO_PROCELJE, otvor.BrZ);
                    if (otvor.BrI > 0)
                        PribrojiPovrsine(otvor, ISTOCNO_PROCELJE, otvor.BrI);
                    if (otvor.BrSI > 0)
                        PribrojiPovrsine(otvor, SJEVEROISTOCNO_PROCELJE, otvor.BrSI);
                    if (otvor.BrJI > 0)
                        PribrojiPovrsine(otvor, JUGOISTOCNO_PROCELJE, otvor.BrJI);
                    if (otvor.BrJZ > 0)
                        PribrojiPovrsine(otvor, JUGOZAPADNO_PROCELJE, otvor.BrJZ);
                    if (otvor.BrSZ > 0)
                        PribrojiPovrsine(otvor, SJEVEROZAPADNO_PROCELJE, otvor.BrSZ);
                }
        }

        /// <summary>
        /// Example: PlostinaG 1.5, count 2, Ug 1.1 adds 3.0 to the glazing type's total, 3.3 to
        /// koeficjentOstakljenja and 3.0 to normalizatorKoeficijenta. Type Ids are added with 0 on
        /// first sight so that += has an entry to add to.
        /// </summary>
        private void PribrojiPovrsine(Proracuni.Otvori.Otvor otvor, int procelje, float brojOtvora)
        {
            if (!izvedbaOstakljenja[procelje].ContainsKey(otvor.TipOstakljenja.Id))
                izvedbaOstakljenja[procelje].Add(otvor.TipOstakljenja.Id, 0);
            izvedbaOstakljenja[procelje][otvor.TipOstakljenja.Id] += otvor.PlostinaG * brojOtvora;
            if (!okvirOstakljenja[procelje].ContainsKey(otvor.TipOtvora.Id))
                okvirOstakljenja[procelje].Add(otvor.TipOtvora.Id, 0);
            okvirOstakljenja[procelje][otvor.TipOtvora.Id] += otvor.PlostinaF * brojOtvora;
            if (!zastitaOdSunca[procelje].ContainsKey(otvor.VrstaNaprave.Id))
                zastitaOdSunca[procelje].Add(otvor.VrstaNaprave.Id, 0);
            zastitaOdSunca[procelje][otvor.VrstaNaprave.Id] += otvor.PlostinaW * brojOtvora;
            koeficjentOstakljenja[procelje] += otvor.Ug * (otvor.PlostinaG * brojOtvora);
            normalizatorKoeficijenta[procelje] += otvor.PlostinaG * brojOtvora;
        }

        /// <summary>
        /// Entries follow the order of TipOstakljenjaCollection, not the order openings were added,
        /// and types whose total is not above zero are left out. For example, totals 3 and 1.25
        /// give "3.00 (A); 1.25 (B)". No matching area gives an empty string.
        /// </summary>
        public string GetIzvedbaOstakljenja(int procelje)
        {
            string rez = "";
            int cnt = 0;
            foreach (Proracuni.Otvori.TipOstakljenja tos in Proracuni.Otvori.TipOstakljenjaCollection.Instance)
                if (izvedbaOstakljenja[procelje].ContainsKey(tos.Id))
                    if (izvedbaOstakljenja[procelje][tos.Id] > 0)
                        rez += (cnt++ > 0 ? "; " : "") + XmlGenerator.ZamjeniZarez(string.Format("{0:0.00}", izvedbaOstakljenja[procelje][tos.Id])) + " (" + tos.Ostakljenje + ")";
            return rez;
        }

        /// <summary>
        /// Same pattern as GetIzvedbaOstakljenja, over frame types, labelled with VrstaMaterijala.
        /// </summary>
        public string GetOkvirOstakljenja(int procelje)
        {
            string rez = "";
            int cnt = 0;
            foreach (Proracuni.Otvori.TipOkvira to in Proracuni.Otvori.TipOkviraCollection.Instance)
                if (okvirOstakljenja[procelje].ContainsKey(to.Id))
                    if (okvirOstakljenja[procelje][to.Id] > 0)
                        rez += (cnt++ > 0 ? "; " : "") + XmlGenerator.ZamjeniZarez(string.Format("{0:0.00}", okvirOstakljenja[procelje][to.Id])) + " (" + to.VrstaMaterijala + ")";
            return rez;
        }

        /// <summary>
        /// Same pattern over sun-protection device types, labelled with Vrsta.
        /// </summary>
        public string GetZastitaOdSunca(int procelje)
        {
            string rez = "";
            int cnt = 0;
            foreach (Proracuni.Otvori.VrstaNaprave vn in Proracuni.Otvori.VrstaNapraveCollection.Instance)
                if (zastitaOdSunca[procelje].ContainsKey(vn.Id))
                    if (zastitaOdSunca[procelje][vn.Id] > 0)
                        rez += (cnt++ > 0 ? "; " : "") + XmlGenerator.ZamjeniZarez(string.Format("{0:0.00}", zastitaOdSunca[procelje][vn.Id])) + " (" + vn.Vrsta + ")";
            return rez;
        }

        public string GetKoeficjent(int procelje)
        {
            // With the sums from the PribrojiPovrsine example, 3.3 / 3.0 gives 1.10. An
            // orientation with no glass area gives 0 / 0, which is NaN.
            double koeficijent = koeficjentOstakljenja[procelje] / normalizatorKoeficijenta[procelje];
            // Any result that NumberIsValid rejects is written out as 0.
            if (!SharedGlobals.NumberIsValid(koeficijent))
                koeficijent = 0;
            // The number is formatted to two decimals with the current culture before it goes
            // through ZamjeniZarez.
            return XmlGenerator.ZamjeniZarez(string.Format("{0:0.00}", koeficijent));
        }

    }
}
