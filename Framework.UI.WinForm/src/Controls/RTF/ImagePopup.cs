using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls.RTF
{
    /// <summary>
    /// 图片选择弹出窗：把 ImagePath 与 CustomImagePath（相对程序目录）中的图片排成格子，点击一张即引发 Selected 并关闭；
    /// ShowDemo 时在底部放大显示鼠标所指的图片；CanManage 时可把图片文件添加到自定义目录
    /// </summary>
    public class ImagePopup : Form
    {
        private static readonly string[] Extensions = { ".gif", ".png", ".jpg", ".jpeg", ".bmp" };
        private readonly Panel grid = new Panel { AutoScroll = true, Dock = DockStyle.Fill };
        private readonly PictureBox demo = new PictureBox { Dock = DockStyle.Bottom, Height = 80, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };
        private readonly LinkLabel add = new LinkLabel { Dock = DockStyle.Bottom, Height = 20, Text = "添加图片...", Visible = false };
        private List<FaceItem> _images;
        private int itemWidth = 24, itemHeight = 24, hSpace = 4, vSpace = 4, columns = 8, rows = 8;

        public ImagePopup()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            ShowDemo = true;
            Controls.Add(grid);
            Controls.Add(demo);
            Controls.Add(add);
            add.LinkClicked += new LinkLabelLinkClickedEventHandler(add_LinkClicked);
        }

        /// <summary>选中一张图片</summary>
        public event SelectFaceHnadler Selected;

        /// <summary>图片目录，相对程序目录</summary>
        public string ImagePath { get; set; }

        /// <summary>自定义图片目录，相对程序目录</summary>
        public string CustomImagePath { get; set; }

        /// <summary>是否可以添加自定义图片</summary>
        public bool CanManage { get; set; }

        /// <summary>是否放大显示鼠标所指的图片</summary>
        public bool ShowDemo { get; set; }

        /// <summary>可选的图片（首次使用时读取）</summary>
        public List<FaceItem> Images
        {
            get
            {
                if (_images == null)
                {
                    _images = new List<FaceItem>();
                    Load(ImagePath);
                    Load(CustomImagePath);
                }
                return _images;
            }
        }

        /// <summary>
        /// 设置格子：每格宽、高，水平、垂直间距，列数，可见行数
        /// </summary>
        public void Init(int itemWidth, int itemHeight, int hSpace, int vSpace, int columns, int rows)
        {
            this.itemWidth = itemWidth;
            this.itemHeight = itemHeight;
            this.hSpace = hSpace;
            this.vSpace = vSpace;
            this.columns = Math.Max(1, columns);
            this.rows = Math.Max(1, rows);
        }

        /// <summary>
        /// 在屏幕坐标 (x, y) 处显示，owner 为打开它的控件；mode 为 1 时 (x, y) 为右上角，否则为左上角
        /// </summary>
        public void Show(int x, int y, Control owner, int mode)
        {
            Build();
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            if (mode == 1)
            {
                x -= Width;
            }
            Location = new Point(Math.Max(screen.Left, Math.Min(x, screen.Right - Width)), Math.Max(screen.Top, Math.Min(y, screen.Bottom - Height)));
            Show(owner.FindForm());
            Activate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Hide();
        }

        private void Load(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
            {
                return;
            }
            string folder = FullPath(relativePath);
            if (!Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                if (Array.IndexOf(Extensions, Path.GetExtension(file).ToLower()) >= 0)
                {
                    _images.Add(new FaceItem(Image.FromStream(new MemoryStream(File.ReadAllBytes(file))), relativePath.TrimEnd('\\', '/'), Path.GetFileName(file)));
                }
            }
        }

        private static string FullPath(string relativePath)
        {
            return Path.Combine(Application.StartupPath, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        private void Build()
        {
            grid.Controls.Clear();
            for (int i = 0; i < Images.Count; i++)
            {
                FaceItem item = Images[i];
                PictureBox box = new PictureBox
                {
                    Image = item.Image,
                    Tag = item,
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Size = new Size(itemWidth, itemHeight),
                    Location = new Point(hSpace + (i % columns) * (itemWidth + hSpace), vSpace + (i / columns) * (itemHeight + vSpace)),
                    Cursor = Cursors.Hand
                };
                box.Click += new EventHandler(box_Click);
                box.MouseEnter += new EventHandler(box_MouseEnter);
                grid.Controls.Add(box);
            }
            demo.Visible = ShowDemo;
            add.Visible = CanManage;
            int usedRows = Math.Min(rows, Math.Max(1, (Images.Count + columns - 1) / columns));
            ClientSize = new Size(columns * (itemWidth + hSpace) + hSpace + SystemInformation.VerticalScrollBarWidth,
                usedRows * (itemHeight + vSpace) + vSpace + (ShowDemo ? demo.Height : 0) + (CanManage ? add.Height : 0));
        }

        private void box_MouseEnter(object sender, EventArgs e)
        {
            demo.Image = ((FaceItem)((Control)sender).Tag).Image;
        }

        private void box_Click(object sender, EventArgs e)
        {
            Hide();
            if (Selected != null)
            {
                Selected(this, new SelectFaceArgs((FaceItem)((Control)sender).Tag));
            }
        }

        private void add_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.gif;*.png;*.jpg;*.jpeg;*.bmp" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string folder = FullPath(CustomImagePath);
                Directory.CreateDirectory(folder);
                File.Copy(dialog.FileName, Path.Combine(folder, Path.GetFileName(dialog.FileName)), true);
                _images = null;
                Build();
            }
        }
    }
}
