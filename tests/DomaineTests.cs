/*
 * Checks the fixed-width parsers of the PMSI records (RPSA, R3A, ANO, TRA, STA, FICHCOMP), the
 * pipe-separated SMA and SMHOSP lines and the Psy list lookups. Each test builds a blank line of
 * the record's length with Ligne, places values at zero-based offsets and compares the parsed
 * fields. The last test covers lines that give null and numbers or dates that fall back to
 * defaults.
 */
using System;
using System.Collections.Generic;
using Quatevia.Lotas.Domaine;
using Xunit;
using Utils = QUATEVIA.UtilsLoTas.UtilsLoTas;

namespace Quatevia.Lotas.Tests
{
    public class DomaineTests
    {
        /// <summary>
        /// Ligne de la longueur donnée, blanche hors des champs (position, valeur) placés
        /// </summary>
        internal static string Ligne(int longueur, params object[] champs)
        {
            // Every offset left unset stays a blank; Ligne(8, 2, "ab") gives "  ab    ".
            char[] ligne = new string(' ', longueur).ToCharArray();
            // champs alternates an int offset and a string value, hence the step of two; each
            // value is copied over the blanks and must fit within the length.
            for (int i = 0; i < champs.Length; i += 2)
                ((string)champs[i + 1]).CopyTo(0, ligne, (int)champs[i], ((string)champs[i + 1]).Length);
            return new string(ligne);
        }

        static string LigneRpsa(string age, string finSequence)
        {
            // A 160-character RPSA line whose DP is written in lower case and whose three declared
            // DA slots hold F101, Z000 and F200.
            return Ligne(160, 24, "IPP0000000000042", 45, age, 51, "1", 57, " 2", 59, "000123", 76, "001",
                79, "00010", 86, finSequence, 92, "003", 132, "f200  ", 138, "03", 142, "F101  Z000  F200  ");
        }

        [Fact]
        public void Rpsa_Parse_lit_DP_DA_duree_et_fin_de_sequence()
        {
            Rpsa rpsa = Rpsa.Parse(LigneRpsa("034", "062024"));

            Assert.Equal("IPP0000000000042", rpsa.Ipp);
            Assert.Equal(34, rpsa.AgeAnnee);
            Assert.Equal("02", rpsa.FormeActivite);
            Assert.Equal("000123", rpsa.NumSequentielSejour);
            Assert.Equal(12, rpsa.DureeSejour);
            // The month-year "062024" comes back as the number 202406, year first, and the
            // lower-case DP is expected upper-cased with its padding kept.
            Assert.Equal(202406, rpsa.AnneeDateFinSequence);
            Assert.Equal("F200  ", rpsa.Dp);
            Assert.Equal(3, rpsa.NbDa);
            // Expected list: the DP, then the distinct DA codes, with Z000 left out and the
            // repeated F200 listed once.
            Assert.Equal("F200, F101", rpsa.ListeDpDa);
            Assert.Equal(2, rpsa.ListeHtDpDa.Count);
        }

        [Fact]
        public void R3a_Parse_lit_l_acte()
        {
            R3a r3a = R3a.Parse(Ligne(108, 15, "750000001", 24, "IPP0000000000042", 40, "00017", 65, "00000005",
                73, "03", 75, "2024", 79, "E", 80, "L01", 83, "M", 88, "F320  ", 94, "02", 96, "F410  Z000  "));

            Assert.Equal("750000001", r3a.Finess);
            Assert.Equal(17, r3a.IdentifiantSejour);
            Assert.Equal(5, r3a.NumOrdre);
            Assert.Equal(3, r3a.Mois);
            Assert.Equal(2024, r3a.Annee);
            Assert.Equal("L01", r3a.LieuActe);
            Assert.Equal(2, r3a.ListeDpDa.Count);
            // Keys keep their 6-character padding, and Z000 is expected absent, so only two codes
            // remain.
            Assert.True(r3a.ListeDpDa.ContainsKey("F320  ") && r3a.ListeDpDa.ContainsKey("F410  "));
        }

