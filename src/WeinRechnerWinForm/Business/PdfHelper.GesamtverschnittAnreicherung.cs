/*
 * Renders a calculation result onto a single PDF page and lets the user save the file and then
 * open it. Each CreatePdf overload creates a document and one page, then draws through one
 * XGraphics at fixed coordinates, in this order: a title, the wine name, a block of computed
 * values, a separator line, a block that repeats the inputs, and a footer. Each row draws its
 * label left-aligned and its value right-aligned in the same XRect. A SaveFileDialog then asks for
 * a target; the document is written only if a file name comes back. The alias maps the XFontStyle
 * name used below onto XFontStyleEx.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Draws the Gesamtverschnitt report from an Ergebnis_ges_VS. The meldung field decides
        /// between printed numbers and the "Eingabe prüfen" placeholder. The meldung1 and meldung2
        /// flags choose which warning, if any, is printed under the results.
        /// </summary>
        public static void CreatePdf(Ergebnis_ges_VS ergebnis)
        {
            //Create a new PDF document
            PdfDocument document = new PdfDocument();
            // Sets document metadata that PDF viewers show as the title; it is not drawn on the
            // page.
            document.Info.Title = "Verschnittberechnung - Gesamtverschnitt";

            //Create an empty page
            PdfPage page = document.AddPage();

            //Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //Create an XFont object
            XFont fontTitle = new XFont("Arial", 22, XFontStyle.BoldItalic);
            // Sizes are in points; the title uses 22, the section heading 18, and rows 13.
            XFont fontHeader = new XFont("Arial", 18, XFontStyle.Bold);
            XFont fontContent = new XFont("Arial", 13, XFontStyle.Regular);
            // Values use the bold variant of the row font so they stand out from their
            // regular-weight labels.
            XFont fontContentBold = new XFont("Arial", 13, XFontStyle.Bold);

            // The 8-point font is used only by the three footer strings.
            XFont fontFuss = new XFont("Arial", 8, XFontStyle.Regular);

            //Draw a string into the PDF document
            gfx.DrawString("Verschnittberechnung - Gesamtverschnitt", fontTitle, XBrushes.Black,
                                               new XRect(50, 50, page.Width, page.Height),
                                               XStringFormats.TopLeft);

            //Wein draw
            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fontContent, XBrushes.Black,
                           new XRect(50, 80, page.Width, page.Height),
                           XStringFormats.TopLeft);

            // Declared together so both branches of each error check can assign the same names;
            // every rectangle is assigned before it is drawn into on each path.
            XRect rect_content1_name, rect_content1, rect_content2_name, rect_content2, rect_hinweis1, rect_hinweis2, rect_header1, rect_header1_name1, rect_header1_name2, rect_header1_name3;
            // Only an exact match with "error" takes this branch; any other value prints the
            // computed numbers instead.
            if (ergebnis.meldung == "error")
            {
                // 1. Content: GW
                rect_content1_name = new XRect(50, 130, page.Width - 200, 600);
                // Label and value share the rectangle, and the alignment decides which end each
                // one sits at, so together they form one row.
                gfx.DrawString("Benötigte Grundweinmenge ", fontContent, XBrushes.Black,
                               rect_content1_name,
                               XStringFormats.TopLeft);

                // The placeholder takes the place of the number so the row still shows a
                // right-hand value when the input was rejected.
                gfx.DrawString("Eingabe prüfen", fontContentBold, XBrushes.Black,
                              rect_content1_name,
                               XStringFormats.TopRight);

                // 2. Content: GW-%
                rect_content1 = new XRect(50, 180, page.Width - 200, 600);
                gfx.DrawString("in Prozent ", fontContent, XBrushes.Black,
                               rect_content1,
                               XStringFormats.TopLeft);

                gfx.DrawString("Eingabe prüfen", fontContentBold, XBrushes.Black,
                               rect_content1,
                               XStringFormats.TopRight);

            }
            else
            {
                // 1. Content: GW
                rect_content1_name = new XRect(50, 130, page.Width - 200, 600);
                gfx.DrawString("Benötigte Grundweinmenge ", fontContent, XBrushes.Black,
                               rect_content1_name,
                               XStringFormats.TopLeft);

                // Convert.ToString formats with the current culture, so a numeric value shows the
                // system's decimal separator, for example "12,5" under a German culture. No
                // rounding is applied here.
                gfx.DrawString(Convert.ToString(ergebnis.liter_gw), fontContentBold, XBrushes.Black,
                               rect_content1_name,
                               XStringFormats.TopRight);

                // 2. Content: GW-%
                rect_content1 = new XRect(50, 180, page.Width - 200, 600);
                gfx.DrawString("in Prozent ", fontContent, XBrushes.Black,
                               rect_content1,
                               XStringFormats.TopLeft);

                // A space and a percent sign are appended to the formatted value, giving text such
                // as "12,5 %".
                gfx.DrawString(Convert.ToString(ergebnis.liter_gw_prozent) + " %", fontContentBold, XBrushes.Black,
                               rect_content1,
                               XStringFormats.TopRight);
            }

            // Repeats the same check for the second pair of rows at y 230 and 280, so both result
            // pairs switch to the placeholder together.
            if (ergebnis.meldung == "error")
            {
                // 3. Content: VW
                rect_content2_name = new XRect(50, 230, page.Width - 200, 600);
                gfx.DrawString("Sie benötigen an Verschnittwein/ Süßreserve ", fontContent, XBrushes.Black,
                               rect_content2_name,
                               XStringFormats.TopLeft);

                gfx.DrawString("Eingabe prüfen", fontContentBold, XBrushes.Black,
                               rect_content2_name,
                               XStringFormats.TopRight);

                // 4. Content: VW-%
                rect_content2 = new XRect(50, 280, page.Width - 200, 600);
                gfx.DrawString("in Prozent", fontContent, XBrushes.Black,
                               rect_content2,
                               XStringFormats.TopLeft);

                gfx.DrawString("Eingabe prüfen", fontContentBold, XBrushes.Black,
                               rect_content2,
                               XStringFormats.TopRight);
            }
            else
            {
                // 3. Content: VW
                rect_content2_name = new XRect(50, 230, page.Width - 200, 600);
                gfx.DrawString("Sie benötigen an Verschnittwein/ Süßreserve ", fontContent, XBrushes.Black,
                               rect_content2_name,
                               XStringFormats.TopLeft);

                // Uses the same culture-dependent formatting as the first value.
                gfx.DrawString(Convert.ToString(ergebnis.liter_vw), fontContentBold, XBrushes.Black,
                               rect_content2_name,
                               XStringFormats.TopRight);

                // 4. Content: VW-%
                rect_content2 = new XRect(50, 280, page.Width - 200, 600);
                gfx.DrawString("in Prozent", fontContent, XBrushes.Black,
                               rect_content2,
                               XStringFormats.TopLeft);

                gfx.DrawString(Convert.ToString(ergebnis.liter_vw_prozent) + " %", fontContentBold, XBrushes.Black,
                               rect_content2,
                               XStringFormats.TopRight);
            }
                            





            // Hinweis
            rect_hinweis1 = new XRect(50, 330, page.Width - 200, 600);
            rect_hinweis2 = new XRect(50, 350, page.Width - 200, 600);
           
            // meldung1 is tested first, so if both flags are set only the 15% text appears. If
            // neither is set, the warning area stays blank.
            if (ergebnis.meldung1)
            {

                gfx.DrawString("Achtung: Falls es sich beim Verschnittpartner um Wein handelt,", fontContentBold, XBrushes.Black,
                               rect_hinweis1,
                               XStringFormats.TopLeft);

                gfx.DrawString("ist der max. Verschnitt von 15% überschritten!", fontContentBold, XBrushes.Black,
                               rect_hinweis2,
                               XStringFormats.TopLeft);
            }
            else if (ergebnis.meldung2)
            {                

                gfx.DrawString("Achtung: Falls es sich beim Verschnittpartner um Wein handelt,", fontContentBold, XBrushes.Black,
                               rect_hinweis1,
                               XStringFormats.TopLeft);

                // Same first line as above; only the percentage in the second line differs.
                gfx.DrawString("ist der max. Verschnitt von 25% überschritten!", fontContentBold, XBrushes.Black,
                               rect_hinweis2,
                               XStringFormats.TopLeft);
            }

            // Seperator
            gfx.DrawLine(XPens.Black, 0, 380, 600, 380);


            // 5. Content: Eingabe
            rect_header1 = new XRect(50, 400, page.Width - 200, 600);
            // The input section begins below the separator line at y 380, with rows following
            // every 30 points from 430.
            gfx.DrawString("Eingabe", fontHeader, XBrushes.Black,
                           rect_header1,
                           XStringFormats.TopLeft);

            rect_header1_name1 = new XRect(50, 430, page.Width - 200, 600);
            gfx.DrawString("Menge des Gesamtverschnittes: ", fontContent, XBrushes.Black,
                           rect_header1_name1,
                           XStringFormats.TopLeft);


            // The eingabe fields are drawn as they are, with no formatting, so they appear exactly
            // as the stored strings.
            gfx.DrawString(ergebnis.eingabe1, fontContentBold, XBrushes.Black,
                           rect_header1_name1,
                           XStringFormats.TopRight);

            rect_header1_name2 = new XRect(50, 460, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt des Grundweines: ", fontContent, XBrushes.Black,
                           rect_header1_name2,
                           XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe2, fontContentBold, XBrushes.Black,
                           rect_header1_name2,
                           XStringFormats.TopRight);



            rect_header1_name3 = new XRect(50, 490, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt Süßreserve/ Verschnittwein: ", fontContent, XBrushes.Black,
                           rect_header1_name3,
                           XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe3, fontContentBold, XBrushes.Black,
                           rect_header1_name3,
                           XStringFormats.TopRight);

            // Declared here rather than with the others because it is assigned only once and
            // outside any branch.
            XRect rect_header1_name4 = new XRect(50, 520, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt des fertigen Verschnittes: ", fontContent, XBrushes.Black,
                           rect_header1_name4,
                           XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe4, fontContentBold, XBrushes.Black,
                           rect_header1_name4,
                           XStringFormats.TopRight);



            // Footer
            XRect rect_fuss = new XRect(50, 800, page.Width - 200, 600);
            // Prints the moment of export, not of calculation, formatted with the current culture.
            gfx.DrawString(Convert.ToString(DateTime.Now), fontFuss, XBrushes.Black,
                           rect_fuss,
                           XStringFormats.TopLeft);
            // TopCenter centres on the footer rectangle, not the page: with a 595-point width the
            // box runs from 50 to 445, so the centre is at x 247.5 instead of 297.5.
            gfx.DrawString("(c) WeinrechnerApp by Sample Agency", fontFuss, XBrushes.Black,
               rect_fuss,XStringFormats.TopCenter);
            gfx.DrawString("www.sample-agency.example", fontFuss, XBrushes.Black,
               rect_fuss, XStringFormats.TopRight);

            //Create Dialog to Save as PDF
            SaveFileDialog sfd = new SaveFileDialog();

            // Filter text is "description|pattern"; with one entry the only valid FilterIndex is
            // 1.
            sfd.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            sfd.Title = "Save an PDF File";
            // The dialog result is not inspected; a cancelled dialog is recognised later only by
            // FileName still being empty.
            sfd.ShowDialog();

            //If the file name is not an empty string open it for saving.
            if (sfd.FileName != "")
            {
                // OpenFile opens the chosen file for writing and returns a Stream, which is cast
                // here to FileStream.
                FileStream str = (FileStream)sfd.OpenFile();

                // FilterIndex is 1-based and refers to the single PDF filter defined above.
                switch (sfd.FilterIndex)
                {
                    case 1:
                        document.Save(str);
                        break;
                }
                // Closing flushes the written bytes and releases the file before another program
                // is asked to open it.
                str.Close();
                // Hands the saved path to Process.Start so the new PDF opens right away.
                Process.Start(sfd.FileName);
            }
            // Runs whether or not a file was saved, so the dialog's resources are released in both
            // cases.
            sfd.Dispose();
        }

        /// <summary>
        /// Draws the Anreicherung report from an Ergebnis_Anreich. It has no error branch and no
        /// warning lines, so all eight result rows always show their values. Rows are 30 points
        /// apart from y 130 to 340, the separator is at 390, and the input rows run from 450 to
        /// 540.
        /// </summary>
        public static void CreatePdf(Ergebnis_Anreich ergebnis)
        {
            //Create a new PDF document
            PdfDocument document = new PdfDocument();
            // Metadata title only; the visible heading is drawn separately below.
            document.Info.Title = "Anreicherungsberechnung";

            //Create an empty page
            PdfPage page = document.AddPage();

            //Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //Create an XFont object
            XFont fontTitle = new XFont("Arial", 22, XFontStyle.BoldItalic);
            // Same font set as the other overload, rebuilt for each call.
            XFont fontHeader = new XFont("Arial", 18, XFontStyle.Bold);
            XFont fontContent = new XFont("Arial", 13, XFontStyle.Regular);
            XFont fontContentBold = new XFont("Arial", 13, XFontStyle.Bold);
            XFont fontFuss = new XFont("Arial", 8, XFontStyle.Regular);

            //Draw a string into the PDF document
            gfx.DrawString("Anreicherungsberechnung", fontTitle, XBrushes.Black,
                                               new XRect(50, 50, page.Width, page.Height),
                                               XStringFormats.TopLeft);

            //Wein draw
            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fontContent, XBrushes.Black,
                           new XRect(50, 80, page.Width, page.Height),
                           XStringFormats.TopLeft);

            // 1. Content: Mostgewicht
            XRect rect_content1_name = new XRect(50, 130, page.Width - 200, 600);
            // The row labels are fixed German text; the value on each row comes from a separately
            // named field of ergebnis.
            gfx.DrawString("Mostgewicht in g/l Alkohol", fontContent, XBrushes.Black,
                           rect_content1_name,
                           XStringFormats.TopLeft);

            // Like the other report, numbers use current-culture formatting and are not rounded
            // here.
            gfx.DrawString(Convert.ToString(ergebnis.mg_e), fontContentBold, XBrushes.Black,
                           rect_content1_name,
                           XStringFormats.TopRight);

            // 2. Content: Anreicherungsspanne
            XRect rect_content2_name = new XRect(50, 160, page.Width - 200, 600);
            gfx.DrawString("Anreicherungsspanne um g/l Alkohol", fontContent, XBrushes.Black,
                           rect_content2_name,
                           XStringFormats.TopLeft);

            gfx.DrawString(Convert.ToString(ergebnis.asp_e), fontContentBold, XBrushes.Black,
                           rect_content2_name,
                           XStringFormats.TopRight);

            // 3. Content: Alkohol nach Anreicherung
            XRect rect_content3_name = new XRect(50, 190, page.Width - 200, 600);
            // This row continues the spread on the row above: first the amount of the increase,
            // then the level reached.
            gfx.DrawString("auf g/l Alkohol", fontContent, XBrushes.Black,
                           rect_content3_name,
                           XStringFormats.TopLeft);

            gfx.DrawString(Convert.ToString(ergebnis.auf_alk), fontContentBold, XBrushes.Black,
                           rect_content3_name,
                           XStringFormats.TopRight);

            // 4. Content: Anreicherungsfaktor
            XRect rect_content4_name = new XRect(50, 220, page.Width - 200, 600);
            gfx.DrawString("Anreicherungsfaktor", fontContent, XBrushes.Black,
                           rect_content4_name,
                           XStringFormats.TopLeft);

            // Formatted the same way as the other numeric rows.
            gfx.DrawString(Convert.ToString(ergebnis.pa_e), fontContentBold, XBrushes.Black,
                           rect_content4_name,
                           XStringFormats.TopRight);

            // 5. Content: Saccharosebedarf pro hl
            XRect rect_content5_name = new XRect(50, 250, page.Width - 200, 600);
            gfx.DrawString("Saccharosebedarf in kg pro hl", fontContent, XBrushes.Black,
                           rect_content5_name,
                           XStringFormats.TopLeft);

            gfx.DrawString(Convert.ToString(ergebnis.sach), fontContentBold, XBrushes.Black,
                           rect_content5_name,
                           XStringFormats.TopRight);

            // 6. Content: Saccharosebedarf gesamt
            XRect rect_content6_name = new XRect(50, 280, page.Width - 200, 600);
            gfx.DrawString("Saccharosebedarf in kg gesamt", fontContent, XBrushes.Black,
                           rect_content6_name,
                           XStringFormats.TopLeft);

            // The total comes from ergebnis as computed; nothing is multiplied or derived in this
            // method.
            gfx.DrawString(Convert.ToString(ergebnis.sach_ges), fontContentBold, XBrushes.Black,
                           rect_content6_name,
                           XStringFormats.TopRight);

            // 7. Content: Mehrung
            XRect rect_content7_name = new XRect(50,310, page.Width - 200, 600);
            gfx.DrawString("Mehrung durch Anreicherung in Ltr.", fontContent, XBrushes.Black,
                           rect_content7_name,
                           XStringFormats.TopLeft);

            // The bottom two rows are the volume added and the resulting total volume, both in
            // litres per their labels.
            gfx.DrawString(Convert.ToString(ergebnis.mehr_an), fontContentBold, XBrushes.Black,
                           rect_content7_name,
                           XStringFormats.TopRight);

            // 8. Content: Menge Anreichrung
            XRect rect_content8_name = new XRect(50, 340, page.Width - 200, 600);
            gfx.DrawString("Menge nach Anreicherung in Ltr.", fontContent, XBrushes.Black,
                           rect_content8_name,
                           XStringFormats.TopLeft);

            // The last result row is at y 340, leaving space before the separator at 390.
            gfx.DrawString(Convert.ToString(ergebnis.menge_an), fontContentBold, XBrushes.Black,
                           rect_content8_name,
                           XStringFormats.TopRight);

            // Seperator
            gfx.DrawLine(XPens.Black, 0, 390, 600, 390);

            // EINGABE
            XRect rect_header1 = new XRect(50, 420, page.Width - 200, 600);
            // The heading sits 30 points below the separator, and the four input rows start 30
            // points below the heading.
            gfx.DrawString("Eingabe", fontHeader, XBrushes.Black,
                           rect_header1,
                           XStringFormats.TopLeft);

            // 5. Content: Eingabe Mostgewicht
            XRect rect_header1_name1 = new XRect(50, 450, page.Width - 200, 600);
            // The labels name the units the inputs were entered in, since the eingabe strings
            // carry no units themselves.
            gfx.DrawString("Mostgewicht (in °OE)", fontContent, XBrushes.Black,
                           rect_header1_name1,
                           XStringFormats.TopLeft);


            // Input strings are printed as stored, without any parsing or reformatting.
            gfx.DrawString(ergebnis.eingabe1, fontContentBold, XBrushes.Black,
                           rect_header1_name1,
                           XStringFormats.TopRight);

            // 6. Content: Eingabe Anreicherungsspanne
            XRect rect_header1_name2 = new XRect(50, 480, page.Width - 200, 600);
            gfx.DrawString("Anreicherungsspanne (g/l)", fontContent, XBrushes.Black,
                           rect_header1_name2,
                           XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe2, fontContentBold, XBrushes.Black,
                           rect_header1_name2,
                           XStringFormats.TopRight);


            // 7. Content: Eingabe Anreicherungsfaktor
            XRect rect_header1_name3 = new XRect(50, 510, page.Width - 200, 600);
            gfx.DrawString("Anreicherungsfaktor", fontContent, XBrushes.Black,
                           rect_header1_name3,
                           XStringFormats.TopLeft);

            // The stored input string is printed as is.
            gfx.DrawString(ergebnis.eingabe3, fontContentBold, XBrushes.Black,
                           rect_header1_name3,
                           XStringFormats.TopRight);

            // 8. Content: Most/ Maischmenge
            XRect rect_header1_name4 = new XRect(50, 540, page.Width - 200, 600);
            gfx.DrawString("Most/ Maischmenge", fontContent, XBrushes.Black,
                           rect_header1_name4,
                           XStringFormats.TopLeft);

            // This is the last input row at y 540, and the footer follows at y 800.
            gfx.DrawString(ergebnis.eingabe4, fontContentBold, XBrushes.Black,
                           rect_header1_name4,
                           XStringFormats.TopRight);



            // Footer
            XRect rect_fuss = new XRect(50, 800, page.Width - 200, 600);
            // Export time in the current culture's date format, as in the other report.
            gfx.DrawString(Convert.ToString(DateTime.Now), fontFuss, XBrushes.Black,
                           rect_fuss,
                           XStringFormats.TopLeft);
            // Centred within the 50-to-(page.Width - 150) footer box, which places it left of the
            // page centre.
            gfx.DrawString("(c) WeinrechnerApp by Sample Agency", fontFuss, XBrushes.Black,
               rect_fuss, XStringFormats.TopCenter);
            // Right-aligned to the same edge as the row values above it.
            gfx.DrawString("www.sample-agency.example", fontFuss, XBrushes.Black,
               rect_fuss, XStringFormats.TopRight);

            //Create Dialog to Save as PDF
            SaveFileDialog sfd = new SaveFileDialog();

            // A single filter entry, so FilterIndex can only be 1.
            sfd.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            sfd.Title = "Save an PDF File";
            // Cancel is detected through the empty FileName check that follows, not through the
            // dialog's return value.
            sfd.ShowDialog();

            //If the file name is not an empty string open it for saving.
            if (sfd.FileName != "")
            {
                // OpenFile gives a writable stream on the chosen path; the cast assumes it is a
                // FileStream.
                FileStream str = (FileStream)sfd.OpenFile();

                // Index 1 refers to the only filter, the PDF one.
                switch (sfd.FilterIndex)
                {
                    case 1:
                        document.Save(str);
                        break;
                }
                // The stream must be closed before the file is opened, so the viewer sees the
                // complete document.
                str.Close();
                // Opens the newly saved file through Process.Start.
                Process.Start(sfd.FileName);
            }
            // Releases the dialog whether or not the user saved.
            sfd.Dispose();
        }
    }
}
