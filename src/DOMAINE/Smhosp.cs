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

        public static Smhosp ParseLigneSmhosp(string o)
        {
            string[] result = o.Split('|');
            if (result.Length > 2)
            {

                return new Smhosp
                {
                    FinessPMSI = result[0],
                    FinessIPE = result[1],
                    SignatureRPSA = result[2]
                };
            }
            return null;
        }
    }
}
