/*
 * Holds the result of BerechneGHE as plain properties with no behaviour. Doubles default to 0 and
 * strings to null until something sets them.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_GHE
    {
        public double gesamtmenge { get; set; }
        public double rebflaeche { get; set; }
        public double ertragswert_gw { get; set; }
        public double ertragswert_dw_lw { get; set; }
        public double ertragswert_qw_pw { get; set; }
        /// <summary>
        /// Each group (ertragswert, vorschlag1, vorschlag2, qualiwein, landwein, grundwein) carries
        /// the same three suffixes _gw, _dw_lw and _qw_pw, giving a grid of six rows by three
        /// columns.
        /// </summary>
        public double vorschlag1_gw { get; set; }
        public double vorschlag1_dw_lw { get; set; }
        public double vorschlag1_qw_pw { get; set; }
        public double vorschlag2_gw { get; set; }
        public double vorschlag2_dw_lw { get; set; }
        public double vorschlag2_qw_pw { get; set; }
        public double qualiwein_gw { get; set; }
        public double qualiwein_dw_lw { get; set; }
        public double qualiwein_qw_pw { get; set; }
        public double landwein_gw { get; set; }
        public double landwein_dw_lw { get; set; }
        public double landwein_qw_pw { get; set; }
        public double grundwein_gw { get; set; }
        public double grundwein_dw_lw { get; set; }
        public double grundwein_qw_pw { get; set; }
        /// <summary>
        /// Only wein, gebiet and jahr are strings. BerechneGHE receives the region as the string
        /// eingabe_gebiet.
        /// </summary>
        public string wein { get; set; }
        public string gebiet { get; set; }
        public string jahr { get; set; }
    }
}
