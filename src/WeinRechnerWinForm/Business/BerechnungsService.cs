/*
 * Does wine-making arithmetic: blending limits and mixing ratios, enrichment and concentration
 * volumes, yield splits per region, deacidification amounts, analysis figures, blend averages and
 * energy values. Each public method takes plain doubles, plus a region string for the regional
 * ones. It builds a fresh result object, fills its fields and returns it. No fields are kept
 * between calls, so the methods can be called in any order. Several methods map whole-number must
 * weights through fixed lookup tables, and most round or floor each figure on its own, so a figure
 * built on an earlier rounded one can differ from an exact single calculation.
 */
using System;
using Weinrechner.Models;
using WeinRechnerWinForm.Models;

namespace WeinRechnerWinForm.Business
{
    public class BerechnungsService : IBerechnungsService
    {
        /// <summary>
        /// Turns a base volume into three floored limits. Example with 1000 litres: 1000 / 0.85 −
        /// 1000 = 176.47 gives max_vw 176, and 1000 / 0.75 − 1000 = 333.33 gives max_sr1 333. Then
        /// 1333.33 − (176 + 1000) = 157.33 gives max_sr2 157. max_sr2 subtracts the already floored
        /// max_vw, so it needs the first step done first. max_vw1 is a copy of max_vw.
        /// </summary>
        public Ergebnis_gen_Vs BerechneVerschnittGenerellService(double mengeLiter)
        {
            Ergebnis_gen_Vs ergebnis = new Ergebnis_gen_Vs();
            // Berechne die erlaubte VW (südafrikanisch)
            double be_0 = mengeLiter / 0.85 - mengeLiter;
            // x / 0.85 − x is the amount that makes x exactly 85 % of the sum. Floor keeps the
            // result at or below it; for negative input, Floor moves away from zero.
            double menge_0 = Math.Floor(be_0);
            ergebnis.max_vw = Convert.ToInt32(menge_0);

            // Berechne die erlaubte SR
            double be_1 = mengeLiter / 0.75 - mengeLiter;
            be_1 = Math.Floor(be_1);
            ergebnis.max_sr1 = Convert.ToInt32(be_1);

            // Berechne die erlaubte SR mit Verschnitt
            double be_2 = mengeLiter / 0.75 - (ergebnis.max_vw + mengeLiter);
            be_2 = Math.Floor(be_2);
            ergebnis.max_sr2 = Convert.ToInt32(be_2);

            ergebnis.max_vw1 = ergebnis.max_vw;
            return ergebnis;
        }

        /// <summary>
        /// Mixing cross: finds how much of the second wine, added to liter_gw, brings the blend to
        /// restzucker_verschnitt. Example: 1000 l at 2, second wine at 60, target 10. That gives 60
        /// − 10 = 50, 10 − 2 = 8 and 1000 / 50 = 20, so 8 × 20 = 160 is added for a 1160 total, and
        /// 160 / 11.6 = 13.79 → 13.8 %. The result's liter_gw holds the blend total, not the input.
        /// </summary>
        public Ergebnis_grw_VS BerechneVerschnittGrundweinbasisService(
            double liter_gw,
            double restzucker_gw,
            double restzucker_sr,
            double restzucker_verschnitt)
        {
            Ergebnis_grw_VS ergebnis = new Ergebnis_grw_VS();

            double restzucker1 = restzucker_sr - restzucker_verschnitt;
            double restzucker2 = restzucker_verschnitt - restzucker_gw;
            // If restzucker_sr equals the target, this divides by zero. The infinite or NaN volume
            // then makes Convert.ToInt32 below throw OverflowException.
            double proLiter = liter_gw / restzucker1;

            double menge3 = restzucker2 * proLiter;

            double menge1 = liter_gw + menge3;

            // Convert.ToInt32 rounds to the nearest integer, with halves to even (160.5 → 160),
            // unlike the Math.Floor used in the limit methods.
            ergebnis.liter_gw = Convert.ToInt32(menge1);
            ergebnis.liter_vw = Convert.ToInt32(menge3);

            double menge3Prozent = menge3 / (menge1 / 100);
            ergebnis.liter_gw_prozent = 100;
            ergebnis.liter_vw_prozent = Math.Round(menge3Prozent, 1);
            // pruefung keeps the unrounded percentage, while liter_vw_prozent has one decimal.
            ergebnis.pruefung = menge3Prozent;
            return ergebnis;
        }

