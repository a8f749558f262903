/*
 * Builds a TraR3A from a line of exactly 56 characters, otherwise returns null. It takes the IPP
 * from the first 20 characters, the act date from 20–27 with DATE_FIN_DEFAUT as fallback, and the
 * order number from 28–35.
 */
using System;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de TraR3A.
	/// </summary>
	public class TraR3A
    {
	    public string Ipp;
	    public DateTime DateActe;
	    public int NumOrde;

		public static TraR3A Parse(string ligne)
		{
            if (ligne.Length == 56)
            {
                // Convert.ToInt32 has no fallback, so a non-numeric order number throws out of
                // Parse.
                return new TraR3A
                       {
                           Ipp = ligne.Substring(0, 20),
                           DateActe = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(20, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                           NumOrde = Convert.ToInt32(ligne.Substring(28, 8))
                       };
            }
            return null;
        }
	}
}
