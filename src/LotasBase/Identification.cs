/*
 * Holds plain settable values: an establishment identifier, a dgf or oqn status, period and year
 * numbers, and two directory paths; nothing here checks them.
 */
namespace Quatevia.LotasBase.Domaine
{
    public enum Statut
    {
        dgf,
        oqn
    }

    public class Identification
    {
        string _finess;

        public string FINESS
        {
            get { return _finess; }
            set { _finess = value; }
        }
        /// <summary>
        /// Defaults to dgf, the first enum member, until assigned.
        /// </summary>
        Statut _statut;

        public Statut Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }
        /// <summary>
        /// Zero until assigned; no range is enforced on period or year.
        /// </summary>
        int _periode;

        public int Periode
        {
            get { return _periode; }
            set { _periode = value; }
        }
        int _annee;

        public int Annee
        {
            get { return _annee; }
            set { _annee = value; }
        }
        string _repTrav;

        public string RepTrav
        {
            get { return _repTrav; }
            set { _repTrav = value; }
        }
        string _repSauvegarde;

        public string RepSauvegarde
        {
            get { return _repSauvegarde; }
            set { _repSauvegarde = value; }
        }     

    }

}