        /// <summary>
        /// Splits a fixed total liter_gv between two wines so the blend hits the target. Each share
        /// is proportional to the distance on the opposite side. Example: 1000 l, wines at 2 and
        /// 60, target 10: distances 50 and 8, sum 58, proLiter 17.24, so gw 862.07 → 862 and vw
        /// 137.93 → 138, giving 86.2 % and 13.8 %.
        /// </summary>
        public Ergebnis_ges_VS BerechneVerschnittGesamtService(
            double liter_gv,
            double restzucker_gw,
            double restzucker_vw,
            double restzucker_verschnitt)
        {
            Ergebnis_ges_VS ergebnis = new Ergebnis_ges_VS();

            double pruefung1 =
                restzucker_vw - restzucker_verschnitt;
            double pruefung2 =
                restzucker_verschnitt - restzucker_gw;
            double pruefung3 = pruefung1 + pruefung2;

            // pruefung3 equals restzucker_vw − restzucker_gw, so equal values for the two wines
            // divide by zero and the integer conversion below throws. A target outside the two
            // values makes one distance, and so one volume, negative.
            double proLiter = liter_gv / pruefung3;

            double gw = proLiter * pruefung1;
            double vw = proLiter * pruefung2;
            ergebnis.liter_gw = Convert.ToInt32(gw);
            ergebnis.liter_vw = Convert.ToInt32(vw);

            // The percentages use the unrounded gw and vw, so they can differ slightly from the
            // integer litres. With liter_gv of 0 both volumes are 0 and both percentages come out
            // NaN.
            double vw1prozent = vw / (liter_gv / 100);

            ergebnis.pruefung = vw1prozent;
            double gw1prozent = gw / (liter_gv / 100);

            ergebnis.liter_gw_prozent = Math.Round(gw1prozent, 1);
            ergebnis.liter_vw_prozent = Math.Round(vw1prozent, 1);
            return ergebnis;
        }

        /// <summary>
        /// Uses the same 85 % limit as the general method. Here, though, max_sr1 subtracts max_vw
        /// from the 0.75 total, and max_sr2 subtracts the volume actually used, verw_vw. Example:
        /// 1000 l with verw_vw 100 gives max_vw 176, max_sr1 floor(1333.33 − 1176) = 157 and
        /// max_sr2 floor(1333.33 − 1100) = 233.
        /// </summary>
        public Ergebnis_aus_VS BerechneVerschnittAustauschService(double liter_gw, double verw_vw)
        {
            Ergebnis_aus_VS ergebnis = new Ergebnis_aus_VS();
            // Berechne die erlaubte VW (südafrikanisch)
            double be_0 = liter_gw / 0.85 - liter_gw;
            double menge_0 = Math.Floor(be_0);
            ergebnis.max_vw = Convert.ToInt32(menge_0);

            // Berechne die erlaubte SR
            double be_1 = liter_gw / 0.75 - (liter_gw + ergebnis.max_vw);
            double max_sr1 = Math.Floor(be_1);
            ergebnis.max_sr1 = Convert.ToInt32(max_sr1);

            // Berechne die erlaubte SR mit der verwendeten VW
            double be_2 = liter_gw / 0.75 - (liter_gw + verw_vw);
            double max_sr2 = Math.Floor(be_2);
            ergebnis.max_sr2 = Convert.ToInt32(max_sr2);
            // Only an over-limit verw_vw sets meldung; otherwise the method leaves it untouched.
            // All the other figures are filled either way.
            if (verw_vw > ergebnis.max_vw)
            {
                ergebnis.meldung = "error";
            }
            return ergebnis;
        }

        /// <summary>
        /// Runs three independent back-calculations: liter_vw taken as 15 % of a whole, liter_sr as
        /// 25 %, and liter_ges_vw split once at 75 % and once at 85 %. Inputs are not checked, and
        /// zero inputs give zero in every field.
        /// </summary>
        public Ergebnis_rueck_VS BerechneVerschnittRueckService(
            double liter_vw,
            double liter_sr,
            double liter_ges_vw)
        {
            
            Ergebnis_rueck_VS ergebnis = new Ergebnis_rueck_VS();
            // Rückverschnitt VW 15%
            double vw_0 = liter_vw / 15 * 85;
            ergebnis.be_gw_mitSr_1 = Convert.ToInt32(Math.Floor(vw_0));

            // SR1
            double be_1 = vw_0 / 0.75 - liter_vw - vw_0;
            ergebnis.max_sr1 = Convert.ToInt32(Math.Floor(be_1));

            // Ergebnis1 SR1
            double be_11 = vw_0 / 0.75;
            ergebnis.ges_menge_mitSr_1 = Convert.ToInt32(Math.Floor(be_11));

            // Ergebnis2 SR1
            ergebnis.be_gw_ohneSr_1 = Convert.ToInt32(Math.Floor(vw_0));
            double be_13 = vw_0 + liter_vw;
            ergebnis.ges_menge_ohneSr_1 = Convert.ToInt32(Math.Floor(be_13));

            // Rückverschnitt SR 25%
            double sr_2 = liter_sr / 25 * 75;
            ergebnis.be_gw_2 = Convert.ToInt32(Math.Floor(sr_2));

            // Ergebnis SR
            double be_2 = sr_2 / 0.75;
            ergebnis.ges_menge_2 = Convert.ToInt32(Math.Floor(be_2));

            // Ergebnis VW gesamt mit SR-Zugabe
            double vw_ges_1 = liter_ges_vw / 100 * 75;
            ergebnis.be_gw_mitSr_3 = Convert.ToInt32(Math.Floor(vw_ges_1));

            // SR3
            double be_3 = vw_ges_1 / 0.85 - vw_ges_1;
            ergebnis.max_vw_mitSr_3 = Convert.ToInt32(Math.Floor(be_3));

            double be_31 = vw_ges_1 / 0.75 - be_3 - vw_ges_1;
            ergebnis.max_sr3 = Convert.ToInt32(Math.Floor(be_31));


            // Rückverschnitt VW gesamt 15%
            double vw_ges_2 = liter_ges_vw / 100 * 85;
            ergebnis.be_gw_ohneSr_3 = Convert.ToInt32(Math.Floor(vw_ges_2));

            // VW
            double be_4 = liter_ges_vw - vw_ges_2;
            ergebnis.max_vw_ohneSr_3 = Convert.ToInt32(Math.Floor(be_4));

            return ergebnis;
        }

