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

		public static TraR3A Parse(string o)
		{
            if (o.Length == 56)
            {
                return new TraR3A
                       {
                           Ipp = o.Substring(0, 20),
                           DateActe = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(o.Substring(20, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                           NumOrde = Convert.ToInt32(o.Substring(28, 8))
                       };
            }
            return null;
        }
	}
}
