using System;
using System.Linq;
using System.Windows.Forms;
using Quatevia.LotasBase.Ihm;
using Xunit;

namespace Quatevia.Lotas.Tests
{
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
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(LotasBaseTests).Assembly.Location);
            TreeViewMenu menu = TreeViewMenu.GetInstance();
            menu.CtrlParent = new Panel();
            menu.FileName = "<Menus><Menu nom=\"Accueil\" control=\"Exemple.Accueil\"/><Menu nom=\"Import\" control=\"Exemple.Import\"/></Menus>";

            using (Form form = new Form())
            {
                form.Controls.Add(menu);
                form.Show();

                Assert.Equal(new[] { "Accueil", "Import" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Exemple.Accueil", "Exemple.Import" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => (string)n.Tag));
                Assert.All(menu.trvMenu.Nodes.Cast<TreeNode>(), n => Assert.Equal(1, n.ImageIndex));

                menu.FileName = "<Menus><Menu nom=\"Statistiques\" control=\"Exemple.Statistiques\"/></Menus>";
                menu.RechargerTreeView();
                Assert.Equal(new[] { "Statistiques" }, menu.trvMenu.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }
    }
}