        /// <summary>
        /// Looks up mostgew, picks a factor from prodart, then scales a per-100 figure to
        /// maisch_menge. Example: prodart 2.4, mostgew 80, anreichspann 2, 1000 l gives mg_e 83.7
        /// and auf_alk 85.7. Then sach = 2.4 × 2 × 100 / 1000 = 0.48, sach_ges = 0.48 × 10 = 4.8,
        /// mehr_an = round(2.88) = 3 and menge_an 1003.
        /// </summary>
        public Ergebnis_Anreich BerechneAnreicherungService(double prodart, double mostgew, double anreichspann, double maisch_menge)
        {
           
            Ergebnis_Anreich ergebnis = new Ergebnis_Anreich();
            double pa_e = 0d;
            double mg_e =  mostgew;
            

            // A switch on a double matches exact values only. Whole numbers 44 to 100 are replaced
            // from the table; anything else, such as 43, 80.5 or 101, passes through unchanged.
            switch (mg_e)
            {

                case 44: mg_e = 39.5; break;
                case 45: mg_e = 41; break;
                case 46: mg_e = 41.8; break;
                case 47: mg_e = 43.4; break;
                case 48: mg_e = 44.2; break;
                case 49: mg_e = 45.8; break;
                case 50: mg_e = 46.6; break;
                case 51: mg_e = 48.1; break;
                case 52: mg_e = 49.7; break;
                case 53: mg_e = 50.5; break;
                case 54: mg_e = 52.1; break;
                case 55: mg_e = 52.9; break;
                case 56: mg_e = 54.4; break;
                case 57: mg_e = 55.2; break;
                case 58: mg_e = 56.8; break;
                case 59: mg_e = 57.6; break;
                case 60: mg_e = 59.2; break;
                case 61: mg_e = 60.8; break;
                case 62: mg_e = 61.6; break;
                case 63: mg_e = 63.1; break;
                case 64: mg_e = 63.9; break;
                case 65: mg_e = 65.5; break;
                case 66: mg_e = 66.3; break;
                case 67: mg_e = 67.9; break;
                case 68: mg_e = 69.5; break;
                case 69: mg_e = 70.2; break;
                case 70: mg_e = 71.9; break;
                case 71: mg_e = 72.6; break;
                case 72: mg_e = 74.2; break;
                case 73: mg_e = 75; break;
                case 74: mg_e = 76.6; break;
                case 75: mg_e = 77.4; break;
                case 76: mg_e = 78.9; break;
                case 77: mg_e = 80.9; break;
                case 78: mg_e = 81.3; break;
                case 79: mg_e = 82.9; break;
                case 80: mg_e = 83.7; break;
                case 81: mg_e = 85.2; break;
                case 82: mg_e = 86.1; break;
                case 83: mg_e = 87.6; break;
                case 84: mg_e = 89.2; break;
                case 85: mg_e = 90; break;
                case 86: mg_e = 91.6; break;
                case 87: mg_e = 92.4; break;
                case 88: mg_e = 93.9; break;
                case 89: mg_e = 94.7; break;
                case 90: mg_e = 96.3; break;
                case 91: mg_e = 97.9; break;
                case 92: mg_e = 98.7; break;
                case 93: mg_e = 100.2; break;
                case 94: mg_e = 101.1; break;
                case 95: mg_e = 102.6; break;
                case 96: mg_e = 103.4; break;
                case 97: mg_e = 105; break;
                case 98: mg_e = 105.8; break;
                case 99: mg_e = 107.4; break;
                case 100: mg_e = 108.9; break;
            }


            // Only the exact values 2.1 to 2.5 set a factor, each mapping to itself. Any other
            // prodart leaves pa_e at 0, which makes sach, sach_ges and mehr_an 0 and menge_an just
            // the rounded maisch_menge.
            switch (prodart)
            {
                case 2.1: pa_e = 2.1; break;
                case 2.2: pa_e = 2.2; break;
                case 2.3: pa_e = 2.3; break;
                case 2.4: pa_e = 2.4; break;
                case 2.5: pa_e = 2.5; break;

                default: break;
            }

            double auf_alk = (mg_e + anreichspann);
            double sach = ((pa_e * anreichspann) * 100 / 1000);
            double sach_ges = sach * (maisch_menge / 100);
            // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. The int casts
            // below only drop a fraction that is already zero.
            double val_1 = Math.Round(sach_ges * 0.6);

            int val_1a = (int)val_1;
            double menge_zug = Math.Round(maisch_menge + val_1);
            int val_2a = (int)menge_zug;

            ergebnis.mg_e = mg_e;
            ergebnis.asp_e = anreichspann;
            ergebnis.auf_alk = auf_alk;
            ergebnis.pa_e = pa_e;
            ergebnis.sach = sach;
            ergebnis.sach_ges = Math.Round(sach_ges,2);
            ergebnis.mehr_an = val_1a;
            ergebnis.menge_an = val_2a;

            return ergebnis;
        }

