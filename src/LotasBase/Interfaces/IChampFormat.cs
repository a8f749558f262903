using System;
using System.Data;

namespace Quatevia.LotasBase.IDomaine
{
    /// <summary>
    /// Interface du Domaine pour la classe ChampFormat
    /// </summary>
    public interface IChampFormat
    {
        /// <summary>
        /// Nom du champ
        /// </summary>
        string Nom { get; set; }

        /// <summary>
        /// Position du champ
        /// </summary>
        int Position { get; set; }

        /// <summary>
        /// Longueur du champ
        /// </summary>
        int Longueur { get; set; }

        /// <summary>
        /// Type de la donnée
        /// </summary>
        DbType TypeDonnees { get; set; }

        /// <summary>
        /// Controle a appliquer sur la donnée
        /// </summary>
        string Controle { get; set; }

        /// <summary>
        /// Valeur de la donnée
        /// </summary>
        object Valeur { get; set; }

    }
}
