/*
 * Forwards each calculation request to one Berechnungsklasse instance and returns that instance's
 * result object unchanged, adding no checks, conversions or state of its own. The instance is
 * created in the constructor and can be replaced through the property. Every method reads the
 * field at call time, so a replacement takes effect on the next call. No method depends on another
 * having been called first.
 */
using WeinRechnerWinForm.Business;
using WeinRechnerWinForm.Models;
using Weinrechner.Models;

namespace WeinRechnerWinForm
{
    public class Controller
    {
        /// <summary>
        /// The only state in the class, shared by every forwarding method.
        /// </summary>
        private Berechnungsklasse berechnungsklasse;

        public Controller()
        {
            // Created here so the forwarding methods work without the property being set first.
            berechnungsklasse = new Berechnungsklasse();
        }

        /// <summary>
        /// The setter replaces the instance used by all later calls. Assigning null makes each
        /// forwarding method throw a NullReferenceException when it dereferences the field.
        /// </summary>
        public Berechnungsklasse Berechnungsklasse
        {
            get { return berechnungsklasse; }
            set { berechnungsklasse = value; }
        }
        /// <summary>
        /// The value is passed through as given, so zero, negative or out-of-range amounts are
        /// handled only by BerechneVerschnittGenerell.
        /// </summary>
        public Ergebnis_gen_Vs VerschnittGenerellBerechnung(double mengeLiter)
        {
          return berechnungsklasse.BerechneVerschnittGenerell(mengeLiter);
        }

        /// <summary>
        /// The four doubles are forwarded in the same order they are declared. Because all have the
        /// same type, swapping two at a call site still compiles.
        /// </summary>
        public Ergebnis_grw_VS VerschnittBasisBerechnung(double liter_gw, double restzucker_gw, double restzucker_sr, double restzucker_verschnitt)
        {
            return berechnungsklasse.BerechneVerschnittGrundweinbasis(liter_gw, restzucker_gw, restzucker_sr, restzucker_verschnitt);
        }

        public Ergebnis_ges_VS VerschnittGesamtBerechnung(double liter_gv, double restzucker_gw, double restzucker_vw, double restzucker_verschnitt)
        {
            return berechnungsklasse.BerechneVerschnittGesamt(liter_gv, restzucker_gw, restzucker_vw, restzucker_verschnitt);
        }

        public Ergebnis_aus_VS VerschnittAustauschBerechnung(double liter_gw, double verw_vw)
        {
            return berechnungsklasse.BerechneVerschnittAustausch(liter_gw, verw_vw);
        }

        public Ergebnis_rueck_VS VerschnittRueckBerechnung(double liter_vw, double liter_sr, double liter_ges_vw)
        { 
            return berechnungsklasse.BerechneVerschnittRueck(liter_vw, liter_sr, liter_ges_vw);
        }

        public Ergebnis_Anreich AnreicherungBerechnung(double prodart, double mostgew, double anreichspann, double maisch_menge)
        {
            return berechnungsklasse.BerechneAnreicherung(prodart, mostgew, anreichspann, maisch_menge);
        }

        public Ergebnis_Konz KonzBerechnung(double ausgangsmostgew, double zielmostgew, double maisch_menge)
        {
            return berechnungsklasse.BerechneKonz(ausgangsmostgew, zielmostgew, maisch_menge);
        }
        /// <summary>
        /// The region string is passed along with five doubles. GHE2Berechnung takes identical
        /// parameters but calls a different method, so callers choose the variant by which method
        /// they call.
        /// </summary>
        public Ergebnis_GHE GHEBerechnung(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein,double eingabe_landwein,double eingabe_grundwein)
        {
            return berechnungsklasse.BerechneGHE(eingabe_gebiet, ertragsrebfläche, erntemenge,eingabe_qualiwein,eingabe_landwein,eingabe_grundwein);
        }

        public Ergebnis_GHE2 GHE2Berechnung(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein, double eingabe_landwein, double eingabe_grundwein)
        {
            return berechnungsklasse.BerechneGHE2(eingabe_gebiet, ertragsrebfläche, erntemenge, eingabe_qualiwein, eingabe_landwein, eingabe_grundwein);
        }

        /// <summary>
        /// The seven doubles are forwarded positionally in declaration order.
        /// </summary>
        public Ergebnis_Entsäu EntsäuBerechnung(double gs_von, double gs_auf, double em1, double gs2, double ws, double em2, double ent_um)
        {
            return berechnungsklasse.BerechneEntsäu(gs_von, gs_auf, em1,gs2,ws,em2,ent_um);
        }
        public Ergebnis_Mengen MengenBerechnung(string eingabe_gebiet, double ertragsrebfläche, double qba, double tafel,double grundwein)
        {
            return berechnungsklasse.BerechneMengen(eingabe_gebiet, ertragsrebfläche,qba, tafel,grundwein);
        }

        /// <summary>
        /// The ten measured values are forwarded in the same order to BerechneAnalyse.
        /// </summary>
        public Ergebnis_Analyse AnalyseBerechnung(double alk_gl, double zuckerfrei_Ex, double vergärbar_Zucker, double gesamtsäure, double freie_SO2, double ges_SO2, double dichte, double ges_Wein, double menge_SR, double most_SR)
        {
            return berechnungsklasse.BerechneAnalyse(alk_gl, zuckerfrei_Ex, vergärbar_Zucker, gesamtsäure, freie_SO2, ges_SO2, dichte, ges_Wein, menge_SR, most_SR);
        }

        /// <summary>
        /// The call passes m1 through m7 first, then w1 through w7, matching the parameter order of
        /// BerechneMisch.
        /// </summary>
        public Ergebnis_Misch MischBerechnung(double m1, double m2, double m3, double m4, double m5, double m6, double m7, double w1, double w2,double w3, double w4, double w5, double w6, double w7)
        {
            return berechnungsklasse.BerechneMisch(m1, m2, m3, m4, m5, m6, m7,w1,w2,w3,w4,w5,w6,w7);
        }


        /// <summary>
        /// Each Brennwert method takes different inputs and returns its own result type.
        /// </summary>
        public Ergebnis_brenn BrennwertBerechnung(double mostGW, double säure)
        {
            return berechnungsklasse.BerechneBrennwert(mostGW, säure);
        }

        public Ergebnis_brenn_zucker BrennwertZuckerBerechnung(double mostGW)
        {
            return berechnungsklasse.BerechneBrennwertZucker(mostGW);
        }

        public Ergebnis_brenn_wein BrennwertWeinBerechnung(double alk, double glyc, double zucker, double säure)
        {
            return berechnungsklasse.BerechneBrennwertWein(alk, glyc, zucker, säure);
        }
    }
}