        /// <summary>
        /// Example: from 80 to 90 with 1000 l. The table gives mg_a 83.7 and mg_z 96.3, so asp_e is
        /// 12.6. Then val_1 = 90000 − 80000 = 10000, perm_entzug = round(10000 / 90) = 111 and
        /// menge_konz = 889.
        /// </summary>
        public Ergebnis_Konz BerechneKonzService(double ausgangsmostgew, double zielmostgew, double maisch_menge)
        {
            Ergebnis_Konz ergebnis = new Ergebnis_Konz();

            double mg_a = ausgangsmostgew;
            double mg_z = zielmostgew;

            // Uses the same exact-match values as the enrichment table but starts at 60. Values
            // below 60, above 100 or not whole stay as entered.
            switch (mg_a)
            {
                case 60: mg_a = 59.2; break;
                case 61: mg_a = 60.8; break;
                case 62: mg_a = 61.6; break;
                case 63: mg_a = 63.1; break;
                case 64: mg_a = 63.9; break;
                case 65: mg_a = 65.5; break;
                case 66: mg_a = 66.3; break;
                case 67: mg_a = 67.9; break;
                case 68: mg_a = 69.5; break;
                case 69: mg_a = 70.2; break;
                case 70: mg_a = 71.9; break;
                case 71: mg_a = 72.6; break;
                case 72: mg_a = 74.2; break;
                case 73: mg_a = 75; break;
                case 74: mg_a = 76.6; break;
                case 75: mg_a = 77.4; break;
                case 76: mg_a = 78.9; break;
                case 77: mg_a = 80.9; break;
                case 78: mg_a = 81.3; break;
                case 79: mg_a = 82.9; break;
                case 80: mg_a = 83.7; break;
                case 81: mg_a = 85.2; break;
                case 82: mg_a = 86.1; break;
                case 83: mg_a = 87.6; break;
                case 84: mg_a = 89.2; break;
                case 85: mg_a = 90; break;
                case 86: mg_a = 91.6; break;
                case 87: mg_a = 92.4; break;
                case 88: mg_a = 93.9; break;
                case 89: mg_a = 94.7; break;
                case 90: mg_a = 96.3; break;
                case 91: mg_a = 97.9; break;
                case 92: mg_a = 98.7; break;
                case 93: mg_a = 100.2; break;
                case 94: mg_a = 101.1; break;
                case 95: mg_a = 102.6; break;
                case 96: mg_a = 103.4; break;
                case 97: mg_a = 105; break;
                case 98: mg_a = 105.8; break;
                case 99: mg_a = 107.4; break;
                case 100: mg_a = 108.9; break;

                default: break;
            }

            ergebnis.pruefung_ag = mg_a;
            switch (mg_z)
            {
                case 60: mg_z = 59.2; break;
                case 61: mg_z = 60.8; break;
                case 62: mg_z = 61.6; break;
                case 63: mg_z = 63.1; break;
                case 64: mg_z = 63.9; break;
                case 65: mg_z = 65.5; break;
                case 66: mg_z = 66.3; break;
                case 67: mg_z = 67.9; break;
                case 68: mg_z = 69.5; break;
                case 69: mg_z = 70.2; break;
                case 70: mg_z = 71.9; break;
                case 71: mg_z = 72.6; break;
                case 72: mg_z = 74.2; break;
                case 73: mg_z = 75; break;
                case 74: mg_z = 76.6; break;
                case 75: mg_z = 77.4; break;
                case 76: mg_z = 78.9; break;
                case 77: mg_z = 80.9; break;
                case 78: mg_z = 81.3; break;
                case 79: mg_z = 82.9; break;
                case 80: mg_z = 83.7; break;
                case 81: mg_z = 85.2; break;
                case 82: mg_z = 86.1; break;
                case 83: mg_z = 87.6; break;
                case 84: mg_z = 89.2; break;
                case 85: mg_z = 90; break;
                case 86: mg_z = 91.6; break;
                case 87: mg_z = 92.4; break;
                case 88: mg_z = 93.9; break;
                case 89: mg_z = 94.7; break;
                case 90: mg_z = 96.3; break;
                case 91: mg_z = 97.9; break;
                case 92: mg_z = 98.7; break;
                case 93: mg_z = 100.2; break;
                case 94: mg_z = 101.1; break;
                case 95: mg_z = 102.6; break;
                case 96: mg_z = 103.4; break;
                case 97: mg_z = 105; break;
                case 98: mg_z = 105.8; break;
                case 99: mg_z = 107.4; break;
                case 100: mg_z = 108.9; break;

                default: break;
            }

            ergebnis.pruefung_zg = mg_z;
            double asp_e = mg_z - mg_a;
            // The volume arithmetic uses the entered weights, not the table values; only asp_e and
            // the reported weights come from the tables. A zielmostgew of 0 gives an infinite or
            // NaN value, and Convert.ToInt32 then throws.
            double val_1 = maisch_menge * zielmostgew - maisch_menge * ausgangsmostgew;
            double val_2 = Math.Round(val_1 / zielmostgew);
            double val_3 = Math.Round(maisch_menge - val_2);

            ergebnis.mg_e = mg_a;
            ergebnis.asp_e = asp_e;
            // auf_alk receives the mapped target weight, not the entered one.
            ergebnis.auf_alk = mg_z;

            int perm_entzug = Convert.ToInt32(val_2);

            ergebnis.perm_entzug = perm_entzug;
            int menge_konz = Convert.ToInt32(val_3);

            ergebnis.menge_konz = menge_konz;
            return ergebnis;
        }

