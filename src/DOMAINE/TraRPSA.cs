/*
 * Builds a TraRPSA from a line of exactly 89 characters and returns null for any other length. The
 * IPP, NumSeqRPSA, NumSequentielSequence and NumSejour are kept as raw substrings. The four dates
 * (stay entry and exit, then sequence entry and exit) are 8-character slots from 57 to 88, each
 * parsed by Parse2DateTimeOrDefault with DATE_FIN_DEFAUT as fallback.
 */
using System;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de TraRPSA.
	/// </summary>
	public class TraRPSA
	{
	    public string NumSeqRPSA;
	    public string NumSejour;
	    public DateTime DateSortieSejour;
	    public DateTime DateEntreeSejour ;
	    public string NumSequentielSequence;
	    public DateTime DateSortieSequence;
	    public DateTime DateEntreeSequence;

	    public  string Ipp { get; set; }

        public static TraRPSA Parse(string ligne)
        {
            if (ligne.Length == 89)
            {
                // The last date slot ends exactly at 89, so the length check covers every read.
                // Characters 20–27 are not read.
                return new TraRPSA
                {
                    Ipp = ligne.Substring(0, 20),
                    NumSeqRPSA = ligne.Substring(28, 6),
                    NumSequentielSequence = ligne.Substring(34, 3),
                    NumSejour = ligne.Substring(37, 20),
                    DateEntreeSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(57, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                    DateSortieSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(65, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                    DateEntreeSequence = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(73, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                    DateSortieSequence = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(81, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT)
                };
            }
            return null;
        }
    }
}
