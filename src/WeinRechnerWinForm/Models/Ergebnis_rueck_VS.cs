/*
 * Holds three separate back-calculations from one call, grouped by suffix: _1 starts from a blend
 * wine amount, _2 from a sweet reserve amount and _3 from a finished total. CreatePdf, CreatePdf1
 * and CreatePdf2 print these groups together with eingabe1, eingabe2 and eingabe3 respectively.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_rueck_VS
    {
        public int be_gw_mitSr_1 { get; set; }
        public int max_sr1 { get; set; }
        public int ges_menge_mitSr_1 { get; set; }
        public int be_gw_ohneSr_1 { get; set; }
        public int ges_menge_ohneSr_1 { get; set; }
        public int be_gw_2 { get; set; }
        public int ges_menge_2 { get; set; }
        public int be_gw_mitSr_3 { get; set; }
        public int max_vw_mitSr_3 { get; set; }
        public int max_sr3 { get; set; }
        public int be_gw_ohneSr_3 { get; set; }
        public int max_vw_ohneSr_3 { get; set; }
        public string wein { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
    }
}
