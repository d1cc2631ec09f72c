/*
 * Plain result holder of four int and two string properties; nothing validates them, so unset ints
 * read 0.
 */
namespace Weinrechner.Models
{
    //Die Klasse für das Ergebnisobjekt
    public class Ergebnis_gen_Vs
    {
        public int max_vw { get; set; }
        public int max_vw1 { get; set; }
        public int max_sr1 { get; set; }
        public int max_sr2 { get; set; }
        public string wein { get; set; }
        public string eingabe { get; set; }
    }
}
