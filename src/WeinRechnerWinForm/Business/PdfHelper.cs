/*
 * Renders the results of three wine-blending calculations, each into a one-page PDF, then asks the
 * user where to save it and opens the saved file. The three CreatePdf overloads are chosen by the
 * type of result object passed in. Each one creates its own document, page, graphics and fonts. It
 * draws a title, the wine name, the result rows, a separator line, an echo of the inputs and a
 * footer at fixed point positions, and then runs the same save-dialog sequence. No state is shared
 * between calls apart from the global font resolver set once in the static constructor. The using
 * alias maps XFontStyle to PDFsharp's XFontStyleEx so the style names below resolve against that
 * enum.
 */
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using Weinrechner.Models;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Windows.Forms;
using WeinRechnerWinForm.Models;
using WeinRechnerWinForm.Business;

namespace WeinRechnerWinForm.Business
{
    public static partial class PdfHelper
    {
        // PDFsharp 6 finds no system fonts on some platforms; the fonts shipped with it are the fallback.
        static PdfHelper()
        {
            // The static constructor runs once, before the first CreatePdf call, so this global
            // setting is already in place when the "Arial" XFont objects below are created; it
            // then applies to every font request in the process.
            GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        #region ergebnis_gen_vs
        /// <summary>
        /// Handles the general blend result. It prints the maximum amounts for three variants (base
        /// wine plus blend wine, base wine plus sweet reserve, and all three together), followed by
        /// the entered base-wine amount.
        /// </summary>
        public static void CreatePdf(Ergebnis_gen_Vs ergebnis)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Verschnitt generell";
            // Everything is drawn on this single page at absolute coordinates in points from the
            // top-left corner. Nothing wraps and nothing moves to a second page, so rows placed
            // lower than the page height are not visible.
            PdfPage page = document.AddPage();

            XGraphics gfx = XGraphics.FromPdfPage(page);
            // There are five fonts in all: an 18 pt bold italic title, 14 pt bold section
            // headings, 12 pt regular labels, 12 pt bold values and an 8 pt footer.
            XFont font = new XFont("Arial", 18, XFontStyle.BoldItalic);

            XFont fontb = new XFont("Arial", 14, XFontStyle.Bold);
            XFont fonta = new XFont("Arial", 12, XFontStyle.Regular);
            XFont fonta_b = new XFont("Arial", 12, XFontStyle.Bold);

            XFont fonts = new XFont("Arial", 8, XFontStyle.Regular);



            gfx.DrawString("Verschnitt generell", font, XBrushes.Black,
            new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fonta, XBrushes.Black,
           new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);

            // Each row rectangle starts at x 50 and is page.Width - 200 wide. A TopLeft label and
            // a TopRight value drawn into the same rectangle therefore share one line, with the
            // value's right edge at page.Width - 150; for a 595 pt wide page that is x 445. The
            // height of 600 only bounds the alignment box.
            XRect rec1 = new XRect(50, 150, page.Width - 200, 600);
            gfx.DrawString("1. Verschnittberechnung: Grundwein + Verschnittwein", fontb, XBrushes.Black, rec1, XStringFormats.TopLeft);

            XRect rec2 = new XRect(50, 180, page.Width - 200, 600);
            gfx.DrawString("max. Menge Verschnittwein: ", fonta, XBrushes.Black, rec2, XStringFormats.TopLeft);
            // Convert.ToString formats with the current culture, so a value of 12.5 appears as
            // "12,5" when a German culture is active.
            gfx.DrawString(Convert.ToString(ergebnis.max_vw1), fonta_b, XBrushes.Black, rec2, XStringFormats.TopRight);

            XRect rec3 = new XRect(50, 230, page.Width - 200, 600);
            gfx.DrawString("2. Verschnittberechnung: Grundwein + Süßreserve", fontb, XBrushes.Black, rec3, XStringFormats.TopLeft);
           
            XRect rec4 = new XRect(50, 260, page.Width - 200, 600);
            gfx.DrawString("max. Menge Süßreserve: ", fonta, XBrushes.Black, rec4, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.max_sr1), fonta_b, XBrushes.Black, rec4, XStringFormats.TopRight);
           
            XRect rec5 = new XRect(50, 310, page.Width - 200, 600);
            gfx.DrawString("3.Verschnittberechnung: Grundwein + Verschnittwein + Süßreserve", fontb, XBrushes.Black, rec5, XStringFormats.TopLeft);

