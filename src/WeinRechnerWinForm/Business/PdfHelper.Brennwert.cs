/*
 * Renders Brennwert results as one-page PDFs with PdfSharp and lets the user save them. The alias
 * maps XFontStyle onto PdfSharp's XFontStyleEx so the font constructors can use the shorter name.
 * Both overloads run the same sequence. They build a one-page document and draw a title, the wine
 * name, the kJ and kcal results, a divider, the inputs and a footer. Then they show a save dialog,
 * write the document to the chosen stream and hand the path to Process.Start. No state is shared
 * between calls, and nothing is returned.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Weinrechner.Models;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Builds the Nährwert page for an Ergebnis_brenn. Its input section has two rows, sugar
        /// content and total acid, drawn from the strings in eingabe1 and eingabe2.
        /// </summary>
        public static void CreatePdf(Ergebnis_brenn ergebnis)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();
            // Sets only the PDF metadata title. The heading on the page is drawn separately below.
            document.Info.Title = "Nährwertberechnung";

            // Create an empty page
            PdfPage page = document.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Create fonts
            XFont fonttitle = new XFont("Arial", 18, XFontStyle.BoldItalic);
            // All text uses Arial, with sizes stepping down from 18 pt for the title to 8 pt for
            // the footer.
            XFont fontsection = new XFont("Arial", 14, XFontStyle.Bold);
            XFont fontcontent = new XFont("Arial", 12, XFontStyle.Regular);
            XFont fontcontentbold = new XFont("Arial", 12, XFontStyle.Bold);
            XFont fontfoot = new XFont("Arial", 8, XFontStyle.Regular);



            // Coordinates are in points from the top-left corner of the page. Every rectangle on
            // this page starts at the same 50-point left margin.
            gfx.DrawString("Nährwertberechnung", fonttitle, XBrushes.Black,
                  new XRect(50, 50, page.Width, page.Height),
                  XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fontcontent, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height),
                XStringFormats.TopLeft);

            //Output Erg
            XRect wert1r = new XRect(50, 130, (page.Width - 200), 600);
            // Each row draws its label TopLeft and its value TopRight in one shared rectangle. The
            // rectangle is page.Width - 200 wide and starts at x = 50, so values end 150 points
            // before the page's right edge.
            gfx.DrawString("Brennwert in Kj: ", fontcontent, XBrushes.Black, wert1r, XStringFormats.TopLeft);
            // Convert.ToString formats the double with the current culture. Decimal separators
            // therefore follow the machine's settings, and this code applies no rounding.
            gfx.DrawString(Convert.ToString(ergebnis.brennKj), fontcontentbold, XBrushes.Black, wert1r, XStringFormats.TopRight);

            XRect wert2r = new XRect(50, 160, (page.Width - 200), 600);
            gfx.DrawString("Brennwert in kcal: ", fontcontent, XBrushes.Black, wert2r, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.brennKcal), fontcontentbold, XBrushes.Black, wert2r, XStringFormats.TopRight);

            // Rows are 30 points apart. The divider at y = 190 sits between the last result row (y
            // = 160) and the input heading (y = 210).
            gfx.DrawLine(XPens.Black, 0, 190, 600, 190);

            //Input
            XRect WerteInput = new XRect(50, 210, (page.Width - 200), 600);
            gfx.DrawString("Eingabe", fontsection, XBrushes.Black, WerteInput, XStringFormats.TopLeft);

            XRect inputWert1 = new XRect(50, 240, (page.Width - 200), 600);
            gfx.DrawString("Zuckergehalt in g/l: ", fontcontent, XBrushes.Black, inputWert1, XStringFormats.TopLeft);
            // The input values are already strings and are drawn exactly as the result holds them,
            // so their formatting is decided by whoever filled the result.
            gfx.DrawString(ergebnis.eingabe1, fontcontentbold, XBrushes.Black, inputWert1, XStringFormats.TopRight);
           
            XRect inputWert2 = new XRect(50, 270, (page.Width - 200), 600);
            gfx.DrawString("Gesamtsäure in g/l: ", fontcontent, XBrushes.Black, inputWert2, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe2, fontcontentbold, XBrushes.Black, inputWert2, XStringFormats.TopRight);

            //Footnote
            XRect footnote = new XRect(50, 800, (page.Width - 200), 600);
            // The footer at y = 800 prints the local date and time at which the PDF is rendered.
            gfx.DrawString(Convert.ToString(System.DateTime.Now), fontfoot, XBrushes.Black, footnote, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Musteramt Weinbau", fontfoot, XBrushes.Black, footnote, XStringFormats.TopCenter);
            gfx.DrawString("www.weinbau-musteramt.example", fontfoot, XBrushes.Black, footnote, XStringFormats.TopRight);


            //save as pdf
            SaveFileDialog savefile = new SaveFileDialog();
            // set filters - this can be done in properties as well
            savefile.Filter = "PDF-Dateien (*.pdf) |*.pdf";

            savefile.Title = "Save an PDF File";
            // The dialog's return value is not checked. If the user cancels, FileName stays empty,
            // and the check below then skips both saving and opening.
            savefile.ShowDialog();

            if (savefile.FileName != "")
            {
                // Save the document...
                Stream fileStream = savefile.OpenFile();

                // FilterIndex is one-based and only one filter is set, so a normal selection
                // reaches the branch that writes the document.
                switch (savefile.FilterIndex)
                {
                    case 0:
                        break;
                    case 1:
                        document.Save(fileStream);
                        break;
                }
                // Closing the stream before Process.Start ensures the written bytes are flushed
                // and the file is no longer held open when its path is passed on.
                fileStream.Close();
                // Process.Start receives the path of the saved PDF itself, not an executable.
                Process.Start(savefile.FileName);
            }
            savefile.Dispose();
        }

        /// <summary>
        /// Uses the same layout and save flow as the Nährwert overload. Here the title is
        /// Brennwertberechnung, and the input section shows four rows, from eingabe1 to eingabe4.
        /// </summary>
        public static void CreatePdf(Ergebnis_brenn_wein ergebnis)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Brennwertberechnung";

            // Create an empty page
            PdfPage page = document.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Create fonts
            XFont fonttitle = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont fontsection = new XFont("Arial", 14, XFontStyle.Bold);
            XFont fontcontent = new XFont("Arial", 12, XFontStyle.Regular);
            XFont fontcontentbold = new XFont("Arial", 12, XFontStyle.Bold);
            XFont fontfoot = new XFont("Arial", 8, XFontStyle.Regular);



            gfx.DrawString("Brennwertberechnung", fonttitle, XBrushes.Black,
                  new XRect(50, 50, page.Width, page.Height),
                  XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fontcontent, XBrushes.Black,
                new XRect(50, 80, page.Width, page.Height),
                XStringFormats.TopLeft);

            //Output Erg
            XRect wert1r = new XRect(50, 130, (page.Width - 200), 600);
            gfx.DrawString("Brennwert in Kj: ", fontcontent, XBrushes.Black, wert1r, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.brennKj), fontcontentbold, XBrushes.Black, wert1r, XStringFormats.TopRight);

            XRect wert2r = new XRect(50, 160, (page.Width - 200), 600);
            gfx.DrawString("Brennwert in kcal: ", fontcontent, XBrushes.Black, wert2r, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.brennKcal), fontcontentbold, XBrushes.Black, wert2r, XStringFormats.TopRight);

            gfx.DrawLine(XPens.Black, 0, 190, 600, 190);

            //Input
            XRect WerteInput = new XRect(50, 210, (page.Width - 200), 600);
            gfx.DrawString("Eingabe", fontsection, XBrushes.Black, WerteInput, XStringFormats.TopLeft);

            XRect inputWert1 = new XRect(50, 240, (page.Width - 200), 600);
            gfx.DrawString("Alkohol in g/l: ", fontcontent, XBrushes.Black, inputWert1, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe1, fontcontentbold, XBrushes.Black, inputWert1, XStringFormats.TopRight);
           
            XRect inputWert2 = new XRect(50, 270, (page.Width - 200), 600);
            gfx.DrawString("Glycerin in g/l: ", fontcontent, XBrushes.Black, inputWert2, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe2, fontcontentbold, XBrushes.Black, inputWert2, XStringFormats.TopRight);

            // The extra rows continue the 30-point step, 240, 270, 300, 330, so the last input
            // ends well above the footer at 800.
            XRect inputWert3 = new XRect(50, 300, (page.Width - 200), 600);
            gfx.DrawString("Zuckergehalt in g/l: ", fontcontent, XBrushes.Black, inputWert3, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe3, fontcontentbold, XBrushes.Black, inputWert3, XStringFormats.TopRight);

            XRect inputWert4 = new XRect(50, 330, (page.Width - 200), 600);
            gfx.DrawString("Gesamtsäure in g/l: ", fontcontent, XBrushes.Black, inputWert4, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe4, fontcontentbold, XBrushes.Black, inputWert4, XStringFormats.TopRight);

            //Footnote
            XRect footnote = new XRect(50, 800, (page.Width - 200), 600);
            // The footer repeats the first overload: rendering time on the left, fixed text
            // centred and on the right.
            gfx.DrawString(Convert.ToString(System.DateTime.Now), fontfoot, XBrushes.Black, footnote, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Musteramt Weinbau", fontfoot, XBrushes.Black, footnote, XStringFormats.TopCenter);
            gfx.DrawString("www.weinbau-musteramt.example", fontfoot, XBrushes.Black, footnote, XStringFormats.TopRight);


            //save as pdf
            SaveFileDialog savefile = new SaveFileDialog();
            // set filters - this can be done in properties as well
            savefile.Filter = "PDF-Dateien (*.pdf) |*.pdf";

            savefile.Title = "Save an PDF File";
            savefile.ShowDialog();

            // When the dialog is cancelled, FileName stays empty and the document is neither saved
            // nor opened.
            if (savefile.FileName != "")
            {
                // Save the document...
                Stream fileStream = savefile.OpenFile();

                switch (savefile.FilterIndex)
                {
                    case 0:
                        break;
                    case 1:
                        document.Save(fileStream);
                        break;
                }
                fileStream.Close();
                // The stream is already closed at this point, so the path handed over points to a
                // complete file.
                Process.Start(savefile.FileName);
            }
            savefile.Dispose();
        }
    }
}
