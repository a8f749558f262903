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

        static int DATE_FIN_DEFAUT = 209912;






        public static Rpsa Parse(string o)
        {
            if (o.Length >= 118)
            {
                // DP DA
                Hashtable htDpDa = new Hashtable();
                string sDpDa = string.Empty;

                // DP
                string sDP = o.Substring(132, 6).ToUpper();
                if (String.IsNullOrWhiteSpace(sDP))
                    Console.WriteLine("vide");
                if (sDP.StartsWith("F"))
                {
                    sDpDa = sDP.Trim();
                    htDpDa.Add(sDP, sDP);
                }


                // DA
                int nbDa;
                int.TryParse(o.Substring(138, 2), out nbDa);

                for (int i = 0; i < nbDa; ++i)
                {
                    string codeDa = o.Substring(142 + i * 6, 6).ToUpper();
                    if (codeDa.StartsWith("F"))
                        if (!htDpDa.ContainsKey(codeDa))
                        {
                            sDpDa += ", " + codeDa.Trim();
                            htDpDa.Add(codeDa, codeDa);
                        }
                }

                return new Rpsa
                {
                    Ipp = o.Substring(24, 16),
                    AgeAnnee = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(o.Substring(45, 3), 0),
                    SexePatient = ((o.Substring(51, 1) == "1") ? "m" : "f"),
                    FormeActivite = o.Substring(57, 2).Trim().PadLeft(2, '0'),
                    NumSequentielSejour = o.Substring(59, 6),
                    ModeEntreeSejour = o.Substring(65, 1),
                    Provenance = o.Substring(66, 1),
                    ModeSortieSejour = o.Substring(67, 1),
                    Destination = o.Substring(68, 1),
                    ModeLegalSoin = o.Substring(74, 1),
                    IndicateurSequence = o.Substring(75, 1).ToUpper(),
                    NumSequentielSequenceAuSeinSejour = Convert.ToInt32(o.Substring(76, 3)),
                    DureeSejour =
                        QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(o.Substring(79, 5), 0) +
                        QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(o.Substring(92, 3), 0) - 1,
                    NbJourPresence = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(o.Substring(95, 3), 0),
                    IndicateurDerniereSequenceSejour = o.Substring(85, 1) == "1",
                    AnneeDateFinSequence = QUATEVIA.UtilsLoTas.UtilsLoTas.SafeConvert(String.Format("{0}{1}", o.Substring(88, 4), o.Substring(86, 2)), DATE_FIN_DEFAUT),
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
