/*
 * Result of BerechneMisch, holding gesamt and durchschnitt as doubles plus string fields, with no
 * logic.
 */
namespace WeinRechnerWinForm.Models
{
    public class Ergebnis_Misch
    {
        public double gesamt { get; set; }
        public double durchschnitt { get; set; }
        public string wein { get; set; }
        /// <summary>
        /// There are fourteen eingabe strings, the same count as BerechneMisch's parameters m1 to
        /// m7 and w1 to w7.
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
        public string eingabe11 { get; set; }
        public string eingabe12 { get; set; }
        public string eingabe13 { get; set; }
        public string eingabe14 { get; set; }
    }
}