        /// <summary>
        /// Matches the region by exact, case-sensitive string equality. The first three names use
        /// 105, 0.95 and 0.45, the fourth uses 125, 0.75 and 0.25, and for any other string or null
        /// the method sets no field. Example for the first group, area 10 and harvest 15:
        /// vorschlag1_qw_pw = round((20 − 15) / 0.95 × 1.05) = round(5.53) = 6, so vorschlag1_gw is
        /// 9. vorschlag2_qw_pw = round(0 / 0.45 × 1.05) = 0, so vorschlag2_dw_lw is 15.
        /// </summary>
        public Ergebnis_GHE BerechneGHEService(
            string eingabe_gebiet,
            double ertragsrebfläche,
            double erntemenge,
            double eingabe_qualiwein,
            double eingabe_landwein,
            double eingabe_grundwein)
        {
            Ergebnis_GHE ergebnis = new Ergebnis_GHE();

            string[] gebiet = new string[] { "Nahe", "Rheinhessen", "Pfalz", "Mosel-Saar-Ruwer" };
            if (eingabe_gebiet == gebiet[0] || eingabe_gebiet == gebiet[1] || eingabe_gebiet == gebiet[2])
            {
                ergebnis.rebflaeche = ertragsrebfläche;
                ergebnis.gesamtmenge = erntemenge;
                ergebnis.ertragswert_qw_pw = 105;
                ergebnis.ertragswert_gw = 200;
                ergebnis.ertragswert_dw_lw = 150;
                ergebnis.vorschlag1_qw_pw = Math.Round((2 * ertragsrebfläche - erntemenge) / 0.95 * 1.05);
                // The second figure of each proposal is the harvest minus the rounded first
                // figure, so the pair adds up to erntemenge whenever erntemenge is whole.
                ergebnis.vorschlag1_gw = Math.Round(erntemenge - ergebnis.vorschlag1_qw_pw);
                ergebnis.vorschlag1_dw_lw = 0;
                // Vorschlag 2
                ergebnis.vorschlag2_qw_pw = Math.Round((1.5 * ertragsrebfläche - erntemenge) / 0.45 * 1.05);
                ergebnis.vorschlag2_gw = 0;
                ergebnis.vorschlag2_dw_lw = Math.Round(erntemenge - ergebnis.vorschlag2_qw_pw);
            }
            else if (eingabe_gebiet == gebiet[3])
            {
                ergebnis.rebflaeche = ertragsrebfläche;
                ergebnis.gesamtmenge = erntemenge;
                // Rechteinheiten Obergrenze mit QbA
                ergebnis.ertragswert_gw = 200;
                ergebnis.ertragswert_dw_lw = 150;
                ergebnis.ertragswert_qw_pw = 125;
                // Vorschlag 1
                ergebnis.vorschlag1_qw_pw = Math.Round((2 * ertragsrebfläche - erntemenge) / 0.75 * 1.25);
                ergebnis.vorschlag1_gw = Math.Round(erntemenge - ergebnis.vorschlag1_qw_pw);
                ergebnis.vorschlag1_dw_lw = 0;
                // Vorschlag 2
                ergebnis.vorschlag2_qw_pw = Math.Round((1.5 * ertragsrebfläche - erntemenge) / 0.25 * 1.25);
                ergebnis.vorschlag2_gw = 0;
                ergebnis.vorschlag2_dw_lw = Math.Round(erntemenge - ergebnis.vorschlag2_qw_pw);
            }
            return ergebnis;
        }

