/*
 * Each test feeds fixed inputs to one Controller calculation and compares the result fields with
 * known values. For jobs with a report, it then fills in the name and input texts and hands the
 * object to a CreatePdf method. Most tests run a first case that shows how the result moves with
 * one input, then a second case that also goes into the report. Assert.Equal on doubles is exact,
 * so expected values such as 33.3 show that the calculation does its own rounding. PdfDialog.Save
 * returns the report text with whitespace collapsed, so each expected string reads the table cells
 * in order.
 */
using System;
using System.IO;
using WeinRechnerWinForm;
using WeinRechnerWinForm.Business;
using WeinRechnerWinForm.Models;
using Weinrechner.Models;
using Xunit;

namespace WeinRechner.Tests
{
    /// <summary>
    /// One test a job (the README lists them), through Controller and its IDataService as the forms
    /// join them; where the job has a report, the test also saves it and reads it back.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test has its own Controller.
        /// </summary>
        private readonly Controller controller = new Controller();

        /// <summary>
        /// The service is looked up through the controller on each access, the same path the
        /// example program uses.
        /// </summary>
        private IDataService Datenzugriff
        {
            get { return controller.Berechnungsklasse.Datenzugriff; }
        }

        [Fact]
        public void VerschnittGenerell()
        {
            // Doubling the base wine doubles every maximum: 176 becomes 352, 333 becomes 666 and
            // 157 becomes 314.
            Ergebnis_gen_Vs gross = controller.VerschnittGenerellBerechnung(2000);
            Assert.Equal(new[] { 352, 666, 352, 314 }, new[] { gross.max_vw1, gross.max_sr1, gross.max_vw, gross.max_sr2 });

            Ergebnis_gen_Vs ergebnis = controller.VerschnittGenerellBerechnung(1000);
            Assert.Equal(new[] { 176, 333, 176, 157 }, new[] { ergebnis.max_vw1, ergebnis.max_sr1, ergebnis.max_vw, ergebnis.max_sr2 });
            // The report prints wein and eingabe verbatim; eingabe is the input as text and is set
            // separately from the number passed to the calculation.
            ergebnis.wein = "Riesling 2025";
            ergebnis.eingabe = "1000";
            // Save answers the save dialog and expects CreatePdf to end in Win32Exception after
            // the file is written; it then returns the PDF text.
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Weinbezeichnung: Riesling 2025", text);
            // The "2." and "3." after each value are the numbers of the following section
            // headings.
            Assert.Contains("Grundwein + Verschnittwein max. Menge Verschnittwein: 176 2.", text);
            Assert.Contains("Grundwein + Süßreserve max. Menge Süßreserve: 333 3.", text);
            Assert.Contains("+ Süßreserve max. Menge Verschnittwein: 176 max. Menge Süßreserve: 157 Eingabe Menge des Grundweines: 1000", text);
        }

        [Fact]
        public void VerschnittAustausch()
        {
            // 200 litres of blend wine exceed the 176 litres allowed for 1000 litres of base, so
            // meldung becomes "error"; RuleTests checks how the report shows this.
            Ergebnis_aus_VS zuViel = controller.VerschnittAustauschBerechnung(1000, 200);
            Assert.Equal("error", zuViel.meldung);

            Ergebnis_aus_VS ergebnis = controller.VerschnittAustauschBerechnung(1000, 100);
            // max_vw and max_sr1 equal the generell values for 1000 litres; max_sr2, which the
            // report prints after "beziehungsgleicher Süßreserve", is 233 here.
            Assert.Equal(new[] { 176, 157, 233 }, new[] { ergebnis.max_vw, ergebnis.max_sr1, ergebnis.max_sr2 });
            Assert.Null(ergebnis.meldung);
            ergebnis.wein = "Silvaner";
            ergebnis.eingabe1 = "1000";
            ergebnis.eingabe2 = "100";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Weinbezeichnung: Silvaner Maximale Verschnittweinmenge 176 Maximale Menge Süßreserve 157", text);
            Assert.Contains("beziehungsgleicher Süßreserve 233 Eingabe Menge des Grundweines: 1000 Verschnittweinmenge: 100", text);
        }

