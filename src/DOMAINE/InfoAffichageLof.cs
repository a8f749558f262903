using System;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de InfoAffichageLof.
	/// </summary>
	public class InfoAffichageLof
	{
		public string FINESS;
		public DateTime DATE_TT;

		/// <summary>
		/// Stores both values exactly as passed, with no validation.
		/// </summary>
		public InfoAffichageLof(string f, DateTime dt)
		{
			this.FINESS = f;
			this.DATE_TT = dt;
		}
	}
}
