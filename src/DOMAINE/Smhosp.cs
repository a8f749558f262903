/*
 * Splits a pipe-separated line into an Smhosp record from its first three fields, untrimmed. A
 * line with fewer than three fields yields null, and fields past the third are dropped.
 */
namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de Smhosp.
	/// </summary>
	public class Smhosp
	{
		public Smhosp()
		{
		}

		public string FinessPMSI{get;set;}
		public string FinessIPE{get;set;}
		public string SignatureRPSA{get;set;}

        public static Smhosp ParseLigneSmhosp(string ligne)
        {
            string[] champs = ligne.Split('|');
            if (champs.Length > 2)
            {

                return new Smhosp
                {
                    FinessPMSI = champs[0],
                    FinessIPE = champs[1],
                    SignatureRPSA = champs[2]
                };
            }
            return null;
        }
    }
}
