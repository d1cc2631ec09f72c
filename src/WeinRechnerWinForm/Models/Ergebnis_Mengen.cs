/*
 * Result object returned by BerechneMengen. It only stores values, with numeric outcomes as
 * doubles and the eingabe fields as strings.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Mengen
    {
        /// <summary>
        /// erntemenge, ertrag and vorschlag each come as a numbered trio from 1 to 3. verbrauch has
        /// one entry each for qba, tafel and grundwein, plus verbrauch_gesamt.
        /// </summary>
        public double erntemenge1 { get; set; }
        public double erntemenge2 { get; set; }
        public double erntemenge3 { get; set; }
        public double ertrag1 { get; set; }
        public double ertrag2 { get; set; }
        public double ertrag3 { get; set; }
        public double verbrauch_qba { get; set; }
        public double verbrauch_tafel { get; set; }
        public double verbrauch_grundwein { get; set; }
        public double vorschlag1 { get; set; }
        public double vorschlag2 { get; set; }
        public double vorschlag3 { get; set; }
        public double gesamtmenge { get; set; }
        public double verbrauch_gesamt { get; set; }
        public double restfläche { get; set; }
        public double qw { get; set; }
        public double tw { get; set; }
        public double vw { get; set; }
        public string wein { get; set; }
        /// <summary>
        /// The five eingabe strings match BerechneMengen's parameters eingabe_gebiet,
        /// ertragsrebfläche, qba, tafel and grundwein by name. Those parameters arrive as one
        /// string and four doubles.
        /// </summary>
        public string eingabe_qba { get; set; }
        public string eingabe_tafel { get; set; }
        public string eingabe_grund { get; set; }
        public string eingabe_gebiet { get; set; }
        public string eingabe_fläche { get; set; }
    }
}
