/*
 * Computes the largest amounts of blend wine and sweet reserve for a base wine amount given on the
 * command line, prints them, and then passes the result, the wine name and the input text to the
 * data service for a PDF report. The same data service stores the terms-of-use consent, which must
 * be on record before anything is computed. The exit code is 2 without consent, 1 for bad
 * arguments and 0 otherwise, including when no viewer opens.
 */
using System;
using System.ComponentModel;
using WeinRechnerWinForm;
using WeinRechnerWinForm.Business;
using Weinrechner.Models;

namespace WeinRechnerBeispiel
{
    /// <summary>
    /// Beispiel: Verschnitt generell für eine Grundweinmenge, wie es ein Formular tun würde.
    /// Aufruf: WeinRechnerBeispiel.exe Liter Weinbezeichnung
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The report shows a Windows Forms save dialog, and that dialog needs a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Controller controller = new Controller();
            IDataService datenzugriff = controller.Berechnungsklasse.Datenzugriff;

            if (!datenzugriff.ReadSettings())
            {
                Console.Write("Stimmen Sie den Nutzungsbedingungen zu? (j/n): ");
                // Only "j", ignoring case and surrounding spaces, records consent; at the end of
                // input ReadLine gives null, which counts as no.
                datenzugriff.WriteSettings((Console.ReadLine() ?? "").Trim().ToLower() == "j");
                // The setting is read back so that the stored value, not the typed answer, decides
                // whether the program goes on.
                if (!datenzugriff.ReadSettings())
                {
                    Console.WriteLine("Ohne Zustimmung keine Berechnung.");
                    return 2;
                }
            }

            double mengeLiter;
            if (args.Length != 2 || !double.TryParse(args[0], out mengeLiter))
            {
                Console.WriteLine("Eingabe prüfen");
                return 1;
            }

            Ergebnis_gen_Vs ergebnis = controller.VerschnittGenerellBerechnung(mengeLiter);
            Console.WriteLine("1. Grundwein + Verschnittwein: max. Menge Verschnittwein: " + ergebnis.max_vw1);
            Console.WriteLine("2. Grundwein + Süßreserve: max. Menge Süßreserve: " + ergebnis.max_sr1);
            Console.WriteLine("3. Grundwein + Verschnittwein + Süßreserve: max. Menge Verschnittwein: " + ergebnis.max_vw
                + ", max. Menge Süßreserve: " + ergebnis.max_sr2);

            // eingabe holds the raw argument text, which the report prints as its input line; the
            // parsed number is used only for the calculation.
            ergebnis.wein = args[1];
            ergebnis.eingabe = args[0];
            try
            {
                datenzugriff.CreatePdf(ergebnis);
            }
            catch (Win32Exception e)
            {
                // Mono kann die gespeicherte Datei keinem PDF-Betrachter übergeben.
                Console.WriteLine("Kein PDF-Betrachter geöffnet: " + e.Message);
            }
            return 0;
        }
    }
}