        [Fact]
        public void Ano_Parse_lit_les_dates()
        {
            // ANO lines are 874 characters long; the month-year and the JJMMAAAA entry and exit
            // dates sit at offsets 24, 84 and 92.
            Ano ano = Ano.Parse(Ligne(874, 24, "032024", 30, "000000000", 39, "ABCDEFGHIJKLMNOPQ", 78, "000123", 84, "15032024", 92, "02042024"));

            Assert.Equal(202403, ano.DateEntree);
            Assert.Equal("ABCDEFGHIJKLMNOPQ", ano.NumAnonyme);
            Assert.Equal(new DateTime(2024, 3, 15), ano.DateEntreeSejour);
            Assert.Equal(new DateTime(2024, 4, 2), ano.DateSortieSejour);
        }

        [Fact]
        public void Tra_Parse_lit_RPSA_et_R3A()
        {
            // TRA RPSA dates are JJMMAAAA at offsets 57, 65, 73 and 81; "29022024" is accepted
            // because 2024 is a leap year.
            TraRPSA traRpsa = TraRPSA.Parse(Ligne(89, 0, "IPP00000000000000042", 28, "000123", 34, "002", 37, "SEJ00000000000000099",
                57, "01022024", 65, "29022024", 73, "05022024", 81, "20022024"));
            TraR3A traR3a = TraR3A.Parse(Ligne(56, 0, "IPP00000000000000042", 20, "10012024", 28, "00000007"));

            Assert.Equal("000123", traRpsa.NumSeqRPSA);
            Assert.Equal("SEJ00000000000000099", traRpsa.NumSejour);
            Assert.Equal(new DateTime(2024, 2, 1), traRpsa.DateEntreeSejour);
            Assert.Equal(new DateTime(2024, 2, 29), traRpsa.DateSortieSejour);
            Assert.Equal(new DateTime(2024, 2, 20), traRpsa.DateSortieSequence);
            Assert.Equal(new DateTime(2024, 1, 10), traR3a.DateActe);
            Assert.Equal(7, traR3a.NumOrde);
        }

        [Fact]
        public void Sta_lit_RPSA_et_R3A()
        {
            // The signature fills the rest of each line: 18 + 33 = 51 and 17 + 33 = 50, the two
            // lengths used.
            string signature = new string('S', 33);
            StaRPSA staRpsa = StaRPSA.ParseLigneStaRPSA(Ligne(51, 9, "000123", 15, "002", 18, signature));
            StaR3A staR3a = StaR3A.ParseLigneStaSMA(Ligne(50, 9, "00000007", 17, signature));

            Assert.Equal("000123", staRpsa.NumSequentielSejour);
            Assert.Equal(2, staRpsa.NumSequentielSequenceAuSeinSejour);
            Assert.Equal(signature, staRpsa.SignSTA);
            Assert.Equal(7, staR3a.NumOrdre);
            Assert.Equal(signature, staR3a.SignSTA);
        }

        [Fact]
        public void Sma_et_Smhosp_lisent_les_champs_separes()
        {
            // Fields are split on "|"; SMA keeps the second as FinessIPE, SMHOSP the first as
            // FinessPMSI, and the third is the signature; a line with two fields gives null.
            Sma sma = Sma.ParseLigneSma("750000001|750000002|SIGRAA");
            Smhosp smhosp = Smhosp.ParseLigneSmhosp("750000001|750000002|SIGRPSA");

            Assert.Equal("750000002", sma.FinessIPE);
            Assert.Equal("SIGRAA", sma.SignatureRAA);
            Assert.Equal("750000001", smhosp.FinessPMSI);
            Assert.Equal("SIGRPSA", smhosp.SignatureRPSA);
            Assert.Null(Sma.ParseLigneSma("750000001|750000002"));
        }

        static string LigneFichComp(string type, string duree)
        {
            return Ligne(93, 0, "750000001", 11, "2024", 15, "03", 29, "000123", 35, "002", 38, type,
                39, "00001", 44, "MESURE001", 53, "1", 54, duree, 61, "0103202410:00   ", 77, "0203202411:30   ");
        }

