/*
 * Result of BerechneGHE2: the nine qualiwein, landwein and grundwein values, with the same names
 * and types as in Ergebnis_GHE and nothing else.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_GHE2
    {
        public double qualiwein_gw { get; set; }
        public double qualiwein_dw_lw { get; set; }
        public double qualiwein_qw_pw { get; set; }
        public double landwein_gw { get; set; }
        public double landwein_dw_lw { get; set; }
        public double landwein_qw_pw { get; set; }
        public double grundwein_gw { get; set; }
        public double grundwein_dw_lw { get; set; }
        public double grundwein_qw_pw { get; set; }
    }
}
