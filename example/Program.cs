/*
 * Logs the start, then, when a file path is given as first argument, parses each of its lines as
 * an RPSA record and prints its main fields or a failure notice. It then opens a window whose left
 * tree menu, built from inline XML, loads the Accueil or ImportRpsa control into the filling
 * panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Quatevia.Lotas.Domaine;
using Quatevia.LotasBase.Common;
using Quatevia.LotasBase.Ihm;

namespace Quatevia.Lotas.Exemple
{
    /// <summary>
    /// Exemple de programme hôte : journal, lecture d'un fichier RPSA et menu de navigation
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            LogManager.trace("Démarrage de l'exemple");

            if (args.Length > 0)
            {
                foreach (string ligne in File.ReadAllLines(args[0]))
                {
                    Rpsa rpsa = Rpsa.Parse(ligne);
                    // Parse gives null for a line it cannot read, so that line is reported and the
                    // loop goes on.
                    if (rpsa == null)
                        Console.WriteLine("Ligne non lue");
                    else
                        Console.WriteLine("IPP {0} - séjour {1} - DP {2} - durée {3}", rpsa.Ipp.Trim(), rpsa.NumSequentielSejour, rpsa.Dp.Trim(), rpsa.DureeSejour);
                }
            }

            Panel pnlContenu = new Panel { Dock = DockStyle.Fill };
            TreeViewMenu menu = TreeViewMenu.GetInstance();
            menu.Dock = DockStyle.Left;
            menu.CtrlParent = pnlContenu;
            // FileName receives the menu markup itself; each control attribute names a type
            // declared below, shown in CtrlParent when its entry is clicked.
            menu.FileName = "<Menus><Menu nom=\"Accueil\" control=\"Quatevia.Lotas.Exemple.Accueil\"/>"
                + "<Menu nom=\"Import RPSA\" control=\"Quatevia.Lotas.Exemple.ImportRpsa\"/></Menus>";

            Form frmPrincipal = new Form { Text = "LoTas - exemple", Size = new Size(700, 400) };
            frmPrincipal.Controls.Add(pnlContenu);
            // Added after the panel so that, in docking order, the menu takes the left strip first
            // and the Fill panel gets the rest.
            frmPrincipal.Controls.Add(menu);
            Application.Run(frmPrincipal);
        }
    }

    public class Accueil : UserControl
    {
        public Accueil()
        {
            Controls.Add(new Label { Text = "Accueil", AutoSize = true });
        }
    }

    public class ImportRpsa : UserControl
    {
        public ImportRpsa()
        {
            Controls.Add(new Label { Text = "Import RPSA", AutoSize = true });
        }
    }
}
