/*
 * Declares the calculation methods the forms call. Each takes its inputs as plain doubles, and a
 * few also take a region string. Each returns a result object of its own type, which the PDF code
 * reads to render its page.
 */
using Weinrechner.Models;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    /// <summary>
    /// Die Schnittstelle für den BerechnungsService
    /// 
    /// Die Schnittstelle enthält alle Berechnungs-Methoden der Anwendung.
    /// </summary>
    internal interface IBerechnungsService
    {
        /// <summary>
        /// Only a volume is needed here. The other Verschnitt variants below take two to four
        /// doubles.
        /// </summary>
        Ergebnis_gen_Vs BerechneVerschnittGenerellService(double mengeLiter);
        /// <summary>
        /// All arguments are positional doubles. Callers must keep this exact order, because
        /// swapping two values of the same type still compiles but changes the result.
        /// </summary>
        Ergebnis_grw_VS BerechneVerschnittGrundweinbasisService(double liter_gw, double restzucker_gw, double restzucker_sr, double restzucker_verschnitt);
        Ergebnis_ges_VS BerechneVerschnittGesamtService(double liter_gv, double restzucker_gw, double restzucker_vw, double restzucker_verschnitt);
        Ergebnis_aus_VS BerechneVerschnittAustauschService(double liter_gw, double verw_vw);
        Ergebnis_rueck_VS BerechneVerschnittRueckService(double liter_vw, double liter_sr, double liter_ges_vw);
        Ergebnis_Anreich BerechneAnreicherungService(double prodart, double mostgew, double anreichspann, double maisch_menge);
        Ergebnis_Konz BerechneKonzService(double ausgangsmostgew, double zielmostgew, double maisch_menge);
        /// <summary>
        /// GHE and GHE2 have the same parameter list and differ only in the result type they
        /// return. The region is passed as free text.
        /// </summary>
        Ergebnis_GHE BerechneGHEService(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein, double eingabe_landwein, double eingabe_grundwein);
        Ergebnis_GHE2 BerechneGHE2Service(string eingabe_gebiet, double ertragsrebfläche, double erntemenge, double eingabe_qualiwein, double eingabe_landwein, double eingabe_grundwein);
        Ergebnis_Entsäu BerechneEntsäuService(double gs_von, double gs_auf, double em1, double gs2, double ws, double em2, double ent_um);
        Ergebnis_Mengen BerechneMengenService(string eingabe_gebiet, double ertragsrebfläche, double qba, double tafel, double grundwein);
        Ergebnis_Analyse BerechneAnalyseService(double alk_gl, double zuckerfrei_Ex, double vergärbar_Zucker, double gesamtsäure, double freie_SO2, double ges_SO2, double dichte, double ges_Wein, double menge_SR, double most_SR);
        /// <summary>
        /// Takes fourteen positional doubles: seven m values followed by seven w values.
        /// </summary>
        Ergebnis_Misch BerechneMischService(double m1, double m2, double m3, double m4, double m5, double m6, double m7, double w1, double w2, double w3, double w4, double w5, double w6, double w7);

        /// <summary>
        /// The three Brennwert methods return separate result types. Their PDF pages print the
        /// results in kJ and kcal.
        /// </summary>
        Ergebnis_brenn BerechneBrennwertService(double mostGW, double säure);
        Ergebnis_brenn_zucker BerechneBrennwertZuckerService(double mostGW);
        /// <summary>
        /// The wine PDF labels its four inputs in this same order: alcohol, glycerol, sugar, acid.
        /// </summary>
        Ergebnis_brenn_wein BerechneBrennwertWeinService(double alk, double glyc, double zucker, double säure);
    }
}
