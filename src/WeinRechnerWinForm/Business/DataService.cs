/*
 * Implements IDataService as a pass-through layer with no fields of its own. Settings are read and
 * written through XmlHelper. Each PDF request goes to the PdfHelper method of the same name, with
 * the overload chosen at compile time by the result type passed in.
 */
using WeinRechnerWinForm.Models;

using Weinrechner;
using Weinrechner.Models;


namespace WeinRechnerWinForm.Business
{
    public class DataService : IDataService
    {
        public DataService()
        {
        }

        /// <summary>
        /// Returns XmlHelper.Read's bool unchanged, so XmlHelper alone defines what true and false
        /// mean.
        /// </summary>
        public bool ReadSettings()
        {
            return XmlHelper.Read();
        }

        /// <summary>
        /// Hands the single flag to XmlHelper.WriteSettings; ReadSettings is the matching call that
        /// returns a bool.
        /// </summary>
        public void WriteSettings( bool best)
        {
            XmlHelper.WriteSettings(best);
        }
        
        /// <summary>
        /// The argument's declared type picks the PdfHelper overload, and every CreatePdf below
        /// repeats this pattern.
        /// </summary>
        public void CreatePdf(Ergebnis_gen_Vs ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_aus_VS ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_grw_VS ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }
        public void CreatePdf(Ergebnis_ges_VS ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_Anreich ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }
        public void CreatePdf(Ergebnis_Konz ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_GHE ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        /// <summary>
        /// Ergebnis_GHE has five exports, CreatePdf through CreatePdf5, each mapped one-to-one by
        /// name.
        /// </summary>
        public void CreatePdf2(Ergebnis_GHE ergebnis)
        {
            PdfHelper.CreatePdf2(ergebnis);
        }

        public void CreatePdf3(Ergebnis_GHE ergebnis)
        {
            PdfHelper.CreatePdf3(ergebnis);
        }

        public void CreatePdf4(Ergebnis_GHE ergebnis)
        {
            PdfHelper.CreatePdf4(ergebnis);
        }

        public void CreatePdf5(Ergebnis_GHE ergebnis)
        {
            PdfHelper.CreatePdf5(ergebnis);
        }

        public void CreatePdf(Ergebnis_rueck_VS ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        /// <summary>
        /// Ergebnis_rueck_VS and Ergebnis_Entsäu also have numbered variants forwarded by name.
        /// </summary>
        public void CreatePdf1(Ergebnis_rueck_VS ergebnis)
        {
            PdfHelper.CreatePdf1(ergebnis);
        }

        public void CreatePdf2(Ergebnis_rueck_VS ergebnis)
        {
            PdfHelper.CreatePdf2(ergebnis);
        }

        public void CreatePdf(Ergebnis_Entsäu ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf1(Ergebnis_Entsäu ergebnis)
        {
            PdfHelper.CreatePdf1(ergebnis);
        }
        public void CreatePdf(Ergebnis_Mengen ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_Misch ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_Analyse ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }

        public void CreatePdf(Ergebnis_brenn ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }
        /// <summary>
        /// Kept separate from the Ergebnis_brenn overload, so the caller's declared type decides
        /// which export runs.
        /// </summary>
        public void CreatePdf(Ergebnis_brenn_wein ergebnis)
        {
            PdfHelper.CreatePdf(ergebnis);
        }
    }
}
