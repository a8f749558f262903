using System.Collections.Generic;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de Echantillon.
	/// </summary>
	public class Echantillon
	{
		/// <summary>
		/// Leaves ListEchantillon null and every count at zero until a caller assigns them.
		/// </summary>
		public Echantillon()
		{
		}

		//List des passages échantillonnés
		public List<Psy> ListEchantillon {get;set;}

		//Nb de passages de l'échantillonnage
		public int NbEchantillonPourcent {get;set;}

		//Pourcentage retenu
		public int Pourcentage {get;set;}

		//Nb total de passages
		public int NbTotalEchantillon {get;set;}

		//Nb de passages de l'échantillonnage restant
		public int NbEchantillonRestant {get;set;}

		//Colonne de stratification
		public string Stratification {get;set;}
	}
}