        [Fact]
        public void VerschnittGrundweinbasis()
        {
            Ergebnis_grw_VS doppelt = controller.VerschnittBasisBerechnung(2000, 5, 50, 20);
            // Doubling the base wine doubles both the blend amount and the finished total.
            Assert.Equal(new[] { 3000, 1000 }, new[] { doppelt.liter_gw, doppelt.liter_vw });

            Ergebnis_grw_VS ergebnis = controller.VerschnittBasisBerechnung(1000, 5, 50, 20);
            // The numbers fit the mixing rule for residual sugar 5 in the base, 50 in the blend
            // and 20 as target: 1000·(20−5)/(50−20) = 500 litres of blend, 1500 litres in total.
            // When the target equals the blend's sugar, the divisor becomes 0, as
            // RuleTests.DivisionByZero_Throws shows.
            Assert.Equal(new[] { 1500, 500 }, new[] { ergebnis.liter_gw, ergebnis.liter_vw });
            // liter_gw is the finished total, hence 100 %; 500/1500 = 33.33 % arrives already
            // rounded to 33.3.
            Assert.Equal(100, ergebnis.liter_gw_prozent);
            Assert.Equal(33.3, ergebnis.liter_vw_prozent);
            ergebnis.wein = "Müller-Thurgau";
            ergebnis.eingabe1 = "1000";
            ergebnis.eingabe2 = "5";
            ergebnis.eingabe3 = "50";
            ergebnis.eingabe4 = "20";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Gesamtmenge 1500 in Prozent 100 % Sie benötigen an Verschnittwein/ Süßreserve 500 in Prozent 33.3 %", text);
            // No meldung field is set, so the report has no "Achtung" line.
            Assert.DoesNotContain("Achtung", text);
            Assert.Contains("Grundweines: 1000 Restzuckergehalt des Grundweines: 5 Restzuckergehalt Süßreserve/ Verschnittwein: 50 Restzuckergehalt des fertigen Verschnittes: 20", text);
        }

        [Fact]
        public void VerschnittGesamt()
        {
            // Swapping the residual sugar of base and blend swaps the two shares.
            Ergebnis_ges_VS andersherum = controller.VerschnittGesamtBerechnung(1000, 20, 2, 8);
            Assert.Equal(new[] { 333, 667 }, new[] { andersherum.liter_gw, andersherum.liter_vw });

            // With target 8 between 2 and 20, the base share is (20−8)/(20−2) = 2/3 of 1000
            // litres, so the split is 667 litres of base and 333 of blend after rounding to whole
            // litres.
            Ergebnis_ges_VS ergebnis = controller.VerschnittGesamtBerechnung(1000, 2, 20, 8);
            Assert.Equal(new[] { 667, 333 }, new[] { ergebnis.liter_gw, ergebnis.liter_vw });
            // The percentages are shares of the fixed total, to one decimal place.
            Assert.Equal(new[] { 66.7, 33.3 }, new[] { ergebnis.liter_gw_prozent, ergebnis.liter_vw_prozent });
            ergebnis.wein = "Dornfelder";
            ergebnis.eingabe1 = "1000";
            ergebnis.eingabe2 = "2";
            ergebnis.eingabe3 = "20";
            ergebnis.eingabe4 = "8";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Benötigte Grundweinmenge 667 in Prozent 66.7 % Sie benötigen an Verschnittwein/ Süßreserve 333 in Prozent 33.3 %", text);
            Assert.Contains("Gesamtverschnittes: 1000 Restzuckergehalt des Grundweines: 2 Restzuckergehalt Süßreserve/ Verschnittwein: 20 Restzuckergehalt des fertigen Verschnittes: 8", text);
        }

