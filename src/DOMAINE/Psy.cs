/*
 * Holds one record's fields, mostly as public fields, plus age, sex and act-count properties. The
 * three VerifElemDansList methods check whether a list already holds a matching record, each with
 * its own key: NOSEJ alone, NOSEJ with IPP, or IPP alone.
 */
using System;
using System.Collections.Generic;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Description résumée de Psy.
    /// </summary>
    public class Psy
    {
        public int NTas = -1;
        public string TypeTas;
        public string NOPAT;
        public string NOSEJ;
        public string NOSEJADM;
        public DateTime DATENT;
        public DateTime DATSOR;
        public string MOD_LEG_SEJ;
        public string MOD_ENT;
        public string PROV;
        public string MOD_SOR;
        public string DEST;
        public int DURSEJ;
        public string DP;
        public string LISTE_DA;
        public int DPA_SORTIE;
        public string NAT_PEC;
        public DateTime DATACTE;
        public string IPP;
        public int NUMORDRE;
        public String NUMMESURE;
        public int NBJOURSPRESENCE;
        public String DUREEMESURE;
        public int NumSequentielSequence;
        public string TYPEFICHCOMP;
        public string DebutMesureMoisAnnee;
        public string FinMesureMoisAnnee;
        public string DebutMesureHeure;
        public string FinMesureHeure;
        public string NumSequentielSejour;


        public int AGE { get; set; }
        public string SEXE { get; set; }
        public int NbActe { get; set; }

        /// <summary>
        /// Matching uses string ==, which is ordinal and case-sensitive. Two null values count as
        /// equal, so records with no NOSEJ match each other. listeInfo must not be null.
        /// </summary>
        public bool VerifElemDansList(List<Psy> listeInfo)
        {
            return listeInfo.Exists(o => o.NOSEJ == NOSEJ);
        }

        public bool VerifElemDansListSmic(List<Psy> listeInfo)
        {
            return listeInfo.Exists(o => o.NOSEJ == NOSEJ && o.IPP == IPP);
        }
        /// <summary>
        /// Ignores NOSEJ, so any record with the same IPP counts as a match.
        /// </summary>
        public bool VerifElemDansListAMBU(List<Psy> listeInfo)
        {
            return listeInfo.Exists(o => o.IPP == IPP);
        }
    }
}
