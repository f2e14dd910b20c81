namespace Fitness.Design.Classic
{
    partial class FormKnowledge
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            melroZo.ControlLibrary.SuperTree.Drawing.WindowsThemeColorTable windowsThemeColorTable1 = new melroZo.ControlLibrary.SuperTree.Drawing.WindowsThemeColorTable();
            Fitness.IDesign.LayoutImage layoutImage1 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage2 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage3 = new Fitness.IDesign.LayoutImage();
            this.tree = new melroZo.ControlLibrary.SuperTree.TreeControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.TitleBar = new Fitness.Design.ContainerPlugins.TitleBarPluginsContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Animate = false;
            this.tree.AutoScroll = true;
            this.tree.AutoScrollMinSize = new System.Drawing.Size(0, 8);
            this.tree.BackColor = System.Drawing.Color.FromArgb(254, 232, 250);
            this.tree.ColorTable = windowsThemeColorTable1;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedNode = null;
            this.tree.Size = new System.Drawing.Size(151, 528);
            this.tree.TabIndex = 1;
            this.tree.NodeMouseClick += new melroZo.ControlLibrary.SuperTree.TreeNodeMouseEventHandler(this.tree_NodeMouseClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 36);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(793, 530);
            this.splitContainer1.SplitterDistance = 153;
            this.splitContainer1.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(634, 528);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // TitleBar
            // 
            this.TitleBar.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            this.TitleBar.BackImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            layoutImage1.Image = null;
            layoutImage1.Visible = true;
            this.TitleBar.CenterImage = layoutImage1;
            this.TitleBar.DirectionLayout = Fitness.IDesign.DirectionType.Horizontal;
            this.TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleBar.DrawContainerBack = false;
            layoutImage2.Image = null;
            layoutImage2.Visible = true;
            this.TitleBar.FarImage = layoutImage2;
            this.TitleBar.HideOther = true;
            this.TitleBar.Location = new System.Drawing.Point(0, 0);
            this.TitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.TitleBar.Name = "TitleBar";
            layoutImage3.Image = null;
            layoutImage3.Visible = true;
            this.TitleBar.NearImage = layoutImage3;
            this.TitleBar.ParentContainer = null;
            this.TitleBar.ParentType = Fitness.IDesign.ParentContainerType.Form;
            this.TitleBar.ShowText = true;
            this.TitleBar.Size = new System.Drawing.Size(800, 33);
            this.TitleBar.TabIndex = 52;
            // 
            // FormKnowledge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(249, 153, 233);
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.TitleBar);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1440, 866);
            this.MinimizeBox = false;
            this.Name = "FormKnowledge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "健康知识库";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private melroZo.ControlLibrary.SuperTree.TreeControl tree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private Fitness.Design.ContainerPlugins.TitleBarPluginsContainer TitleBar;
    }
}