        [Fact]
        public void VerschnittRueckrechnung()
        {
            // One call answers three separate questions, one per argument: 150 litres of blend
            // wine, 100 litres of sweet reserve and 1000 litres of finished blend.
            Ergebnis_rueck_VS ergebnis = controller.VerschnittRueckBerechnung(150, 100, 1000);
            // For blend 150, the base is 850, and 133 litres of reserve make 850 + 150 + 133 =
            // 1133; without reserve the total is 850 + 150 = 1000.
            Assert.Equal(new[] { 850, 133, 1133, 850, 1000 },
                new[] { ergebnis.be_gw_mitSr_1, ergebnis.max_sr1, ergebnis.ges_menge_mitSr_1, ergebnis.be_gw_ohneSr_1, ergebnis.ges_menge_ohneSr_1 });
            // A reserve of 100 litres needs 300 litres of base, giving 300 + 100 = 400.
            Assert.Equal(new[] { 300, 400 }, new[] { ergebnis.be_gw_2, ergebnis.ges_menge_2 });
            // For a finished 1000 litres, the rounded parts 750 + 132 + 117 add up to 999; without
            // reserve the parts are 850 + 150 = 1000.
            Assert.Equal(new[] { 750, 132, 117, 850, 150 },
                new[] { ergebnis.be_gw_mitSr_3, ergebnis.max_vw_mitSr_3, ergebnis.max_sr3, ergebnis.be_gw_ohneSr_3, ergebnis.max_vw_ohneSr_3 });
            ergebnis.wein = "Spätburgunder";
            ergebnis.eingabe1 = "150";
            ergebnis.eingabe2 = "100";
            ergebnis.eingabe3 = "1000";

            // Each CreatePdf variant prints one group of the same object; CreatePdf2 lists 750,
            // 117, 132, so its print order differs from the field order.
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("mit Süßreserve 850 133 1133 ohne Süßreserve 850 1000 Eingabe Verschnittweinmenge 150", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf1(ergebnis));
            Assert.Contains("Benötigte Grundweinmenge 300 Gesamtmenge 400 Eingabe Süßreservemenge 100", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf2(ergebnis));
            Assert.Contains("mit Süßreserve 750 117 132 ohne Süßreserve 850 150 Eingabe Gesamtverschnittmenge 1000", text);
        }

        [Fact]
        public void Anreicherung()
        {
            Ergebnis_Anreich faktor21 = controller.AnreicherungBerechnung(2.1, 80, 20, 500);
            // Factor 2.1, span 20 g/l, 500 litres: sach = 2.1·20/10 = 4.2 kg per hl, sach_ges =
            // 4.2·5 = 21 kg, auf_alk = 83.7 + 20 = 103.7 and menge_an = 500 + 13.
            Assert.Equal(new[] { 83.7, 103.7, 2.1, 4.2, 21 }, new[] { faktor21.mg_e, faktor21.auf_alk, faktor21.pa_e, faktor21.sach, faktor21.sach_ges });
            Assert.Equal(new[] { 13, 513 }, new[] { faktor21.mehr_an, faktor21.menge_an });

            Ergebnis_Anreich ergebnis = controller.AnreicherungBerechnung(2.4, 75, 10, 1000);
            // 80 °Oe maps to 83.7 g/l alcohol and 75 °Oe maps to 77.4 g/l; asp_e is the span as
            // given.
            Assert.Equal(new[] { 77.4, 10, 87.4, 2.4, 2.4, 24 }, new[] { ergebnis.mg_e, ergebnis.asp_e, ergebnis.auf_alk, ergebnis.pa_e, ergebnis.sach, ergebnis.sach_ges });
            Assert.Equal(new[] { 14, 1014 }, new[] { ergebnis.mehr_an, ergebnis.menge_an });
            ergebnis.wein = "Kerner";
            // The input texts follow the report's order (must weight, span, factor, amount), not
            // the argument order of AnreicherungBerechnung, which takes the factor first.
            ergebnis.eingabe1 = "75";
            ergebnis.eingabe2 = "10";
            ergebnis.eingabe3 = "2.4";
            ergebnis.eingabe4 = "1000";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Alkohol 77.4 Anreicherungsspanne um g/l Alkohol 10 auf g/l Alkohol 87.4 Anreicherungsfaktor 2.4 Saccharosebedarf in kg pro hl 2.4 Saccharosebedarf in kg gesamt 24 Mehrung durch Anreicherung in Ltr. 14 Menge nach Anreicherung in Ltr. 1014", text);
            Assert.Contains("Mostgewicht (in °OE) 75 Anreicherungsspanne (g/l) 10 Anreicherungsfaktor 2.4 Most/ Maischmenge 1000", text);
        }

