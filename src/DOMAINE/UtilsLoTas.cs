using System;
using System.Globalization;

namespace QUATEVIA.UtilsLoTas
{
    /// <summary>
    /// Conversions des champs des fichiers PMSI
    /// </summary>
    public static class UtilsLoTas
    {
        /// <summary>
        /// Date de fin par défaut (décembre 2099)
        /// </summary>
        public static readonly DateTime DATE_FIN_DEFAUT = new DateTime(2099, 12, 31);

        /// <summary>
        /// Entier contenu dans le champ (complété par des blancs), sinon la valeur par défaut
        /// </summary>
        public static int SafeConvert(string valeur, int defaut)
        {
            int resultat;
            // int.TryParse accepts leading and trailing spaces, so "  42" gives 42. Blank,
            // non-numeric or out-of-range text gives the default.
            return int.TryParse(valeur, out resultat) ? resultat : defaut;
        }

        /// <summary>
        /// Entier contenu dans le champ, sinon la valeur par défaut
        /// </summary>
        public static int ConvertInteger(string valeur, int defaut)
        {
            return SafeConvert(valeur, defaut);
        }

        /// <summary>
        /// Date PMSI au format JJMMAAAA, sinon la valeur par défaut
        /// </summary>
        public static DateTime Parse2DateTimeOrDefault(string valeur, DateTime defaut)
        {
            DateTime resultat;
            // Requires exact ddMMyyyy in the invariant culture: "31122023" gives 31 Dec 2023,
            // while spaces or any other layout give the default.
            return DateTime.TryParseExact(valeur, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out resultat) ? resultat : defaut;
        }
    }
}
