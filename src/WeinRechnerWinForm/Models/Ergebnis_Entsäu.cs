/*
 * Result container for BerechneEntsäu, with no behaviour. Its seven string eingabe properties
 * match that method's seven parameters in count.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Entsäu
    {
        public double menge_ent1 { get; set; }
        public double um { get; set; }
        public double menge_ent2 { get; set; }
        /// <summary>
        /// most_ent and wein_ent are int, unlike the doubles around them, so they hold whole
        /// numbers only.
        /// </summary>
        public int most_ent { get; set; }
        public int wein_ent { get; set; }
        public double auf { get; set; }
        public double ent_spanne {get;set;}
        public string wein { get; set; }
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
        public string eingabe4 { get; set; }
        public string eingabe5 { get; set; }
        public string eingabe6 { get; set; }
        public string eingabe7 { get; set; }

    }
}
