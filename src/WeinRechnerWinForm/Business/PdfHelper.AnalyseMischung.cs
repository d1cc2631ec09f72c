/*
 * Renders a calculation result as a one-page PDF and lets the user save and open it. There is one
 * CreatePdf overload for Ergebnis_Analyse and one for Ergebnis_Misch. Each follows the same path:
 * create a document with one page, draw a title and the wine name, place labels and values at
 * fixed point coordinates, add a footer with the current time, then show a save dialog. Some
 * fields are turned into text with Convert.ToString, while the eingabe fields are drawn as the
 * strings they already are. The two overloads use only local variables, so they share no state.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        /// <summary>
        /// Builds the analysis report. The left half shows the input values and the right half the
        /// computed values, split by a vertical line at x = 270. Positions are PDF points measured
        /// from the top-left corner of the page, so a larger y means further down the page.
        /// </summary>
        public static void CreatePdf(Models.Ergebnis_Analyse ergebnis)
        {
            PdfDocument document = new PdfDocument();
            // This title goes into the PDF's document properties, separate from the heading drawn
            // on the page.
            document.Info.Title = "Analytische Berechnungen";
            

            PdfPage page = document.AddPage();

            // Every drawing call below goes through this one XGraphics, which is bound to the
            // single page. There is no page break, so all rows must fit above the footer at y =
            // 800.
            XGraphics gfx = XGraphics.FromPdfPage(page);
            
            
            // XFontStyle is the alias declared at the top of the file for the library's
            // XFontStyleEx. The four fonts are created once and reused for the title, the labels,
            // the bold values and the small footer line.
            XFont fontTitle = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont fontText = new XFont("Arial", 10, XFontStyle.Regular);
            XFont fontBold = new XFont("Arial", 10, XFontStyle.Bold);
            XFont fontDate = new XFont("Arial", 8, XFontStyle.Regular);

            //Title
            gfx.DrawString("Analytische Berechnungen",
                fontTitle,
                XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            // The wine name is appended to the fixed text as is, 30 points below the title.
            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein,
            fontText,
            XBrushes.Black,
            new XRect(50, 80, page.Width, page.Height),
            XStringFormats.TopLeft);

            //Eingabewerte
            var y = 130;

            // Each label box starts at x = 50 and is page.Width - 400 wide. On PdfSharp's default
            // A4 page, about 595 points wide, that is about 195 points, so the box ends near x =
            // 245, left of the divider. The matching value later in this method uses the same box
            // with TopRight alignment, which puts label and value on one line at opposite ends.
            var xRect1 = new XRect(50, y, page.Width - 400, 600);
            gfx.DrawString(
                "Gesamtalkohol in g/l",
                fontText,
                XBrushes.Black,
                xRect1,
                XStringFormats.TopLeft);

            // Rows advance by 20 points: 130, 150, 170 and so on. The left-hand value rows further
            // down repeat exactly these offsets, so any change in spacing here must be mirrored
            // there.
            var y1 = y + 20;
            var xRect2 = new XRect(50, y1, page.Width - 400, 600);
            gfx.DrawString(
                "Gesamtalkohol in % Vol.",
                fontText,
                XBrushes.Black,
                xRect2,
                XStringFormats.TopLeft);

            var y2 = y1 + 20;
            var xRect3 = new XRect(50, y2, page.Width - 400, 600);
            gfx.DrawString(
                "Vorh. Alkohol in g/l",
                fontText,
                XBrushes.Black,
                xRect3,
                XStringFormats.TopLeft);

            var y3 = y2 + 20;
            var xRect4 = new XRect(50, y3, page.Width - 400, 600);
            gfx.DrawString(
                "Vorh. Alkohol in % Vol.",
                fontText,
                XBrushes.Black,
                xRect4,
                XStringFormats.TopLeft);

            var y4 = y3 + 20;
            var xRect5 = new XRect(50, y4, page.Width - 400, 600);
            gfx.DrawString(
                "Gesamtextrakt in g/l",
                fontText,
                XBrushes.Black,
                xRect5,
                XStringFormats.TopLeft);

            var y5 = y4 + 20;
            var xRect6 = new XRect(50, y5, page.Width - 400, 600);
            gfx.DrawString(
                "zuckerfreier Extrakt in g/l",
                fontText,
                XBrushes.Black,
                xRect6,
                XStringFormats.TopLeft);

            var y6 = y5 + 20;
            var xRect7 = new XRect(50, y6, page.Width - 400, 600);
            gfx.DrawString(
                "vergärbarer Zucker in g/l",
                fontText,
                XBrushes.Black,
                xRect7,
                XStringFormats.TopLeft);

            // A 40-point step instead of 20 leaves one empty row and starts a second group of four
            // labels at y = 290.
            var y7 = y6 + 40;
            var xRect8 = new XRect(50, y7, page.Width - 400, 600);
            gfx.DrawString(
                "Gesamtsäure in g/l",
                fontText,
                XBrushes.Black,
                xRect8,
                XStringFormats.TopLeft);

            var y8 = y7 + 20;
            var xRect9 = new XRect(50, y8, page.Width - 400, 600);
            gfx.DrawString(
                "freie SO² in mg/l",
                fontText,
                XBrushes.Black,
                xRect9,
                XStringFormats.TopLeft);

            var y9 = y8 + 20;
            var xRect10 = new XRect(50, y9, page.Width - 400, 600);
            gfx.DrawString(
                "gesamte SO² in mg/l",
                fontText,
                XBrushes.Black,
                xRect10,
                XStringFormats.TopLeft);

            var y10 = y9 + 20;
            var xRect11 = new XRect(50, y10, page.Width - 400, 600);
            gfx.DrawString(
                "rel. Dichte bei d 20/20",
                fontText,
                XBrushes.Black,
                xRect11,
                XStringFormats.TopLeft);

            // Another 40-point step starts the third group at y = 390. Its last row, at y = 450,
            // still lies above the lower end of the divider at y = 480.
            var y11 = y10 + 40;
            var xRect12 = new XRect(50, y11, page.Width - 400, 600);
            gfx.DrawString(
                "Gesamtlitermenge Wein",
                fontText,
                XBrushes.Black,
                xRect12,
                XStringFormats.TopLeft);

            var y12 = y11 + 20;
            var xRect13 = new XRect(50, y12, page.Width - 400, 600);
            gfx.DrawString(
                "Restzuckergehlat Wein",
                fontText,
                XBrushes.Black,
                xRect13,
                XStringFormats.TopLeft);

            var y13 = y12 + 20;
            var xRect14 = new XRect(50, y13, page.Width - 400, 600);
            gfx.DrawString(
                "Menge zugesetzter Süßreserve",
                fontText,
                XBrushes.Black,
                xRect14,
                XStringFormats.TopLeft);

            var y14 = y13 + 20;
            var xRect15 = new XRect(50, y14, page.Width - 400, 600);
            gfx.DrawString(
                "Mostgewicht Süßreserve",
                fontText,
                XBrushes.Black,
                xRect15,
                XStringFormats.TopLeft);


            //Ergebniswerte
            gfx.DrawLine(
                XPens.Black,
                270, 110,
                270, 480);

            // The divider drawn just above runs from y = 110 to 480 at x = 270, spanning both
            // halves. These right-hand labels use fixed y values from 130 to 250 rather than
            // offsets from y. If y changes, the labels stay put while the values drawn for them
            // from y22 onward move.
            var y15 = 130;

            // Right-hand boxes start at x = 290 and are page.Width - 350 wide, about 245 points on
            // A4, so they end near x = 535. As on the left, each label and its value share one
            // box.
            var xRect16 = new XRect(290, y15, page.Width - 350, 600);
            gfx.DrawString(
                "Restextraktgehalt",
                fontText,
                XBrushes.Black,
                xRect16,
                XStringFormats.TopLeft);

            var y16 = 150;
            var xRect17 = new XRect(290, y16, page.Width - 350, 600);
            gfx.DrawString(
                "Urspr. Mostgewicht nach Schneider",
                fontText,
                XBrushes.Black,
                xRect17,
                XStringFormats.TopLeft);

            var y17 = 170;
            var xRect18 = new XRect(290, y17, page.Width - 350, 600);
            gfx.DrawString(
                "Urspr. Mostgewicht nach Gilbert",
                fontText,
                XBrushes.Black,
                xRect18,
                XStringFormats.TopLeft);

            var y18 = 190;
            var xRect19 = new XRect(290, y18, page.Width - 350, 600);
            gfx.DrawString(
                "Urspr. Mostgewicht (Durchschnitt)",
                fontText,
                XBrushes.Black,
                xRect19,
                XStringFormats.TopLeft);

            var y19 = 210;
            var xRect20 = new XRect(290, y19, page.Width - 350, 600);
            gfx.DrawString(
                "Restzuckergehalt der Süßreserve",
                fontText,
                XBrushes.Black,
                xRect20,
                XStringFormats.TopLeft);

            var y20 = 230;
            var xRect21 = new XRect(290, y20, page.Width - 350, 600);
            gfx.DrawString(
                "Gesamtalkohol der Süßreserve",
                fontText,
                XBrushes.Black,
                xRect21,
                XStringFormats.TopLeft);

            var y21 = 250;
            var xRect22 = new XRect(290, y21, page.Width - 350, 600);
            gfx.DrawString(
                "Durch SR abgedeckter Restzucker",
                fontText,
                XBrushes.Black,
                xRect22,
                XStringFormats.TopLeft);

            // Werte aus der Berechnung - Spalte1
            var y22 = y;
            // Starting from y keeps this value level with the first right-hand label at 130. The
            // following six values step by 20 points and reach 250, in the same order as the seven
            // labels above. Convert.ToString formats numbers with the current culture, so the
            // decimal separator follows the machine's settings.
            var xRect23 = new XRect(290, y22, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.restEx),
                fontBold,
                XBrushes.Black,
                xRect23,
                XStringFormats.TopRight);

            var y23 = y22 + 20;
            var xRect24 = new XRect(290, y23, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.most_Schneider),
                fontBold,
                XBrushes.Black,
                xRect24,
                XStringFormats.TopRight);

            var y24 = y23 + 20;
            var xRect25 = new XRect(290, y24, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.most_Gilbert),
                fontBold,
                XBrushes.Black,
                xRect25,
                XStringFormats.TopRight);

            var y25 = y24 + 20;
            var xRect26 = new XRect(290, y25, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.most_Durchschnitt),
                fontBold,
                XBrushes.Black,
                xRect26,
                XStringFormats.TopRight);

            var y26 = y25 + 20;
            var xRect27 = new XRect(290, y26, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.restzucker_SR),
                fontBold,
                XBrushes.Black,
                xRect27,
                XStringFormats.TopRight);

            var y27 = y26 + 20;
            var xRect28 = new XRect(290, y27, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.alk_SR),
                fontBold,
                XBrushes.Black,
                xRect28,
                XStringFormats.TopRight);

            // restzucker_SR1 fills the last right-hand row at y = 250, beside the last label drawn
            // at that height.
            var y28 = y27 + 20;
            var xRect29 = new XRect(290, y28, page.Width - 350, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.restzucker_SR1),
                fontBold,
                XBrushes.Black,
                xRect29,
                XStringFormats.TopRight);


            //Eingabewerte aus der Berechnung - Spalte2
            var y29 = y;
            // The left-hand values reuse the label boxes' x and width, so TopRight puts each value
            // near x = 245 on the same line as its label.
            var xRect30 = new XRect(50, y29, page.Width - 400, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.gesAlk_gl),
                fontBold,
                XBrushes.Black,
                xRect30,
                XStringFormats.TopRight);

            var y30 = y29 + 20;
            var xRect31 = new XRect(50, y30, page.Width - 400, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.gesAlk_vol),
                fontBold,
                XBrushes.Black,
                xRect31,
                XStringFormats.TopRight);

            var y31 = y30 + 20;
            var xRect32 = new XRect(50, y31, page.Width - 400, 600);
            // The eingabe fields are drawn without Convert.ToString, so they arrive already
            // formatted as text. They are mixed in with the converted fields strictly in label
            // order.
            gfx.DrawString(
                ergebnis.eingabe1,
                fontBold,
                XBrushes.Black,
                xRect32,
                XStringFormats.TopRight);

            var y32 = y31 + 20;
            var xRect33 = new XRect(50, y32, page.Width - 400, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.alk_vol),
                fontBold,
                XBrushes.Black,
                xRect33,
                XStringFormats.TopRight);

            var y33 = y32 + 20;
            var xRect34 = new XRect(50, y33, page.Width - 400, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.gesEx),
                fontBold,
                XBrushes.Black,
                xRect34,
                XStringFormats.TopRight);

            var y34 = y33 + 20;
            var xRect35 = new XRect(50, y34, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe2,
                fontBold,
                XBrushes.Black,
                xRect35,
                XStringFormats.TopRight);

            var y35 = y34 + 20;
            var xRect36 = new XRect(50, y35, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe3,
                fontBold,
                XBrushes.Black,
                xRect36,
                XStringFormats.TopRight);

            // This 40-point step, and the one for eingabe8, match the gaps after the seventh and
            // eleventh label rows. That keeps these values on their labels' rows at y = 290 and y
            // = 390.
            var y36 = y35 + 40;
            var xRect37 = new XRect(50, y36, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe4,
                fontBold,
                XBrushes.Black,
                xRect37,
                XStringFormats.TopRight);

            var y37 = y36 + 20;
            var xRect38 = new XRect(50, y37, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe5,
                fontBold,
                XBrushes.Black,
                xRect38,
                XStringFormats.TopRight);

            var y38 = y37 + 20;
            var xRect39 = new XRect(50, y38, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe6,
                fontBold,
                XBrushes.Black,
                xRect39,
                XStringFormats.TopRight);

            var y39 = y38 + 20;
            var xRect40 = new XRect(50, y39, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe7,
                fontBold,
                XBrushes.Black,
                xRect40,
                XStringFormats.TopRight);

            var y40 = y39 + 40;
            var xRect41 = new XRect(50, y40, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe8,
                fontBold,
                XBrushes.Black,
                xRect41,
                XStringFormats.TopRight);

            var y41 = y40 + 20;
            var xRect42 = new XRect(50, y41, page.Width - 400, 600);
            gfx.DrawString(
                Convert.ToString(ergebnis.restzucker),
                fontBold,
                XBrushes.Black,
                xRect42,
                XStringFormats.TopRight);

            var y42 = y41 + 20;
            var xRect43 = new XRect(50, y42, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe9,
                fontBold,
                XBrushes.Black,
                xRect43,
                XStringFormats.TopRight);

            var y43 = y42 + 20;
            var xRect44 = new XRect(50, y43, page.Width - 400, 600);
            gfx.DrawString(
                ergebnis.eingabe10,
                fontBold,
                XBrushes.Black,
                xRect44,
                XStringFormats.TopRight);

            // Displayed date from computer
            var xRect45 = new XRect(50, 800, page.Width - 200, 600);
            // The footer date, credit and web address share one box starting at x = 50, about 395
            // points wide on A4, and are separated only by alignment: left, centre and right.
            // Convert.ToString(DateTime.Now) gives the local time in the current culture's default
            // format.
            gfx.DrawString(Convert.ToString(DateTime.Now),
                fontDate,
                XBrushes.Black,
                xRect45,
                XStringFormats.TopLeft);

            gfx.DrawString(
                "(c) WeinrechnerApp by Beispielamt",
                fontDate,
                XBrushes.Black,
                xRect45,
                XStringFormats.TopCenter);

            gfx.DrawString(
                "www.beispielamt.example",
                fontDate,
                XBrushes.Black,
                xRect45,
                XStringFormats.TopRight);


            // The dialog appears only after the page is fully drawn. Cancelling discards the
            // in-memory document without writing anything.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            // The dialog's return value is not used; the decision to write rests on the FileName
            // test below.
            saveFileDialog1.ShowDialog();
            // Only a chosen, non-empty path leads to writing and opening the file.
            if (saveFileDialog1.FileName != "")
            {
                // OpenFile creates or overwrites the chosen file and returns it as a stream, which
                // is cast here to FileStream.
                FileStream fs = (FileStream)saveFileDialog1.OpenFile();
                // The filter has a single entry, so the user can only pick FilterIndex 1, which is
                // the case that writes the PDF.
                switch (saveFileDialog1.FilterIndex)
                {


                    case 1:

                        // Save serializes the whole document, its one page included, into the open
                        // stream.
                        document.Save(fs);
                        break;

                }

                // The stream is closed before the path is handed to Process.Start, so all written
                // data is flushed to the file first.
                fs.Close();

                // Passing the saved path to Process.Start asks the system to open the new file, so
                // the user sees the result right after saving.
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            // The dialog is disposed whether or not a file was chosen.
            saveFileDialog1.Dispose();
        }

        /// <summary>
        /// Builds the mixing report. It draws a two-column table of quantity and value pairs, then
        /// the total and the average. The footer and the save steps are the same as in the analysis
        /// overload.
        /// </summary>
        public static void CreatePdf(Models.Ergebnis_Misch ergebnis)
        {
           

            PdfDocument document = new PdfDocument();
            document.Info.Title = "Mischungsberechnung";


            PdfPage page = document.AddPage();

            XGraphics gfx = XGraphics.FromPdfPage(page);


            XFont fontTitle = new XFont("Arial", 18, XFontStyle.BoldItalic);
            XFont fontText = new XFont("Arial", 10, XFontStyle.Regular);
            XFont fontBold = new XFont("Arial", 10, XFontStyle.Bold);
            XFont fontDate = new XFont("Arial", 8, XFontStyle.Regular);

            //Title
            gfx.DrawString("Mischungsberechnung",
                fontTitle,
                XBrushes.Black,
                new XRect(50, 50, page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein,
            fontText,
            XBrushes.Black,
            new XRect(50, 80, page.Width, page.Height),
            XStringFormats.TopLeft);

            //Eingabewerte
            gfx.DrawString("Menge",
                
                fontText,
            XBrushes.Black,
            new XRect(50, 130, page.Width-200, 600),
            XStringFormats.TopLeft);


            // The column headers sit at y = 130, with the quantity column at x = 50 and the value
            // column at x = 200. The data rows start 20 points lower.
            gfx.DrawString("Wert",

               fontText,
           XBrushes.Black,
           new XRect(200, 130, page.Width - 200, 600),
           XStringFormats.TopLeft);


            // The fourteen eingabe fields form seven rows. Odd-numbered fields go in the quantity
            // column and even-numbered fields in the value column, at y = 150, 170 and so on down
            // to 270. All are drawn as the strings they are.
            gfx.DrawString(ergebnis.eingabe1,
            fontText,
            XBrushes.Black,
            new XRect(50, 150, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe2,
                fontText,
            XBrushes.Black,
            new XRect(200, 150, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe3,
            fontText,
            XBrushes.Black,
            new XRect(50, 170, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe4,
                fontText,
            XBrushes.Black,
            new XRect(200, 170, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe5,
            fontText,
            XBrushes.Black,
            new XRect(50, 190, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe6,
                fontText,
            XBrushes.Black,
            new XRect(200, 190, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe7,
            fontText,
            XBrushes.Black,
            new XRect(50, 210, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe8,
                fontText,
            XBrushes.Black,
            new XRect(200, 210, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe9,
            fontText,
            XBrushes.Black,
            new XRect(50, 230, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe10,
                fontText,
            XBrushes.Black,
            new XRect(200, 230, page.Width - 200, 600),
            XStringFormats.TopLeft);


            // The sixth row, at y = 250, pairs eingabe11 with eingabe12. Any extra pair would need
            // y = 290 to stay clear of the totals at 320.
            gfx.DrawString(ergebnis.eingabe11,
            fontText,
            XBrushes.Black,
            new XRect(50, 250, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe12,
                fontText,
            XBrushes.Black,
            new XRect(200, 250, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe13,
            fontText,
            XBrushes.Black,
            new XRect(50, 270, page.Width - 200, 600),
            XStringFormats.TopLeft);

            gfx.DrawString(ergebnis.eingabe14,
                fontText,
            XBrushes.Black,
            new XRect(200, 270, page.Width - 200, 600),
            XStringFormats.TopLeft);


            // The totals start at y = 320, leaving a 50-point gap below the last pair row at 270.
            gfx.DrawString("Gesamtmenge",
               fontText,
           XBrushes.Black,
           new XRect(50, 320, page.Width - 200, 600),
           XStringFormats.TopLeft);

            // The label and its bold value share a box from x = 50 that is page.Width - 200 wide,
            // about 395 points on A4. The number therefore ends near x = 445, to the right of the
            // value column.
            gfx.DrawString(Convert.ToString(ergebnis.gesamt),
                fontBold,
            XBrushes.Black,
            new XRect(50, 320, page.Width - 200, 600),
            XStringFormats.TopRight);


            gfx.DrawString("Durchschnittswert",
           fontText,
       XBrushes.Black,
       new XRect(50, 340, page.Width - 200, 600),
       XStringFormats.TopLeft);

            // The average uses the same label-and-value layout as the total, 20 points lower.
            gfx.DrawString(Convert.ToString(ergebnis.durchschnitt),
                fontBold,
            XBrushes.Black,
            new XRect(50, 340, page.Width - 200, 600),
            XStringFormats.TopRight);



            // Displayed date from computer
            gfx.DrawString(Convert.ToString(DateTime.Now),
                fontDate,
                XBrushes.Black,
                new XRect(50, 800, page.Width - 200, 600),
                XStringFormats.TopLeft);

            // As in the analysis report, the date, credit and web address are drawn into identical
            // boxes at y = 800 and told apart only by their alignment.
            gfx.DrawString(
                "(c) WeinrechnerApp by Beispielamt",
                fontDate,
                XBrushes.Black,
                new XRect(50, 800, page.Width - 200, 600),
                XStringFormats.TopCenter);

            gfx.DrawString(
                "www.beispielamt.example",
                fontDate,
                XBrushes.Black,
                new XRect(50, 800, page.Width - 200, 600),
                XStringFormats.TopRight);


            // The save steps repeat those of the analysis overload: build the page first, ask for
            // a path, write only when one was chosen, then open the file.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName != "")
            {
                // The chosen file is created or overwritten here, before the document is written
                // into it.
                FileStream fs = (FileStream)saveFileDialog1.OpenFile();
                switch (saveFileDialog1.FilterIndex)
                {


                    case 1:

                        document.Save(fs);
                        break;

                }

                fs.Close();

                // The saved file is opened right after writing, just as in the analysis overload.
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            saveFileDialog1.Dispose();
        }
    }
}
