/*
 * Renders a one-page landscape PDF summary of a total-hectare-yield result, then lets the user
 * save it and opens the saved file. Both methods take an Ergebnis_GHE and draw a title and a
 * header line with wine name, region and vintage. They then draw a four-column table with rows for
 * reference area, per-hectare yield, marketable area per quality group and marketable volume,
 * followed by a note and a footer. CreatePdf4 reads the landwein_* amounts and CreatePdf5 the
 * grundwein_* amounts; otherwise their layout, fonts and coordinates match line for line. Each
 * method builds the whole page in memory first and only then shows a save dialog, writes the file
 * and opens it. The using alias lets the font style be written as XFontStyle while it resolves to
 * PdfSharp's XFontStyleEx.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.IO;
using System.Diagnostics;
using PdfSharp;
using System.Windows.Forms;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Builds the sheet from the landwein_* amounts. The Deutscher Wein/Landwein column is
        /// always computed, while the Grundwein and Prädikats-/Qualitätswein columns show fallback
        /// text when either of their amounts is negative. ergebnis must not be null, since its
        /// fields are read from the first header line on.
        /// </summary>
        public static void CreatePdf4(Ergebnis_GHE ergebnis)
        {
            //*** Neues Dokument erstellen
            PdfDocument pdf_document = new PdfDocument();

            // The title goes into the PDF metadata; the same text is also drawn as the visible
            // heading below.
            pdf_document.Info.Title = "Gesamthektarertrag";

            //*** Neues Blatt zufügen
            PdfPage pdf_page = pdf_document.AddPage();

            //*** Orientierung vom Seitenlayout auf quer stellen
            pdf_page.Orientation = PageOrientation.Landscape;
            // Coordinates passed to the draws below are in points from the top-left corner of the
            // landscape page. Columns sit at x 50 (labels), 300 (Grundwein), 400 (Deutscher
            // Wein/Landwein) and 600 (Prädikats-/Qualitätswein), and rows at y 130, 180, 230, 280
            // and 330.
            XGraphics pdf_graphics = XGraphics.FromPdfPage(pdf_page);

            //*** Erzeuge Schriften
            XFont fontBoldItalic18 = new XFont("Arial", 18, XFontStyle.BoldItalic);
            // Regular 10 pt is used for labels, bold 10 pt for every computed value and 8 pt for
            // the footer.
            XFont font10 = new XFont("Arial", 10, XFontStyle.Regular);
            XFont font10bold = new XFont("Arial", 10, XFontStyle.Bold);
            XFont font8 = new XFont("Arial", 8, XFontStyle.Regular);

            //*** Zeichne Text im Dokument
            pdf_graphics.DrawString("Gesamthektarertrag", fontBoldItalic18, XBrushes.Black,
              new XRect(50, 50, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);

            // String concatenation turns a null field into an empty value after the label instead
            // of throwing.
            pdf_graphics.DrawString("Weinbezeichnung: " + ergebnis.wein, font10,
              XBrushes.Black, new XRect(50, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);
            pdf_graphics.DrawString("Anbaugebiet: " + ergebnis.gebiet, font10,
              XBrushes.Black, new XRect(400, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);
            pdf_graphics.DrawString("Erntejahr: " + ergebnis.jahr, font10,
              XBrushes.Black, new XRect(600, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);

            //Bezugsrebfläche
            XRect tabelle1r1T1 = new XRect(50, 130, pdf_page.Width - 200, 600);
            // The label and its value share the row at y 130; the value cell starts at x 300, the
            // same x as the Grundwein column.
            pdf_graphics.DrawString("Bezugrebfläche nach EU-Winbaukartei (ha):", font10,
                XBrushes.Black, tabelle1r1T1, XStringFormats.TopLeft);

            //Bezugsrebfläche_Wert
            XRect tabelle1r1W1 = new XRect(300, 130, pdf_page.Width - 200, 600);
            // The stored area is divided by 10000, the factor between square metres and hectares,
            // to match the hectare label. Convert.ToString formats the result with the current
            // culture, so a German system shows a decimal comma.
            pdf_graphics.DrawString(Convert.ToString(ergebnis.rebflaeche / 10000), font10bold,
            XBrushes.Black, tabelle1r1W1, XStringFormats.TopLeft);

            //Qualitätsgruppen
            XRect tabelle1r2T1 = new XRect(50, 180, pdf_page.Width - 200, 600);
            // Header row of the table; the three quality-group headings at x 300, 400 and 600 fix
            // the columns used by every value row below.
            pdf_graphics.DrawString("Qualitätsgruppen", font10,
                XBrushes.Black, tabelle1r2T1, XStringFormats.TopLeft);

            //Grundwein
            XRect tabelle1r2T2 = new XRect(300, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Grundwein", font10,
                XBrushes.Black, tabelle1r2T2, XStringFormats.TopLeft);

            //Deutscher Wein/ Landwein
            XRect tabelle1r2T3 = new XRect(400, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Deutscher Wein/ Landwein", font10,
                XBrushes.Black, tabelle1r2T3, XStringFormats.TopLeft);

            //Prädikats-/ Qualitätswein
            XRect tabelle1r2T4 = new XRect(600, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Prädikats-/ Qualitätswein", font10,
                XBrushes.Black, tabelle1r2T4, XStringFormats.TopLeft);

            //Hektarertrag nach der Landesverordnung in Liter (Zeile3) 
            XRect tabelle1r3T1 = new XRect(50, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Hektaretrag nach der Landesverordnung in Liter", font10,
                XBrushes.Black, tabelle1r3T1, XStringFormats.TopLeft);

            // Hektaretrag Grundwein
            XRect tabelle1r3W1 = new XRect(300, 230, pdf_page.Width - 200, 600);
            // The yield factor is multiplied by 100 to show litres per hectare, e.g. an
            // ertragswert_gw of 80 is printed as 8000. The same product is the divisor in the area
            // row below.
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_gw * 100), font10bold,
             XBrushes.Black, tabelle1r3W1, XStringFormats.TopLeft);

            // Hektaretrag Deutscher Wein/ Landwein
            XRect tabelle1r3W2 = new XRect(400, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_dw_lw * 100), font10bold,
             XBrushes.Black, tabelle1r3W2, XStringFormats.TopLeft);

            // Hektaretrag Prädikats-/ Qualitätswein
            XRect tabelle1r3W3 = new XRect(600, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_qw_pw * 100), font10bold,
             XBrushes.Black, tabelle1r3W3, XStringFormats.TopLeft);

            //Bezugsrebfläche zur Vermarktung (Zeile5)
            XRect tabelle1r5T1 = new XRect(50, 280, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Bezugrebfläche zur Vermarktung", font10,
                XBrushes.Black, tabelle1r5T1, XStringFormats.TopLeft);

            //pro Qualitätsgruppe in ha
            XRect tabelle1r5T2 = new XRect(50, 290, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("pro Qualitätsgruppe in ha", font10,
                XBrushes.Black, tabelle1r5T2, XStringFormats.TopLeft);

            // Rebfläche_Deutscher Wein/ Landwein
            XRect tabelle1r5W1 = new XRect(400, 280, pdf_page.Width - 200, 600);
            // Area in hectares is the volume divided by litres per hectare, rounded to four
            // places: landwein_dw_lw 21000 with ertragswert_dw_lw 105 gives 21000 / 10500 = 2.
            // This column is drawn without the sign check used for the other two.
            pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.landwein_dw_lw / (ergebnis.ertragswert_dw_lw * 100), 4)),
                font10bold, XBrushes.Black, tabelle1r5W1, XStringFormats.TopLeft);

            // Rebfläche_Grundwein
            XRect tabelle1r5W2 = new XRect(300, 280, pdf_page.Width - 200, 600);

            // Rebfläche_Prädikats-/ Qualitätswein
            XRect tabelle1r5W3 = new XRect(600, 280, pdf_page.Width - 200, 600);

            // A negative value in either guarded group replaces both of their area cells with 0,
            // so one negative amount also hides the other group's figure. For example, landwein_gw
            // -500 with landwein_qw_pw 3000 prints 0 in both columns.
            if (ergebnis.landwein_gw < 0 || ergebnis.landwein_qw_pw < 0)
            {
                pdf_graphics.DrawString("0", font10bold,
                    XBrushes.Black, tabelle1r5W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString("0", font10bold,
                 XBrushes.Black, tabelle1r5W3, XStringFormats.TopLeft);
            }
            else
            {
                // Uses the same formula as the Landwein cell: landwein_gw 4000 with ertragswert_gw
                // 80 gives 4000 / 8000 = 0.5.
                pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.landwein_gw / (ergebnis.ertragswert_gw * 100), 4)),
                font10bold, XBrushes.Black, tabelle1r5W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.landwein_qw_pw / (ergebnis.ertragswert_qw_pw * 100), 4)),
                 font10bold, XBrushes.Black, tabelle1r5W3, XStringFormats.TopLeft);
            }

            //Berechnung des Gesamthektarertrags in Liter
            XRect tabelle1r6T1 = new XRect(50, 330, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Berechnung des Gesamthektarertrags in Liter", font10,
                XBrushes.Black, tabelle1r6T1, XStringFormats.TopLeft);

            //(=Festlegung der max. vermarktbaren Menge)
            XRect tabelle1r6T2 = new XRect(50, 340, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("(=Festlegung der max. vermarktbaren Menge)", font10,
                XBrushes.Black, tabelle1r6T2, XStringFormats.TopLeft);

            // erechnung des Gesamthektarertrags in Liter _ Deutscher Wein/ Landwein
            XRect tabelle1r6W1 = new XRect(400, 330, pdf_page.Width - 200, 600);
            // The Landwein volume is printed as stored, with no rounding and no sign check.
            pdf_graphics.DrawString(Convert.ToString(ergebnis.landwein_dw_lw),
            font10bold, XBrushes.Black, tabelle1r6W1, XStringFormats.TopLeft);

            // erechnung des Gesamthektarertrags in Liter _ Grundwein
            XRect tabelle1r6W2 = new XRect(300, 330, pdf_page.Width - 200, 600);
            // erechnung des Gesamthektarertrags in Liter _ Prädikats-/ Qualitätswein
            XRect tabelle1r6W3 = new XRect(600, 330, pdf_page.Width - 200, 600);
            // Repeats the sign test of the area row so both rows agree; when it holds, the volume
            // cells show the prompt "Menge ok?" instead of the negative litres.
            if (ergebnis.landwein_gw < 0 || ergebnis.landwein_qw_pw < 0)
            {
                pdf_graphics.DrawString("Menge ok?", font10bold,
                    XBrushes.Black, tabelle1r6W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString("Menge ok?", font10bold,
                    XBrushes.Black, tabelle1r6W3, XStringFormats.TopLeft);
            }
            else
            {
                // Litre amounts are printed as stored; they are the numerators of the area cells
                // above.
                pdf_graphics.DrawString(Convert.ToString(ergebnis.landwein_gw),
                font10bold, XBrushes.Black, tabelle1r6W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString(Convert.ToString(ergebnis.landwein_qw_pw),
                    font10bold, XBrushes.Black, tabelle1r6W3, XStringFormats.TopLeft);
            }

            //Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung!
            XRect tabelle1T1End1 = new XRect(50, 400, pdf_page.Width - 200, 600);
            // The note is drawn in bold at y 400, below the last table row.
            pdf_graphics.DrawString("Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung", font10bold,
                XBrushes.Black, tabelle1T1End1, XStringFormats.TopLeft);

            XRect tableEnd = new XRect(50, 550, pdf_page.Width - 200, 600);
            // The timestamp is the moment of rendering, formatted by the current culture.
            pdf_graphics.DrawString(Convert.ToString(DateTime.Now), font8,
                XBrushes.Black, tableEnd, XStringFormats.TopLeft);
            pdf_graphics.DrawString("(c) WeinrechnerApp by Musterbehörde Weinbau", font8, XBrushes.Black, tableEnd, XStringFormats.TopCenter);
            pdf_graphics.DrawString("www.musterbehoerde.example", font8, XBrushes.Black, tableEnd, XStringFormats.TopRight);

            // The dialog opens only after the page is fully drawn; if the user cancels, the
            // in-memory document is dropped and nothing is written.
            SaveFileDialog sfd = new SaveFileDialog();
            // There is a single filter entry, so FilterIndex can only be 1 and the switch below
            // always saves.
            sfd.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            sfd.Title = "Save an PDF File";
            // The DialogResult is not read; a cancelled dialog is recognised by its empty FileName
            // instead.
            sfd.ShowDialog();

            if (sfd.FileName != "")
            {
                // OpenFile creates or truncates the chosen file, so an existing file of the same
                // name is overwritten.
                FileStream fs = (FileStream)sfd.OpenFile();
                switch (sfd.FilterIndex)
                {
                    case 1:
                        // Save writes the complete document into the open stream.
                        pdf_document.Save(fs);
                        break;
                    default:
                        break;
                }
                // The stream is closed before the file is opened, so the viewer reads the
                // finished, released file.
                fs.Close();
                // Process.Start with a file path asks the system to open it in the program
                // associated with .pdf.
                Process.Start(sfd.FileName);
            }
            // Releases the dialog on both the saved and the cancelled path.
            sfd.Dispose();

        }

        /// <summary>
        /// Draws the same page as CreatePdf4 but from the grundwein_* amounts. Here the Grundwein
        /// column is the unconditional one, and the Deutscher Wein/Landwein and
        /// Prädikats-/Qualitätswein columns share the sign check. Header, yield row, note, footer
        /// and save flow are identical, so a layout change has to be made in both methods.
        /// </summary>
        public static void CreatePdf5(Ergebnis_GHE ergebnis)
        {
            //*** Neues Dokument erstellen
            PdfDocument pdf_document = new PdfDocument();

            pdf_document.Info.Title = "Gesamthektarertrag";

            //*** Neues Blatt zufügen
            PdfPage pdf_page = pdf_document.AddPage();

            //*** Orientierung vom Seitenlayout auf quer stellen
            pdf_page.Orientation = PageOrientation.Landscape;
            XGraphics pdf_graphics = XGraphics.FromPdfPage(pdf_page);

            //*** Erzeuge Schriften
            XFont fontBoldItalic18 = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont font10 = new XFont("Arial", 10, XFontStyle.Regular);
            XFont font10bold = new XFont("Arial", 10, XFontStyle.Bold);
            XFont font8 = new XFont("Arial", 8, XFontStyle.Regular);

            //*** Zeichne Text im Dokument
            pdf_graphics.DrawString("Gesamthektarertrag", fontBoldItalic18, XBrushes.Black,
              new XRect(50, 50, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);

            pdf_graphics.DrawString("Weinbezeichnung: " + ergebnis.wein, font10,
              XBrushes.Black, new XRect(50, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);
            pdf_graphics.DrawString("Anbaugebiet: " + ergebnis.gebiet, font10,
              XBrushes.Black, new XRect(400, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);
            pdf_graphics.DrawString("Erntejahr: " + ergebnis.jahr, font10,
              XBrushes.Black, new XRect(600, 80, pdf_page.Width, pdf_page.Height),
              XStringFormats.TopLeft);

            //Bezugsrebfläche
            XRect tabelle1r1T1 = new XRect(50, 130, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Bezugrebfläche nach EU-Winbaukartei (ha):", font10,
                XBrushes.Black, tabelle1r1T1, XStringFormats.TopLeft);

            //Bezugsrebfläche_Wert
            XRect tabelle1r1W1 = new XRect(300, 130, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.rebflaeche / 10000), font10bold,
            XBrushes.Black, tabelle1r1W1, XStringFormats.TopLeft);

            //Qualitätsgruppen
            XRect tabelle1r2T1 = new XRect(50, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Qualitätsgruppen", font10,
                XBrushes.Black, tabelle1r2T1, XStringFormats.TopLeft);

            //Grundwein
            XRect tabelle1r2T2 = new XRect(300, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Grundwein", font10,
                XBrushes.Black, tabelle1r2T2, XStringFormats.TopLeft);

            //Deutscher Wein/ Landwein
            XRect tabelle1r2T3 = new XRect(400, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Deutscher Wein/ Landwein", font10,
                XBrushes.Black, tabelle1r2T3, XStringFormats.TopLeft);

            //Prädikats-/ Qualitätswein
            XRect tabelle1r2T4 = new XRect(600, 180, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Prädikats-/ Qualitätswein", font10,
                XBrushes.Black, tabelle1r2T4, XStringFormats.TopLeft);

            //Hektarertrag nach der Landesverordnung in Liter (Zeile3) 
            XRect tabelle1r3T1 = new XRect(50, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Hektaretrag nach der Landesverordnung in Liter", font10,
                XBrushes.Black, tabelle1r3T1, XStringFormats.TopLeft);

            // Hektaretrag Grundwein
            XRect tabelle1r3W1 = new XRect(300, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_gw * 100), font10bold,
             XBrushes.Black, tabelle1r3W1, XStringFormats.TopLeft);

            // Hektaretrag Deutscher Wein/ Landwein
            XRect tabelle1r3W2 = new XRect(400, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_dw_lw * 100), font10bold,
             XBrushes.Black, tabelle1r3W2, XStringFormats.TopLeft);

            // Hektaretrag Prädikats-/ Qualitätswein
            XRect tabelle1r3W3 = new XRect(600, 230, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(ergebnis.ertragswert_qw_pw * 100), font10bold,
             XBrushes.Black, tabelle1r3W3, XStringFormats.TopLeft);

            //Bezugsrebfläche zur Vermarktung (Zeile5)
            XRect tabelle1r5T1 = new XRect(50, 280, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Bezugrebfläche zur Vermarktung", font10,
                XBrushes.Black, tabelle1r5T1, XStringFormats.TopLeft);

            //pro Qualitätsgruppe in ha
            XRect tabelle1r5T2 = new XRect(50, 290, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("pro Qualitätsgruppe in ha", font10,
                XBrushes.Black, tabelle1r5T2, XStringFormats.TopLeft);

            // Rebfläche_Grundwein
            XRect tabelle1r5W1 = new XRect(300, 280, pdf_page.Width - 200, 600);
            // The Grundwein area is grundwein_gw over litres per hectare, rounded to four places:
            // 6000 with ertragswert_gw 80 gives 6000 / 8000 = 0.75.
            pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.grundwein_gw / (ergebnis.ertragswert_gw * 100), 4)),
                font10bold, XBrushes.Black, tabelle1r5W1, XStringFormats.TopLeft);

            // Rebfläche_Deutscher Wein/ Landwein
            XRect tabelle1r5W2 = new XRect(400, 280, pdf_page.Width - 200, 600);

            // Rebfläche_Prädikats-/ Qualitätswein
            XRect tabelle1r5W3 = new XRect(600, 280, pdf_page.Width - 200, 600);

            // If either grundwein_dw_lw or grundwein_qw_pw is negative, both of their area cells
            // show 0, no matter which one is negative.
            if (ergebnis.grundwein_dw_lw < 0 || ergebnis.grundwein_qw_pw < 0)
            {
                pdf_graphics.DrawString("0", font10bold,
                    XBrushes.Black, tabelle1r5W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString("0", font10bold,
                 XBrushes.Black, tabelle1r5W3, XStringFormats.TopLeft);
            }
            else
            {
                // Each group divides its own amount by its own yield, e.g. grundwein_dw_lw 5250
                // with ertragswert_dw_lw 105 gives 5250 / 10500 = 0.5.
                pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.grundwein_dw_lw / (ergebnis.ertragswert_dw_lw * 100), 4)),
                    font10bold, XBrushes.Black, tabelle1r5W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString(Convert.ToString(Math.Round(ergebnis.grundwein_qw_pw / (ergebnis.ertragswert_qw_pw * 100), 4)),
                    font10bold, XBrushes.Black, tabelle1r5W3, XStringFormats.TopLeft);
            }

            //Berechnung des Gesamthektarertrags in Liter
            XRect tabelle1r6T1 = new XRect(50, 330, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Berechnung des Gesamthektarertrags in Liter", font10,
                XBrushes.Black, tabelle1r6T1, XStringFormats.TopLeft);

            //(=Festlegung der max. vermarktbaren Menge)
            XRect tabelle1r6T2 = new XRect(50, 340, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("(=Festlegung der max. vermarktbaren Menge)", font10,
                XBrushes.Black, tabelle1r6T2, XStringFormats.TopLeft);

            // erechnung des Gesamthektarertrags in Liter _ Grundwein
            XRect tabelle1r6W1 = new XRect(300, 330, pdf_page.Width - 200, 600);
            // The Grundwein volume is printed as stored, with no sign check.
            pdf_graphics.DrawString(Convert.ToString(ergebnis.grundwein_gw),
            font10bold, XBrushes.Black, tabelle1r6W1, XStringFormats.TopLeft);

            // erechnung des Gesamthektarertrags in Liter _ Deutscher Wein/ Landwein
            XRect tabelle1r6W2 = new XRect(400, 330, pdf_page.Width - 200, 600);
            // erechnung des Gesamthektarertrags in Liter _ Prädikats-/ Qualitätswein
            XRect tabelle1r6W3 = new XRect(600, 330, pdf_page.Width - 200, 600);
            // Uses the same condition as the area row, so a negative amount yields 0 hectares
            // above and the prompt "Menge ok?" here for both guarded columns.
            if (ergebnis.grundwein_dw_lw < 0 || ergebnis.grundwein_qw_pw < 0)
            {
                pdf_graphics.DrawString("Menge ok?", font10bold,
                    XBrushes.Black, tabelle1r6W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString("Menge ok?", font10bold,
                    XBrushes.Black, tabelle1r6W3, XStringFormats.TopLeft);
            }
            else
            {
                pdf_graphics.DrawString(Convert.ToString(ergebnis.grundwein_dw_lw),
                font10bold, XBrushes.Black, tabelle1r6W2, XStringFormats.TopLeft);
                pdf_graphics.DrawString(Convert.ToString(ergebnis.grundwein_qw_pw),
                    font10bold, XBrushes.Black, tabelle1r6W3, XStringFormats.TopLeft);
            }

            //Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung!
            XRect tabelle1T1End1 = new XRect(50, 400, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString("Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung", font10bold,
                XBrushes.Black, tabelle1T1End1, XStringFormats.TopLeft);

            XRect tableEnd = new XRect(50, 550, pdf_page.Width - 200, 600);
            pdf_graphics.DrawString(Convert.ToString(DateTime.Now), font8,
                XBrushes.Black, tableEnd, XStringFormats.TopLeft);
            pdf_graphics.DrawString("(c) WeinrechnerApp by Musterbehörde Weinbau", font8, XBrushes.Black, tableEnd, XStringFormats.TopCenter);
            pdf_graphics.DrawString("www.musterbehoerde.example", font8, XBrushes.Black, tableEnd, XStringFormats.TopRight);

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            sfd.Title = "Save an PDF File";
            sfd.ShowDialog();

            // Only a non-empty FileName leads to writing; a cancelled dialog leaves it empty and
            // skips both the file and the viewer.
            if (sfd.FileName != "")
            {
                FileStream fs = (FileStream)sfd.OpenFile();
                switch (sfd.FilterIndex)
                {
                    case 1:
                        pdf_document.Save(fs);
                        break;
                    default:
                        break;
                }
                fs.Close();
                // Opens the saved file once its stream has been closed.
                Process.Start(sfd.FileName);
            }
            sfd.Dispose();

        }
    }
}
