/*
 * Result of Controller.VerschnittBasisBerechnung: liter_vw is the blend added to the given base
 * and liter_gw is the finished total, so 1000 litres of base with 500 added give 1500. A meldung
 * of "error" prints "Eingabe prüfen"; when meldung1 and meldung2 are both set, only the 15 %
 * warning appears.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_grw_VS
    {
        public int liter_gw { get; set; }
        public int liter_vw { get; set; }
        public double liter_gw_prozent { get; set; }
        public double liter_vw_prozent { get; set; }
        public double pruefung { get; set; }
        public string wein { get; set; }
        public string meldung { get; set; }
        public bool meldung1 { get; set; }
        public bool meldung2 { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
        public string eingabe4 { get; set; }
    }
}
