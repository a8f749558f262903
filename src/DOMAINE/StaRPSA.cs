/*
 * Reads a line holding the stay number at offset 9, the sequence number at 15 (converted through
 * ConvertInteger with fallback 0) and a 33-character signature at 18. Any exception, for instance
 * from a line shorter than 51 characters, is caught and gives null.
 */
namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de StaRPSA.
	/// </summary>
	public class StaRPSA
	{
		public string NumSequentielSejour{get;set;}
		public int NumSequentielSequenceAuSeinSejour{get;set;}
		public string SignSTA{get;set;}

        public static StaRPSA ParseLigneStaRPSA(string lignesta)
        {
            var staRPSA = new StaRPSA();

            try
            {
                staRPSA.NumSequentielSejour = lignesta.Substring(9, 6);
                staRPSA.NumSequentielSequenceAuSeinSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.ConvertInteger(lignesta.Substring(15, 3), 0);
                staRPSA.SignSTA = lignesta.Substring(18, 33);
                return staRPSA;
            }
            catch
            {
                return null;
            }
        }
    }
}
