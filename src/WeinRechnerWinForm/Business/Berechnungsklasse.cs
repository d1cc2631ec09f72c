/*
 * Thin layer between callers and BerechnungsService. Each Berechne method builds a fresh
 * BerechnungsService, passes its arguments through unchanged and in the same order, and returns
 * the service's result object as it is. No validation, rounding or exception handling happens
 * here, so zero or negative amounts reach the service untouched, and any exception it throws goes
 * to the caller. Because no service instance is kept, calls share no state and can be made in any
 * order.
 */
using WeinRechnerWinForm.Models;
using Weinrechner.Models;

namespace WeinRechnerWinForm.Business
{
    public class Berechnungsklasse
    {
        /// <summary>
        /// This is a public field, not a property. Every Berechnungsklasse instance constructs its
        /// own DataService when created, and callers may replace it.
        /// </summary>
        public IDataService Datenzugriff = new DataService();

        public Ergebnis_gen_Vs BerechneVerschnittGenerell(double mengeLiter)
        {
            var service = new BerechnungsService();
            return service.BerechneVerschnittGenerellService(mengeLiter);
        }

        /// <summary>
        /// All four arguments are doubles, so their order must match the service signature exactly.
        /// Swapping restzucker_gw and restzucker_sr would still compile and silently give a
        /// different result.
        /// </summary>
        public Ergebnis_grw_VS BerechneVerschnittGrundweinbasis(double liter_gw, double restzucker_gw, double restzucker_sr, double restzucker_verschnitt)
        {
            var service = new BerechnungsService();
            return service.BerechneVerschnittGrundweinbasisService(liter_gw, restzucker_gw, restzucker_sr, restzucker_verschnitt);
        }

        /// <summary>
        /// This has the same four-double shape as BerechneVerschnittGrundweinbasis, but it takes
        /// liter_gv and restzucker_vw and calls a different service routine. The two methods are
        /// not interchangeable.
        /// </summary>
        public Ergebnis_ges_VS BerechneVerschnittGesamt(double liter_gv, double restzucker_gw, double restzucker_vw, double restzucker_verschnitt)
        {
            var service = new BerechnungsService();
            return service.BerechneVerschnittGesamtService(liter_gv, restzucker_gw, restzucker_vw, restzucker_verschnitt);
        }

        public Ergebnis_aus_VS BerechneVerschnittAustausch(double liter_gw, double verw_vw)
        {
            var service = new BerechnungsService();
            return service.BerechneVerschnittAustauschService(liter_gw, verw_vw);
        }

        public Ergebnis_rueck_VS BerechneVerschnittRueck(double liter_vw, double liter_sr, double liter_ges_vw)
        {
            var service = new BerechnungsService();
            return service.BerechneVerschnittRueckService(liter_vw, liter_sr, liter_ges_vw);
        }

        /// <summary>
        /// prodart is passed as a double rather than an enum or integer, so any code it carries
        /// reaches the service as a floating-point value.
        /// </summary>
        public Ergebnis_Anreich BerechneAnreicherung(double prodart, double mostgew, double anreichspann, double maisch_menge)
        {
            var service = new BerechnungsService();
            return service.BerechneAnreicherungService(prodart, mostgew, anreichspann, maisch_menge);
        }

        public Ergebnis_Konz BerechneKonz(double ausgangsmostgew, double zielmostgew, double maisch_menge)
        {
            var service = new BerechnungsService();
            return service.BerechneKonzService(ausgangsmostgew, zielmostgew, maisch_menge);
        }

        /// <summary>
        /// BerechneGHE and BerechneGHE2 take identical parameters but call different service
        /// methods and return different types.
        /// </summary>
        public Ergebnis_GHE BerechneGHE(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein, double eingabe_landwein, double eingabe_grundwein)
        {
            var service = new BerechnungsService();
            return service.BerechneGHEService(eingabe_gebiet, ertragsrebfläche, erntemenge, eingabe_qualiwein, eingabe_landwein, eingabe_grundwein);
        }

        public Ergebnis_GHE2 BerechneGHE2(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein, double eingabe_landwein, double eingabe_grundwein)
        {
            var service = new BerechnungsService();
            return service.BerechneGHE2Service(eingabe_gebiet, ertragsrebfläche, erntemenge, eingabe_qualiwein, eingabe_landwein, eingabe_grundwein);
        }

        /// <summary>
        /// This method takes seven positional doubles. If the service's parameter order changes, it
        /// must be changed here too, because the compiler cannot catch a reordering of same-typed
        /// arguments.
        /// </summary>
        public Ergebnis_Entsäu BerechneEntsäu(double gs_von, double gs_auf, double em1, double gs2, double ws, double em2, double ent_um)
        {
            var service = new BerechnungsService();
            return service.BerechneEntsäuService(gs_von, gs_auf, em1, gs2, ws, em2, ent_um);
        }

        public Ergebnis_Mengen BerechneMengen(string eingabe_gebiet, double ertragsrebfläche, double qba, double tafel, double grundwein)
        {
            var service = new BerechnungsService();
            return service.BerechneMengenService(eingabe_gebiet, ertragsrebfläche, qba, tafel, grundwein);
        }

        public Ergebnis_Analyse BerechneAnalyse(
            double alk_gl, double zuckerfrei_Ex, double vergärbar_Zucker, double gesamtsäure, double freie_SO2, double ges_SO2, double dichte, double ges_Wein, double menge_SR, double most_SR)
        {
            var service = new BerechnungsService();
            return service.BerechneAnalyseService(alk_gl, zuckerfrei_Ex, vergärbar_Zucker, gesamtsäure, freie_SO2, ges_SO2, dichte, ges_Wein, menge_SR, most_SR);
        }

        /// <summary>
        /// The fourteen values are passed as m1 to m7 followed by w1 to w7, not interleaved as
        /// pairs. Keep that grouping when calling or changing the service.
        /// </summary>
        public Ergebnis_Misch BerechneMisch(double m1, double m2, double m3, double m4, double m5, double m6, double m7,
            double w1, double w2, double w3, double w4, double w5, double w6, double w7)
        {
            var service = new BerechnungsService();
            return service.BerechneMischService(m1, m2, m3, m4, m5, m6, m7, w1, w2, w3, w4, w5, w6, w7);
        }
        public Ergebnis_brenn BerechneBrennwert(double mostGW, double säure)
        {
            var service = new BerechnungsService();
            return service.BerechneBrennwertService(mostGW, säure);
        }

        /// <summary>
        /// BerechneBrennwertZucker needs only mostGW. BerechneBrennwertWein works from alk, glyc,
        /// zucker and säure instead of a must weight.
        /// </summary>
        public Ergebnis_brenn_zucker BerechneBrennwertZucker(double mostGW)
        {
            var service = new BerechnungsService();
            return service.BerechneBrennwertZuckerService(mostGW);
        }

        public Ergebnis_brenn_wein BerechneBrennwertWein(double alk, double glyc, double zucker, double säure)
        {
            var service = new BerechnungsService();
            return service.BerechneBrennwertWeinService(alk, glyc, zucker, säure);
        }
    }
}
