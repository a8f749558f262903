/*
 * Tests the tree menu built from XML markup, reloaded and clicked; the logger that sends trace,
 * query and fatal messages to three files; and LotasException, which writes to the error log when
 * constructed. Log files are read back from a folder taken from the application configuration.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatevia.LotasBase.Common;
using Quatevia.LotasBase.Ihm;
using Xunit;

namespace Quatevia.Lotas.Tests
{
    /// <summary>
    /// Empty control named by the last menu entry, so the click creates an instance that can be
    /// checked.
    /// </summary>
    public class EcranTest : UserControl
    {
    }

    public class LotasBaseTests
    {
        /// <summary>
        /// Point d'entrée : le menu crée ses contrôles depuis l'assembly d'entrée, que l'hôte de test n'a pas
        /// </summary>
        static void Main()
        {
        }

        [Fact]
        public void TreeViewMenu_construit_et_recharge_le_menu()
        {
            // The entry assembly can be null under a test host; running this assembly's empty Main
            // through ExecuteAssembly lets the menu find EcranTest.
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(LotasBaseTests).Assembly.Location);
            TreeViewMenu menu = TreeViewMenu.GetInstance();
            menu.CtrlParent = new Panel();
            // Nodes take Text from nom and Tag from control; neither type is created, since these
            // entries are never clicked.
            menu.FileName = "<Menus><Menu nom=\"Accueil\" control=\"Exemple.Accueil\"/><Menu nom=\"Import\" control=\"Exemple.Import\"/></Menus>";

            using (Form form = new Form())
            {
                form.Controls.Add(menu);
                form.Show();

                Assert.Equal(new[] { "Accueil", "Import" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Exemple.Accueil", "Exemple.Import" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => (string)n.Tag));
                Assert.All(menu.trvMenu.Nodes.Cast<TreeNode>(), n => Assert.Equal(1, n.ImageIndex));

                menu.FileName = "<Menus><Menu nom=\"Statistiques\" control=\"Exemple.Statistiques\"/></Menus>";
                // The check below expects the old nodes replaced, not appended to.
                menu.RechargerTreeView();
                Assert.Equal(new[] { "Statistiques" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => n.Text));

                menu.FileName = "<Menus><Menu nom=\"Parent\" control=\"Quatevia.Lotas.Tests.EcranTest\"><Menu nom=\"Enfant\" control=\"Exemple.Enfant\"/></Menu></Menus>";
                menu.RechargerTreeView();
                TreeNode parent = Assert.Single(menu.trvMenu.Nodes.Cast<TreeNode>());
                Assert.Equal("Enfant", Assert.Single(parent.Nodes.Cast<TreeNode>()).Text);
                // OnNodeMouseClick is protected, so reflection invokes it to simulate a left click
                // on the parent, whose control then sits alone in CtrlParent.
                typeof(TreeView).GetMethod("OnNodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(menu.trvMenu, new object[] { new TreeNodeMouseClickEventArgs(parent, MouseButtons.Left, 1, 0, 0) });
                Assert.IsType<EcranTest>(Assert.Single(menu.CtrlParent.Controls.Cast<Control>()));
            }
        }

        static string LireLog(string nom)
        {
            // The parts are joined without separators, so REP_FICHIERS and REP_LOG must carry
            // their own.
            string dossier = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationManager.AppSettings["REP_FICHIERS"] + ConfigurationManager.AppSettings["REP_LOG"];
            // FileShare.ReadWrite lets the file be read even if the logger still holds it open for
            // writing.
            using (FileStream flux = new FileStream(dossier + nom, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader lecteur = new StreamReader(flux))
                return lecteur.ReadToEnd();
        }

        [Fact]
        public void LogManager_ecrit_chaque_journal_dans_son_fichier()
        {
            LogManager.trace("message de trace");
            LogManager.query("SELECT 1");
            LogManager.fatal("erreur fatale");

            string trace = LireLog("log-trace.txt"), query = LireLog("log-query.txt"), erreur = LireLog("log-error.txt");
            Assert.Contains("message de trace", trace);
            Assert.Contains("SELECT 1", query);
            Assert.Contains("erreur fatale", erreur);
            Assert.DoesNotContain("message de trace", query + erreur);
            Assert.DoesNotContain("SELECT 1", trace + erreur);
            Assert.DoesNotContain("erreur fatale", trace + query);
        }

        [Fact]
        public void LotasException_journalise_message_contexte_et_pile()
        {
            Exception origine;
            try
            {
                // Thrown and caught so that origine has a stack trace; an exception never thrown
                // has none.
                throw new InvalidOperationException("origine");
            }
            catch (Exception ex)
            {
                origine = ex;
            }

            // Only constructed, never thrown: building it is enough to write message, context and
            // stack trace to log-error.txt.
            new LotasException("import impossible", origine, "fichier RPSA");

            string erreur = LireLog("log-error.txt");
            Assert.Contains("EXCEPTION : import impossible", erreur);
            Assert.Contains("CONTEXT : fichier RPSA", erreur);
            Assert.Contains("STACK_TRACE : " + origine.StackTrace, erreur);
        }
    }
}
