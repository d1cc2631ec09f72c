/*
 * Result object for the analysis calculation, made only of settable properties with no logic.
 * Numeric outcomes are doubles, and unset properties stay at 0 or null.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Analyse
    {
        public double gesAlk_gl { get; set; }
        public double gesAlk_vol { get; set; }
        public double alk_vol { get; set; }
        public double gesEx { get; set; }
        public double restzucker { get; set; }
        public double restEx { get; set; }
        public double most_Schneider { get; set; }
        public double most_Gilbert { get; set; }
        public double most_Durchschnitt { get; set; }
        public double restzucker_SR { get; set; }
        public double alk_SR { get; set; }
        public double restzucker_SR1 { get; set; }
        public string wein { get; set; }
        /// <summary>
        /// eingabe1 to eingabe10 match in count the ten parameters of
        /// Berechnungsklasse.BerechneAnalyse, but they are typed as strings, not doubles.
        /// </summary>
        public string eingabe1 { get; set; }
        public string eingabe2 { get; set; }
        public string eingabe3 { get; set; }
        public string eingabe4 { get; set; }
        public string eingabe5 { get; set; }
        public string eingabe6 { get; set; }
        public string eingabe7 { get; set; }
        public string eingabe8 { get; set; }
        public string eingabe9 { get; set; }
        public string eingabe10 { get; set; }
    }
}
