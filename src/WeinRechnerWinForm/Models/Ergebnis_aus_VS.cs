/*
 * Result of BerechneVerschnittAustausch, with int maxima, a text meldung, and two eingabe strings
 * matching that method's two parameters in count.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_aus_VS
    {
        public int max_vw { get; set; }
        public int max_sr1 { get; set; }
        public int max_sr2 { get; set; }
        public string wein { get; set; }
        public string meldung { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
    }
}
