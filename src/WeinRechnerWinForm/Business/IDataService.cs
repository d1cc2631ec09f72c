using Weinrechner.Models;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    /// <summary>
    /// Die Schnittstelle für den DataService
    /// 
    /// Die Schnittstelle enthält das Lesen und Schreiben der Einstellungen sowie die PDF-Ausgabe der Ergebnisse
    /// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Settings access; the implementation may throw when the settings file or the consent
        /// element is missing.
        /// </summary>
        bool ReadSettings();
        /// <summary>
        /// Stores the consent value passed in.
        /// </summary>
        void WriteSettings(bool best);
        void CreatePdf(Ergebnis_gen_Vs ergebnis);
        void CreatePdf(Ergebnis_aus_VS ergebnis);
        void CreatePdf(Ergebnis_grw_VS ergebnis);
        void CreatePdf(Ergebnis_ges_VS ergebnis);
        void CreatePdf(Ergebnis_Anreich ergebnis);
        void CreatePdf(Ergebnis_Konz ergebnis);
        void CreatePdf(Ergebnis_GHE ergebnis);
        /// <summary>
        /// Variants numbered 2 to 5 take the same type, so they are told apart by name only, not by
        /// overload resolution.
        /// </summary>
        void CreatePdf2(Ergebnis_GHE ergebnis);
        void CreatePdf3(Ergebnis_GHE ergebnis);
        void CreatePdf4(Ergebnis_GHE ergebnis);
        void CreatePdf5(Ergebnis_GHE ergebnis);
        void CreatePdf(Ergebnis_rueck_VS ergebnis);
        void CreatePdf1(Ergebnis_rueck_VS ergebnis);
        void CreatePdf2(Ergebnis_rueck_VS ergebnis);
        void CreatePdf(Ergebnis_Entsäu ergebnis);
        void CreatePdf1(Ergebnis_Entsäu ergebnis);
        void CreatePdf(Ergebnis_Mengen ergebnis);
        void CreatePdf(Ergebnis_Analyse ergebnis);
        void CreatePdf(Ergebnis_Misch ergebnis);

        //Brennwertberechnung
        void CreatePdf(Ergebnis_brenn ergebnis);
        void CreatePdf(Ergebnis_brenn_wein ergebnis);

    }
}
