/*
 * Reads the order number (offset 9, 8 characters) and a 33-character signature from offset 17. Any
 * exception, such as one from a line shorter than 50 characters, makes the parser return null.
 */
namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de StaR3A.
	/// </summary>
	public class StaR3A
	{
        public int NumOrdre { get; set; }

		public string SignSTA{get;set;}

        public static StaR3A ParseLigneStaSMA(string lignesta) {
            var staR3A = new StaR3A();
            try{
                staR3A.NumOrdre = QUATEVIA.UtilsLoTas.UtilsLoTas.ConvertInteger(lignesta.Substring(9, 8), 0);
                staR3A.SignSTA = lignesta.Substring(17, 33);
                return staR3A;
            }catch{
                return null;
		    }
	    }
    }
}
