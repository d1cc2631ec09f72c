/*
 * Checks the edge cases behind the calculations and reports: values outside the Oechsle table, an
 * unsupported enrichment factor, an unknown region, zero divisors, a cancelled save dialog, and
 * how reports show errors, warnings and out-of-range quantities. Calculations go through
 * Controller, and reports go through its IDataService and PdfDialog, as in JobTests.
 */
using System;
using WeinRechnerWinForm;
using WeinRechnerWinForm.Business;
using WeinRechnerWinForm.Models;
using Weinrechner.Models;
using Xunit;

namespace WeinRechner.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        private readonly Controller controller = new Controller();

        private IDataService Datenzugriff
        {
            get { return controller.Berechnungsklasse.Datenzugriff; }
        }

        [Fact]
        public void OechsleTable_PassesOnFractionsAndValuesOutsideIt()
        {
            // 75.5 °Oe is not a table entry, so mg_e keeps the Oechsle figure unchanged instead of
            // a g/l value.
            Assert.Equal(75.5, controller.AnreicherungBerechnung(2.4, 75.5, 10, 1000).mg_e);
            Ergebnis_Konz konz = controller.KonzBerechnung(59, 101, 1000);
            // 59 and 101 lie outside the table, so both checks keep the raw values and asp_e = 101
            // − 59 = 42.
            Assert.Equal(new double[] { 59, 101, 42 }, new[] { konz.pruefung_ag, konz.pruefung_zg, konz.asp_e });
        }

        [Fact]
        public void Anreicherung_OtherProductTypeGivesNoSugar()
        {
            // Factor 2.6 gets no sugar: pa_e, sach and sach_ges stay 0, nothing is added, and the
            // amount stays at 1000 litres.
            Ergebnis_Anreich ergebnis = controller.AnreicherungBerechnung(2.6, 75, 10, 1000);
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { ergebnis.pa_e, ergebnis.sach, ergebnis.sach_ges });
            Assert.Equal(new[] { 0, 1000 }, new[] { ergebnis.mehr_an, ergebnis.menge_an });
        }

        [Fact]
        public void UnknownRegion_GetsNoYieldFactors()
        {
            // Baden has no yield values, so every figure derived from them is 0 in both
            // calculations.
            Ergebnis_GHE ghe = controller.GHEBerechnung("Baden", 100, 150, 50, 60, 40);
            Assert.Equal(new double[] { 0, 0, 0, 0, 0 },
                new[] { ghe.rebflaeche, ghe.gesamtmenge, ghe.ertragswert_qw_pw, ghe.vorschlag1_gw, ghe.vorschlag2_dw_lw });
            Ergebnis_Mengen mengen = controller.MengenBerechnung("Baden", 10, 0, 0, 0);
            Assert.Equal(new double[] { 0, 0, 0, 0, 0, 0 },
                new[] { mengen.ertrag1, mengen.ertrag2, mengen.ertrag3, mengen.erntemenge1, mengen.erntemenge2, mengen.erntemenge3 });
        }

        [Fact]
        public void Mengen_ProposalTotalsStayZeroUntilAreaIsUsed()
        {
            // For Pfalz with nothing used, the whole 10 ha remain and tw and vw are 15 and 20, but
            // every proposal stays 0.
            Ergebnis_Mengen ergebnis = controller.MengenBerechnung("Pfalz", 10, 0, 0, 0);
            Assert.Equal(new double[] { 10, 15, 20 }, new[] { ergebnis.restfläche, ergebnis.tw, ergebnis.vw });
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { ergebnis.vorschlag1, ergebnis.vorschlag2, ergebnis.vorschlag3 });
        }

        [Fact]
        public void DivisionByZero_Throws()
        {
            // Each case makes a divisor zero: blend sugar equal to the target (20 and 20), base
            // and blend sugar equal (10 and 10), target Oechsle 0, and a double-salt acid of 2.
            // Each ends in OverflowException rather than an infinite or NaN result.
            Assert.Throws<OverflowException>(() => controller.VerschnittBasisBerechnung(1000, 5, 20, 20));
            Assert.Throws<OverflowException>(() => controller.VerschnittGesamtBerechnung(1000, 10, 10, 8));
            Assert.Throws<OverflowException>(() => controller.KonzBerechnung(80, 0, 1000));
            Assert.Throws<OverflowException>(() => controller.EntsäuBerechnung(10, 8, 1000, 2, 4, 1000, 3));
        }

        [Fact]
        public void Report_CancelledDialogWritesNoFile()
        {
            Ergebnis_brenn ergebnis = controller.BrennwertBerechnung(80, 6);
            ergebnis.wein = "Traubensaft";
            ergebnis.eingabe1 = "80";
            ergebnis.eingabe2 = "6";
            // Escape closes the dialog; Cancel calls CreatePdf directly, so CreatePdf must return
            // without Win32Exception, and no file appears at the typed path.
            Assert.False(PdfDialog.Cancel(() => Datenzugriff.CreatePdf(ergebnis)));
        }

        [Fact]
        public void Reports_PrintErrorAndOneWarningOnly()
        {
            Ergebnis_grw_VS basis = controller.VerschnittBasisBerechnung(1000, 5, 50, 20);
            basis.wein = "Bacchus";
            // meldung "error" replaces the four numbers with "Eingabe prüfen"; with meldung1 and
            // meldung2 both set, only the 15 % warning prints.
            basis.meldung = "error";
            basis.meldung1 = basis.meldung2 = true;
            basis.eingabe1 = basis.eingabe2 = basis.eingabe3 = basis.eingabe4 = "";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(basis));
            Assert.Contains("Gesamtmenge Eingabe prüfen in Prozent Eingabe prüfen Sie benötigen an Verschnittwein/ Süßreserve Eingabe prüfen in Prozent Eingabe prüfen Achtung", text);
            Assert.Contains("max. Verschnitt von 15% überschritten!", text);
            Assert.DoesNotContain("25%", text);

            Ergebnis_ges_VS gesamt = controller.VerschnittGesamtBerechnung(1000, 2, 20, 8);
            gesamt.wein = "Bacchus";
            gesamt.meldung = "error";
            // For the total-based blend, meldung2 produces the 25 % warning.
            gesamt.meldung2 = true;
            gesamt.eingabe1 = gesamt.eingabe2 = gesamt.eingabe3 = gesamt.eingabe4 = "";
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf(gesamt));
            Assert.Contains("Grundweinmenge Eingabe prüfen in Prozent Eingabe prüfen Sie benötigen an Verschnittwein/ Süßreserve Eingabe prüfen in Prozent Eingabe prüfen Achtung", text);
            Assert.Contains("max. Verschnitt von 25% überschritten!", text);

            // The target of 80 is below the start of 90; with both flags set, only the
            // lower-target warning prints, not the 16 g/l one.
            Ergebnis_Konz konz = controller.KonzBerechnung(90, 80, 1000);
            konz.wein = "Bacchus";
            konz.meldung1 = konz.meldung2 = true;
            konz.eingabe1 = konz.eingabe2 = konz.eingabe3 = "";
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf(konz));
            Assert.Contains("Das Zielmostgewicht ist niedriger als das Ausgangsmostgewicht!", text);
            Assert.DoesNotContain("16 g/l", text);
        }

        [Fact]
        public void AustauschReport_WithoutExchangeOrAboveMaxVw()
        {
            // 300 litres with 100 exchanged leave max_sr2 at 0, so the report prints max_sr1 (48)
            // in its place, without the exceed message.
            Ergebnis_aus_VS ohne = controller.VerschnittAustauschBerechnung(300, 100);
            Assert.Equal(new[] { 52, 48, 0 }, new[] { ohne.max_vw, ohne.max_sr1, ohne.max_sr2 });
            ohne.wein = "Silvaner";
            ohne.eingabe1 = "300";
            ohne.eingabe2 = "100";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ohne));
            Assert.Contains("beziehungsgleicher Süßreserve 48 Eingabe", text);
            Assert.DoesNotContain("übersteigt", text);

            Ergebnis_aus_VS zuViel = controller.VerschnittAustauschBerechnung(1000, 200);
            zuViel.wein = "Silvaner";
            zuViel.eingabe1 = "1000";
            zuViel.eingabe2 = "200";
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf(zuViel));
            // With meldung "error", the exceed message replaces the max_sr2 value.
            Assert.Contains("beziehungsgleicher Süßreserve Verschnittweinanteil übersteigt maximale Menge! Eingabe", text);
        }

        [Fact]
        public void GheReports_MarkQuantitiesOutOfRange()
        {
            // 150.6 rounds to 151 for vorschlag1_gw and nothing goes to qw_pw; the report shows
            // all areas as 0 and "Menge ok?" in the first and third columns.
            Ergebnis_GHE ergebnis = controller.GHEBerechnung("Nahe", 75.3, 150.6, 0, 0, 0);
            Assert.Equal(new double[] { 151, 0 }, new[] { ergebnis.vorschlag1_gw, ergebnis.vorschlag1_qw_pw });
            ergebnis.wein = "Riesling";
            ergebnis.gebiet = "Nahe";
            ergebnis.jahr = "2025";
            string text = PdfDialog.Save(() => Datenzugriff.CreatePdf(ergebnis));
            Assert.Contains("Bezugrebfläche zur Vermarktung 0 0 0 pro Qualitätsgruppe in ha", text);
            Assert.Contains("Gesamthektarertrags in Liter Menge ok? 0 Menge ok? (=Festlegung", text);

            // A proposal total of 50 drives several values negative (−183, −315, −154 and −247);
            // each of the four reports then prints "Menge ok?" in two of its three columns.
            ergebnis = controller.GHEBerechnung("Nahe", 100, 50, 50, 60, 40);
            Ergebnis_GHE2 zwei = controller.GHE2Berechnung("Nahe", 100, 50, 50, 60, 40);
            Assert.Equal(new double[] { -183, -315, -154, -247 },
                new[] { ergebnis.vorschlag2_dw_lw, zwei.qualiwein_gw, zwei.landwein_gw, zwei.grundwein_dw_lw });
            ergebnis.qualiwein_gw = zwei.qualiwein_gw;
            ergebnis.qualiwein_dw_lw = zwei.qualiwein_dw_lw;
            ergebnis.landwein_gw = zwei.landwein_gw;
            ergebnis.landwein_qw_pw = zwei.landwein_qw_pw;
            ergebnis.grundwein_dw_lw = zwei.grundwein_dw_lw;
            ergebnis.grundwein_qw_pw = zwei.grundwein_qw_pw;
            ergebnis.wein = "Riesling";
            ergebnis.gebiet = "Nahe";
            ergebnis.jahr = "2025";
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf2(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter 0 Menge ok? Menge ok? (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf3(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter Menge ok? Menge ok? 0 (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf4(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter Menge ok? 0 Menge ok? (=Festlegung", text);
            text = PdfDialog.Save(() => Datenzugriff.CreatePdf5(ergebnis));
            Assert.Contains("Gesamthektarertrags in Liter 0 Menge ok? Menge ok? (=Festlegung", text);
        }
    }
}
