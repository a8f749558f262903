/*
 * Turns one fixed-width line into an R3a record, returning null for lines shorter than 96
 * characters. Diagnosis codes starting with "F" are upper-cased and collected without duplicates
 * in ListeDpDa, keyed and valued by the code itself: first the DP at offset 88, then each DA that
 * follows. Numeric fields go through SafeConvert with 0 as the fallback.
 */
using System.Collections;

namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Description résumée de R3a.
	/// </summary>
	public class R3a
	{
        public string Finess { get; set; }
        public string Ipp { get; set; }
        public int IdentifiantSejour { get; set; }
        public int NumOrdre { get; set; }
        public string FormActivite { get; set; }
        public int Age { get; set; }
        public string Sexe { get; set; }
        public string NatureActe { get; set; }
        public string LieuActe { get; set; }
        public string CategProfInt { get; set; }
        public string Dp { get; set; }
        public int NbDa { get; set; }
        public Hashtable ListeDpDa { get; set; }
        public int Mois { get; set; }
        public int Annee { get; set; }





        public static R3a Parse(string ligne)
        {
            if (ligne.Length >= 96)
            {
                // Créer la liste dpda
                Hashtable listHtDpDa = new Hashtable();

                //DP
                string sDP = ligne.Substring(88, 6).ToUpper();
                if (sDP.StartsWith("F"))
                    listHtDpDa.Add(sDP, sDP);

                //DA
                int nbDa;
                // A missing or non-numeric count leaves nbDa at 0, so the DA loop does not run.
                int.TryParse(ligne.Substring(94, 2), out nbDa);

                for (int i = 0; i < nbDa; ++i)
                {
                    // DAs are 6-character slots starting at 96. With nbDa = 2 the codes are read
                    // from 96–101 and 102–107, so the line must be at least 96 + 6 × nbDa
                    // characters long.
                    string sDa = ligne.Substring(96 + i * 6, 6).ToUpper();
                    // Hashtable.Add throws on a duplicate key, so a DA equal to the DP or to an
                    // earlier DA is skipped. Keys keep their trailing spaces.
                    if (sDa.StartsWith("F"))
                        if (!listHtDpDa.ContainsKey(sDa))
                            listHtDpDa.Add(sDa, sDa);
                }

                return new R3a
                {
                    Finess = ligne.Substring(15, 9),
                    Ipp = ligne.Substring(24,16),  
                    IdentifiantSejour = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(40, 5), 0),
                    Age = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(45, 3), 0),
                    Sexe = ligne.Substring(51, 1),
                    FormActivite = ligne.Substring(57, 2),
                    NumOrdre = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(65, 8), 0),
                    Mois = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(73, 2), 0),
                    Annee = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(75, 4), 0),
                    NatureActe = ligne.Substring(79, 1),
                    LieuActe = ligne.Substring(80, 3),
                    CategProfInt = ligne.Substring(83, 1),
                    Dp = ligne.Substring(88, 6),
                    NbDa = nbDa,
                    ListeDpDa = listHtDpDa,
                };
            }
            return null;
        }
    }
}