        /// <summary>
        /// Unlike the previous method, every region other than the first three falls to the second
        /// branch, including null or misspelled names. Each pair fixes one quantity from its input
        /// and computes a second from the area left over. The third figure is whatever remains of
        /// the harvest.
        /// </summary>
        public Ergebnis_GHE2 BerechneGHE2Service(
            string eingabe_gebiet,
            double ertragsrebfläche,
            double erntemenge,
            double eingabe_qualiwein,
            double eingabe_landwein,
            double eingabe_grundwein)
        {
            Ergebnis_GHE2 ergebnis = new Ergebnis_GHE2();
            string[] gebiet = new string[] { "Nahe", "Rheinhessen", "Pfalz", "Mosel-Saar-Ruwer" };
            if (eingabe_gebiet == gebiet[0] || eingabe_gebiet == gebiet[1] || eingabe_gebiet == gebiet[2])
            {
                // Example, area 10, harvest 15, eingabe_qualiwein 6: 6 / 1.05 = 5.71 and area left
                // 4.29; 4.29 × 1.5 = 6.43. Then (15 − 6 − 6.43) / 0.5 × 2 = 10.29 → 10, and
                // qualiwein_dw_lw = floor(15 − 6 − 10) = −1. Negative results are kept and floored
                // further down.
                ergebnis.qualiwein_gw = Math.Floor((erntemenge - eingabe_qualiwein - (ertragsrebfläche - eingabe_qualiwein / 1.05) * 1.5) / 0.5 * 2);
                ergebnis.qualiwein_dw_lw = Math.Floor((erntemenge - eingabe_qualiwein - ergebnis.qualiwein_gw));
                ergebnis.landwein_gw = Math.Floor((erntemenge - eingabe_landwein - (ertragsrebfläche - eingabe_landwein / 1.5) * 1.05) / 0.95 * 2);
                ergebnis.landwein_qw_pw = Math.Floor((erntemenge - ergebnis.landwein_gw - eingabe_landwein));
                ergebnis.grundwein_dw_lw = Math.Floor((erntemenge - eingabe_grundwein - (ertragsrebfläche - eingabe_grundwein / 2) * 1.05) / 0.45 * 1.5);
                ergebnis.grundwein_qw_pw = Math.Floor((erntemenge - eingabe_grundwein - ergebnis.grundwein_dw_lw));
            }
            else
            {
                ergebnis.qualiwein_gw = Math.Floor((erntemenge - eingabe_qualiwein - (ertragsrebfläche - eingabe_qualiwein / 1.25) * 1.5) / 0.5 * 2);
                ergebnis.qualiwein_dw_lw = Math.Floor((erntemenge - eingabe_qualiwein - ergebnis.qualiwein_gw));
                ergebnis.landwein_gw = Math.Floor((erntemenge - eingabe_landwein - (ertragsrebfläche - eingabe_landwein / 1.5) * 1.25) / 0.75 * 2);
                ergebnis.landwein_qw_pw = Math.Floor((erntemenge - ergebnis.landwein_gw - eingabe_landwein));
                ergebnis.grundwein_dw_lw = Math.Floor((erntemenge - eingabe_grundwein - (ertragsrebfläche - eingabe_grundwein / 2) * 1.25) / 0.25 * 1.5);
                ergebnis.grundwein_qw_pw = Math.Floor((erntemenge - eingabe_grundwein - ergebnis.grundwein_dw_lw));
            }

            return ergebnis;
        }

        /// <summary>
        /// Holds two independent parts. First, em1 / 100 × 0.067 × (gs_von − gs_auf): for example
        /// 1000 and 10 → 7 give um 3 and menge_ent1 2.01. Second, gs2 − be_ent_um is just ent_um.
        /// With gs2 10, ent_um 2 and em2 1000 this gives auf 8, menge_ent2 1.34, most_ent 1000 × 2
        /// / 8 = 250, and wein_ent 1000 × 2 / 7 = 285.7 → 286.
        /// </summary>
        public Ergebnis_Entsäu BerechneEntsäuService(
            double gs_von,
            double gs_auf,
            double em1,
            double gs2,
            double ws,
            double em2,
            double ent_um)
        {
            Ergebnis_Entsäu ergebnis = new Ergebnis_Entsäu();
            double be_um = gs_von - gs_auf;

            // Controckarbeiten 1
            double be_ent_1 = (em1 / 100) * 0.067 * (be_um);
            ergebnis.menge_ent1 = Math.Round(be_ent_1, 3);
            ergebnis.um = Math.Round(be_um, 3);

            // Controckarbeiten 2
            double be_ent_2 = (gs2 * ((ws) - 0.5)) / (gs2 - (ws));
            double be_ent_um = gs2 - ent_um;

            double be_ent_3 = ((gs2 - be_ent_um) * em2 * 0.67) / 1000;
            // A gs2 of 2 or 3 makes one of these divisors zero, and Convert.ToInt32 below then
            // throws OverflowException.
            double be_ent_4 = em2 * (((gs2 - be_ent_um) / (gs2 - 2)));
            double be_ent_5 = em2 * (((gs2 - be_ent_um) / (gs2 - 3)));


            ergebnis.ent_spanne = Math.Round(be_ent_2, 1);
            ergebnis.menge_ent2 = Math.Round(be_ent_3, 3);
            ergebnis.most_ent = Convert.ToInt32(be_ent_4);
            ergebnis.wein_ent = Convert.ToInt32(be_ent_5);
            ergebnis.auf = Math.Round(be_ent_um, 1);
            return ergebnis;
        }


