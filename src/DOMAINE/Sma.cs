/*
 * Splits a pipe-separated line into an Sma record, taking the first three fields as they are.
 * Lines with fewer than three fields give null, and any extra fields are ignored.
 */
namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de Sma.
	/// </summary>
	public class Sma
	{
		public Sma()
		{
		}

		public string FinessPMSI{get;set;}
		public string FinessIPE{get;set;}
		public string SignatureRAA{get;set;}

        public static Sma ParseLigneSma(string ligne)
        {
            string[] champs = ligne.Split('|');
            if (champs.Length > 2)
            {

                return new Sma
                {
                    FinessPMSI = champs[0],
                    FinessIPE = champs[1],
                    SignatureRAA = champs[2]
                };
            }
            return null;
        }
    }
}
