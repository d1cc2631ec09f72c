namespace Weinrechner.Models
{
    //Die Klasse für das Ergebnisobjekt
    public class Ergebnis_brenn_zucker
    {
        /// <summary>
        /// Stays 0 until set, so an unset result cannot be told apart from a computed value of
        /// zero.
        /// </summary>
        public double zucker { get; set; }
    }
}
