/*
 * Builds and saves one-page PDF reports for two deacidification calculations from a shared
 * Models.Ergebnis_Entsäu result object. CreatePdf lays out the double-salt variant with separate
 * must and wine value columns, and CreatePdf1 lays out the normal variant with one value per row.
 * Each method draws a title, the wine name, the result block, a separator line, an "Eingabe" block
 * of inputs and a footer onto a fresh PdfDocument. It then asks the user for a target path through
 * a SaveFileDialog and writes the file only if a name was chosen. The two methods share no state,
 * so they can be called in any order and repeatedly.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;


namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Lays out a fixed grid in points measured from the page's top-left corner: labels at
        /// x=50, values at x=300 (must) and x=450 (wine), result rows at y=130 to 240, inputs from
        /// y=320 in 30-point steps, and the footer at y=800.
        /// </summary>
        public static void CreatePdf(Models.Ergebnis_Entsäu ergebnis)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();
            // Sets the document metadata title shown by PDF viewers; the visible heading is drawn
            // separately below.
            document.Info.Title = "Doppelsalzentsäuerung";

            // Create an empty page
            PdfPage page = document.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Five fonts cover every text role on the page: 22-point title, 18-point section
            // header, 13-point regular labels, 13-point bold values and 8-point footer.
            XFont font = new XFont("Arial", 22, XFontStyle.BoldItalic);

            XFont fontHeader = new XFont("Arial", 18, XFontStyle.Italic);

            XFont font1 = new XFont("Arial", 13, XFontStyle.Regular);

            XFont font2 = new XFont("Arial", 13, XFontStyle.Bold);

            XFont font3 = new XFont("Arial", 8, XFontStyle.Regular);

            // The rectangle starts at (50,50) and is page-sized, but TopLeft anchoring means only
            // its top-left corner positions the text.
            gfx.DrawString("Doppelsalzentsäuerung", font, XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, font1, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height),
                XStringFormats.TopLeft);

            // Each row label and its value get their own rectangle; here the label sits at x=50
            // and its value is placed at x=300 on the same y.
            XRect rect_gesamt1 = new XRect(50, 130, page.Width - 200, 600);

            gfx.DrawString("Menge Entsäuerungskalk in kg", font1, XBrushes.Black,
                rect_gesamt1, XStringFormats.TopLeft);

            



            XRect rect_gesamt2 = new XRect(300, 130, page.Width - 200, 600);

            // Convert.ToString formats the number with the current culture, so 2.5 prints as "2,5"
            // on a German system.
            gfx.DrawString(Convert.ToString(ergebnis.menge_ent2), font2, XBrushes.Black,
                rect_gesamt2, XStringFormats.TopLeft);

            XRect rect_gesamt3 = new XRect(300, 180, page.Width - 200, 600);

            // Column headings at y=180 sit directly above the must value (x=300) and wine value
            // (x=450) drawn at y=210.
            gfx.DrawString("Mostentsäuerung", font1, XBrushes.Black,
                rect_gesamt3, XStringFormats.TopLeft);

            XRect rect_gesamt4 = new XRect(450, 180, page.Width - 200, 600);

            gfx.DrawString("Weinentsäuerung", font1, XBrushes.Black,
                rect_gesamt4, XStringFormats.TopLeft);

            XRect rect_gesamt5 = new XRect(50, 210, page.Width - 200, 600);

            gfx.DrawString("zu entsäuernde Teilmenge in Ltr.", font1, XBrushes.Black,
                rect_gesamt5, XStringFormats.TopLeft);

            XRect rect_gesamt6 = new XRect(50, 240, page.Width - 200, 600);

            // Row label for the value drawn at x=300, y=240.
            gfx.DrawString("auf", font1, XBrushes.Black,
                rect_gesamt6, XStringFormats.TopLeft);

            XRect rect_gesamt7 = new XRect(300, 210, page.Width - 200, 600);

            // The must and wine results share row y=210 and differ only in their x position,
            // matching the headings above.
            gfx.DrawString(Convert.ToString(ergebnis.most_ent), font2, XBrushes.Black,
                rect_gesamt7, XStringFormats.TopLeft);

            XRect rect_gesamt8 = new XRect(450, 210, page.Width - 200, 600);

            gfx.DrawString(Convert.ToString(ergebnis.wein_ent), font2, XBrushes.Black,
                rect_gesamt8, XStringFormats.TopLeft);

            XRect rect_gesamt9 = new XRect(300, 240, page.Width - 200, 600);

            gfx.DrawString(Convert.ToString(ergebnis.auf), font2, XBrushes.Black,
                rect_gesamt9, XStringFormats.TopLeft);


            // The separator at y=290 divides the result block from the input block that starts at
            // y=320.
            gfx.DrawLine(XPens.Black, 0, 290, 800, 290);

            XRect rect_gesamt10 = new XRect(50, 320, page.Width - 200, 600);

            gfx.DrawString("Eingabe", fontHeader, XBrushes.Black,
                rect_gesamt10, XStringFormats.TopLeft);

            // Each input row draws label and value into the same rectangle: TopLeft puts the label
            // at x=50, TopRight aligns the value to the right edge at 50 + (page.Width - 200) =
            // page.Width - 150.
            XRect rect_gesamt11 = new XRect(50, 350, page.Width - 200, 600);

            gfx.DrawString("Gesamtsäure von g/l", font1, XBrushes.Black,
               rect_gesamt11, XStringFormats.TopLeft);
            // The eingabe fields are drawn as they are, without number formatting, unlike the
            // converted numeric results.
            gfx.DrawString(ergebnis.eingabe1, font2, XBrushes.Black,
               rect_gesamt11, XStringFormats.TopRight);

            XRect rect_gesamt12 = new XRect(50, 380, page.Width - 200, 600);

            gfx.DrawString("Weinsäure in g/l", font1, XBrushes.Black,
              rect_gesamt12, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe2, font2, XBrushes.Black,
              rect_gesamt12, XStringFormats.TopRight);

            XRect rect_gesamt13 = new XRect(50, 410, page.Width - 200, 600);

            gfx.DrawString("zu entsäuernde Menge", font1, XBrushes.Black,
              rect_gesamt13, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe3, font2, XBrushes.Black,
              rect_gesamt13, XStringFormats.TopRight);

            XRect rect_gesamt13_1 = new XRect(50, 440, page.Width - 200, 600);

            gfx.DrawString("max. Entsäuerungsspanne", font1, XBrushes.Black,
              rect_gesamt13_1, XStringFormats.TopLeft);
            // ent_spanne is a number rather than a string, so it goes through Convert.ToString
            // like the result values.
            gfx.DrawString(Convert.ToString(ergebnis.ent_spanne), font2, XBrushes.Black,
              rect_gesamt13_1, XStringFormats.TopRight);

            XRect rect_gesamt14 = new XRect(50, 470, page.Width - 200, 600);

            gfx.DrawString("entsäuern um g/l", font1, XBrushes.Black,
              rect_gesamt14, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe4, font2, XBrushes.Black,
              rect_gesamt14, XStringFormats.TopRight);

            // All three footer texts share one rectangle at y=800 and are separated only by their
            // alignment: left, centre and right.
            XRect rect_gesamt15 = new XRect(50, 800, page.Width - 200, 600);

            // The timestamp records when the PDF was generated, formatted by the current culture.
            gfx.DrawString(Convert.ToString(DateTime.Now), font3, XBrushes.Black,
              rect_gesamt15, XStringFormats.TopLeft);

            gfx.DrawString("(c) WeinrechnerApp by Musterbehörde Weinbau", font3, XBrushes.Black,
                         rect_gesamt15, XStringFormats.TopCenter);

            gfx.DrawString("www.musterbehoerde.example", font3, XBrushes.Black,
                         rect_gesamt15, XStringFormats.TopRight);

            // Create a Save File Dialog
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

            // Set the file type that is allowed to use
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";

            // Set the title
            saveFileDialog1.Title = "Save an PDF File";

            // Show the dialog
            saveFileDialog1.ShowDialog();

            // If a file name is specified after closing the dialog
            if (saveFileDialog1.FileName != "")
            {
                // Create stream dialog on a file which chosen 
                // to write into it with a extension
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();

                // Save the file for the selected type
                switch (saveFileDialog1.FilterIndex)
                {
                    // The filter string defines a single entry, so the PDF filter is index 1 and
                    // the document is written into the opened stream.
                    case 1:
                        // PDF File
                        document.Save(fs);
                        break;
                }

                // Close the stream dialog
                fs.Close();

                // Open the file for viwue;
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            // Runs whether or not a file was saved, releasing the dialog in both cases.
            saveFileDialog1.Dispose();
        }
        /// <summary>
        /// Lays out the normal variant with one value per row, right-aligned in the label's
        /// rectangle, then saves it through the same dialog sequence as CreatePdf; its inputs come
        /// from eingabe5 to eingabe7 and um.
        /// </summary>
        public static void CreatePdf1(Models.Ergebnis_Entsäu ergebnis)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();
            // Metadata title for viewers; the visible heading is drawn separately.
            document.Info.Title = "Normalentsäuerung";

            // Create an empty page
            PdfPage page = document.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            XFont font = new XFont("Arial", 22, XFontStyle.BoldItalic);

            XFont fontHeader = new XFont("Arial", 18, XFontStyle.Italic);

            XFont font1 = new XFont("Arial", 13, XFontStyle.Regular);

            XFont font2 = new XFont("Arial", 13, XFontStyle.Bold);

            XFont font3 = new XFont("Arial", 8, XFontStyle.Regular);

            gfx.DrawString("Normalentsäuerung", font, XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, font1, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height),
                XStringFormats.TopLeft);

            XRect rect_gesamt1 = new XRect(50, 130, page.Width - 200, 600);

            gfx.DrawString("Menge Entsäuerungskalk in kg", font1, XBrushes.Black,
                rect_gesamt1, XStringFormats.TopLeft);


            // menge_ent1 is right-aligned inside the label's own rectangle instead of going into a
            // separate value column, so it ends at page.Width - 150.
            gfx.DrawString(Convert.ToString(ergebnis.menge_ent1), font2, XBrushes.Black,
               rect_gesamt1, XStringFormats.TopRight);

            // With only one result row, the separator moves up to y=180 and the input block starts
            // at y=210.
            gfx.DrawLine(XPens.Black, 0, 180, 800, 180);

            XRect rect_gesamt10 = new XRect(50, 210, page.Width - 200, 600);

            gfx.DrawString("Eingabe", fontHeader, XBrushes.Black,
                rect_gesamt10, XStringFormats.TopLeft);

            // Input rows run from y=240 to y=330 in 30-point steps, with the same label-left,
            // value-right pairing as in CreatePdf.
            XRect rect_gesamt11 = new XRect(50, 240, page.Width - 200, 600);

            gfx.DrawString("Gesamtsäure von g/l", font1, XBrushes.Black,
               rect_gesamt11, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe5, font2, XBrushes.Black,
               rect_gesamt11, XStringFormats.TopRight);

            XRect rect_gesamt12 = new XRect(50, 270, page.Width - 200, 600);

            gfx.DrawString("auf g/l", font1, XBrushes.Black,
              rect_gesamt12, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe6, font2, XBrushes.Black,
              rect_gesamt12, XStringFormats.TopRight);

            XRect rect_gesamt13 = new XRect(50, 300, page.Width - 200, 600);

            gfx.DrawString("um", font1, XBrushes.Black,
              rect_gesamt13, XStringFormats.TopLeft);
            // um is numeric and converted with the current culture; the neighbouring eingabe
            // values are drawn as they are.
            gfx.DrawString(Convert.ToString(ergebnis.um), font2, XBrushes.Black,
              rect_gesamt13, XStringFormats.TopRight);

            XRect rect_gesamt13_1 = new XRect(50, 330, page.Width - 200, 600);

            gfx.DrawString("zu entsäuernde Menge", font1, XBrushes.Black,
              rect_gesamt13_1, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe7, font2, XBrushes.Black,
              rect_gesamt13_1, XStringFormats.TopRight);

            // The footer sits at the same y=800 position as in CreatePdf, so both reports end
            // identically.
            XRect rect_gesamt15 = new XRect(50, 800, page.Width - 200, 600);

            gfx.DrawString(Convert.ToString(DateTime.Now), font3, XBrushes.Black,
              rect_gesamt15, XStringFormats.TopLeft);

            gfx.DrawString("(c) WeinrechnerApp by Musterbehörde Weinbau", font3, XBrushes.Black,
                         rect_gesamt15, XStringFormats.TopCenter);

            gfx.DrawString("www.musterbehoerde.example", font3, XBrushes.Black,
                         rect_gesamt15, XStringFormats.TopRight);

            // Create a Save File Dialog
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

            // Set the file type that is allowed to use
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";

            // Set the title
            saveFileDialog1.Title = "Save an PDF File";

            // Show the dialog
            saveFileDialog1.ShowDialog();

            // If a file name is specified after closing the dialog
            if (saveFileDialog1.FileName != "")
            {
                // Create stream dialog on a file which chosen 
                // to write into it with a extension
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();

                // Save the file for the selected type
                switch (saveFileDialog1.FilterIndex)
                {
                    // Index 1 is the only filter entry, so this case writes the document.
                    case 1:
                        // PDF File
                        document.Save(fs);
                        break;
                }

                // Close the stream dialog
                fs.Close();

                // Open the file for viwue;
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            // Releases the dialog whether the user saved or cancelled.
            saveFileDialog1.Dispose();
        }
    }
}
