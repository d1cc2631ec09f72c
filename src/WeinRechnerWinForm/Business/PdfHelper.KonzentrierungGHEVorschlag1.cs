/*
 * Renders two kinds of wine calculation results as one-page PDFs with PdfSharp, then lets the user
 * save and open each file. Each CreatePdf overload builds a document in memory and draws labels
 * and values at fixed coordinates through a single XGraphics. It adds a footer with the current
 * time, then shows a SaveFileDialog, writes the document to the chosen stream, closes the stream
 * and passes the path to Process.Start. One overload takes an Ergebnis_Konz and draws a portrait
 * page; the other takes an Ergebnis_GHE and draws a landscape page with three quality-group
 * columns. The alias lets the font code name PdfSharp's XFontStyleEx as XFontStyle.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Windows.Forms;
using WeinRechnerWinForm.Business;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Lays out a portrait page in rows 50 points apart, starting at y=130. Each row uses one
        /// rectangle from x=50 to Width-150: the label is drawn TopLeft and the value TopRight, so
        /// values line up at the same right edge.
        /// </summary>
        public static void CreatePdf(Ergebnis_Konz ergebnis)
        {
            // The document exists only in memory until the save step below; if the dialog is
            // cancelled, it is discarded without being written.
            PdfDocument PCDocument = new PdfDocument();
            PCDocument.Info.Title = "Anreicherungsberechnung - Konzentrierung";
            PdfPage PCPage = PCDocument.AddPage();
            // Every drawing call below goes onto this one page; nothing adds a second page, so
            // text placed below the bottom edge is not paginated.
            XGraphics graph = XGraphics.FromPdfPage(PCPage);

            // Schriftarten
            XFont font_ueber1 = new XFont("Arial", 22, XFontStyle.BoldItalic);
            // Only the 22-point heading font and the 8-point footer font differ in size; labels
            // use 13-point regular and values use 13-point bold.
            XFont font_ueber2 = new XFont("Arial", 18, XFontStyle.Italic);
            XFont font_normal = new XFont("Arial", 13, XFontStyle.Regular);
            XFont font_zahlen = new XFont("Arial", 13, XFontStyle.Bold);
            XFont font_klein = new XFont("Arial", 8, XFontStyle.Regular);

            // UEBERSCHRIFT
            graph.DrawString("Anreicherungsberechnung - Konzentrierung", font_ueber1, XBrushes.Black, new XRect(50, 50, PCPage.Width, PCPage.Height), XStringFormats.TopLeft);

            // A null wein concatenates as an empty string, so only the label prints.
            graph.DrawString("Weinbezeichnung: " + ergebnis.wein, font_normal, XBrushes.Black, new XRect(50, 80, PCPage.Width, PCPage.Height), XStringFormats.TopLeft);

            // 1. EINGABE
            XRect eingabe1_l = new XRect(50, 130, (PCPage.Width - 200), 600);
            graph.DrawString("Mostgewicht in g/l Alkohol", font_normal, XBrushes.Black, eingabe1_l, XStringFormats.TopLeft);
            // Convert.ToString formats with the current culture, so the decimal separator follows
            // the user's locale.
            graph.DrawString(Convert.ToString(ergebnis.mg_e), font_zahlen, XBrushes.Black, eingabe1_l, XStringFormats.TopRight);

            // 2. EINGABE
            XRect eingabe2_l = new XRect(50, 180, (PCPage.Width - 200), 600);
            graph.DrawString("Anreicherungsspanne um g/l Alkohol", font_normal, XBrushes.Black, eingabe2_l, XStringFormats.TopLeft);
            graph.DrawString(Convert.ToString(ergebnis.asp_e), font_zahlen, XBrushes.Black, eingabe2_l, XStringFormats.TopRight);

            // 3. EINGABE
            XRect eingabe3_l = new XRect(50, 230, (PCPage.Width - 200), 600);
            graph.DrawString("auf g/l Alkohol", font_normal, XBrushes.Black, eingabe3_l, XStringFormats.TopLeft);
            graph.DrawString(Convert.ToString(ergebnis.auf_alk), font_zahlen, XBrushes.Black, eingabe3_l, XStringFormats.TopRight);

            // PERMENTZUG
            XRect zahl1_l = new XRect(50, 280, (PCPage.Width - 200), 600);
            graph.DrawString("Permeatentzug in Ltr.", font_normal, XBrushes.Black, zahl1_l, XStringFormats.TopLeft);
            graph.DrawString(Convert.ToString(ergebnis.perm_entzug), font_zahlen, XBrushes.Black, zahl1_l, XStringFormats.TopRight);

            // MENGE_KONZ
            XRect zahl2_l = new XRect(50, 330, (PCPage.Width - 200), 600);
            graph.DrawString("Menge nach Konzentration in Ltr", font_normal, XBrushes.Black, zahl2_l, XStringFormats.TopLeft);
            graph.DrawString(Convert.ToString(ergebnis.menge_konz), font_zahlen, XBrushes.Black, zahl2_l, XStringFormats.TopRight);

            // Meldungen
            XRect meldung1_l = new XRect(50, 380, (PCPage.Width - 200), 600);
            // meldung1 takes precedence: if both flags are set, only the first message is drawn,
            // and if neither is set, the area at y=380 stays blank.
            if (ergebnis.meldung1)
            {
                graph.DrawString("Das Zielmostgewicht ist niedriger als das Ausgangsmostgewicht!", font_zahlen, XBrushes.Black, meldung1_l, XStringFormats.TopLeft);
            }
            else if (ergebnis.meldung2)
            {
                // The 16 g/l limit is fixed text here; this method does not compute or check it.
                graph.DrawString("Die Anreicherungsspanne von 16 g/l ist überschritten!", font_zahlen, XBrushes.Black, meldung1_l, XStringFormats.TopLeft);
            }

            //LINIE
            graph.DrawLine(XPens.Black, 0, 430, 600, 430);

            // UEBERSCHRIFT
            graph.DrawString("Eingabe", font_ueber2, XBrushes.Black, new XRect(50, 460, (PCPage.Width - 200), 600), XStringFormats.TopLeft);

            // ERGEBNISSE
            XRect ergebnis1_l = new XRect(50, 490, (PCPage.Width - 200), 600);
            graph.DrawString("Ausgangsmostgewicht", font_normal, XBrushes.Black, ergebnis1_l, XStringFormats.TopLeft);
            // The eingabe strings are drawn exactly as stored, with no formatting, under the
            // "Eingabe" heading.
            graph.DrawString(ergebnis.eingabe1, font_zahlen, XBrushes.Black, ergebnis1_l, XStringFormats.TopRight);

            XRect ergebnis2_l = new XRect(50, 520, (PCPage.Width - 200), 600);
            graph.DrawString("Zielmostgewicht", font_normal, XBrushes.Black, ergebnis2_l, XStringFormats.TopLeft);
            graph.DrawString(ergebnis.eingabe2, font_zahlen, XBrushes.Black, ergebnis2_l, XStringFormats.TopRight);

            XRect ergebnis3_l = new XRect(50, 550, (PCPage.Width - 200), 600);
            graph.DrawString("Most/ Maischmenge", font_normal, XBrushes.Black, ergebnis3_l, XStringFormats.TopLeft);
            graph.DrawString(ergebnis.eingabe3, font_zahlen, XBrushes.Black, ergebnis3_l, XStringFormats.TopRight);



            // Fusszeile
            XRect footerzeile1_r = new XRect(50, 800, (PCPage.Width - 200), 600);
            // The three footer strings share one rectangle and differ only in alignment (left,
            // centre, right), so they sit on the same line at y=800.
            graph.DrawString(Convert.ToString(DateTime.Now), font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopLeft);
            graph.DrawString("(c) WeinrechnerApp by Musterdienststelle Weinbau", font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopCenter);
            graph.DrawString("www.musterdienststelle.example", font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopRight);


            // **************** PDF speichern und anzeigen ****************

            // Manuelles Speichern 
            #region
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, which
            // the next test treats as "do not save".
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName != "")
            {
                // OpenFile opens the chosen path for writing and replaces any existing file,
                // before the filter switch runs.
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();

                // The filter string has a single entry, so FilterIndex 1 is the only value that
                // leads to Save.
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        PCDocument.Save(fs);
                        break;
                }
                // The stream is closed before the file is opened, so the written bytes are flushed
                // and this process no longer holds the file open.
                fs.Close();
                // Hands the saved path to Process.Start so the system's handler for .pdf files can
                // open it.
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            saveFileDialog1.Dispose();
            #endregion
        }

        /// <summary>
        /// Builds a landscape table: the label column is at x=50, and the value columns are at
        /// x=300 (Grundwein), 400 (Deutscher Wein/Landwein) and 600 (Prädikats-/Qualitätswein),
        /// with rows at y=130, 180, 230, 280 and 330.
        /// </summary>
        public static void CreatePdf(Ergebnis_GHE ergebnis)
        {
            PdfDocument GHEDocument = new PdfDocument();
            GHEDocument.Info.Title = "Gesamthektarertrag";
            PdfPage GHEPage = GHEDocument.AddPage();
            // Orientation is set before FromPdfPage, so the graphics object is created for the
            // landscape page.
            GHEPage.Orientation = PdfSharp.PageOrientation.Landscape;
            XGraphics graph2 = XGraphics.FromPdfPage(GHEPage);



            // **************** HIER KOMMT DAS PDF-LAYOUT ****************

            // SCHRIFTARTEN und -Groessen
            // Ueberschrift
            XFont font_ueber1 = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont font_ueber2 = new XFont("Arial", 14, XFontStyle.Italic);
            XFont font_normal = new XFont("Arial", 10, XFontStyle.Regular);
            XFont font_zahlen = new XFont("Arial", 10, XFontStyle.Bold);
            // Smaller fonts than in the concentration layout, so that three value columns fit
            // across each row.
            XFont font_klein = new XFont("Arial", 8, XFontStyle.Regular);


            // UEBERSCHRIFT
            graph2.DrawString("Gesamthektarertrag", font_ueber1, XBrushes.Black, new XRect(50, 50, GHEPage.Width, GHEPage.Height), XStringFormats.TopLeft);

            graph2.DrawString("Weinbezeichnung: " + ergebnis.wein, font_normal, XBrushes.Black, new XRect(50, 80, GHEPage.Width, GHEPage.Height), XStringFormats.TopLeft);
            graph2.DrawString("Anbaugebiet: " + ergebnis.gebiet, font_normal, XBrushes.Black, new XRect(400, 80, GHEPage.Width, GHEPage.Height), XStringFormats.TopLeft);
            // The three header fields sit on one line at x=50, 400 and 600, matching the left
            // edges of the label column and the value columns.
            graph2.DrawString("Erntejahr: " + ergebnis.jahr, font_normal, XBrushes.Black, new XRect(600, 80, GHEPage.Width, GHEPage.Height), XStringFormats.TopLeft);

            #region "Ergebnisingabe"
            // ERGEBNISSE

            XRect ergebnis1_l = new XRect(50, 130, (GHEPage.Width - 200), 600);
            graph2.DrawString("Bezugrebfläche nach EU-Winbaukartei (ha):", font_normal, XBrushes.Black, ergebnis1_l, XStringFormats.TopLeft);
            XRect ergebnis1_r = new XRect(300, 130, (GHEPage.Width - 200), 600);
            // Dividing by 10000 turns square metres into the hectares the label names; for
            // example, 25000 prints as 2.5 for a floating-point field.
            graph2.DrawString(Convert.ToString(ergebnis.rebflaeche / 10000), font_zahlen, XBrushes.Black, ergebnis1_r, XStringFormats.TopLeft);

            XRect ergebnis2_l = new XRect(50, 180, (GHEPage.Width - 200), 600);
            graph2.DrawString("Qualitätsgruppen", font_normal, XBrushes.Black, ergebnis2_l, XStringFormats.TopLeft);
            XRect ergebnis2_r1 = new XRect(300, 180, (GHEPage.Width - 200), 600);
            graph2.DrawString("Grundwein", font_normal, XBrushes.Black, ergebnis2_r1, XStringFormats.TopLeft);
            XRect ergebnis2_r2 = new XRect(400, 180, (GHEPage.Width - 200), 600);
            graph2.DrawString("Deutscher Wein/ Landwein", font_normal, XBrushes.Black, ergebnis2_r2, XStringFormats.TopLeft);
            XRect ergebnis2_r3 = new XRect(600, 180, (GHEPage.Width - 200), 600);
            graph2.DrawString("Prädikats-/ Qualitätswein", font_normal, XBrushes.Black, ergebnis2_r3, XStringFormats.TopLeft);

            XRect ergebnis3_l = new XRect(50, 230, (GHEPage.Width - 200), 600);
            graph2.DrawString("Hektaretrag nach der Landesverordnung in Liter", font_normal, XBrushes.Black, ergebnis3_l, XStringFormats.TopLeft);
            XRect ergebnis3_r1 = new XRect(300, 230, (GHEPage.Width - 200), 600);
            // Each ertragswert is multiplied by 100 to give the litre figure the label names; for
            // example, 125 prints as 12500.
            graph2.DrawString(Convert.ToString(ergebnis.ertragswert_gw * 100), font_zahlen, XBrushes.Black, ergebnis3_r1, XStringFormats.TopLeft);
            XRect ergebnis3_r2 = new XRect(400, 230, (GHEPage.Width - 200), 600);
            graph2.DrawString(Convert.ToString(ergebnis.ertragswert_dw_lw * 100), font_zahlen, XBrushes.Black, ergebnis3_r2, XStringFormats.TopLeft);
            XRect ergebnis3_r3 = new XRect(600, 230, (GHEPage.Width - 200), 600);
            graph2.DrawString(Convert.ToString(ergebnis.ertragswert_qw_pw * 100), font_zahlen, XBrushes.Black, ergebnis3_r3, XStringFormats.TopLeft);

            XRect ergebnis4_l1 = new XRect(50, 280, (GHEPage.Width - 200), 600);
            graph2.DrawString("Bezugrebfläche zur Vermarktung", font_normal, XBrushes.Black, ergebnis4_l1, XStringFormats.TopLeft);

            XRect ergebnis4_l2 = new XRect(50, 290, (GHEPage.Width - 200), 600);
            graph2.DrawString("pro Qualitätsgruppe in ha", font_normal, XBrushes.Black, ergebnis4_l2, XStringFormats.TopLeft);

            XRect ergebnis4_r2 = new XRect(300, 280, (GHEPage.Width - 200), 600);
            XRect ergebnis4_r3 = new XRect(400, 280, (GHEPage.Width - 200), 600);
            // Hectares for the DW/LW group are that group's litres divided by litres per hectare,
            // rounded to 4 places; for example, 30000 / (150 × 100) = 2. This column is always
            // drawn, with no range check.
            graph2.DrawString(Convert.ToString(Math.Round(ergebnis.vorschlag1_dw_lw / (ergebnis.ertragswert_dw_lw * 100), 4)), font_zahlen, XBrushes.Black, ergebnis4_r3, XStringFormats.TopLeft);
            XRect ergebnis4_r4 = new XRect(600, 280, (GHEPage.Width - 200), 600);

            // The gw out-of-range case (above gesamtmenge or negative) writes "0" into both the gw
            // and qw_pw columns; the qw_pw test below runs only when gw is in range.
            if (ergebnis.vorschlag1_gw > ergebnis.gesamtmenge || ergebnis.vorschlag1_gw < 0)
            {
                graph2.DrawString("0", font_zahlen, XBrushes.Black, ergebnis4_r2, XStringFormats.TopLeft);
                graph2.DrawString("0", font_zahlen, XBrushes.Black, ergebnis4_r4, XStringFormats.TopLeft);
            }
            // When neither test fires, the else branch draws the computed gw and qw_pw shares.
            else if (ergebnis.vorschlag1_qw_pw > ergebnis.gesamtmenge || ergebnis.vorschlag1_qw_pw < 0)
            {
                // This branch gives the same output as the gw branch, so an out-of-range value in
                // either group blanks both outer columns to "0". For example, with gesamtmenge
                // 50000 and qw_pw 60000, both show 0.
                graph2.DrawString("0", font_zahlen, XBrushes.Black, ergebnis4_r2, XStringFormats.TopLeft);
                graph2.DrawString("0", font_zahlen, XBrushes.Black, ergebnis4_r4, XStringFormats.TopLeft);
            }
            else
            {
                // When both values are within 0..gesamtmenge, each hectare figure is litres /
                // (ertragswert × 100), rounded to 4 places; for example, 20000 / (200 × 100) = 1.
                graph2.DrawString(Convert.ToString(Math.Round(ergebnis.vorschlag1_gw / (ergebnis.ertragswert_gw * 100), 4)), font_zahlen, XBrushes.Black, ergebnis4_r2, XStringFormats.TopLeft);
                graph2.DrawString(Convert.ToString(Math.Round(ergebnis.vorschlag1_qw_pw / (ergebnis.ertragswert_qw_pw * 100), 4)), font_zahlen, XBrushes.Black, ergebnis4_r4, XStringFormats.TopLeft);
            }


            XRect ergebnis5_l1 = new XRect(50, 330, (GHEPage.Width - 200), 600);
            graph2.DrawString("Berechnung des Gesamthektarertrags in Liter", font_normal, XBrushes.Black, ergebnis5_l1, XStringFormats.TopLeft);

            XRect ergebnis5_l2 = new XRect(50, 340, (GHEPage.Width - 200), 600);
            // The second label line sits 10 points below the first, as in the hectare row.
            graph2.DrawString("(=Festlegung der max. vermarktbaren Menge)", font_normal, XBrushes.Black, ergebnis5_l2, XStringFormats.TopLeft);

            XRect ergebnis5_r1 = new XRect(300, 330, (GHEPage.Width - 200), 600);
            XRect ergebnis5_r2 = new XRect(400, 330, (GHEPage.Width - 200), 600);
            // As in the hectare row, the DW/LW litre figure is printed unconditionally.
            graph2.DrawString(Convert.ToString(ergebnis.vorschlag1_dw_lw), font_zahlen, XBrushes.Black, ergebnis5_r2, XStringFormats.TopLeft);
            XRect ergebnis5_r3 = new XRect(600, 330, (GHEPage.Width - 200), 600);

            // The litre row repeats the range checks of the hectare row above in the same
            // if / else-if structure. Change both rows together.
            if (ergebnis.vorschlag1_gw > ergebnis.gesamtmenge || ergebnis.vorschlag1_gw < 0)
            {
                // In the litre row, an out-of-range value shows the prompt "Menge ok?" instead of
                // a number, in both the gw and the qw_pw column.
                graph2.DrawString("Menge ok?", font_zahlen, XBrushes.Black, ergebnis5_r1, XStringFormats.TopLeft);
                graph2.DrawString("Menge ok?", font_zahlen, XBrushes.Black, ergebnis5_r3, XStringFormats.TopLeft);
            }
            else if (ergebnis.vorschlag1_qw_pw > ergebnis.gesamtmenge || ergebnis.vorschlag1_qw_pw < 0)
            {
                graph2.DrawString("Menge ok?", font_zahlen, XBrushes.Black, ergebnis5_r1, XStringFormats.TopLeft);
                graph2.DrawString("Menge ok?", font_zahlen, XBrushes.Black, ergebnis5_r3, XStringFormats.TopLeft);
            }
            else
            {
                // In range, the raw litre amounts are printed without rounding, next to the
                // hectare shares drawn above.
                graph2.DrawString(Convert.ToString(ergebnis.vorschlag1_gw), font_zahlen, XBrushes.Black, ergebnis5_r1, XStringFormats.TopLeft);
                graph2.DrawString(Convert.ToString(ergebnis.vorschlag1_qw_pw), font_zahlen, XBrushes.Black, ergebnis5_r3, XStringFormats.TopLeft);
            }
            #endregion

            // Fusszeile
            XRect footerzeile1_l = new XRect(50, 400, (GHEPage.Width - 200), 600);
            // The notice sits in bold at y=400, below the last table row at 330 plus its second
            // label line.
            graph2.DrawString("Dieser Ausdruck dient als Hilfe zum Ausfüllen der GHE-Meldung zur internen Verwendung", font_zahlen, XBrushes.Black, footerzeile1_l, XStringFormats.TopLeft);
            // Fusszeile
            XRect footerzeile1_r = new XRect(50, 550, (GHEPage.Width - 200), 600);
            // The footer is placed at y=550 rather than 800, to stay on the shorter landscape
            // page; the three strings again share one rectangle with left, centre and right
            // alignment.
            graph2.DrawString(Convert.ToString(DateTime.Now), font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopLeft);
            graph2.DrawString("(c) WeinrechnerApp by Musterdienststelle Weinbau", font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopCenter);
            graph2.DrawString("www.musterdienststelle.example", font_klein, XBrushes.Black, footerzeile1_r, XStringFormats.TopRight);



            // **************** PDF speichern und anzeigen ****************

            // Manuelles Speichern 
            #region
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            saveFileDialog1.ShowDialog();

            // As in the concentration overload, an empty FileName means the dialog was cancelled,
            // so nothing is written and the document is dropped.
            if (saveFileDialog1.FileName != "")
            {
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();

                // With a single filter entry, index 1 is the only value that saves; the file was
                // already opened and replaced by OpenFile.
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        GHEDocument.Save(fs);
                        break;
                }
                // Closing before Process.Start makes sure the viewer sees the complete file.
                fs.Close();
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            saveFileDialog1.Dispose();
            #endregion

        }
    }


}
