/*
 * Shows a health-knowledge browser: a tree on the left lists categories and their articles, and a
 * web browser on the right displays the chosen article. On load the form applies the current
 * style, reads all articles and categories, builds the tree and opens the home entry's page. A
 * node click passes the article found on that node to NavigateUrl, which joins local paths to the
 * program's folder. Page scripts can call the public HomeNavigate and Navigate methods directly.
 * LoadData fills Categorys and home, and the click path reads both.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Fitness.Model;
using melroZo.ControlLibrary.SuperTree;
using melroZo.ControlLibrary.SuperTree.Assemblies;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.IO;
using System.Diagnostics;
using Fitness.Module;
using Fitness.IDesign;
using TreeNode = melroZo.ControlLibrary.SuperTree.TreeNode;

namespace Fitness.Design.Classic
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FormKnowledge : Form
    {
        /// <summary>
        /// Filled by LoadData and searched by NavigateUrl to decide whether an article's path is
        /// local.
        /// </summary>
        List<KnowledgeCategory> Categorys;
        /// <summary>
        /// Replaced by LoadData with the home entry found in the list, or null when there is none;
        /// FillTree and NavigateUrl both check for null.
        /// </summary>
        HealthKnowledge home = new HealthKnowledge();

        public FormKnowledge()
        {
            InitializeComponent();
            this.Load += new EventHandler(FormKnowledge_Load);
        }

        void FormKnowledge_Load(object sender, EventArgs e)
        {
            // Set before LoadData starts the first navigation; with ComVisible on the class, it
            // lets page scripts call this form's public methods such as HomeNavigate.
            webBrowser1.ObjectForScripting = this;
            RefreshStyle();
            LoadData();
        }
        public void LoadData()
        {
            List<HealthKnowledge> items = Fitness.BLL.HealthKnowledge.GetList();
            home = items.Find(item => item.guid.Equals(new Guid("{00000000-0000-0000-0000-000000000000}")));
            // Removed so that AddItem never lists the home entry as an article under a category.
            if (home != null)
                items.Remove(home);
            Categorys = Fitness.BLL.KnowledgeCategory.GetList();
            FillTree(Categorys, items);
        }

        private void FillTree(ICollection categorys, List<HealthKnowledge> data)
        {
            ManifestResources r = new ManifestResources("Fitness.Design.Classic");
            using (tree.SuspendUpdates())
            {
                // Icons are added in this order, so index 1 is the collapsed folder and index 2
                // the expanded folder used by every node below.
                tree.Icons.Add(r.GetIcon("Resources.FeedTreeItem16.ico"));
                tree.Icons.Add(r.GetIcon("Resources.CollapsedFolderTreeItem16.ico"));
                tree.Icons.Add(r.GetIcon("Resources.ExpandedFolderTreeItem16.ico"));


                TreeNode root = tree.RootNodes.Add();
                root.Text = "知识库列表";
                root.ExpandedImageIndex = 2;
                root.CollapsedImageIndex = 1;


                TreeNode node = null;
                if (home != null)
                {
                    node = root.ChildNodes.Add();
                    node.Text = home.title;
                    node.Tag = home;
                    node.ExpandedImageIndex = 2;
                    node.CollapsedImageIndex = 1;

                    // Articles whose categoryid equals the home entry's guid are listed under the
                    // home node.
                    AddItem(data, home.guid, node);
                }

                foreach (KnowledgeCategory item in categorys)
                {
                    node = root.ChildNodes.Add();
                    node.Text = item.name;
                    node.Tag = item;
                    node.ExpandedImageIndex = 2;
                    node.CollapsedImageIndex = 1;
                    // An article whose categoryid matches neither a category nor the home entry
                    // gets no node.
                    AddItem(data, item.guid, node);
                }
            }
            // Runs after the updates block has closed; the home path is always joined to the
            // program folder, without checking IsLocal.
            if (home != null)
            {
                Navigate(Path.Combine(Application.StartupPath, home.detail.Trim()));
            }
            // Selects the home node when it exists, otherwise the first category.
            if (tree.RootNodes.Count > 0 && tree.RootNodes[0].ChildNodes.Count > 0)
            {
                tree.SelectedNode = tree.RootNodes[0].ChildNodes[0];
            }
        }

        private static void AddItem(List<HealthKnowledge> data, Guid key, TreeNode parent)
        {
            foreach (HealthKnowledge item in data.FindAll(d => d.categoryid == key))
            {
                TreeNode node = parent.ChildNodes.Add();
                node.Text = item.title;
                node.Tag = item;
                node.ExpandedImageIndex = 2;
                node.CollapsedImageIndex = 1;
            }
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (e.Buttons != MouseButtons.Left)
                return;
            HealthKnowledge item = null;
            // A node with children is a category, so its first article is shown; a click on the
            // root or on an empty category finds a KnowledgeCategory tag, which gives null, and
            // NavigateUrl then does nothing.
            if (e.Node.ChildNodes.Count > 0)
            {
                item = e.Node.ChildNodes[0].Tag as HealthKnowledge;
            }
            else
            {
                item = e.Node.Tag as HealthKnowledge;
            }
            NavigateUrl(e, item);
        }

        private void NavigateUrl(TreeNodeMouseEventArgs e, HealthKnowledge item)
        {
            if (item == null)
                return;
            try
            {
                if (!item.guid.Equals(Guid.Empty))
                {
                    string url = item.detail.Trim();
                    KnowledgeCategory cate = Categorys.Find(c => c.guid.Equals(item.categoryid));
                    // Only articles in a local category are joined to the program folder; other
                    // articles must already hold absolute URLs, or Navigate drops them.
                    if (cate != null && cate.IsLocal)
                    {
                        url = Path.Combine(Application.StartupPath, url);
                    }
                    Navigate(url);
                }
                else
                {
                    if (home != null)
                    {
                        Navigate(Path.Combine(Application.StartupPath, home.detail.Trim()));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as an article with no detail text, are written to the trace and the
                // click is ignored.
                Trace.WriteLine(ex);
            }
        }
        public void HomeNavigate(string url, bool IsLocal)
        {
            try
            {
                Uri uri = null;
                if (IsLocal)
                {
                    uri = new Uri(Path.Combine(Application.StartupPath, url));
                }
                else
                {
                    uri = new Uri(url);
                }
                // Page scripts open files from the program's folder only.
                if (uri.IsFile && !IsInAppFolder(uri))
                    return;
                webBrowser1.Navigate(uri);
            }
            catch
            {

            }
        }
        private static bool IsInAppFolder(Uri uri)
        {
            // The trailing separator stops a sibling folder that shares the prefix: with C:\App
            // the root is C:\App\, so C:\AppData\x.htm is refused while C:\App\doc\x.htm passes;
            // GetFullPath resolves .. segments before the check.
            string root = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(uri.LocalPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        public void Navigate(string url)
        {
            try
            {
                // A relative path makes the Uri constructor throw; the empty catch then leaves the
                // current page unchanged.
                Uri uri = new Uri(url);
                webBrowser1.Navigate(uri);
            }
            catch
            {

            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Outside the designer one extra window style bit is ORed into the base flags; in
                // design mode the base params are returned unchanged.
                if (!this.DesignMode)
                {
                    CreateParams createParams = base.CreateParams;
                    createParams.Style |= 0x00800000;
                    return createParams;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form get this key press before the focused
            // control does; character code 27 closes the form.
            if (e.KeyChar == 27)
            {
                Close();
            }
            base.OnKeyPress(e);
        }

        private void RefreshStyle()
        {
            // With no style loaded, the colors and images set in the designer stay.
            if (CommonData.Style == null)
                return;
            this.BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");
        }
    }
}
