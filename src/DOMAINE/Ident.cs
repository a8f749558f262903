namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de Ident.
	/// </summary>
	public class Ident
	{
		/// <summary>
		/// Both values stay null until set; nothing here initializes them.
		/// </summary>
		public Ident()
		{
		}

		public string Finess{get;set;}
		public string StatutEtablissement{get;set;}
	}
}