        [Fact]
        public void Konzentrierung()
        {
            // The amounts follow the Oechsle values, not the g/l values: 500·70/75 = 466.7, so 467
            // litres remain and 33 are removed; below, 1000·80/100 = 800.
            Ergebnis_Konz klein = controller.KonzBerechnung(70, 75, 500);
            Assert.Equal(new[] { 33, 467 }, new[] { klein.perm_entzug, klein.menge_konz });

            Ergebnis_Konz ergebnis = controller.KonzBerechnung(80, 100, 1000);
            // The two checks are the g/l values of start and target (83.7 and 108.9); asp_e is
            // their difference and is compared to ten places because double subtraction is not
            // exact.
            Assert.Equal(new[] { 83.7, 108.9, 83.7, 108.9 }, new[] { ergebnis.pruefung_ag, ergebnis.pruefung_zg, ergebnis.mg_e, ergebnis.auf_alk });
            Assert.Equal(25.2, ergebnis.asp_e, 10);
            Assert.Equal(new[] { 200, 800 }, new[] { ergebnis.perm_entzug, ergebnis.menge_konz });
            ergebnis.wein = "Grauburgunder";
            // meldung2 is set by the caller; 25.2 exceeds 16, so the report adds the overrun line.
            ergebnis.meldung2 = ergebnis.asp_e > 16;
            ergebnis.eingabe1 = "80";
            ergebnis.eingabe2 = "100";
            ergebnis.eingabe3 = "1000";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Mostgewicht in g/l Alkohol 83.7", text);
            Assert.Contains("auf g/l Alkohol 108.9 Permeatentzug in Ltr. 200 Menge nach Konzentration in Ltr 800 Die Anreicherungsspanne von 16 g/l ist überschritten!", text);
            Assert.Contains("Ausgangsmostgewicht 80 Zielmostgewicht 100 Most/ Maischmenge 1000", text);
        }

