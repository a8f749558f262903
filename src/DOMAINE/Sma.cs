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

        public static Sma ParseLigneSma(string o)
        {
            string[] result = o.Split('|');
            if (result.Length > 2)
            {

                return new Sma
                {
                    FinessPMSI = result[0],
                    FinessIPE = result[1],
                    SignatureRAA = result[2]
                };
            }
            return null;
        }
    }
}
