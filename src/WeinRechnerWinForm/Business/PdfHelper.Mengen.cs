/*
 * Renders a finished quantity-regulation result as a one-page landscape PDF report, lets the user
 * choose where to save it, then opens the saved file. CreatePdf draws every label and value at
 * fixed coordinates through one XGraphics surface. It then shows a save dialog and writes the
 * document only when a file name comes back. The alias maps PdfSharp's XFontStyleEx to the shorter
 * name XFontStyle for the font constructors. Nothing is calculated here: every figure is read from
 * the Ergebnis_Mengen it receives.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using WeinRechnerWinForm.Models;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.IO;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {

        /// <summary>
        /// Values already computed on ergebnis are formatted, never changed. Numeric fields are
        /// turned into text with Convert.ToString, so their appearance follows that method's
        /// formatting for each field's type and the current culture.
        /// </summary>
        public static void CreatePdf(Ergebnis_Mengen ergebnis)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();

            // The title is stored in the PDF metadata and is not drawn on the page; the visible
            // heading is drawn separately below.
            document.Info.Title = "Mengenregulierung";

            // Create an empty page
            PdfPage page = document.AddPage();
            // Orientation is set before the graphics object is created, so all drawing below uses
            // the landscape page.
            page.Orientation = PdfSharp.PageOrientation.Landscape;


            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Create a font
            XFont titleFont = new XFont("Arial", 18, XFontStyle.BoldItalic);
            // Regular 10 pt is used for labels, bold 10 pt for computed values, underlined 14 pt
            // for the section heading and 8 pt for the footer line.
            XFont font = new XFont("Arial", 10, XFontStyle.Regular);
            XFont fontBold = new XFont("Arial", 10, XFontStyle.Bold);
            XFont underlineFont = new XFont("Arial", 14, XFontStyle.Underline);
            XFont fontSmall = new XFont("Arial", 8, XFontStyle.Regular);

            // Draw the text
            gfx.DrawString("Mengenregulierung", titleFont, XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);

            // The wine name and the growing region share the same rectangle at y 80. They are
            // separated only by alignment: TopLeft puts the name at x 50, TopCenter centres the
            // region across that rectangle.
            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, font, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);

            // The rectangle starts at x 50 and is page.Width wide, so its centre lies at 50 +
            // page.Width / 2, slightly right of the page centre.
            gfx.DrawString("Anbaugebiet: " + ergebnis.eingabe_gebiet, font, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height), XStringFormats.TopCenter);


            // With TopLeft alignment only the rectangle's top-left corner decides placement; the
            // width of page.Width - 200 and the height of 600 just give the text room. Labels go
            // in column x 50 and values in column x 200.
            XRect rectErtragsrebflaeche = new XRect(50, 100, page.Width - 200, 600);
            XRect rectErtragsrebflaecheValue = new XRect(200, 100, page.Width - 200, 600);
            gfx.DrawString("Ertragsrebfläche", font, XBrushes.Black, rectErtragsrebflaeche, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe_fläche, fontBold, XBrushes.Black, rectErtragsrebflaecheValue, XStringFormats.TopLeft);


            // Harvest grid: three columns at x 200, 300 and 400, one per variant. Row y 130 holds
            // headings, y 160 maximum harvest values and y 190 yield values, with the row label
            // "Ertragswert" at x 50.
            XRect rectMaxErntemenge1 = new XRect(200, 130, page.Width - 200, 600);
            XRect rectMaxErntemenge2 = new XRect(300, 130, page.Width - 200, 600);
            XRect rectMaxErntemenge3 = new XRect(400, 130, page.Width - 200, 600);
            XRect rectErtragswert = new XRect(50, 190, page.Width - 200, 600);

            XRect rectMaxErntemenge1Value = new XRect(200, 160, page.Width - 200, 600);
            XRect rectMaxErntemenge2Value = new XRect(300, 160, page.Width - 200, 600);
            XRect rectMaxErntemenge3Value = new XRect(400, 160, page.Width - 200, 600);

            XRect rectErtragswert1 = new XRect(200, 190, page.Width - 200, 600);
            XRect rectErtragswert2 = new XRect(300, 190, page.Width - 200, 600);
            XRect rectErtragswert3 = new XRect(400, 190, page.Width - 200, 600);


            gfx.DrawString("max. Erntemenge", font, XBrushes.Black, rectMaxErntemenge1, XStringFormats.TopLeft);
            gfx.DrawString("max. Erntemenge", font, XBrushes.Black, rectMaxErntemenge2, XStringFormats.TopLeft);
            gfx.DrawString("max. Erntemenge", font, XBrushes.Black, rectMaxErntemenge3, XStringFormats.TopLeft);
            gfx.DrawString("Ertragswert", font, XBrushes.Black, rectErtragswert, XStringFormats.TopLeft);

            // Fields numbered 1 to 3 fill the columns from left to right, so erntemenge1 and
            // ertrag1 share column x 200.
            gfx.DrawString(Convert.ToString(ergebnis.erntemenge1), fontBold, XBrushes.Black, rectMaxErntemenge1Value, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.erntemenge2), fontBold, XBrushes.Black, rectMaxErntemenge2Value, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.erntemenge3), fontBold, XBrushes.Black, rectMaxErntemenge3Value, XStringFormats.TopLeft);


            gfx.DrawString(Convert.ToString(ergebnis.ertrag1), fontBold, XBrushes.Black, rectErtragswert1, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.ertrag2), fontBold, XBrushes.Black, rectErtragswert2, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.ertrag3), fontBold, XBrushes.Black, rectErtragswert3, XStringFormats.TopLeft);


            // Input labels and their values are stacked in 20-unit pairs at x 50: 290/310, 330/350
            // and 370/390.
            XRect rectQBA = new XRect(50, 290, page.Width - 200, 600);
            XRect rectQBAValue = new XRect(50, 310, page.Width - 200, 600);

            XRect rectTafel = new XRect(50, 330, page.Width - 200, 600);
            XRect rectTafelValue = new XRect(50, 350, page.Width - 200, 600);

            XRect rectGrund = new XRect(50, 370, page.Width - 200, 600);
            XRect rectGrundValue = new XRect(50, 390, page.Width - 200, 600);

            // The area-consumption heading sits at y 270, just above the first input, and belongs
            // to column x 200.
            XRect rectFlaechenverbrauch = new XRect(200, 270, page.Width - 200, 600);




            // Each consumption value uses the same y as its input value (310, 350, 390), so it
            // lines up beside the amount it was computed from.
            XRect rectQBAFValue = new XRect(200, 310, page.Width - 200, 600);
            XRect rectTafelFValue = new XRect(200, 350, page.Width - 200, 600);
            XRect rectGrundFValue = new XRect(200, 390, page.Width - 200, 600);


            // Totals block: columns at x 200, 300 and 450, with headings at y 440 and values at y
            // 460. The third column starts further right because the middle heading is longer.
            XRect rectFValueGesamt = new XRect(200, 440, page.Width - 200, 600);
            XRect rectFValueVerbrauch = new XRect(300, 440, page.Width - 200, 600);
            XRect rectFValueRest = new XRect(450, 440, page.Width - 200, 600);

            XRect rectFValueGValue = new XRect(200, 460, page.Width - 200, 600);
            XRect rectFValueVValue = new XRect(300, 460, page.Width - 200, 600);
            XRect rectFValueRValue = new XRect(450, 460, page.Width - 200, 600);


            // A second heading row at y 480 with values at y 500 reuses the same three columns.
            XRect rectQBF = new XRect(200, 480, page.Width - 200, 600);
            XRect rectTF = new XRect(300, 480, page.Width - 200, 600);
            XRect rectGF = new XRect(450, 480, page.Width - 200, 600);


            XRect rectQBF_Value = new XRect(200, 500, page.Width - 200, 600);
            XRect rectTF_Value = new XRect(300, 500, page.Width - 200, 600);
            XRect rectGF_Value = new XRect(450, 500, page.Width - 200, 600);

            // One footer rectangle at y 550 is drawn three times with different alignments,
            // putting text at its left edge, centre and right edge.
            XRect rectToday = new XRect(50, 550, page.Width - 200, 600);


            // The section heading at y 240 sits above both the input column and the consumption
            // heading at y 270.
            XRect rectHeadline = new XRect(50, 240, page.Width - 200, 600);


            gfx.DrawString("Ihre gewünschte Kontingentmenge", underlineFont, XBrushes.Black, rectHeadline, XStringFormats.TopLeft);

            gfx.DrawString("QbA/ Prädikatswein", font, XBrushes.Black, rectQBA, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe_qba, font, XBrushes.Black, rectQBAValue, XStringFormats.TopLeft);

            gfx.DrawString("Tafel/ Landwein", font, XBrushes.Black, rectTafel, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe_tafel, font, XBrushes.Black, rectTafelValue, XStringFormats.TopLeft);

            gfx.DrawString("Grundwein", font, XBrushes.Black, rectGrund, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe_grund, font, XBrushes.Black, rectGrundValue, XStringFormats.TopLeft);

            gfx.DrawString("Flächenverbrauch in m²", font, XBrushes.Black, rectFlaechenverbrauch, XStringFormats.TopLeft);
            // Consumption values use the bold font like every other computed figure; the raw
            // inputs above are drawn in the regular font.
            gfx.DrawString(Convert.ToString(ergebnis.verbrauch_qba), fontBold, XBrushes.Black, rectQBAFValue, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.verbrauch_tafel), fontBold, XBrushes.Black, rectTafelFValue, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.verbrauch_grundwein), fontBold, XBrushes.Black, rectGrundFValue, XStringFormats.TopLeft);



            gfx.DrawString("Gesamtmenge", font, XBrushes.Black, rectFValueGesamt, XStringFormats.TopLeft);
            gfx.DrawString("Flächenverbrauch gesamt", font, XBrushes.Black, rectFValueVerbrauch, XStringFormats.TopLeft);
            gfx.DrawString("Restfläche", font, XBrushes.Black, rectFValueRest, XStringFormats.TopLeft);

            gfx.DrawString(Convert.ToString(ergebnis.gesamtmenge), fontBold, XBrushes.Black, rectFValueGValue, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.verbrauch_gesamt), fontBold, XBrushes.Black, rectFValueVValue, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.restfläche), fontBold, XBrushes.Black, rectFValueRValue, XStringFormats.TopLeft);

            gfx.DrawString("QW", font, XBrushes.Black, rectQBF, XStringFormats.TopLeft);
            gfx.DrawString("TW", font, XBrushes.Black, rectTF, XStringFormats.TopLeft);
            gfx.DrawString("VW", font, XBrushes.Black, rectGF, XStringFormats.TopLeft);

            gfx.DrawString(Convert.ToString(ergebnis.qw), fontBold, XBrushes.Black, rectQBF_Value, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.tw), fontBold, XBrushes.Black, rectTF_Value, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.vw), fontBold, XBrushes.Black, rectGF_Value, XStringFormats.TopLeft);

            // The timestamp is produced when the PDF is built and formatted by Convert.ToString
            // using the current culture's date and time pattern.
            gfx.DrawString(Convert.ToString(DateTime.Now), fontSmall, XBrushes.Black, rectToday, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Agrarberatungsstelle Musterland", fontSmall, XBrushes.Black, rectToday, XStringFormats.TopCenter);
            gfx.DrawString("www.agrarberatung.example", fontSmall, XBrushes.Black, rectToday, XStringFormats.TopRight);


            // The dialog's return value is not read. Whether a location was chosen is judged only
            // by FileName, which stays empty when the dialog is cancelled.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter has a single entry, so FilterIndex can only be 1 for a PDF choice.
            saveFileDialog.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog.Title = "Save an PDF File";
            saveFileDialog.ShowDialog();

            // Check if user clicked the save button
            if (saveFileDialog.FileName != "")
            {
                // Save the document...
                FileStream fs = (System.IO.FileStream)saveFileDialog.OpenFile();

                // Only filter index 1 writes the document. With the single-entry filter this
                // covers every accepted save, but a new filter entry would also need its own case.
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        document.Save(fs);
                        break;
                }

                // The stream is closed before the file is opened so its content is fully written
                // and the file is no longer held open by this process.
                fs.Close();
                // The path of the just-written file is passed to Process.Start to open it for
                // viewing.
                Process.Start(saveFileDialog.FileName);

            }
            // The dialog is disposed whether or not a file was saved.
            saveFileDialog.Dispose();

        }

    }

}