        [Fact]
        public void Gesamthektarertrag()
        {
            // The region picks the yield values: the same inputs give 125 for Mosel-Saar-Ruwer and
            // 105 for Nahe. In both regions the first proposal splits 150 (83 + 67 and 55 + 95),
            // the same value as vorschlag2_dw_lw.
            Ergebnis_GHE mosel = controller.GHEBerechnung("Mosel-Saar-Ruwer", 100, 150, 50, 60, 40);
            Assert.Equal(new double[] { 125, 83, 67, 0, 150 },
                new[] { mosel.ertragswert_qw_pw, mosel.vorschlag1_qw_pw, mosel.vorschlag1_gw, mosel.vorschlag2_qw_pw, mosel.vorschlag2_dw_lw });
            Ergebnis_GHE2 mosel2 = controller.GHE2Berechnung("Mosel-Saar-Ruwer", 100, 150, 50, 60, 40);
            // Each group's pair adds up to the same total in both regions (100, 90 and 110); the
            // region changes only the split, for example 40/60 against 85/15.
            Assert.Equal(new double[] { 40, 60, 40, 50, 60, 50 },
                new[] { mosel2.qualiwein_gw, mosel2.qualiwein_dw_lw, mosel2.landwein_gw, mosel2.landwein_qw_pw, mosel2.grundwein_dw_lw, mosel2.grundwein_qw_pw });

            Ergebnis_GHE ergebnis = controller.GHEBerechnung("Nahe", 100, 150, 50, 60, 40);
            Assert.Equal(new double[] { 105, 55, 95, 0, 150 },
                new[] { ergebnis.ertragswert_qw_pw, ergebnis.vorschlag1_qw_pw, ergebnis.vorschlag1_gw, ergebnis.vorschlag2_qw_pw, ergebnis.vorschlag2_dw_lw });
            Ergebnis_GHE2 zwei = controller.GHE2Berechnung("Nahe", 100, 150, 50, 60, 40);
            Assert.Equal(new double[] { 85, 15, 56, 34, 86, 24 },
                new[] { zwei.qualiwein_gw, zwei.qualiwein_dw_lw, zwei.landwein_gw, zwei.landwein_qw_pw, zwei.grundwein_dw_lw, zwei.grundwein_qw_pw });
            // The reports read every group from Ergebnis_GHE, so the second-stage values are
            // copied over from the GHE2 result.
            ergebnis.qualiwein_gw = zwei.qualiwein_gw;
            ergebnis.qualiwein_dw_lw = zwei.qualiwein_dw_lw;
            ergebnis.qualiwein_qw_pw = zwei.qualiwein_qw_pw;
            ergebnis.landwein_gw = zwei.landwein_gw;
            ergebnis.landwein_dw_lw = zwei.landwein_dw_lw;
            ergebnis.landwein_qw_pw = zwei.landwein_qw_pw;
            ergebnis.grundwein_gw = zwei.grundwein_gw;
            ergebnis.grundwein_dw_lw = zwei.grundwein_dw_lw;
            ergebnis.grundwein_qw_pw = zwei.grundwein_qw_pw;
            ergebnis.wein = "Riesling";
            ergebnis.gebiet = "Nahe";
            ergebnis.jahr = "2025";

            // The header is checked in several reports; 10500 in the litre line is 100 times the
            // Nahe yield value 105, and the line is checked in CreatePdf and CreatePdf3.
            const string kopf = "Weinbezeichnung: Riesling Anbaugebiet: Nahe Erntejahr: 2025";
            const string liter = "Hektaretrag nach der Landesverordnung in Liter 20000 15000 10500";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains(kopf, text);
            Assert.Contains(liter, text);
            // The two areas add up to 0.01, the whole area that CreatePdf2 puts into a single
            // column.
            Assert.Contains("Bezugrebfläche zur Vermarktung 0.0048 0 0.0052", text);
            // 95 and 55 are vorschlag1_gw and vorschlag1_qw_pw; the columns run gw, dw_lw, qw_pw,
            // as the later reports confirm.
            Assert.Contains("Gesamthektarertrags in Liter 95 0 55 (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf2(ergebnis));
            Assert.Contains(kopf, text);
            Assert.Contains("Bezugrebfläche zur Vermarktung 0 0.01 0", text);
            Assert.Contains("Gesamthektarertrags in Liter 0 150 0 (=Festlegung", text);
            // CreatePdf3 to CreatePdf5 print the copied qualiwein, landwein and grundwein pairs in
            // the same column order.
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf3(ergebnis));
            Assert.Contains(liter, text);
            Assert.Contains("Gesamthektarertrags in Liter 85 15 0 (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf4(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter 56 0 34 (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf5(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter 0 86 24 (=Festlegung", text);
        }

