/*
 * Plain result holder with two double and three string properties; it has no logic, so unset
 * strings stay null.
 */
namespace Weinrechner.Models
{
    //Die Klasse für das Ergebnisobjekt
    public class Ergebnis_brenn
    {
        public double brennKj { get; set; }
        public double brennKcal { get; set; }
        public string wein { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
    }
}