            XRect rec6 = new XRect(50, 340, page.Width - 200, 600);
            gfx.DrawString("max. Menge Verschnittwein: ", fonta, XBrushes.Black, rec6, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.max_vw), fonta_b, XBrushes.Black, rec6, XStringFormats.TopRight);

            XRect rec7 = new XRect(50, 370, page.Width - 200, 600);
            gfx.DrawString("max. Menge Süßreserve: ", fonta, XBrushes.Black, rec7, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.max_sr2), fonta_b, XBrushes.Black, rec7, XStringFormats.TopRight);

            // A horizontal rule from x 0 to x 600 at y 400 separates the computed results from the
            // echoed inputs.
            gfx.DrawLine(XPens.Black, 0, 400, 600, 400);

            XRect rec8 = new XRect(50, 420, page.Width - 200, 600);
            gfx.DrawString("Eingabe", fontb, XBrushes.Black, rec8, XStringFormats.TopLeft);

            XRect rec9 = new XRect(50, 450, page.Width - 200, 600);
            gfx.DrawString("Menge des Grundweines: ", fonta, XBrushes.Black, rec9, XStringFormats.TopLeft);
            // eingabe is already a string and is drawn exactly as stored, with no number
            // formatting.
            gfx.DrawString(ergebnis.eingabe, fonta_b, XBrushes.Black, rec9, XStringFormats.TopRight);

            XRect rec10 = new XRect(50, 800, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(System.DateTime.Now), fonts, XBrushes.Black, rec10, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Musteramt Weinbau", fonts, XBrushes.Black, rec10, XStringFormats.TopCenter);
            gfx.DrawString("www.musteramt-weinbau.example", fonts, XBrushes.Black, rec10, XStringFormats.TopRight);


            // The dialog is built only after the page is fully drawn. The document stays in memory
            // until the user picks a file.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Initialize the SaveFileDialog to specify the PDF extension.   
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            // The result of ShowDialog is ignored. If the user cancels, FileName stays at its
            // initial empty value, the check below fails, and nothing is written or opened.
            saveFileDialog1.ShowDialog();


            // ShowDialog returns control when the dialog box is closed.
            if (saveFileDialog1.FileName != "")
            {
                //Load file stream   
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();

                
                // The filter has a single entry, and FilterIndex is one-based, so a chosen file
                // gives index 1 and the document is saved.
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        // Save serialises the whole document into the stream that OpenFile created
                        // for the chosen path.
                        document.Save(fs);
                        break;
                }



                // The stream is closed before the viewer is launched so the written bytes are
                // flushed and the file is no longer held open by this process.
                fs.Close();
                //Start the file in associated viewer 
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            // The dialog is disposed whether the user saved or cancelled.
            saveFileDialog1.Dispose();


            #endregion
        }

        #region ergebnis_aus_vs
        /// <summary>
        /// Handles the exchange variant. It shows the maximum blend-wine and sweet-reserve amounts,
        /// then how much sweet reserve is possible once the blend-wine share is reduced, and
        /// finally echoes the base-wine and blend-wine inputs.
        /// </summary>
        public static void CreatePdf(WeinRechnerWinForm.Models.Ergebnis_aus_VS ergebnis)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Generelle Verschnittberechnung - Austausch";
            PdfPage page = document.AddPage();

            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont font = new XFont("Arial", 16, XFontStyle.BoldItalic);

            XFont fontb = new XFont("Arial", 14, XFontStyle.Bold);
            XFont fonta = new XFont("Arial", 12, XFontStyle.Regular);
            XFont fonta_b = new XFont("Arial", 12, XFontStyle.Bold);
            XFont fonts = new XFont("Arial", 8, XFontStyle.Regular);



            gfx.DrawString("Generelle Verschnittberechnung - Austausch", font, XBrushes.Black,
            new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fonta, XBrushes.Black,
           new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);



            XRect rec2 = new XRect(50, 130, page.Width - 200, 600);
            gfx.DrawString("Maximale Verschnittweinmenge ", fonta, XBrushes.Black, rec2, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.max_vw), fonta_b, XBrushes.Black, rec2, XStringFormats.TopRight);

            XRect rec7 = new XRect(50, 210, page.Width - 200, 600);
            gfx.DrawString("Maximale Menge Süßreserve ", fonta, XBrushes.Black, rec7, XStringFormats.TopLeft);
            gfx.DrawString(Convert.ToString(ergebnis.max_sr1), fonta_b, XBrushes.Black, rec7, XStringFormats.TopRight);

     

            XRect rec3 = new XRect(50, 260, page.Width - 200, 600);
            gfx.DrawString("Hier können Sie die Verschnittweinmenge zugunsten der Süßreserve reduzieren.", fontb, XBrushes.Black, rec3, XStringFormats.TopLeft);

          

            XRect rec6 = new XRect(50, 320, page.Width - 200, 600);
            gfx.DrawString("Maximal mögliche Menge beziehungsgleicher Süßreserve", fonta, XBrushes.Black, rec6, XStringFormats.TopLeft);

            // Three outcomes are possible. If max_sr2 is 0, max_sr1 is repeated as the value. If
            // max_sr2 is nonzero and meldung is "error", a warning is printed beneath the label at
            // y 340 and no value appears. Otherwise max_sr2 is shown; for example, max_sr2 = 80
            // with meldung "ok" prints "80".
            if (ergebnis.max_sr2 == 0)
            {
                gfx.DrawString(Convert.ToString(ergebnis.max_sr1), fonta_b, XBrushes.Black, rec6, XStringFormats.TopRight);
            }
            else
            {
                // This is an exact, case-sensitive comparison, so only the literal "error"
                // triggers the warning text.
                if(ergebnis.meldung == "error")
                {
                    XRect rec8 = new XRect(50, 340, page.Width - 200, 600);
                    gfx.DrawString("Verschnittweinanteil übersteigt maximale Menge!", fonta_b, XBrushes.Black, rec8, XStringFormats.TopLeft);
                }
                else
                {
                    gfx.DrawString(Convert.ToString(ergebnis.max_sr2), fonta_b, XBrushes.Black, rec6, XStringFormats.TopRight);
                }

               

            }


          
            // The separator sits at y 380 here, 20 points above the "Eingabe" heading at y 400.
            gfx.DrawLine(XPens.Black, 0, 380, 600, 380);

            XRect rec8_e = new XRect(50, 400, page.Width - 200, 600);
            gfx.DrawString("Eingabe", fontb, XBrushes.Black, rec8_e, XStringFormats.TopLeft);

            XRect rec9 = new XRect(50, 430, page.Width - 200, 600);
            gfx.DrawString("Menge des Grundweines: ", fonta, XBrushes.Black, rec9, XStringFormats.TopLeft);
            // eingabe1 and eingabe2 are drawn as stored strings on rows 30 points apart, at y 430
            // and y 460.
            gfx.DrawString(ergebnis.eingabe1, fonta_b, XBrushes.Black, rec9, XStringFormats.TopRight);

            XRect rec10_e = new XRect(50, 460, page.Width - 200, 600);
            gfx.DrawString("Verschnittweinmenge: ", fonta, XBrushes.Black, rec10_e, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe2, fonta_b, XBrushes.Black, rec10_e, XStringFormats.TopRight);



            XRect rec10 = new XRect(50, 800, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(System.DateTime.Now), fonts, XBrushes.Black, rec10, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Musteramt Weinbau", fonts, XBrushes.Black, rec10, XStringFormats.TopCenter);
            gfx.DrawString("www.musteramt-weinbau.example", fonts, XBrushes.Black, rec10, XStringFormats.TopRight);


            // The save, close and open sequence is the same as in the general overload; cancelling
            // leaves FileName empty and skips the save.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Initialize the SaveFileDialog to specify the PDF extension.   
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            saveFileDialog1.ShowDialog();


            // ShowDialog returns control when the dialog box is closed.
            if (saveFileDialog1.FileName != "")
            {
                //Load file stream   
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();


                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        document.Save(fs);
                        break;
                }



                // Closing before launching the viewer makes sure the PDF on disk is complete when
                // it is opened.
                fs.Close();
                //Start the file in associated viewer 
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            saveFileDialog1.Dispose();


            #endregion
        }


        #region ergebnis_grw_vs
        /// <summary>
        /// Handles the base-wine calculation. It prints the total amount and the amount of blend
        /// wine or sweet reserve needed, each with a percentage. Two flags add a blend-limit
        /// warning, and four sugar and amount inputs are echoed.
        /// </summary>
        public static void CreatePdf(WeinRechnerWinForm.Models.Ergebnis_grw_VS ergebnis)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Verschnittberechnung - Grundweinbasis";
            PdfPage page = document.AddPage();

            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont font = new XFont("Arial", 16, XFontStyle.BoldItalic);

            XFont fontb = new XFont("Arial", 14, XFontStyle.Bold);
            XFont fonta = new XFont("Arial", 12, XFontStyle.Regular);
            XFont fonta_b = new XFont("Arial", 12, XFontStyle.Bold);
            XFont fonts = new XFont("Arial", 8, XFontStyle.Regular);



            gfx.DrawString("Verschnittberechnung - Grundweinbasis", font, XBrushes.Black,
            new XRect(50, 50, page.Width, page.Height), XStringFormats.TopLeft);

            gfx.DrawString("Weinbezeichnung: " + ergebnis.wein, fonta, XBrushes.Black,
           new XRect(50, 80, page.Width, page.Height), XStringFormats.TopLeft);


            // When meldung is "error", both total rows show "Eingabe prüfen" instead of numbers.
            // Otherwise liter_gw and liter_gw_prozent are printed, with " %" appended to the
            // percentage; for example, 1050 and 105 print "1050" and "105 %".
            if(ergebnis.meldung == "error")
            {
                XRect rec2 = new XRect(50, 130, page.Width - 200, 600);
                gfx.DrawString("Gesamtmenge ", fonta, XBrushes.Black, rec2, XStringFormats.TopLeft);
                gfx.DrawString("Eingabe prüfen", fonta_b, XBrushes.Black, rec2, XStringFormats.TopRight);

                XRect rec3 = new XRect(50, 180, page.Width - 200, 600);
                gfx.DrawString("in Prozent ", fonta, XBrushes.Black, rec3, XStringFormats.TopLeft);
                gfx.DrawString("Eingabe prüfen", fonta_b, XBrushes.Black, rec3, XStringFormats.TopRight);
            } else
            {
                XRect rec2 = new XRect(50, 130, page.Width - 200, 600);
                gfx.DrawString("Gesamtmenge ", fonta, XBrushes.Black, rec2, XStringFormats.TopLeft);
                gfx.DrawString(Convert.ToString(ergebnis.liter_gw), fonta_b, XBrushes.Black, rec2, XStringFormats.TopRight);

                XRect rec3 = new XRect(50, 180, page.Width - 200, 600);
                gfx.DrawString("in Prozent ", fonta, XBrushes.Black, rec3, XStringFormats.TopLeft);
                gfx.DrawString(Convert.ToString(ergebnis.liter_gw_prozent) + " %", fonta_b, XBrushes.Black, rec3, XStringFormats.TopRight);
            }

           



            // The same error test is repeated for the blend-wine rows at y 230 and y 280, so with
            // "error" all four value cells show "Eingabe prüfen".
            if (ergebnis.meldung == "error")
            {
                XRect rec7 = new XRect(50, 230, page.Width - 200, 600);
                gfx.DrawString("Sie benötigen an Verschnittwein/ Süßreserve ", fonta, XBrushes.Black, rec7, XStringFormats.TopLeft);
                gfx.DrawString("Eingabe prüfen", fonta_b, XBrushes.Black, rec7, XStringFormats.TopRight);

                XRect rec9 = new XRect(50, 280, page.Width - 200, 600);
                gfx.DrawString("in Prozent", fonta, XBrushes.Black, rec9, XStringFormats.TopLeft);
                gfx.DrawString("Eingabe prüfen", fonta_b, XBrushes.Black, rec9, XStringFormats.TopRight);
                }
                else
                {
                    XRect rec7 = new XRect(50, 230, page.Width - 200, 600);
                    gfx.DrawString("Sie benötigen an Verschnittwein/ Süßreserve ", fonta, XBrushes.Black, rec7, XStringFormats.TopLeft);
                    gfx.DrawString(Convert.ToString(ergebnis.liter_vw), fonta_b, XBrushes.Black, rec7, XStringFormats.TopRight);


                XRect rec9 = new XRect(50, 280, page.Width - 200, 600);
                gfx.DrawString("in Prozent", fonta, XBrushes.Black, rec9, XStringFormats.TopLeft);
                gfx.DrawString(Convert.ToString(ergebnis.liter_vw_prozent) + " %", fonta_b, XBrushes.Black, rec9, XStringFormats.TopRight);
            }          


            // Both rectangles are created whether or not a warning follows. When neither flag is
            // set, the space between y 330 and the separator at y 380 stays empty.
            XRect rec3_ = new XRect(50, 330, page.Width - 200, 600);
            XRect rec4 = new XRect(50, 350, page.Width - 200, 600);

            // meldung1 is tested first, so if both flags are set only the 15 % warning is printed.
            // Both warnings reuse rec3_ and rec4 at y 330 and 350. rec3_ is named apart from the
            // rec3 inside the branches above.
            if (ergebnis.meldung1 == true)
            {
                gfx.DrawString("Achtung: Falls es sich beim Verschnittpartner um Wein handelt,", fonta_b, XBrushes.Black, rec3_, XStringFormats.TopLeft);
                gfx.DrawString("ist der max. Verschnitt von 15% überschritten!", fonta_b, XBrushes.Black, rec4, XStringFormats.TopLeft);

            } else if (ergebnis.meldung2 == true)
            {
                gfx.DrawString("Achtung: Falls es sich beim Verschnittpartner um Wein handelt,", fonta_b, XBrushes.Black, rec3_, XStringFormats.TopLeft);
                gfx.DrawString("ist der max. Verschnitt von 25% überschritten!", fonta_b, XBrushes.Black, rec4, XStringFormats.TopLeft);

            }

            // The separator at y 380 falls below the two warning lines at y 330 and y 350.
            gfx.DrawLine(XPens.Black, 0, 380, 600, 380);

            XRect rec8_e = new XRect(50, 400, page.Width - 200, 600);
            gfx.DrawString("Eingabe", fontb, XBrushes.Black, rec8_e, XStringFormats.TopLeft);

            XRect rec9_ = new XRect(50, 430, page.Width - 200, 600);
            gfx.DrawString("Menge des Grundweines: ", fonta, XBrushes.Black, rec9_, XStringFormats.TopLeft);
            // The four input rows are spaced 30 points apart, from y 430 down to y 520, each
            // showing its stored string right-aligned.
            gfx.DrawString(ergebnis.eingabe1, fonta_b, XBrushes.Black, rec9_, XStringFormats.TopRight);

            XRect rec10_ = new XRect(50, 460, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt des Grundweines: ", fonta, XBrushes.Black, rec10_, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe2, fonta_b, XBrushes.Black, rec10_, XStringFormats.TopRight);

            XRect rec11_ = new XRect(50, 490, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt Süßreserve/ Verschnittwein: ", fonta, XBrushes.Black, rec11_, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe3, fonta_b, XBrushes.Black, rec11_, XStringFormats.TopRight);

            XRect rec12_ = new XRect(50, 520, page.Width - 200, 600);
            gfx.DrawString("Restzuckergehalt des fertigen Verschnittes: ", fonta, XBrushes.Black, rec12_, XStringFormats.TopLeft);
            gfx.DrawString(ergebnis.eingabe4, fonta_b, XBrushes.Black, rec12_, XStringFormats.TopRight);


            // This is the same footer line at y 800 as in the other two overloads.
            XRect rec10 = new XRect(50, 800, page.Width - 200, 600);
            gfx.DrawString(Convert.ToString(System.DateTime.Now), fonts, XBrushes.Black, rec10, XStringFormats.TopLeft);
            gfx.DrawString("(c) WeinrechnerApp by Musteramt Weinbau", fonts, XBrushes.Black, rec10, XStringFormats.TopCenter);
            gfx.DrawString("www.musteramt-weinbau.example", fonts, XBrushes.Black, rec10, XStringFormats.TopRight);


            // The dialog flow matches the other overloads: with a single filter entry, index 1
            // saves and an empty FileName skips both saving and opening.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Initialize the SaveFileDialog to specify the PDF extension.   
            saveFileDialog1.Filter = "PDF-Dateien (*.pdf) |*.pdf";
            saveFileDialog1.Title = "Save an PDF File";
            saveFileDialog1.ShowDialog();


            // ShowDialog returns control when the dialog box is closed.
            if (saveFileDialog1.FileName != "")
            {
                //Load file stream   
                System.IO.FileStream fs = (System.IO.FileStream)saveFileDialog1.OpenFile();


                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        document.Save(fs);
                        break;
                }



                // The stream is closed before the saved file is handed to the associated viewer,
                // so the file is fully written when it opens.
                fs.Close();
                //Start the file in associated viewer 
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            // The dialog is disposed on both the saved and the cancelled path.
            saveFileDialog1.Dispose();


            
        }
    }
    #endregion
}
