/*
 * Turns one fixed-width line into an Rpsa record, or returns null for lines under 118 characters.
 * F-prefixed diagnosis codes (the DP, then up to nbDa DAs) are gathered in two forms: upper-cased
 * and deduplicated in the ListeHtDpDa hashtable, and trimmed into the comma-separated ListeDpDa
 * string. Other fields are sliced at fixed offsets, and most numbers go through SafeConvert with 0
 * as the fallback.
 */
using System;
using System.Collections;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Description résumée de Rpsa
    /// </summary>
    public class Rpsa
    {
        public string Ipp { get; set; }
        public string NumSequentielSejour { get; set; }
        public int NumSequentielSequenceAuSeinSejour { get; set; }
        public int AgeAnnee { get; set; }
        public string FormeActivite { get; set; }
        public string SexePatient { get; set; }
        public string ModeLegalSoin { get; set; }
        public string ModeEntreeSejour { get; set; }
        public string Provenance { get; set; }
        public string ModeSortieSejour { get; set; }
        public string Destination { get; set; }
        public string IndicateurSequence { get; set; }
        public int DureeSejour { get; set; }
        public bool IndicateurDerniereSequenceSejour { get; set; }
        public int AnneeDateFinSequence { get; set; }
        public string Dp { get; set;}
        public int NbDa { get; set; }
        public Hashtable ListeHtDpDa { get; set; }
        public string ListeDpDa { get; set; }
        public int NbJourPresence { get; set; }

        /// <summary>
        /// Fallback passed to SafeConvert for AnneeDateFinSequence.
        /// </summary>
        static int DATE_FIN_DEFAUT = 209912;






        public static Rpsa Parse(string ligne)
        {
            if (ligne.Length >= 118)
            {
                // DP DA
                Hashtable htDpDa = new Hashtable();
                string sDpDa = string.Empty;

                // DP
                string sDP = ligne.Substring(132, 6).ToUpper();
                if (String.IsNullOrWhiteSpace(sDP))
                    Console.WriteLine("vide");
                if (sDP.StartsWith("F"))
                {
                    sDpDa = sDP.Trim();
                    htDpDa.Add(sDP, sDP);
                }


                // DA
                int nbDa;
                int.TryParse(ligne.Substring(138, 2), out nbDa);

                for (int i = 0; i < nbDa; ++i)
                {
                    // DA codes occupy 6-character slots from offset 142. With nbDa = 3 they are
                    // read at 142, 148 and 154.
                    string codeDa = ligne.Substring(142 + i * 6, 6).ToUpper();
                    if (codeDa.StartsWith("F"))
                        if (!htDpDa.ContainsKey(codeDa))
                        {
                            // Example: DP "F200  " with DAs "F10   " and "f200  " gives "F200,
                            // F10". The second DA upper-cases to the DP key and is skipped.
                            sDpDa += ", " + codeDa.Trim();
                            htDpDa.Add(codeDa, codeDa);
                        }
                }

                // SexePatient maps "1" to "m" and every other value, blank included, to "f".
                // FormeActivite turns "1 " into "01". DureeSejour adds the 5-digit field at 79 to
                // the 3-digit field at 92 and subtracts 1, so 10 and 3 give 12.
                // AnneeDateFinSequence joins the year at 88 with the month at 86, so "2023" and
                // "07" give 202307. NumSequentielSequenceAuSeinSejour uses Convert.ToInt32, so a
                // blank or non-numeric value there throws out of Parse.
                return new Rpsa
                {
                    Ipp = ligne.Substring(24, 16),
                    AgeAnnee = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(45, 3), 0),
                    SexePatient = ((ligne.Substring(51, 1) == "1") ? "m" : "f"),
                    FormeActivite = ligne.Substring(57, 2).Trim().PadLeft(2, '0'),
                    NumSequentielSejour = ligne.Substring(59, 6),
                    ModeEntreeSejour = ligne.Substring(65, 1),
                    Provenance = ligne.Substring(66, 1),
                    ModeSortieSejour = ligne.Substring(67, 1),
                    Destination = ligne.Substring(68, 1),
                    ModeLegalSoin = ligne.Substring(74, 1),
                    IndicateurSequence = ligne.Substring(75, 1).ToUpper(),
                    NumSequentielSequenceAuSeinSejour = Convert.ToInt32(ligne.Substring(76, 3)),
                    DureeSejour =
                        QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(79, 5), 0) +
                        QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(92, 3), 0) - 1,
                    NbJourPresence = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(ligne.Substring(95, 3), 0),
                    IndicateurDerniereSequenceSejour = ligne.Substring(85, 1) == "1",
                    AnneeDateFinSequence = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(String.Format("{0}{1}", ligne.Substring(88, 4), ligne.Substring(86, 2)), DATE_FIN_DEFAUT),
                    Dp = sDP,
                    NbDa = nbDa,
                    ListeHtDpDa = htDpDa,
                    ListeDpDa = sDpDa,
                };
            }
            return null;
        }
    }
}
