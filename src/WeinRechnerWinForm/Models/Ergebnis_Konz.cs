/*
 * Carries the concentration result of Controller.KonzBerechnung to the report. The caller sets
 * wein, the input texts and meldung2. When meldung1 is also set, the report prints only the
 * warning that the target is lower than the start.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Konz
    {
        public double mg_e { get; set; }
        public double asp_e { get; set; }
        public double auf_alk { get; set; }
        public double pruefung_ag { get; set; }
        public double pruefung_zg { get; set; }
        public int perm_entzug { get; set; }
        public int menge_konz { get; set; }
        public string wein { get; set; }
        public bool meldung1 { get; set; }
        public bool meldung2 { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
    }
}
