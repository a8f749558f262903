using System;
using System.Data;
using Quatevia.LotasBase.IDomaine;

namespace Quatevia.LotasBase.Domaine
{
    /// <summary>
    /// Class contenant toutes les propriétés d'un champ du format
    /// </summary>
    public class ChampFormat : IChampFormat
    {

        #region Propriétés

        string _nom;
        /// <summary>
        /// Nom du champ
        /// </summary>
        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }


        /// <summary>
        /// Position and Longueur accept any int, including zero or negative; no range check is made
        /// here or in the constructor.
        /// </summary>
        int _position;
        /// <summary>
        /// Position du champ
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }


        int _longueur;
        /// <summary>
        /// Longueur du champ
        /// </summary>
        public int Longueur
        {
            get { return _longueur; }
            set { _longueur = value; }
        }

        DbType _typedonnees;
        /// <summary>
        /// Type de la donnée
        /// </summary>
        public DbType TypeDonnees
        {
            get { return _typedonnees; }
            set { _typedonnees = value; }
        }

        string _controle;
        /// <summary>
        /// Controle a appliquer sur la donnée
        /// </summary>
        public string Controle
        {
            get { return _controle; }
            set { _controle = value; }
        }

        /// <summary>
        /// Valeur is typed object, so nothing ties its runtime type to TypeDonnees; the two must be
        /// kept consistent by whoever fills them.
        /// </summary>
        object _valeur;
        /// <summary>
        /// Valeur de la donnée
        /// </summary>
        public object Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur de la class
        /// </summary>
        /// <param name="nom">Nom du champ</param>
        /// <param name="position">Position du champ</param>
        /// <param name="longueur">Longueur du champ</param>
        /// <param name="typedonnees">Type de la donnée</param>
        /// <param name="valeur">Valeur de la donnée</param>
        /// <param name="controle">Controle a appliquer sur la donnée</param>
        public ChampFormat(string nom, int position, int longueur, DbType typedonnees, object valeur, string controle)
        {
            // Values are stored as given, with no validation and null allowed. Valeur comes before
            // controle in the argument list, and a string meant for controle also compiles in the
            // valeur slot.
            _nom = nom;
            _position = position;
            _typedonnees = typedonnees;
            _longueur = longueur;
            _controle = controle;
            _valeur = valeur;

        }

    }
}