        /// <summary>
        /// The region sets three factors: 125/150/200 for the fourth name and 105/150/200 for the
        /// first three. Any other region leaves all three at 0, so the divisions below give NaN or
        /// infinity and every derived figure follows. Nothing throws, because there is no integer
        /// conversion.
        /// </summary>
        public Ergebnis_Mengen BerechneMengenService(
            string eingabe_gebiet,
            double ertragsrebfläche,
            double qba,
            double tafel,
            double grundwein)
        {
            Ergebnis_Mengen ergebnis = new Ergebnis_Mengen();
            string[] gebiet = new string[] { "Nahe", "Rheinhessen", "Pfalz", "Mosel-Saar-Ruwer" };
            double qw_faktor = 0;
            double tw_faktor = 0;
            double vw_faktor = 0;
            if (eingabe_gebiet == gebiet[3])
            {
                qw_faktor = 125;
                tw_faktor = 150;
                vw_faktor = 200;
            }
            else if (eingabe_gebiet == gebiet[0] || eingabe_gebiet == gebiet[1] || eingabe_gebiet == gebiet[2])
            {
                qw_faktor = 105;
                tw_faktor = 150;
                vw_faktor = 200;
            }

            double qw = ertragsrebfläche * (qw_faktor / 100);
            double tw = ertragsrebfläche * (tw_faktor / 100);
            double vw = ertragsrebfläche * (vw_faktor / 100);

            // Converts each quantity back to the area it uses. Example: area 10 with 5 of QbA at
            // factor 125 gives 5 / 1.25 = 4, leaving restfläche 6 and Vorschlag 1 of 8, 9 and 12.
            double verbrauch_qba = Math.Round(qba / (qw_faktor / 100));
            double verbrauch_tafel = Math.Round(tafel / (tw_faktor / 100));
            double verbrauch_grundwein = Math.Round(grundwein / (vw_faktor / 100));
            double verbrauch_gesamt = verbrauch_qba + verbrauch_tafel + verbrauch_grundwein;
            double gesamtmenge = qba + tafel + grundwein;
            double restfläche = ertragsrebfläche - verbrauch_gesamt;
            // Vorschlag 1 turns the remaining area back into quantities with the factors above.
            double vorschlag1_qba = Math.Round(restfläche * (qw_faktor / 100));
            double vorschlag1_tafel = Math.Round(restfläche * 1.5);
            double vorschlag1_grundwein = Math.Round(restfläche * 2);

            double vorschlag2_qba;
            double vorschlag2_tafel;
            double vorschlag2_grundwein;
            // Vorschlag 2 adds the proposals to the amounts already entered, but only when some
            // area is already used; with nothing entered all three stay 0. For the example above
            // this gives 13, 9 and 12.
            if (verbrauch_gesamt > 0)
            {
                vorschlag2_qba = Math.Round(qba + vorschlag1_qba);
                vorschlag2_tafel = Math.Round(tafel + vorschlag1_tafel);
                vorschlag2_grundwein = Math.Round(grundwein + vorschlag1_grundwein);
            }
            else
            {
                vorschlag2_qba = 0;
                vorschlag2_tafel = 0;
                vorschlag2_grundwein = 0;
            }

            ergebnis.ertrag1 = qw_faktor;
            ergebnis.ertrag2 = tw_faktor;
            ergebnis.ertrag3 = vw_faktor;
            ergebnis.erntemenge1 = Math.Round(qw);
            ergebnis.erntemenge2 = Math.Round(tw);
            ergebnis.erntemenge3 = Math.Round(vw);
            ergebnis.verbrauch_gesamt = verbrauch_gesamt;
            ergebnis.verbrauch_qba = verbrauch_qba;
            ergebnis.verbrauch_tafel = verbrauch_tafel;
            ergebnis.verbrauch_grundwein = verbrauch_grundwein;
            ergebnis.gesamtmenge = gesamtmenge;
            ergebnis.restfläche = restfläche;
            // The result's vorschlag1 to vorschlag3 receive the Vorschlag 2 sums, while qw, tw and
            // vw receive the Vorschlag 1 quantities. The full-area quantities go to erntemenge1 to
            // erntemenge3.
            ergebnis.vorschlag1 = vorschlag2_qba;
            ergebnis.vorschlag2 = vorschlag2_tafel;
            ergebnis.vorschlag3 = vorschlag2_grundwein;
            ergebnis.qw = vorschlag1_qba;
            ergebnis.tw = vorschlag1_tafel;
            ergebnis.vw = vorschlag1_grundwein;
            return ergebnis;
        }
        #region Weinanalyse
        /// <summary>
        /// Later figures reuse earlier rounded fields. Example: alk_gl 94.7 and vergärbar_Zucker 4
        /// give alk_vol 94.7 / 7.8926 = 12.0 and gesAlk_gl 94.7 + 1.88 = 96.6. gesAlk_vol is then
        /// 96.6 / 7.8926 = 12.24 → 12.2, computed from the rounded 96.6.
        /// </summary>
        public Ergebnis_Analyse BerechneAnalyseService
            (double alk_gl,
                double zuckerfrei_Ex,
                double vergärbar_Zucker,
                double gesamtsäure,
                double freie_SO2,
                double ges_SO2,
                double dichte,
                double ges_Wein,
                double menge_SR,
                double most_SR)
        {
            Ergebnis_Analyse ergebnis = new Ergebnis_Analyse();
            ergebnis.alk_vol = Math.Round(alk_gl / 7.8926, 1);
            ergebnis.gesAlk_gl = Math.Round(alk_gl + (vergärbar_Zucker * 0.471),1);
            ergebnis.gesAlk_vol = Math.Round(ergebnis.gesAlk_gl / 7.8926, 1);
            ergebnis.gesEx = Math.Round(vergärbar_Zucker + zuckerfrei_Ex,1);
            ergebnis.restzucker = Math.Round(vergärbar_Zucker , 1);
            // Schneider builds on the rounded alk_vol and gesEx, and Gilbert on the rounded gesEx.
            // The average is taken of the two rounded figures and rounded again.
            ergebnis.most_Schneider = Math.Round(ergebnis.alk_vol * 6.3 + ergebnis.gesEx * 0.39 + 7.5,1);
            ergebnis.most_Gilbert = Math.Round(((alk_gl * 2.1 + ergebnis.gesEx) / 2.61) + 4,1);
            ergebnis.most_Durchschnitt = Math.Round((ergebnis.most_Schneider + ergebnis.most_Gilbert) / 2,1);
            ergebnis.restEx = Math.Round((((zuckerfrei_Ex - 1) * 0.92) - (alk_gl * 0.05)) - (gesamtsäure * 0.9), 1);
            ergebnis.restzucker_SR = Math.Round((most_SR * 2.4) - 25, 1);
            double val_1 = ges_Wein *vergärbar_Zucker;
            // alk_SR divides by menge_SR and restzucker_SR1 by ges_Wein. A zero in either leaves
            // infinity or NaN in the result without an exception.
            ergebnis.alk_SR = Math.Round((val_1 / menge_SR) * 0.46, 1);
            ergebnis.restzucker_SR1 = Math.Round((((most_SR * 2.5) - zuckerfrei_Ex) * menge_SR)/ges_Wein,1);
            return ergebnis;
        }
        /// <summary>
        /// Computes a volume-weighted average of up to seven values; a slot with volume 0 adds
        /// nothing to either sum. Example: 600 at 80 and 400 at 90 give gesamt 1000 and
        /// durchschnitt (48000 + 36000) / 1000 = 84. If every volume is 0, the division yields NaN.
        /// </summary>
        public Ergebnis_Misch BerechneMischService
            (double m1, double m2, double m3, double m4, double m5, double m6, double m7,
             double w1, double w2, double w3, double w4, double w5, double w6, double w7)
        {
            Ergebnis_Misch ergebnis = new Ergebnis_Misch();
            

            double gesamt = m1 + m2 + m3 + m4 + m5 + m6 + m7;
            ergebnis.gesamt = gesamt;

            double durchschnitt = Math.Round((m1 * w1 + m2 * w2 + m3 * w3 + m4 * w4 + m5 * w5 + m6 * w6 + m7 * w7) / gesamt, 2);
            ergebnis.durchschnitt = durchschnitt;

            return ergebnis;
        }