        [Fact]
        public void Entsaeuerung()
        {
            // The arguments give normal deacidification first (10 to 8 g/l, 1000 litres), then
            // double-salt deacidification (acid 10, tartaric 4, 1000 litres, lower by 3).
            Ergebnis_Entsäu ergebnis = controller.EntsäuBerechnung(10, 8, 1000, 10, 4, 1000, 3);
            // Both kilogram values fit 0.67 kg per 1000 litres and g/l: 2·1000·0.67/1000 = 1.34
            // and 3·0.67 = 2.01; auf = 10 − 3 = 7.
            Assert.Equal(new[] { 1.34, 2 }, new[] { ergebnis.menge_ent1, ergebnis.um });
            Assert.Equal(new[] { 5.8, 2.01, 7 }, new[] { ergebnis.ent_spanne, ergebnis.menge_ent2, ergebnis.auf });
            Assert.Equal(new[] { 375, 429 }, new[] { ergebnis.most_ent, ergebnis.wein_ent });
            ergebnis.wein = "Elbling";
            // The input texts list the double-salt inputs first (eingabe1 to 4) and the normal
            // ones after (eingabe5 to 7), the reverse of the argument order.
            ergebnis.eingabe1 = "10";
            ergebnis.eingabe2 = "4";
            ergebnis.eingabe3 = "1000";
            ergebnis.eingabe4 = "3";
            ergebnis.eingabe5 = "10";
            ergebnis.eingabe6 = "8";
            ergebnis.eingabe7 = "1000";

            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Doppelsalzentsäuerung Weinbezeichnung: Elbling Menge Entsäuerungskalk in kg 2.01 Mostentsäuerung Weinentsäuerung zu entsäuernde Teilmenge in Ltr. 375 429 auf 7", text);
            Assert.Contains("Gesamtsäure von g/l 10 Weinsäure in g/l 4 zu entsäuernde Menge 1000 max. Entsäuerungsspanne 5.8 entsäuern um g/l 3", text);
            // CreatePdf1 prints the normal deacidification from the same object.
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf1(ergebnis));
            Assert.Contains("Normalentsäuerung Weinbezeichnung: Elbling Menge Entsäuerungskalk in kg 1.34 Eingabe Gesamtsäure von g/l 10 auf g/l 8 um 2 zu entsäuernde Menge 1000", text);
        }

        [Fact]
        public void Mengenregulierung()
        {
            // For Nahe, 10 ha less the 5 ha used for QbA leaves a restfläche of 5.
            Ergebnis_Mengen nahe = controller.MengenBerechnung("Nahe", 10, 5.25, 0, 0);
            Assert.Equal(new double[] { 105, 5, 5, 5, 8, 10, 10, 8, 10 },
                new[] { nahe.ertrag1, nahe.verbrauch_qba, nahe.restfläche, nahe.qw, nahe.tw, nahe.vw, nahe.vorschlag1, nahe.vorschlag2, nahe.vorschlag3 });

            Ergebnis_Mengen ergebnis = controller.MengenBerechnung("Mosel-Saar-Ruwer", 10, 5, 0, 0);
            // For Mosel-Saar-Ruwer on 10 ha, the harvest amounts are a tenth of the yield values:
            // 12 (from 12.5), 15 and 20.
            Assert.Equal(new double[] { 125, 150, 200, 12, 15, 20 },
                new[] { ergebnis.ertrag1, ergebnis.ertrag2, ergebnis.ertrag3, ergebnis.erntemenge1, ergebnis.erntemenge2, ergebnis.erntemenge3 });
            // Only QbA is used, taking 4 ha, so restfläche = 10 − 4 = 6; gesamtmenge 5 is the sum
            // of the three amounts.
            Assert.Equal(new double[] { 4, 0, 0, 4, 5, 6 },
                new[] { ergebnis.verbrauch_qba, ergebnis.verbrauch_tafel, ergebnis.verbrauch_grundwein, ergebnis.verbrauch_gesamt, ergebnis.gesamtmenge, ergebnis.restfläche });
            // Here vorschlag1 = gesamtmenge + qw = 5 + 8 = 13, while vorschlag2 and vorschlag3
            // equal tw and vw.
            Assert.Equal(new double[] { 8, 9, 12, 13, 9, 12 },
                new[] { ergebnis.qw, ergebnis.tw, ergebnis.vw, ergebnis.vorschlag1, ergebnis.vorschlag2, ergebnis.vorschlag3 });
            ergebnis.wein = "Riesling";
            ergebnis.eingabe_gebiet = "Mosel-Saar-Ruwer";
            ergebnis.eingabe_fläche = "10";
            ergebnis.eingabe_qba = "5";
            ergebnis.eingabe_tafel = "0";
            ergebnis.eingabe_grund = "0";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Weinbezeichnung: Riesling Anbaugebiet: Mosel-Saar-Ruwer Ertragsrebfläche 10", text);
            Assert.Contains("max. Erntemenge max. Erntemenge max. Erntemenge 12 15 20 Ertragswert 125 150 200", text);
            Assert.Contains("QbA/ Prädikatswein 5 4 Tafel/ Landwein 0 0 Grundwein 0 0", text);
            Assert.Contains("Gesamtmenge Flächenverbrauch gesamt Restfläche 5 4 6 QW TW VW 8 9 12", text);
        }

        [Fact]
        public void Weinanalyse()
        {
            // The arguments, in the same order as the input texts below, are: alcohol 80 g/l,
            // sugar-free extract 20, sugar 5, acid 6, free and total SO₂ 30 and 100, density
            // 0.995, 1000 litres of wine, and 100 litres of reserve at 80 °Oe.
            Ergebnis_Analyse ergebnis = controller.AnalyseBerechnung(80, 20, 5, 6, 30, 100, 0.995, 1000, 100, 80);
            // gesEx = 20 + 5 = 25 and most_Durchschnitt = (80.9 + 77.9)/2 = 79.4; restzucker
            // repeats the sugar input.
            Assert.Equal(new[] { 10.1, 82.4, 10.4, 25, 5 },
                new[] { ergebnis.alk_vol, ergebnis.gesAlk_gl, ergebnis.gesAlk_vol, ergebnis.gesEx, ergebnis.restzucker });
            Assert.Equal(new[] { 80.9, 77.9, 79.4, 8.1 },
                new[] { ergebnis.most_Schneider, ergebnis.most_Gilbert, ergebnis.most_Durchschnitt, ergebnis.restEx });
            Assert.Equal(new[] { 167, 23, 18.0 }, new[] { ergebnis.restzucker_SR, ergebnis.alk_SR, ergebnis.restzucker_SR1 });
            ergebnis.wein = "Riesling Spätlese";
            string[] eingaben = { "80", "20", "5", "6", "30", "100", "0.995", "1000", "100", "80" };
            ergebnis.eingabe1 = eingaben[0];
            ergebnis.eingabe2 = eingaben[1];
            ergebnis.eingabe3 = eingaben[2];
            ergebnis.eingabe4 = eingaben[3];
            ergebnis.eingabe5 = eingaben[4];
            ergebnis.eingabe6 = eingaben[5];
            ergebnis.eingabe7 = eingaben[6];
            ergebnis.eingabe8 = eingaben[7];
            ergebnis.eingabe9 = eingaben[8];
            ergebnis.eingabe10 = eingaben[9];
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Gesamtalkohol in g/l 82.4 Restextraktgehalt 8.1 Gesamtalkohol in % Vol. 10.4 Urspr. Mostgewicht nach Schneider 80.9 Vorh. Alkohol in g/l 80 Urspr. Mostgewicht nach Gilbert 77.9 Vorh. Alkohol in % Vol. 10.1 Urspr. Mostgewicht (Durchschnitt) 79.4", text);
            Assert.Contains("Gesamtextrakt in g/l 25 Restzuckergehalt der Süßreserve 167 zuckerfreier Extrakt in g/l 20 Gesamtalkohol der Süßreserve 23 vergärbarer Zucker in g/l 5 Durch SR abgedeckter Restzucker 18", text);
            Assert.Contains("Gesamtsäure in g/l 6 freie SO² in mg/l 30 gesamte SO² in mg/l 100 rel. Dichte bei d 20/20 0.995 Gesamtlitermenge Wein 1000 Restzuckergehlat Wein 5 Menge zugesetzter Süßreserve 100 Mostgewicht Süßreserve 80", text);
        }

        [Fact]
        public void Mischung()
        {
            // The amounts come first and the values after; rows with amount 0 drop out: (100·80 +
            // 300·90)/400 = 87.5.
            Ergebnis_Misch zwei = controller.MischBerechnung(100, 300, 0, 0, 0, 0, 0, 80, 90, 0, 0, 0, 0, 0);
            Assert.Equal(new[] { 400, 87.5 }, new[] { zwei.gesamt, zwei.durchschnitt });

            // Adding a third row of 100 litres at 70 gives 42000/500 = 84.
            Ergebnis_Misch ergebnis = controller.MischBerechnung(100, 300, 100, 0, 0, 0, 0, 80, 90, 70, 0, 0, 0, 0);
            Assert.Equal(new[] { 500, 84.0 }, new[] { ergebnis.gesamt, ergebnis.durchschnitt });
            ergebnis.wein = "Cuvée";
            // The input texts alternate amount and value per row; the unused rows are empty text,
            // so the table shows three pairs.
            ergebnis.eingabe1 = "100";
            ergebnis.eingabe2 = "80";
            ergebnis.eingabe3 = "300";
            ergebnis.eingabe4 = "90";
            ergebnis.eingabe5 = "100";
            ergebnis.eingabe6 = "70";
            ergebnis.eingabe7 = ergebnis.eingabe8 = ergebnis.eingabe9 = ergebnis.eingabe10 = "";
            ergebnis.eingabe11 = ergebnis.eingabe12 = ergebnis.eingabe13 = ergebnis.eingabe14 = "";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Weinbezeichnung: Cuvée Menge Wert 100 80 300 90 100 70 Gesamtmenge 500 Durchschnittswert 84", text);
        }

        [Fact]
        public void NaehrwertMost()
        {
            Ergebnis_brenn saurer = controller.BrennwertBerechnung(90, 8);
            // Per 100 ml: 9 g sugar · 17 + 0.8 g acid · 13 = 163.4 kJ, and 9·4 + 0.8·3 = 38.4
            // kcal, rounded to 163 and 38.
            Assert.Equal(new double[] { 163, 38 }, new[] { saurer.brennKj, saurer.brennKcal });

            Ergebnis_brenn ergebnis = controller.BrennwertBerechnung(80, 6);
            // The same rule gives 8·17 + 0.6·13 = 143.8, rounded to 144 kJ, and 8·4 + 0.6·3 =
            // 33.8, rounded to 34 kcal.
            Assert.Equal(new double[] { 144, 34 }, new[] { ergebnis.brennKj, ergebnis.brennKcal });
            ergebnis.wein = "Traubensaft";
            ergebnis.eingabe1 = "80";
            ergebnis.eingabe2 = "6";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Nährwertberechnung Weinbezeichnung: Traubensaft Brennwert in Kj: 144 Brennwert in kcal: 34 Eingabe Zuckergehalt in g/l: 80 Gesamtsäure in g/l: 6", text);
        }

        [Fact]
        public void ZuckerAusMostgewicht()
        {
            // Ten more degrees Oechsle add 2.6 to zucker; this job has no report.
            Assert.Equal(18.3, controller.BrennwertZuckerBerechnung(80).zucker);
            Assert.Equal(20.9, controller.BrennwertZuckerBerechnung(90).zucker);
        }

        [Fact]
        public void BrennwertWein()
        {
            Ergebnis_brenn_wein suess = controller.BrennwertWeinBerechnung(90, 10, 40, 7);
            // Both cases fit kJ ≈ 4.184 · kcal: 85 gives 356 and 63 gives 264.
            Assert.Equal(new double[] { 85, 356 }, new[] { suess.brennKcal, suess.brennKj });

            Ergebnis_brenn_wein ergebnis = controller.BrennwertWeinBerechnung(80, 8, 5, 6);
            Assert.Equal(new double[] { 63, 264 }, new[] { ergebnis.brennKcal, ergebnis.brennKj });
            ergebnis.wein = "Riesling";
            ergebnis.eingabe1 = "80";
            ergebnis.eingabe2 = "8";
            ergebnis.eingabe3 = "5";
            ergebnis.eingabe4 = "6";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Brennwertberechnung Weinbezeichnung: Riesling Brennwert in Kj: 264 Brennwert in kcal: 63 Eingabe Alkohol in g/l: 80 Glycerin in g/l: 8 Zuckergehalt in g/l: 5 Gesamtsäure in g/l: 6", text);
        }

        [Fact]
        public void Zustimmung()
        {
            // ReadSettings and WriteSettings use settings.xml in the current directory, so the
            // test works on a copy in a fresh temp folder; the copy starts without consent.
            string vorher = Environment.CurrentDirectory;
            string ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(ordner);
            File.Copy(Path.Combine(vorher, "settings.xml"), Path.Combine(ordner, "settings.xml"));
            // The current directory is process-wide, so this relies on the assembly-wide
            // DisableTestParallelization in PdfDialog.cs.
            Environment.CurrentDirectory = ordner;
            try
            {
                Assert.False(Datenzugriff.ReadSettings());
                // Writing true and then false shows that consent can also be withdrawn.
                Datenzugriff.WriteSettings(true);
                Assert.True(Datenzugriff.ReadSettings());
                Datenzugriff.WriteSettings(false);
                Assert.False(Datenzugriff.ReadSettings());
            }
            finally
            {
                // The directory is restored and the folder removed even when an assertion fails.
                Environment.CurrentDirectory = vorher;
                Directory.Delete(ordner, true);
            }
        }
    }
}
