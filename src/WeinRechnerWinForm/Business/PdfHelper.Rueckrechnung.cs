/*
 * Builds three versions of a one-page landscape PDF report from a back-calculation result, then
 * lets the user save the file and opens it. Each CreatePdf method reads its own set of fields from
 * the same Ergebnis_rueck_VS object. It draws labels and values at fixed coordinates with
 * XGraphics, adds an input block and a footer, and then asks for a path with SaveFileDialog. The
 * methods share no state: each creates its own document, fonts and dialog. Each follows the same
 * order: draw everything, save into the chosen stream, close the stream, then start the file. The
 * alias lets the font code name the style enum XFontStyle.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.IO;
using System.Windows.Forms;
using WeinRechnerWinForm.Models;
using System.Diagnostics;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Builds the report headed 'Ausgehend vom Verschnittwein'. It is a grid with value columns
        /// at x=200, 400 and 600 and two rows, 'mit Süßreserve' at y=180 and 'ohne Süßreserve' at
        /// y=230. The values come from the fields ending in _1 and from max_sr1. The user's input
        /// eingabe1 is printed below the first separator. ShowDialog is modal, so the call blocks
        /// until the dialog closes.
        /// </summary>
        public static void CreatePdf(Ergebnis_rueck_VS ergebnis)
        {
            //Neues Objekt erstellen
            PdfDocument document = new PdfDocument();
            // This title goes into the PDF metadata and is separate from the heading drawn on the
            // page; each method sets its own.
            document.Info.Title = "Rückrechnung - Verschnittwein";

            //Eine neue Seite hinzufügen
            PdfPage page = document.AddPage();
            // Set before the graphics object is created and before page.Width is read, so the
            // layout below uses the landscape size.
            page.Orientation = PageOrientation.Landscape;

            //Objekt für das Schreiben mit ausgewählter Seite
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //Schriftart mit Schriftgrad definieren
            XFont titel = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont ueberschrift = new XFont("Arial", 14, XFontStyle.Italic);
            XFont fliesstext = new XFont("Arial", 10, XFontStyle.Regular);
            XFont strongText = new XFont("Arial", 10, XFontStyle.Bold);
            // Sizes are in points; the 8-point font is used only for the footer lines.
            XFont smallText = new XFont("Arial", 8, XFontStyle.Regular);

            //Text erstellen; Text, Font, Stiftfarbe, Möglichkeit Ort vorzugeben
            gfx.DrawString("Rückrechnung - Ausgehend vom Verschnittwein",
                titel,
                XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            // String concatenation treats a null wein as empty, so the label still appears on its
            // own. Y grows downward from the top edge, so this line sits 30 units below the title.
            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein,
               fliesstext,
               XBrushes.Black,
               new XRect(50, 80, page.Width, page.Height),
               XStringFormats.TopLeft);

            //Spaten
            XRect projektXRectGrundM = new XRect(200, 130, page.Width - 200, 600);
            // Column headers share y=130 and step 200 units to the right. Every rectangle below is
            // page.Width - 200 wide and 600 high, but with TopLeft alignment only its x and y
            // place the text.
            gfx.DrawString("Benötigte Grundweinmenge", fliesstext, XBrushes.Black, projektXRectGrundM, XStringFormats.TopLeft);

            XRect projektXRectMitSr = new XRect(400, 130, page.Width - 200, 600);
            gfx.DrawString("Max. mögliche Menge an Süßreserve", fliesstext, XBrushes.Black, projektXRectMitSr, XStringFormats.TopLeft);

            XRect projektXRectMenge = new XRect(600, 130, page.Width - 200, 600);
            gfx.DrawString("Gesamtmenge", fliesstext, XBrushes.Black, projektXRectMenge, XStringFormats.TopLeft);



            // Row labels sit at x=50, left of the first value column, on the same y as the value
            // rows they name.
            XRect projektXRectMitSrText = new XRect(50, 180, page.Width - 200, 600);
            gfx.DrawString("mit Süßreserve", fliesstext, XBrushes.Black, projektXRectMitSrText, XStringFormats.TopLeft);

            XRect projektXRectOhneSrText = new XRect(50, 230, page.Width - 200, 600);
            gfx.DrawString("ohne Süßreserve", fliesstext, XBrushes.Black, projektXRectOhneSrText, XStringFormats.TopLeft);


            XRect projektXRectGwM1 = new XRect(200, 180, page.Width - 200, 600);
            // For a numeric field, Convert.ToString uses the current culture, so 1234.5 prints as
            // 1234,5 under a German culture; nothing here rounds the value or adds a unit.
            gfx.DrawString(Convert.ToString(ergebnis.be_gw_mitSr_1), strongText, XBrushes.Black, projektXRectGwM1, XStringFormats.TopLeft);

            XRect projektXRectmaxSr1 = new XRect(400, 180, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.max_sr1), strongText, XBrushes.Black, projektXRectmaxSr1, XStringFormats.TopLeft);

            XRect projektXRectGesMenge1 = new XRect(600, 180, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.ges_menge_mitSr_1), strongText, XBrushes.Black, projektXRectGesMenge1, XStringFormats.TopLeft);

            XRect projektXRectGwO1 = new XRect(200, 230, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.be_gw_ohneSr_1), strongText, XBrushes.Black, projektXRectGwO1, XStringFormats.TopLeft);

            // This row draws only two values, at x=200 and x=600; nothing is drawn at x=400 for
            // 'ohne Süßreserve'.
            XRect projektXRectGrundOMenge1 = new XRect(600, 230, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.ges_menge_ohneSr_1), strongText, XBrushes.Black, projektXRectGrundOMenge1, XStringFormats.TopLeft);





            // Separator between the result grid and the input block; it runs from x 0 to x 1000
            // whatever the page width is.
            gfx.DrawLine(XPens.Black, 0, 280, 1000, 280);

            XRect projektXRectEingabe = new XRect(50, 310, page.Width - 200, 600);
            gfx.DrawString("Eingabe", ueberschrift, XBrushes.Black, projektXRectEingabe, XStringFormats.TopLeft);

            XRect projektXRectVmenge = new XRect(50, 340, page.Width - 200, 600);
            gfx.DrawString("Verschnittweinmenge", fliesstext, XBrushes.Black, projektXRectVmenge, XStringFormats.TopLeft);

            XRect projektXRectEingabe1 = new XRect(200, 340, page.Width - 200, 600);
            // The input is already a string and is drawn as stored, unlike the computed values
            // above, which go through Convert.ToString.
            gfx.DrawString(ergebnis.eingabe1, strongText, XBrushes.Black, projektXRectEingabe1, XStringFormats.TopLeft);




            // Footer separator. The positions 520 and 550 are the same in all three methods, so
            // the footer sits in the same place in every report.
            gfx.DrawLine(XPens.Black, 0, 520, 1000, 520);

            XRect projektXRectDate = new XRect(50, 550, page.Width - 200, 600);
            // The timestamp is taken when the PDF is drawn, not when the result was computed, and
            // uses the current culture's date format.
            gfx.DrawString(Convert.ToString(DateTime.Now), smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopLeft);
            // All three footer strings use the same rectangle, from x=50 to page.Width - 150, and
            // differ only in alignment. This gives left, centred and right-aligned text on one
            // line.
            gfx.DrawString("(c) WeinrechnerApp by Beratungsstelle Musterland", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopCenter);
            gfx.DrawString("www.beratungsstelle.example", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopRight);


            //Dem Nutzer einen Speicherort vorschlagen
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "PDF-Dateien (*.pdf) |*.pdf",
                Title = "Save an PDF File"
            };
            //Speeicherort übergeben
            saveFileDialog.ShowDialog();

            // The result of ShowDialog is not read. A cancelled dialog leaves FileName empty, and
            // this check is what skips writing and starting the file in that case.
            if (saveFileDialog.FileName != "")
            {
                //Datei erstellen 
                FileStream stream = (FileStream)saveFileDialog.OpenFile();
                //Abfragen welchen Filtertyp der Nutzer gewählt hat
                switch (saveFileDialog.FilterIndex)
                {
                    // Filter has a single entry and FilterIndex counts from 1, so case 1 is the
                    // PDF choice, which writes the document into the open stream.
                    case 1:
                        document.Save(stream);
                        break;
                }
                // Closing flushes and releases the file. It must happen before the file is started
                // below, or the other process could find the file incomplete or locked.
                stream.Close();
                // Starts the saved file by its path; this runs only when a name was chosen.
                Process.Start(saveFileDialog.FileName);
            }
            // Reached on both branches, after any file work is done.
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Builds the report headed 'Ausgehend von der Süßreserve' with a simpler layout: two
        /// label/value pairs stacked at y=130 and y=160, labels at x=50 and values at x=200. The
        /// values are be_gw_2 and ges_menge_2, with the input eingabe2 below. Apart from the fields
        /// and positions, its setup, footer and save steps match CreatePdf.
        /// </summary>
        public static void CreatePdf1(Ergebnis_rueck_VS ergebnis)
        {
            //Neues Objekt erstellen
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Rückrechnung - Süßreserve";

            //Eine neue Seite hinzufügen
            PdfPage page = document.AddPage();
            page.Orientation = PageOrientation.Landscape;

            //Objekt für das Schreiben mit ausgewählter Seite
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //Schriftart mit Schriftgrad definieren
            XFont titel = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont ueberschrift = new XFont("Arial", 14, XFontStyle.Italic);
            XFont fliesstext = new XFont("Arial", 10, XFontStyle.Regular);
            XFont strongText = new XFont("Arial", 10, XFontStyle.Bold);
            XFont smallText = new XFont("Arial", 8, XFontStyle.Regular);

            //Text erstellen; Text, Font, Stiftfarbe, Möglichkeit Ort vorzugeben
            gfx.DrawString("Rückrechnung - Ausgehend von der Süßreserve",
                titel,
                XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein,
               fliesstext,
               XBrushes.Black,
               new XRect(50, 80, page.Width, page.Height),
               XStringFormats.TopLeft);

            //Spaten
            XRect projektXRectGrundM = new XRect(50, 130, page.Width - 200, 600);
            gfx.DrawString("Benötigte Grundweinmenge", fliesstext, XBrushes.Black, projektXRectGrundM, XStringFormats.TopLeft);

            XRect projektXRectMenge = new XRect(50, 160, page.Width - 200, 600);
            gfx.DrawString("Gesamtmenge", fliesstext, XBrushes.Black, projektXRectMenge, XStringFormats.TopLeft);

            // Values go at x=200 on the same y as their labels, so each label and its number read
            // as one line.
            XRect projektXRectGrundM2 = new XRect(200, 130, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.be_gw_2), strongText, XBrushes.Black, projektXRectGrundM2, XStringFormats.TopLeft);

            XRect projektXRectMenge2 = new XRect(200, 160, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.ges_menge_2), strongText, XBrushes.Black, projektXRectMenge2, XStringFormats.TopLeft);


            // The separator moves up to y=210 because this layout has only two result lines; the
            // input block follows at 240 and 280.
            gfx.DrawLine(XPens.Black, 0, 210, 1000, 210);

            XRect projektXRectEingabe = new XRect(50, 240, page.Width - 200, 600);
            gfx.DrawString("Eingabe", ueberschrift, XBrushes.Black, projektXRectEingabe, XStringFormats.TopLeft);

            XRect projektXRectSrmenge = new XRect(50, 280, page.Width - 200, 600);
            gfx.DrawString("Süßreservemenge", fliesstext, XBrushes.Black, projektXRectSrmenge, XStringFormats.TopLeft);

            XRect projektXRectEingabe2 = new XRect(200, 280, page.Width - 200, 600);
            // Printed 40 units below the 'Eingabe' heading, while the other two reports use a
            // 30-unit gap.
            gfx.DrawString(ergebnis.eingabe2, strongText, XBrushes.Black, projektXRectEingabe2, XStringFormats.TopLeft);



            // The footer line stays at y=520 as in the other reports, which leaves empty space
            // between the input block and the footer.
            gfx.DrawLine(XPens.Black, 0, 520, 1000, 520);

            XRect projektXRectDate = new XRect(50, 550, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(DateTime.Now), smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Beratungsstelle Musterland", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopCenter);
            gfx.DrawString("www.beratungsstelle.example", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopRight);



            //Dem Nutzer einen Speicherort vorschlagen
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "PDF-Dateien (*.pdf) |*.pdf",
                Title = "Save an PDF File"
            };
            //Speeicherort übergeben
            saveFileDialog.ShowDialog();

            // Same empty-name check as in CreatePdf: after a cancel, no file is written or
            // started.
            if (saveFileDialog.FileName != "")
            {
                //Datei erstellen 
                FileStream stream = (FileStream)saveFileDialog.OpenFile();
                //Abfragen welchen Filtertyp der Nutzer gewählt hat
                switch (saveFileDialog.FilterIndex)
                {
                    // Same single-filter case as in CreatePdf; the document is written only
                    // through this branch.
                    case 1:
                        document.Save(stream);
                        break;
                }
                stream.Close();
                // Runs after stream.Close for the same reason as in CreatePdf.
                Process.Start(saveFileDialog.FileName);
            }
            // Disposed whether or not a file was saved.
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Builds the report headed 'Ausgehend von der Gesamtmenge'. It reuses the two-row,
        /// three-column grid of CreatePdf, with values from the fields ending in _3 and from
        /// max_sr3. The third column appears under 'Max. mögliche Menge an Verschnittwein' rather
        /// than 'Gesamtmenge', and the input shown is eingabe3.
        /// </summary>
        public static void CreatePdf2(Ergebnis_rueck_VS ergebnis)
        {
            //Neues Objekt erstellen
            PdfDocument document = new PdfDocument();
            // Distinct metadata title, so the three kinds of report can be told apart by their
            // document properties.
            document.Info.Title = "Rückrechnung - Gesamtmenge";

            //Eine neue Seite hinzufügen
            PdfPage page = document.AddPage();
            page.Orientation = PageOrientation.Landscape;

            //Objekt für das Schreiben mit ausgewählter Seite
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //Schriftart mit Schriftgrad definieren
            XFont titel = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont ueberschrift = new XFont("Arial", 14, XFontStyle.Italic);
            XFont fliesstext = new XFont("Arial", 10, XFontStyle.Regular);
            XFont strongText = new XFont("Arial", 10, XFontStyle.Bold);
            XFont smallText = new XFont("Arial", 8, XFontStyle.Regular);

            //Text erstellen; Text, Font, Stiftfarbe, Möglichkeit Ort vorzugeben
            gfx.DrawString("Rückrechnung - Ausgehend von der Gesamtmenge",
                titel,
                XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein,
               fliesstext,
               XBrushes.Black,
               new XRect(50, 80, page.Width, page.Height),
               XStringFormats.TopLeft);

            //Spaten
            XRect projektXRectGrundM = new XRect(200, 130, page.Width - 200, 600);
            gfx.DrawString("Benötigte Grundweinmenge", fliesstext, XBrushes.Black, projektXRectGrundM, XStringFormats.TopLeft);

            XRect projektXRectMitSr = new XRect(400, 130, page.Width - 200, 600);
            gfx.DrawString("Max. mögliche Menge an Süßreserve", fliesstext, XBrushes.Black, projektXRectMitSr, XStringFormats.TopLeft);

            XRect projektXRectMenge = new XRect(600, 130, page.Width - 200, 600);
            // Only this header differs from the grid in CreatePdf; the column at x=600 holds the
            // two max_vw values drawn below.
            gfx.DrawString("Max. mögliche Menge an Verschnittwein", fliesstext, XBrushes.Black, projektXRectMenge, XStringFormats.TopLeft);



            XRect projektXRectMitSrText = new XRect(50, 180, page.Width - 200, 600);
            gfx.DrawString("mit Süßreserve", fliesstext, XBrushes.Black, projektXRectMitSrText, XStringFormats.TopLeft);

            XRect projektXRectOhneSrText = new XRect(50, 230, page.Width - 200, 600);
            gfx.DrawString("ohne Süßreserve", fliesstext, XBrushes.Black, projektXRectOhneSrText, XStringFormats.TopLeft);


            XRect projektXRectGwM3 = new XRect(200, 180, page.Width - 200, 600);
            // Same positions as the _1 values in CreatePdf, so both reports line up identically
            // apart from their contents.
            gfx.DrawString(Convert.ToString(ergebnis.be_gw_mitSr_3), strongText, XBrushes.Black, projektXRectGwM3, XStringFormats.TopLeft);

            XRect projektXRectmaxSr3 = new XRect(400, 180, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.max_sr3), strongText, XBrushes.Black, projektXRectmaxSr3, XStringFormats.TopLeft);

            XRect projektXRectGesMenge3 = new XRect(600, 180, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.max_vw_mitSr_3), strongText, XBrushes.Black, projektXRectGesMenge3, XStringFormats.TopLeft);

            XRect projektXRectGwO3 = new XRect(200, 230, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(ergebnis.be_gw_ohneSr_3), strongText, XBrushes.Black, projektXRectGwO3, XStringFormats.TopLeft);

            XRect projektXRectGrundOMenge3 = new XRect(600, 230, page.Width - 200, 600);
            // As in CreatePdf, the 'ohne Süßreserve' row has no value at x=400.
            gfx.DrawString(Convert.ToString(ergebnis.max_vw_ohneSr_3), strongText, XBrushes.Black, projektXRectGrundOMenge3, XStringFormats.TopLeft);



            // Separator at y=280, matching CreatePdf because the grid has the same two rows.
            gfx.DrawLine(XPens.Black, 0, 280, 1000, 280);

            XRect projektXRectEingabe = new XRect(50, 310, page.Width - 200, 600);
            gfx.DrawString("Eingabe", ueberschrift, XBrushes.Black, projektXRectEingabe, XStringFormats.TopLeft);

            XRect projektXRectGesmenge = new XRect(50, 340, page.Width - 200, 600);
            gfx.DrawString("Gesamtverschnittmenge", fliesstext, XBrushes.Black, projektXRectGesmenge, XStringFormats.TopLeft);

            XRect projektXRectEingabe3 = new XRect(200, 340, page.Width - 200, 600);
            // The input is drawn in the same x=200 column as the grid values, next to the
            // 'Gesamtverschnittmenge' label.
            gfx.DrawString(ergebnis.eingabe3, strongText, XBrushes.Black, projektXRectEingabe3, XStringFormats.TopLeft);



            // Footer separator at the shared y=520.
            gfx.DrawLine(XPens.Black, 0, 520, 1000, 520);

            XRect projektXRectDate = new XRect(50, 550, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(DateTime.Now), smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Beratungsstelle Musterland", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopCenter);
            gfx.DrawString("www.beratungsstelle.example", smallText, XBrushes.Black, projektXRectDate, XStringFormats.TopRight);


            //Dem Nutzer einen Speicherort vorschlagen
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "PDF-Dateien (*.pdf) |*.pdf",
                Title = "Save an PDF File"
            };
            //Speeicherort übergeben
            saveFileDialog.ShowDialog();

            // Same empty-name check as in the other two methods: nothing is saved or started if
            // the dialog was cancelled.
            if (saveFileDialog.FileName != "")
            {
                //Datei erstellen 
                FileStream stream = (FileStream)saveFileDialog.OpenFile();
                //Abfragen welchen Filtertyp der Nutzer gewählt hat
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        document.Save(stream);
                        break;
                }
                stream.Close();
                // Started only after the stream is closed, so the written PDF is complete when it
                // is opened.
                Process.Start(saveFileDialog.FileName);
            }
            // Disposed on both branches, matching the other two methods.
            saveFileDialog.Dispose();
        }
    }
}
