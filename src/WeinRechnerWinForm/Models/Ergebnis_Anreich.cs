/*
 * Carries the enrichment result of Controller.AnreicherungBerechnung to the report; the caller
 * sets wein and the eingabe texts, which are printed as given. For example, 1000 litres with
 * mehr_an 14 give menge_an 1014.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Anreich
    {
        public double mg_e { get; set; }
        public double asp_e { get; set; }
        public double auf_alk { get; set; }
        public double pa_e { get; set; }
        public double sach { get; set; }
        public double sach_ges { get; set; }
        public int mehr_an { get; set; }
        public int menge_an { get; set; }
        public string wein { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
        public string eingabe4 { get; set; }
    }
}
