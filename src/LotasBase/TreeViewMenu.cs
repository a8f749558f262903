/*
 * A Windows Forms user control that builds a navigation tree from XML text and shows, in a host
 * control, the control tied to the clicked node. One shared instance comes from GetInstance.
 * Callers must set FileName, which holds XML markup rather than a path, and CtrlParent before Load
 * fires. Filling walks outer Menu elements recursively, creating a node and, by reflection on the
 * entry assembly, a control per element; these pairs are kept in a list that clicks and
 * GererAffichage search by node tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Quatevia.LotasBase.Domaine;

namespace Quatevia.LotasBase.Ihm
{
    public class TreeViewMenu : UserControl
    {
        /// <summary>
        /// Created lazily by GetInstance and reused for every later caller.
        /// </summary>
        private static TreeViewMenu _treeView;
        private string _filename;
        private Control _ctrlParent;
        private string _identification;
        /// <summary>
        /// Tag-to-control pairs, rebuilt on each top-level fill and searched on clicks and icon
        /// updates.
        /// </summary>
        private List<ControleSpecifique> _lstCtrlSpe = new List<ControleSpecifique>();
        private IContainer components;
        private ImageList ImagesTreeView;
        public TreeView trvMenu;

        #region Propriétés
        /// <summary>
        /// Contenu XML du menu
        /// </summary>
        public string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }

        /// <summary>
        /// Conteneur des contrôles affichés
        /// </summary>
        public Control CtrlParent
        {
            get { return _ctrlParent; }
            set { _ctrlParent = value; }
        }

        /// <summary>
        /// Identification
        /// </summary>
        public string Identification
        {
            get { return _identification; }
            set { _identification = value; }
        }

        #endregion


        /// <summary>
        /// Returns the same instance on every call; the private constructor leaves this as the only
        /// way to get one.
        /// </summary>
        public static TreeViewMenu GetInstance()
        {
            if (_treeView == null)
            {
                _treeView = new TreeViewMenu();
            }
            return _treeView;
        }


        private TreeViewMenu()
        {
            InitializeComponent();

        }

        private void TreeViewMenu_Load(object sender, EventArgs e)
        {
            // Initialisation du TreeView
            XmlDocument doc = new XmlDocument();
            // LoadXml parses the string itself, so null or malformed text throws here.
            doc.LoadXml(_filename);

            // The XPath selects Menu elements with no Menu ancestor, the outermost menus anywhere
            // in the document; nested elements are reached by recursion.
            RemplirTreeview(doc.SelectNodes("descendant::Menu[not(ancestor::Menu)]"), null);

            // On ouvre l'ensemble des noeuds
            trvMenu.ExpandAll();

            //On Gère les icones
            GererAffichage();

        }

        private void trvMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The host is emptied on every click, so a node whose tag matches no stored pair
                // leaves it empty.
                _ctrlParent.Controls.Clear();

                // Every stored pair with an equal tag is added, so duplicate control attributes
                // add several controls.
                if (!String.IsNullOrEmpty(e.Node.Tag.ToString()))
                {
                    //determiner si on la deja mis dans la collection
                    foreach (ControleSpecifique item in _lstCtrlSpe)
                    {
                        //Si le node est un node principal
                        if (e.Node.Tag.ToString() == item.Tag)
                        {
                            _ctrlParent.Controls.Add(item.Ctrl);
                        }

                    }

                }

                // on affiche le treeView
                trvMenu.SelectedNode = e.Node;

                //On Gère les icones
                GererAffichage();
            }
            catch (Exception ex)
            {
                // Any error, such as an unset CtrlParent, is shown in a message box instead of
                // propagating.
                MessageBox.Show(ex.Message + " (" + ex.StackTrace + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Only top-level nodes are compared; for each pair, the first root whose tag matches gets
        /// image 1 and its control, if any, is enabled.
        /// </summary>
        public void GererAffichage()
        {
            trvMenu.Refresh();

            foreach (ControleSpecifique item in _lstCtrlSpe)
            {
                foreach (TreeNode node in trvMenu.Nodes)
                {
                    if (node.Tag.ToString() == item.Tag)
                    {
                        if (item.Ctrl != null)
                        {
                            item.Ctrl.Enabled = true;
                        }
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                        break;
                    }
                }
            }

            trvMenu.Refresh();
        }


        /// <summary>
        /// Recharger le treeView
        /// </summary>
        public void RechargerTreeView()
        {
            // Clearing first prevents duplicate nodes; the null parent below also resets the
            // control list.
            trvMenu.Nodes.Clear();

            // Initialisation du TreeView
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_filename);

            // Unlike the Load handler, GererAffichage is not called, so nodes keep image 0 until
            // it is.
            RemplirTreeview(doc.SelectNodes("descendant::Menu[not(ancestor::Menu)]"), null);
            // On ouvre l'ensemble des noeuds
            trvMenu.ExpandAll();

        }

        /// <summary>
        /// Procédure récursive d'affichage des noeuds du fichier XML dans la TreeView
        /// </summary>
        /// <param name="xmlNodeList">Noeud du fichier XML passé</param>
        /// <param name="parent">Node du TreeView crée</param>
        private void RemplirTreeview(XmlNodeList xmlNodeList, TreeNode parent)
        {
            // Only the outermost call clears the list, so recursive calls append to it.
            if (parent == null)
                _lstCtrlSpe.Clear();

            foreach (XmlNode xmlNode in xmlNodeList)//Parcours des noeuds du fichier XML
            {
                // On crée le node du TreeView
                TreeNode node = new TreeNode();

                // Valeur du node
                node.Text = xmlNode.Attributes["nom"].Value;
                // Each visited node needs nom and control attributes; if either is missing, Value
                // is read on null and throws.
                node.Tag = xmlNode.Attributes["control"].Value;

                // On Instencie le control si il existe
                Control ctrl = (Control)Assembly.GetEntryAssembly().CreateInstance(xmlNode.Attributes["control"].Value);

                // CreateInstance returns null when the entry assembly has no type with that full
                // name, so the stored control may be null.
                _lstCtrlSpe.Add(new ControleSpecifique(xmlNode.Attributes["control"].Value, ctrl));

                // Recursion covers every child node, not only Menu elements.
                if (xmlNode.HasChildNodes)
                {
                    //on solicite la propriété récursive
                    RemplirTreeview(xmlNode.ChildNodes, node);
                }

                // On ajoute le Node à son parent, ou à la racine du TreeView
                (parent == null ? trvMenu.Nodes : parent.Nodes).Add(node);
            }

        }

        /// <summary>
        /// Disposing components also disposes the image list created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree fills the control and uses image 0 by default; the click and Load handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TreeViewMenu));
            this.trvMenu = new TreeView();
            this.ImagesTreeView = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // trvMenu
            // 
            this.trvMenu.BackColor = SystemColors.GradientInactiveCaption;
            this.trvMenu.Dock = DockStyle.Fill;
            this.trvMenu.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.trvMenu.FullRowSelect = true;
            this.trvMenu.ImageIndex = 0;
            this.trvMenu.ImageList = this.ImagesTreeView;
            this.trvMenu.ItemHeight = 40;
            this.trvMenu.LineColor = Color.FromArgb(157, 185, 235);
            this.trvMenu.Location = new Point(0, 0);
            this.trvMenu.Margin = new Padding(0);
            this.trvMenu.Name = "trvMenu";
            this.trvMenu.SelectedImageIndex = 0;
            this.trvMenu.ShowNodeToolTips = true;
            this.trvMenu.Size = new Size(297, 337);
            this.trvMenu.TabIndex = 0;
            this.trvMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.trvMenu_NodeMouseClick);
            // 
            // ImagesTreeView
            // 
            this.ImagesTreeView.ImageStream = ((ImageListStreamer)(resources.GetObject("ImagesTreeView.ImageStream")));
            this.ImagesTreeView.TransparentColor = Color.Transparent;
            this.ImagesTreeView.Images.SetKeyName(0, "nav_plain_red.ico");
            this.ImagesTreeView.Images.SetKeyName(1, "nav_plain_green.ico");
            // 
            // TreeViewMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.trvMenu);
            this.Name = "TreeViewMenu";
            this.Size = new Size(297, 337);
            this.Load += new EventHandler(this.TreeViewMenu_Load);
            this.ResumeLayout(false);
        }

    }
}
