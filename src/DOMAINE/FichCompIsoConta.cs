using System;

namespace Quatevia.Lotas.Domaine {
    /// <summary>
    /// Description résumée de FichCompIsoConta.
    /// </summary>
    public class FichCompIsoConta {
        /// <summary>
        /// Shared by every parse. Each record created takes the current value and then increments
        /// it, so the first one gets 0 unless the counter is set beforehand.
        /// </summary>
        public static int CompteurLigne { get; set; }


        // Numéro de FINESS pour la tarification à l'activité du canton de l'établissement
        public string NumFINESSePMSI { get; set; }

        // Année de transmission
        public string AnneePeriodeTransmission { get; set; }

        // Mois de transmission
        public string MoisPeriodeTransmission { get; set; }

        // Année du début de la mesure
        public string AnneeDebutMesure { get; set; }

        // Mois du début de la mesure
        public string MoisDebutMesure { get; set; }

        // Année de fin de la mesure
        public string AnneeFinMesure { get; set; }

        // Mois de fin de la mesure
        public string MoisFinMesure { get; set; }

        // Numéro séquentiel du séjour dans le RPSA
        public string NumSequentielSejourRPSA { get; set; }

        // Numéro séquentiel de la séquence d'hospi complete au sein du séjour
        public int NumSequentielSequence { get; set; }

        // Type de la contention ou isolement
        public string TypeContentionIsolement { get; set; }

        // Numéro séquentiel de la mesure
        public string NumSequentielMesure { get; set; }

        // Identifiant de la mesure cryptée
        public string IdentifiantMesure { get; set; }

        // Indicateur de la mesure
        public string IndicateurMesure { get; set; }

        // Durée de la mesure
        public string DureeMesure { get; set; }

        // Heure de début de la mesure
        public string HeureDebutMesure { get; set; }

        // Heure de fin de la mesure
        public string HeureFinMesure { get; set; }

        public int NumLigne { get; set; }



        public static FichCompIsoConta Parse(string ligne) {
            // Lines shorter than 68 characters return null.
            if (ligne.Length >= 68) {
                //Le type de la la contention ou des isolements sur le séjour
                string sTypeContentionIsolement = string.Empty;
                // Letters A to E map to "1" to "5"; any other character leaves the type empty.
                switch (ligne.Substring(38, 1)) {
                    case "A":
                        sTypeContentionIsolement = "1";
                        break;
                    case "B":
                        sTypeContentionIsolement = "2";
                        break;
                    case "C":
                        sTypeContentionIsolement = "3";
                        break;
                    case "D":
                        sTypeContentionIsolement = "4";
                        break;
                    case "E":
                        sTypeContentionIsolement = "5";
                        break;
                }

                string DebutMesure = string.Empty;
                string FinMesure = string.Empty;

                // The start and end times stay empty for lines shorter than 78 characters.
                if (ligne.Length >= 78) {
                    DebutMesure = ligne.Substring(61, 16);
                    FinMesure = ligne.Substring(77, 16);
                }

                //les caractéristiques de la mesure
                if (!String.IsNullOrWhiteSpace(ligne.Substring(54, 7))) {

                    // A blank sequence number becomes 0, while a non-numeric one makes
                    // Convert.ToInt32 throw a FormatException.
                    var fichComp = new FichCompIsoConta {
                        NumFINESSePMSI = ligne.Substring(0, 9),
                        AnneePeriodeTransmission = ligne.Substring(11, 4),
                        MoisPeriodeTransmission = ligne.Substring(15, 2),
                        AnneeDebutMesure = ligne.Substring(17, 4),
                        MoisDebutMesure = ligne.Substring(21, 2),
                        AnneeFinMesure = ligne.Substring(23, 4),
                        MoisFinMesure = ligne.Substring(27, 2),
                        NumSequentielSejourRPSA = ligne.Substring(29, 6),
                        NumSequentielSequence =
                            (String.IsNullOrWhiteSpace(ligne.Substring(35, 3))) ? 0 : Convert.ToInt32(ligne.Substring(35, 3)),
                        TypeContentionIsolement = sTypeContentionIsolement,
                        NumSequentielMesure = ligne.Substring(39, 5),
                        IdentifiantMesure = ligne.Substring(44, 9),
                        IndicateurMesure = ligne.Substring(53, 1),
                        DureeMesure = ligne.Substring(54, 7),
                        HeureDebutMesure = DebutMesure,
                        HeureFinMesure = FinMesure,
                        NumLigne = CompteurLigne++
                    };
                    
                    return fichComp;
                }

            }
            return null;
        }
    }
}