        #endregion

        #region Brennwertberechnung
        /// <summary>
        /// Example: mostGW 80 and säure 6 give kJ 136 + 7.8 = 143.8 → 144 and kcal 32 + 1.8 = 33.8
        /// → 34. kJ and kcal are each rounded once, from their own unrounded sum.
        /// </summary>
        public Ergebnis_brenn BerechneBrennwertService(double mostGW, double säure)
        {
            Ergebnis_brenn ergebnis = new Ergebnis_brenn();

            double be_kj_zucker = mostGW / 10 * 17;
            double be_kcal_zucker = mostGW / 10 * 4;
            double be_kj_säure = säure / 10 * 13;
            double be_kcal_säure = säure / 10 * 3;

            ergebnis.brennKcal = Math.Round(be_kcal_zucker + be_kcal_säure);
            ergebnis.brennKj = Math.Round(be_kj_zucker + be_kj_säure);

            return ergebnis;
        }

        public Ergebnis_brenn_zucker BerechneBrennwertZuckerService(double mostGW)
        {
            Ergebnis_brenn_zucker ergebnis = new Ergebnis_brenn_zucker();

            // Example: 80 gives (208 − 25) / 10 = 18.3.
            double val = (mostGW * 2.6 - 25) / 10;
            ergebnis.zucker = Math.Round(val,1);
            return ergebnis;
        }

        /// <summary>
        /// Example: alk 90, glyc 8, zucker 4, säure 6 give 63 + 3.2 + 1.6 + 1.8 = 69.6, so
        /// brennKcal is 70. brennKj converts the unrounded sum: 69.6 × 4.18684 = 291.4 → 291.
        /// </summary>
        public Ergebnis_brenn_wein BerechneBrennwertWeinService(double alk, double glyc, double zucker, double säure)
        {
            Ergebnis_brenn_wein ergebnis = new Ergebnis_brenn_wein();
           
            double val_1 = alk / 10 * 7;
            double val_2 = glyc / 10 * 4;
            double val_3 = zucker / 10 * 4;
            double val_4 = säure / 10 * 3;
            double val_5 = val_1 + val_2 + val_3 + val_4;
            double val_6 = val_5 * 4.18684;

            ergebnis.brennKcal= Math.Round(val_1+val_2+val_3+val_4);
            ergebnis.brennKj= Math.Round(val_6);
            return ergebnis;
        }
        #endregion
    }
}
