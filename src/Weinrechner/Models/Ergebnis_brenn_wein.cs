/*
 * Same shape as Ergebnis_brenn plus eingabe3 and eingabe4; nothing checks values, so unset numbers
 * read 0 and unset strings null.
 */
namespace Weinrechner.Models
{
    //Die Klasse für das Ergebnisobjekt
    public class Ergebnis_brenn_wein
    {
        public double brennKj { get; set; }
        public double brennKcal { get; set; }
        public string wein { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
        public string eingabe4 { get; set; }
    }
}
