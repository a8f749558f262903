/*
 * Reads one fixed-width text line into an Ano record, or returns null when the line is shorter
 * than 874 characters. The entry year and month are combined into a single yyyyMM integer, with
 * DATE_DEBUT_DEFAUT used when that conversion fails. The two stay dates go through
 * Parse2DateTimeOrDefault with DATE_FIN_DEFAUT as the fallback.
 */
using System;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de Ano.
	/// </summary>
	public class Ano
	{
		private static int DATE_DEBUT_DEFAUT = 190501;

		public string NumAnonyme{get;set;}
		public string NumSequentielSejour{get;set;}
		public string CodeRetour{get;set;}
		public int DateEntree{get;set;}
		public DateTime DateEntreeSejour{get;set;}
        public DateTime DateSortieSejour { get; set; }

		public static Ano Parse(string ligne)
		{
			if (ligne.Length >= 874)
			{
				int dateEntree = DATE_DEBUT_DEFAUT;
				try
				{
                    var annee = ligne.Substring(26, 4).Trim();
                    var mois = ligne.Substring(24, 2).Trim();
                    // Example: year "2023" and month "4 " become "2023" and "04", giving 202304.
                    // Blank fields pad to "000000", which converts to 0 rather than to the
                    // default.
                    dateEntree = Convert.ToInt32(string.Format("{0}{1}",annee.PadLeft(4,'0'),mois.PadLeft(2,'0')));
				}
				catch
				{
					dateEntree = DATE_DEBUT_DEFAUT;
				}
                return new Ano
                {
                    CodeRetour = ligne.Substring(30, 9),
                    NumAnonyme = ligne.Substring(39, 17),
                    NumSequentielSejour = ligne.Substring(78, 6),
                    DateEntree = dateEntree,
                    DateEntreeSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(84,8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                    DateSortieSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.Parse2DateTimeOrDefault(ligne.Substring(92, 8), QUATEVIA.UtilsLoTas.UtilsLoTas.DATE_FIN_DEFAUT),
                };
			}
            return null;
		}
	}
}
