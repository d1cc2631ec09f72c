/*
 * Builds a one-page landscape PDF report of a Gesamthektarertrag result (Ergebnis_GHE), saves it
 * to a path the user picks, and opens the saved file. The page is a table with a label column at
 * x=50 and one column per quality group: Grundwein at x=300, Deutscher Wein/Landwein at 400, and
 * Prädikats-/Qualitätswein at 600. CreatePdf2 fills the quantity rows from the vorschlag2_*
 * fields, and CreatePdf3 fills them from the qualiwein_* fields. In both, the hectare row is
 * derived as quantity / (ertragswert * 100), rounded to four places. The two methods share no
 * state: each creates its own document, fonts and dialog, draws everything first, and only then
 * saves.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {

        /// <summary>
        /// Draws the report for the vorschlag2_* figures. The Deutscher Wein/Landwein and
        /// Prädikats-/Qualitätswein columns are printed only as a pair: if either quantity is
        /// invalid, both columns show placeholders instead of numbers, while the Grundwein column
        /// is always printed.
        /// </summary>
        public static void CreatePdf2(Ergebnis_GHE ergebnis)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Gesamthektarertrag";

            // The only page; every rectangle below uses fixed x/y offsets measured on it.
            PdfPage page = document.AddPage();
            page.Orientation = PdfSharp.PageOrientation.Landscape;

            // All drawing goes through this graphics object, which is bound to the single page.
            XGraphics graph = XGraphics.FromPdfPage(page);
            // Four fonts are used: an 18-pt bold-italic title, 10-pt regular labels, 10-pt bold
            // values, and an 8-pt footer.
            XFont titleFont = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont paragraphFont = new XFont("Arial", 10, XFontStyle.Regular);
            XFont boldFont = new XFont("Arial", 10, XFontStyle.Bold);
            XFont footerFont = new XFont("Arial", 8, XFontStyle.Regular);

            #region Draw strings in #0
            // Each rectangle's top-left corner is the text anchor when used with
            // XStringFormats.TopLeft; the page-sized width and height only leave room for the
            // string.
            graph.DrawString("Gesamthektarertrag", titleFont, XBrushes.Black, new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);
            #endregion


            // The header line puts wine name, region and vintage at x=50, 400 and 600, the same x
            // positions as the table columns below.
            graph.DrawString("Weinbezeichnung: " + ergebnis.wein, paragraphFont, XBrushes.Black, new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);

            graph.DrawString("Anbaugebiet: " + ergebnis.gebiet, paragraphFont, XBrushes.Black, new XRect(400, 80, page.Width, page.Height), XStringFormats.TopLeft);
            graph.DrawString("Erntejahr: " + ergebnis.jahr, paragraphFont, XBrushes.Black, new XRect(600, 80, page.Width, page.Height), XStringFormats.TopLeft);
            
            #region string
            XRect rect1A = new XRect(50, 130, page.Width - 200, 600);
            graph.DrawString("Bezugrebfläche nach EU-Winbaukartei (ha):", paragraphFont, XBrushes.Black, rect1A, XStringFormats.TopLeft);
            XRect rect1B = new XRect(300, 130, page.Width - 200, 600);
            // rebflaeche is divided by 10000 to print it under the hectare label, e.g. 25000
            // prints as 2.5 when the field is a floating-point type.
            graph.DrawString(System.Convert.ToString(ergebnis.rebflaeche / 10000), boldFont, XBrushes.Black, rect1B, XStringFormats.TopLeft);
            
            XRect rect2A = new XRect(50, 180, page.Width - 200, 600);
            graph.DrawString("Qualitätsgruppen", paragraphFont, XBrushes.Black, rect2A, XStringFormats.TopLeft);
            XRect rect2B = new XRect(300, 180, page.Width - 200, 600);
            graph.DrawString("Grundwein", paragraphFont, XBrushes.Black, rect2B, XStringFormats.TopLeft);
            XRect rect2C = new XRect(400, 180, page.Width - 200, 600);
            graph.DrawString("Deutscher Wein/Landwein", paragraphFont, XBrushes.Black, rect2C, XStringFormats.TopLeft);
            XRect rect2D = new XRect(600, 180, page.Width - 200, 600);
            graph.DrawString("Prädikats-/ Qualitätswein", paragraphFont, XBrushes.Black, rect2D, XStringFormats.TopLeft);

            XRect rect3 = new XRect(50, 230, page.Width - 200, 600);
            graph.DrawString("Hektaretrag nach der Landesverordnung in Liter", paragraphFont, XBrushes.Black, rect3, XStringFormats.TopLeft);
            XRect rect3B = new XRect(300, 230, page.Width - 200, 600);
            // The stored ertragswert_* values are multiplied by 100 for the litre row, e.g. 105
            // prints as 10500; the same factor is used as the divisor in the hectare row.
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_gw * 100), boldFont, XBrushes.Black, rect3B, XStringFormats.TopLeft);
            XRect rect3C = new XRect(400, 230, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_dw_lw * 100), boldFont, XBrushes.Black, rect3C, XStringFormats.TopLeft);
            XRect rect3D = new XRect(600, 230, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_qw_pw * 100), boldFont, XBrushes.Black, rect3D, XStringFormats.TopLeft);

            XRect rect4 = new XRect(50, 280, page.Width - 200, 600);
            graph.DrawString("Bezugrebfläche zur Vermarktung", paragraphFont, XBrushes.Black, rect4, XStringFormats.TopLeft);
            XRect rect4A = new XRect(50, 290, page.Width - 200, 600);
            graph.DrawString("pro Qualitätsgruppe in ha", paragraphFont, XBrushes.Black, rect4A, XStringFormats.TopLeft);
            XRect rect4B = new XRect(300, 280, page.Width - 200, 600);
            // Hectares for Grundwein = vorschlag2_gw / (ertragswert_gw * 100), rounded to 4
            // decimals, e.g. 21000 / (105 * 100) = 2. This column is not covered by the validity
            // checks below.
            graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.vorschlag2_gw / (ergebnis.ertragswert_gw * 100), 4)), boldFont, XBrushes.Black, rect4B, XStringFormats.TopLeft);
            XRect rect4C = new XRect(400, 280, page.Width - 200, 600);            
            XRect rect4D = new XRect(600, 280, page.Width - 200, 600);
            // A quantity counts as invalid when it is negative or larger than gesamtmenge. The
            // nested test checks dw_lw first, then qw_pw, and both failure branches print "0" in
            // both columns, so numbers appear only when both quantities are valid.
            if (ergebnis.vorschlag2_dw_lw > ergebnis.gesamtmenge || ergebnis.vorschlag2_dw_lw < 0)
            {
                graph.DrawString("0", boldFont, XBrushes.Black, rect4C, XStringFormats.TopLeft);
                graph.DrawString("0", boldFont, XBrushes.Black, rect4D, XStringFormats.TopLeft);
            }
            else
            {
                if (ergebnis.vorschlag2_qw_pw > ergebnis.gesamtmenge || ergebnis.vorschlag2_qw_pw < 0)
                {
                    graph.DrawString("0", boldFont, XBrushes.Black, rect4C, XStringFormats.TopLeft);
                    graph.DrawString("0", boldFont, XBrushes.Black, rect4D, XStringFormats.TopLeft);
                }
                else
                {
                    // Same formula as the Grundwein cell, per column, e.g. 30000 / (100 * 100) =
                    // 3.
                    graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.vorschlag2_dw_lw / (ergebnis.ertragswert_dw_lw * 100), 4)), boldFont, XBrushes.Black, rect4C, XStringFormats.TopLeft);
                    graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.vorschlag2_qw_pw / (ergebnis.ertragswert_qw_pw * 100), 4)), boldFont, XBrushes.Black, rect4D, XStringFormats.TopLeft);
                }
            }
           
            

            XRect rect5 = new XRect(50, 330, page.Width - 200, 600);
            graph.DrawString("Berechnung des Gesamthektarertrags in Liter", paragraphFont, XBrushes.Black, rect5, XStringFormats.TopLeft);
            XRect rect5A = new XRect(50, 340, page.Width - 200, 600);
            graph.DrawString("(=Festlegung der max. vermarktbaren Menge)", paragraphFont, XBrushes.Black, rect5A, XStringFormats.TopLeft);
            XRect rect5B = new XRect(300, 330, page.Width - 200, 600);
            // The Grundwein total is printed as stored, without a validity test.
            graph.DrawString(System.Convert.ToString(ergebnis.vorschlag2_gw), boldFont, XBrushes.Black, rect5B, XStringFormats.TopLeft);
            XRect rect5C = new XRect(400, 330, page.Width - 200, 600);
            XRect rect5D = new XRect(600, 330, page.Width - 200, 600);
            // Repeats the test from the hectare row, so the litre row and the hectare row always
            // agree on which columns hold numbers; invalid pairs show "Menge ok?" instead of a
            // value.
            if (ergebnis.vorschlag2_dw_lw > ergebnis.gesamtmenge || ergebnis.vorschlag2_dw_lw < 0)
            {
                graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5C, XStringFormats.TopLeft);
                graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5D, XStringFormats.TopLeft);
            }
            else
            {
                if (ergebnis.vorschlag2_qw_pw > ergebnis.gesamtmenge || ergebnis.vorschlag2_qw_pw < 0)
                {
                    graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5C, XStringFormats.TopLeft);
                    graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5D, XStringFormats.TopLeft);
                }
                else
                {
                    // Raw vorschlag2 quantities in litres, the same numbers that were divided to
                    // get the hectare row above.
                    graph.DrawString(System.Convert.ToString(ergebnis.vorschlag2_dw_lw), boldFont, XBrushes.Black, rect5C, XStringFormats.TopLeft);
                    graph.DrawString(System.Convert.ToString(ergebnis.vorschlag2_qw_pw), boldFont, XBrushes.Black, rect5D, XStringFormats.TopLeft);
                }
            }
           


            

            XRect rect6 = new XRect(50, 400, page.Width - 200, 600);
            // Bold note placed below the table at y=400.
            graph.DrawString("Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung", boldFont, XBrushes.Black, rect6, XStringFormats.TopLeft);

            XRect rect7 = new XRect(50, 550, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(System.DateTime.Now), footerFont, XBrushes.Black, rect7, XStringFormats.TopLeft);
            graph.DrawString("(c) WeinrechnerApp by Musterbehörde", footerFont, XBrushes.Black, rect7, XStringFormats.TopCenter);
            graph.DrawString("www.musterbehoerde.example", footerFont, XBrushes.Black, rect7, XStringFormats.TopRight);
            #endregion




            // The dialog is created only after the page is fully drawn; if the user cancels, the
            // finished document is simply discarded.
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog.Title = "Save an PDF File";
            // The DialogResult is not read; the FileName check below decides whether anything is
            // written.
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != "")
            {

                // OpenFile opens the chosen file for writing, creating or overwriting it; the
                // returned Stream is cast to FileStream.
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog.OpenFile();

                // The filter holds a single entry, so FilterIndex 1 is the only value that leads
                // to a Save call.
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        document.Save(fs);
                        break;

                }

                // The stream is closed before Process.Start so the PDF is fully written before the
                // saved file is opened by path.
                fs.Close();
                System.Diagnostics.Process.Start(saveFileDialog.FileName);

            }
            // Reached whether or not a file was chosen, so the dialog is disposed on both paths.
            saveFileDialog.Dispose();
        }


        /// <summary>
        /// Draws the same layout for the qualiwein_* figures. Here the Prädikats-/Qualitätswein
        /// column is always printed, and the Grundwein and Deutscher Wein/Landwein columns are
        /// printed only as a pair. Validity means only "not negative"; unlike CreatePdf2, there is
        /// no comparison with gesamtmenge.
        /// </summary>
        public static void CreatePdf3(Ergebnis_GHE ergebnis)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Gesamthektarertrag";

            PdfPage page = document.AddPage();
            page.Orientation = PdfSharp.PageOrientation.Landscape;

            XGraphics graph = XGraphics.FromPdfPage(page);
            XFont titleFont = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont paragraphFont = new XFont("Arial", 10, XFontStyle.Regular);
            XFont boldFont = new XFont("Arial", 10, XFontStyle.Bold);
            XFont footerFont = new XFont("Arial", 8, XFontStyle.Regular);

            #region Draw strings in #0
            graph.DrawString("Gesamthektarertrag", titleFont, XBrushes.Black, new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);
            #endregion


            graph.DrawString("Weinbezeichnung: " + ergebnis.wein, paragraphFont, XBrushes.Black, new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);

            graph.DrawString("Anbaugebiet: " + ergebnis.gebiet, paragraphFont, XBrushes.Black, new XRect(400, 80, page.Width, page.Height), XStringFormats.TopLeft);
            graph.DrawString("Erntejahr: " + ergebnis.jahr, paragraphFont, XBrushes.Black, new XRect(600, 80, page.Width, page.Height), XStringFormats.TopLeft);

            #region string
            XRect rect1A = new XRect(50, 130, page.Width - 200, 600);
            graph.DrawString("Bezugrebfläche nach EU-Winbaukartei (ha):", paragraphFont, XBrushes.Black, rect1A, XStringFormats.TopLeft);
            XRect rect1B = new XRect(300, 130, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.rebflaeche / 10000), boldFont, XBrushes.Black, rect1B, XStringFormats.TopLeft);

            XRect rect2A = new XRect(50, 180, page.Width - 200, 600);
            graph.DrawString("Qualitätsgruppen", paragraphFont, XBrushes.Black, rect2A, XStringFormats.TopLeft);
            XRect rect2B = new XRect(300, 180, page.Width - 200, 600);
            graph.DrawString("Grundwein", paragraphFont, XBrushes.Black, rect2B, XStringFormats.TopLeft);
            XRect rect2C = new XRect(400, 180, page.Width - 200, 600);
            // This column label has a space after the slash, unlike the same label in CreatePdf2.
            graph.DrawString("Deutscher Wein/ Landwein", paragraphFont, XBrushes.Black, rect2C, XStringFormats.TopLeft);
            XRect rect2D = new XRect(600, 180, page.Width - 200, 600);
            graph.DrawString("Prädikats-/ Qualitätswein", paragraphFont, XBrushes.Black, rect2D, XStringFormats.TopLeft);

            XRect rect3 = new XRect(50, 230, page.Width - 200, 600);
            graph.DrawString("Hektaretrag nach der Landesverordnung in Liter", paragraphFont, XBrushes.Black, rect3, XStringFormats.TopLeft);
            XRect rect3B = new XRect(300, 230, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_gw * 100), boldFont, XBrushes.Black, rect3B, XStringFormats.TopLeft);
            XRect rect3C = new XRect(400, 230, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_dw_lw * 100), boldFont, XBrushes.Black, rect3C, XStringFormats.TopLeft);
            XRect rect3D = new XRect(600, 230, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(ergebnis.ertragswert_qw_pw * 100), boldFont, XBrushes.Black, rect3D, XStringFormats.TopLeft);

            XRect rect4 = new XRect(50, 280, page.Width - 200, 600);
            graph.DrawString("Bezugrebfläche zur Vermarktung", paragraphFont, XBrushes.Black, rect4, XStringFormats.TopLeft);
            XRect rect4A = new XRect(50, 290, page.Width - 200, 600);
            graph.DrawString("pro Qualitätsgruppe in ha", paragraphFont, XBrushes.Black, rect4A, XStringFormats.TopLeft);
            XRect rect4B = new XRect(300, 280, page.Width - 200, 600);
            XRect rect4C = new XRect(400, 280, page.Width - 200, 600);
            XRect rect4D = new XRect(600, 280, page.Width - 200, 600);
            // The qw_pw hectare cell is drawn before the check and no check applies to it, e.g.
            // 40000 / (80 * 100) = 5.
            graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.qualiwein_qw_pw / (ergebnis.ertragswert_qw_pw * 100), 4)), boldFont, XBrushes.Black, rect4D, XStringFormats.TopLeft);
            // If either qualiwein_gw or qualiwein_dw_lw is negative, both of their cells show "0";
            // a negative value in only one column still blanks the other.
            if (ergebnis.qualiwein_gw < 0 || ergebnis.qualiwein_dw_lw < 0)
            {
                graph.DrawString("0", boldFont, XBrushes.Black, rect4B, XStringFormats.TopLeft);
                graph.DrawString("0", boldFont, XBrushes.Black, rect4C, XStringFormats.TopLeft);
            }
            else
            {
                // Same derivation as in CreatePdf2: quantity / (ertragswert * 100), rounded to 4
                // places.
                graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.qualiwein_gw / (ergebnis.ertragswert_gw * 100), 4)), boldFont, XBrushes.Black, rect4B, XStringFormats.TopLeft);
                graph.DrawString(System.Convert.ToString(System.Math.Round(ergebnis.qualiwein_dw_lw / (ergebnis.ertragswert_dw_lw * 100), 4)), boldFont, XBrushes.Black, rect4C, XStringFormats.TopLeft);
            }

            XRect rect5 = new XRect(50, 330, page.Width - 200, 600);
            graph.DrawString("Berechnung des Gesamthektarertrags in Liter", paragraphFont, XBrushes.Black, rect5, XStringFormats.TopLeft);
            XRect rect5A = new XRect(50, 340, page.Width - 200, 600);
            graph.DrawString("(=Festlegung der max. vermarktbaren Menge)", paragraphFont, XBrushes.Black, rect5A, XStringFormats.TopLeft);
            XRect rect5B = new XRect(300, 330, page.Width - 200, 600);
            XRect rect5C = new XRect(400, 330, page.Width - 200, 600);
            XRect rect5D = new XRect(600, 330, page.Width - 200, 600);
            // The qw_pw litre total is printed unconditionally, matching its hectare cell above.
            graph.DrawString(System.Convert.ToString(ergebnis.qualiwein_qw_pw), boldFont, XBrushes.Black, rect5D, XStringFormats.TopLeft);
            // Same condition as the hectare row, so the two rows show numbers or placeholders in
            // the same columns.
            if (ergebnis.qualiwein_gw < 0 || ergebnis.qualiwein_dw_lw < 0)
            {
                graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5B, XStringFormats.TopLeft);
                graph.DrawString("Menge ok?", boldFont, XBrushes.Black, rect5C, XStringFormats.TopLeft);
            }
            else
            {
                // Raw qualiwein quantities in litres, the values that were divided in the hectare
                // row.
                graph.DrawString(System.Convert.ToString(ergebnis.qualiwein_gw), boldFont, XBrushes.Black, rect5B, XStringFormats.TopLeft);
                graph.DrawString(System.Convert.ToString(ergebnis.qualiwein_dw_lw), boldFont, XBrushes.Black, rect5C, XStringFormats.TopLeft);
            }

            XRect rect6 = new XRect(50, 400, page.Width - 200, 600);
            graph.DrawString("Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung", boldFont, XBrushes.Black, rect6, XStringFormats.TopLeft);

            XRect rect7 = new XRect(50, 550, page.Width - 200, 600);
            graph.DrawString(System.Convert.ToString(System.DateTime.Now), footerFont, XBrushes.Black, rect7, XStringFormats.TopLeft);
            graph.DrawString("(c) WeinrechnerApp by Musterbehörde", footerFont, XBrushes.Black, rect7, XStringFormats.TopCenter);
            graph.DrawString("www.musterbehoerde.example", footerFont, XBrushes.Black, rect7, XStringFormats.TopRight);
            #endregion




            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog.Title = "Save an PDF File";
            // As in CreatePdf2, cancelling is detected only by the empty FileName check below.
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != "")
            {

                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog.OpenFile();

                // Only FilterIndex 1 exists for the single PDF filter, so this case is the one
                // that writes the document.
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        document.Save(fs);
                        break;

                }

                // The stream is closed first, so the file is complete before its path is passed to
                // Process.Start.
                fs.Close();
                System.Diagnostics.Process.Start(saveFileDialog.FileName);

            }
            // The dialog is disposed whether or not a file was chosen.
            saveFileDialog.Dispose();
        }

    }
}