        [Fact]
        public void FichCompIsoConta_Parse_type_et_compteur()
        {
            // CompteurLigne is static and shared by every Parse call, so it is reset before the
            // two parses whose NumLigne values, 0 and 1, are checked.
            FichCompIsoConta.CompteurLigne = 0;
            FichCompIsoConta premiere = FichCompIsoConta.Parse(LigneFichComp("A", "0000025"));
            FichCompIsoConta seconde = FichCompIsoConta.Parse(LigneFichComp("E", "0000003"));

            // Type letter A maps to "1" and E to "5"; the duration and end time stay raw text.
            Assert.Equal("1", premiere.TypeContentionIsolement);
            Assert.Equal("5", seconde.TypeContentionIsolement);
            Assert.Equal(2, premiere.NumSequentielSequence);
            Assert.Equal("0000025", premiere.DureeMesure);
            Assert.Equal("0203202411:30   ", premiere.HeureFinMesure);
            Assert.Equal(0, premiere.NumLigne);
            Assert.Equal(1, seconde.NumLigne);
        }

        [Fact]
        public void Psy_VerifElemDansList()
        {
            List<Psy> liste = new List<Psy> { new Psy { NOSEJ = "1", IPP = "A" }, new Psy { NOSEJ = "2", IPP = "B" } };
            Psy psy = new Psy { NOSEJ = "1", IPP = "B" };

            Assert.True(psy.VerifElemDansList(liste));
            // The probe (1, B) matches one element by NOSEJ and the other by IPP; the Smic lookup
            // fails for it yet succeeds for (2, B), so it needs both values on one element.
            Assert.False(psy.VerifElemDansListSmic(liste));
            Assert.True(psy.VerifElemDansListAMBU(liste));
            Assert.True(new Psy { NOSEJ = "2", IPP = "B" }.VerifElemDansListSmic(liste));
            Assert.False(new Psy { NOSEJ = "3", IPP = "C" }.VerifElemDansListAMBU(liste));
        }

        [Fact]
        public void Erreurs_lignes_courtes_champs_vides_ou_invalides()
        {
            // Ligne trop courte
            Assert.Null(Rpsa.Parse(new string(' ', 117)));
            Assert.Null(R3a.Parse(new string(' ', 95)));
            // 874 blanks parse but 873 give null, just as 51 and 50 do for StaRPSA and StaR3A.
            Assert.Null(Ano.Parse(new string(' ', 873)));
            Assert.Null(TraRPSA.Parse(new string(' ', 88)));
            Assert.Null(TraR3A.Parse(new string(' ', 57)));
            Assert.Null(StaRPSA.ParseLigneStaRPSA(new string(' ', 50)));
            Assert.Null(StaR3A.ParseLigneStaSMA(new string(' ', 49)));
            Assert.Null(FichCompIsoConta.Parse(new string(' ', 67)));

            // Nombre vide ou non numérique : valeur par défaut
            Rpsa rpsa = Rpsa.Parse(LigneRpsa("   ", "  AAAA"));
            // A blank age gives 0, and the unreadable month-year falls back to 209912, the
            // December 2099 of DATE_FIN_DEFAUT.
            Assert.Equal(0, rpsa.AgeAnnee);
            Assert.Equal(209912, rpsa.AnneeDateFinSequence);
            Assert.Equal(0, StaRPSA.ParseLigneStaRPSA(Ligne(51, 15, "x  ")).NumSequentielSequenceAuSeinSejour);
            // Ano falls back to 190501 instead of the 2099 default.
            Assert.Equal(190501, Ano.Parse(Ligne(874, 24, "XX2024")).DateEntree);

            // Date vide ou invalide : DATE_FIN_DEFAUT
            TraRPSA tra = TraRPSA.Parse(Ligne(89, 57, "32132024"));
            Assert.Equal(Utils.DATE_FIN_DEFAUT, tra.DateEntreeSejour);
            Assert.Equal(Utils.DATE_FIN_DEFAUT, tra.DateSortieSejour);

            // FICHCOMP sans durée de mesure
            Assert.Null(FichCompIsoConta.Parse(LigneFichComp("B", "       ")));
        }
    }
}
