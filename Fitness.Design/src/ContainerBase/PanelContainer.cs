/*
 * Draws a panel's background by cutting the matching region out of a parent container's background
 * image, tiling that region when the source is smaller than the panel, and then tiling up to three
 * layout images in near, center and far strips on top. The source image comes from
 * MainContainer.Instance or from the assigned ParentContainer. The panel listens to that parent's
 * ContainerInvalidate and KeyUp events, so restyles and key releases cascade down through nested
 * containers. Child IPluginsContainer controls are registered by Style in a static dictionary that
 * every PanelContainer shares. Child IPlugins controls form a plug-in list, where Switch activates
 * one and terminates a different previous Current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Fitness.IDesign;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using Framework.Utility;
namespace Fitness.Design.ContainerBase
{
    /// <summary>
    /// Subclasses supply only Style, which is the key this panel is registered under when it is
    /// added to another container.
    /// </summary>
    public abstract class PanelContainer : Panel, IPluginsContainer
    {
        /// <summary>
        /// Backing delegate for ContainerInvalidate. RefreshStyle raises it, and child containers
        /// whose ParentContainer is this panel listen to it.
        /// </summary>
        private event ContainerInvalidateEventHandler _containerInvalidate;
        protected PanelContainer()
        {
            // These styles make the control paint itself through a double buffer in a single
            // WM_PAINT pass, so the composed background from OnPaintBackground appears in one
            // step; SupportsTransparentBackColor lets BackColor be transparent on the base
            // painting path.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, false);
            // Assigned through the property, so the panel also invalidates; by default the
            // background is cut from MainContainer.Instance.
            ParentType = ParentContainerType.Main;
        }
        public abstract ContainerStyle Style
        {
            get;
        }
        /// <summary>
        /// Read only by Switch: when true, every other plug-in child is hidden after a switch.
        /// </summary>
        public bool HideOther { get; set; }
        /// <summary>
        /// Cache for P; Point.Empty means it has not been computed yet.
        /// </summary>
        private Point tempPoint = Point.Empty;
        /// <summary>
        /// 刷新容器样式
        /// </summary>
        public virtual void RefreshStyle()
        {
            // Raising the event with fresh arguments makes every child subscribed through
            // ParentContainer refresh and repaint, and each of those children raises it again for
            // its own children.
            OnContainerInvalidate(new ContainerInvalidateArgs());
        }

        #region 绘制容器背景相关
        public event ContainerInvalidateEventHandler ContainerInvalidate
        {
            add
            {
                _containerInvalidate += value;
            }
            remove
            {
                _containerInvalidate -= value;
            }
        }
        protected virtual void OnContainerInvalidate(ContainerInvalidateArgs e)
        {
            if (this._containerInvalidate != null)
                this._containerInvalidate(this, e);
        }
        /// <summary>
        /// Height of NearImage, or 0 when it is null, so the strip layout in OnPaintBackground
        /// collapses that strip; farHeight, nearWidth and farWidth follow the same rule.
        /// </summary>
        int nearHeight
        {
            get
            {
                if (NearImage != null)
                { return NearImage.Height; }
                return 0;
            }
        }

        int farHeight
        {
            get
            {
                if (FarImage != null)
                { return FarImage.Height; }
                return 0;
            }
        }

        int nearWidth
        {
            get
            {
                if (NearImage != null)
                {
                   return NearImage.Width ;
                }
                return 0;
            }
        }
        int farWidth
        {
            get
            {
                if (FarImage != null)
                {
                    return FarImage.Width ;
                }
                return 0;
            }
        }
        /// <summary>
        /// 控件在窗体的起始坐标
        /// </summary>
        Point P
        {
            get
            {
                // Looked up once through Tools.GetFormPoint and reused as the source offset into
                // the parent's background; if the lookup yields (0,0), which equals Point.Empty,
                // it is repeated on each access.
                if (tempPoint == Point.Empty)
                {
                    tempPoint = Framework.Utility.Tools.GetFormPoint(this);
                }
                return tempPoint;
            }
        }
        private IContainerBase _parentContainer;
        private ParentContainerType _parentType;
        private Image _backImage;
        private bool _drawContainerBack=true;
        /// <summary>
        /// The three layout images start as empty LayoutImage objects rather than null;
        /// DrawImageLayout still skips any whose Image is null or that is not Visible.
        /// </summary>
        private LayoutImage _farImage = new LayoutImage();
        private LayoutImage _centerImage = new LayoutImage();
        private LayoutImage _nearImage = new LayoutImage();
        private DirectionType _imageLayout = DirectionType.Vertical;
        /// <summary>
        /// Source of the background: the form in MainContainer.Instance when ParentType is Main,
        /// otherwise whatever ParentContainer holds, which may be null.
        /// </summary>
        private IContainerBase ImageContainer
        {
            get
            {
                if (ParentType == ParentContainerType.Main)
                {
                    return MainContainer.Instance;
                }
                return ParentContainer;
            }
        }
        Image _tmpImage;
        Image tmpImage
        {
            get
            {
                // Offscreen buffer sized to the panel on first request; OnSizeChanged clears it so
                // the next paint allocates one at the new size.
                if (_tmpImage == null)
                {
                    _tmpImage = new Bitmap(this.Width, this.Height);
                }
                return _tmpImage;
            }
        }

        /// <summary>
        /// 获取或设置绘制容器背景类型属性
        /// </summary>
        [DefaultValue(typeof(ParentContainerType), "Main")]
        [Description("获取或设置绘制容器背景类型属性")]
        [Category("绘制属性")]
        [Browsable(true)]
        public ParentContainerType ParentType
        {
            get { return _parentType; }
            set { _parentType = value; this.Invalidate(); }
        }

        [Browsable(false)]
        public IContainerBase ParentContainer
        {
            get
            {
                return _parentContainer;
            }
            set
            {
                // Handlers are attached only when the first parent is set; assigning another
                // parent while one is held only replaces the reference, which is why
                // OnControlAdded assigns null first.
                if (value != null && _parentContainer == null)
                {
                    //先移除重复订阅
                    value.ContainerInvalidate -= new ContainerInvalidateEventHandler(value_ContainerInvalidate);
                    value.ContainerInvalidate += new ContainerInvalidateEventHandler(value_ContainerInvalidate);
                    // Key releases on the parent reach this panel through value_KeyUp.
                    value.KeyUp -= new KeyEventHandler(value_KeyUp);
                    value.KeyUp += new KeyEventHandler(value_KeyUp);
                }
                _parentContainer = value;
            }
        }

        /// <summary>
        /// 获取或设置容器背景属性
        /// </summary>
        [DefaultValue((string)null)]
        [Description("获取或设置容器背景属性")]
        [Category("绘制属性")]
        [Browsable(true)]
        public Image BackImage
        {
            get
            {
                return _backImage;
            }
            set
            {
                _backImage = value;
                this.Invalidate();
            }
        }


        Image _tmpbmp;
        Image tmpbmp
        {
            get
            {
                // Scratch bitmap at the source background's size, created on first use and kept
                // for later paints; it stays null while the source has no BackImage.
                if (_tmpbmp == null)
                {
                   if( ImageContainer.BackImage!=null)
                    _tmpbmp = new Bitmap(ImageContainer.BackImage.Size.Width, ImageContainer.BackImage.Size.Height);
                }
                return _tmpbmp;
            }
        }
        int imageX
        {
            get {
                // Source X for the tiled path: the panel's form X when the background is at least
                // as wide as the panel, else 0. Example: an 800-wide background with a 300-wide
                // panel at form X 120 gives 120; a 200-wide background gives 0.
                Size sz = ImageContainer.BackImage.Size;
                if (sz.Width >= this.Size.Width)
                { return P.X; }
                return 0;
     
            }
        }
        int imageY
        {
            get {
                // Same rule on the vertical axis, so one axis can use the form offset while the
                // other starts at 0.
                Size sz = ImageContainer.BackImage.Size;
                if (sz.Height >= this.Size.Height)
                { return P.Y; }
                return 0;

            }
        }
        /// <summary>
        /// 获取或设置绘制容器背景属性,true 为绘制容器背景,false 为不绘制容器背景
        /// </summary>
        [Description("获取或设置绘制容器背景属性,true 为绘制容器背景,false 为不绘制容器背景")]
        [DefaultValue(true)]
        [Category("绘制属性")]
        [Browsable(true)]
        public bool DrawContainerBack
        {
            get
            {
                return _drawContainerBack;
            }
            set
            {
                this._drawContainerBack = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置容器图片布局方向
        /// </summary>
        [Description("获取或设置容器图片布局方向")]
        [DefaultValue(typeof(DirectionType), "Vertical")]
        [Category("绘制属性")]
        [Browsable(true)]
        public DirectionType DirectionLayout
        {
            get { return _imageLayout; }
            // Vertical stacks the layout images top to bottom, Stretch copies the background
            // region directly and skips them, and any other value lays them out left to right.
            set { _imageLayout = value; this.Invalidate(); }
        }

        

         
        /// <summary>
        /// 获取或设置NearImage,当ImageLayout为 Horizontal 时此图绘制在左面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在上面并可以根据宽度平铺
        /// </summary>
        [DefaultValue((string)null)]
        [Category("绘制属性")]
        [Browsable(true)]
        [Description("获取或设置NearImage,当ImageLayout为 Horizontal 时此图绘制在左面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在上面并可以根据宽度平铺")]
        public LayoutImage NearImage
        {
            get { return _nearImage; }
            set { _nearImage = value; }
        }
        /// <summary>
        /// 获取或设置CenterImage,此图绘制在中间并可以根据高度或宽度平铺
        /// </summary>
        [Browsable(true)]
        [Category("绘制属性")]
        [Description("获取或设置CenterImage,此图绘制在中间并可以根据高度或宽度平铺")]
        [DefaultValue((string)null)]
        public LayoutImage CenterImage
        {
            get { return this._centerImage; }
            set { _centerImage = value; }
        }
        /// <summary>
        /// 获取或设置FarImage,当ImageLayout为 Horizontal 时此图绘制在右面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在下面并可以根据宽度平铺
        /// </summary>
        [Description("获取或设置FarImage,当ImageLayout为 Horizontal 时此图绘制在右面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在下面并可以根据宽度平铺")]
        [Category("绘制属性")]
        [Browsable(true)]
        [DefaultValue((string)null)]
        public LayoutImage FarImage
        {
            get { return this._farImage; }
            set { _farImage = value; }
        }


        /// <summary>
        /// 控件增加时,将容器加入集合
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is IPluginsContainer)
            {
                IPluginsContainer container = e.Control as IPluginsContainer;
                // The dictionary is shared by all panels, so only the first container of each
                // style is registered here; a duplicate stays a child control and is only traced.
                if (!Containers.ContainsKey(container.Style))
                {
                    // Clearing first makes the ParentContainer setter see no current parent, so it
                    // subscribes the child to this panel's ContainerInvalidate and KeyUp.
                    container.ParentContainer = null;
                    container.ParentContainer = this;
                    Containers.Add(container.Style, container);
                }
                else
                {
                    Trace.WriteLine(string.Format("容器{0}类型重复!",container.Style.ToString()));
                }
            }
            else if (e.Control is IPlugins)
            {
                Controls.Add(e.Control);
            }
        }

        /// <summary>
        /// 控件移除时,将容器从集合移除
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control is IPluginsContainer)
            {
                IPluginsContainer container = e.Control as IPluginsContainer;
                // Drops the entry for the child's style, whichever container was registered under
                // it.
                Containers.Remove(container.Style);
            }
            else if (e.Control is IPlugins)
            {
                Controls.Remove(e.Control);
            }
            base.OnControlRemoved(e);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Discard the buffer sized to the old dimensions; tmpImage builds a new one on the
            // next paint.
            this._tmpImage = null;
            
            this.Invalidate();
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Runs when the parent raises ContainerInvalidate: RefreshStyle passes the notice on to
        /// this panel's own children, then this panel repaints.
        /// </summary>
        private void value_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            this.RefreshStyle();
            this.Invalidate();
        }
        /// <summary>
        /// Replays the parent's key release as this panel's own KeyUp, which in turn reaches
        /// children subscribed to it.
        /// </summary>
        private void value_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }
        /// <summary>
        /// 重绘背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The composed background is drawn only when it is enabled and a source image exists;
            // otherwise standard background painting runs.
            if (this.DrawContainerBack && ImageContainer!=null && ImageContainer.BackImage != null)
            {
                if (this.DirectionLayout == DirectionType.Stretch)
                {
                    // Copies the panel-sized region at P straight to the screen, with no buffer
                    // and no layout images. Example: a 300×200 panel at form point (120, 80) shows
                    // source pixels from (120, 80) to (420, 280).
                    e.Graphics.DrawImage(ImageContainer.BackImage
                        , new Rectangle(new Point(0, 0), this.Size)
                        , new Rectangle(P, this.Size), GraphicsUnit.Pixel);
                    return;
                }
                using (Graphics bmpgraphics = Graphics.FromImage(tmpImage))
                {


                    // When the source is smaller than the panel on either axis, a copy of it
                    // shifted by (imageX, imageY) is tiled across the panel; otherwise the
                    // panel-sized region at P is copied once.
                    if (ImageContainer.BackImage.Size.Width < this.Size.Width || ImageContainer.BackImage.Size.Height < this.Size.Height)
                    {
                        if (tmpbmp != null)
                        {
                            using (Graphics tmpg = Graphics.FromImage(tmpbmp))
                            {
                                tmpg.DrawImage(ImageContainer.BackImage
                                         , new Rectangle(new Point(0, 0), tmpbmp.Size)
                                         , new Rectangle(new Point(imageX, imageY), tmpbmp.Size)
                                         , GraphicsUnit.Pixel);
                                DrawParentImage(bmpgraphics, tmpbmp, new Rectangle(new Point(0, 0), this.Size));
                            }
                            
                        }
                       
                    }
                    else
                    {
                        bmpgraphics.DrawImage(ImageContainer.BackImage, new Rectangle(new Point(0, 0), this.Size), new Rectangle(P, this.Size), GraphicsUnit.Pixel);
                    }

                    #region 绘制内边框
                    if (this.DirectionLayout == DirectionType.Vertical)
                    {
                        // Near strip on top at nearHeight, far strip at the bottom at farHeight,
                        // center takes the rest. Example: a 200-high panel with heights 20 and 30
                        // gets rows 0–20, 20–170 and 170–200, each at full width.
                        DrawImageLayout(bmpgraphics, new Rectangle(new Point(0, 0), new Size(this.Width, nearHeight)), new Rectangle(new Point(0, nearHeight), new Size(this.Width, this.Height - nearHeight - farHeight)), new Rectangle(new Point(0, this.Height - farHeight), new Size(this.Width, farHeight)));
                    }
                    else
                    {
                        // Near column at the left, far column at the right, center between them,
                        // all at full height.
                        DrawImageLayout(bmpgraphics, new Rectangle(new Point(0, 0), new Size(nearWidth, this.Height)), new Rectangle(new Point(nearWidth, 0), new Size(this.Width - nearWidth - farWidth, this.Height)), new Rectangle(new Point(this.Width - farWidth, 0), new Size(farWidth, this.Height)));
                    }
                    #endregion  
                }
                // The finished buffer reaches the screen in one draw.
                e.Graphics.DrawImage(tmpImage, new Rectangle(new Point(0, 0), this.Size));
            }
            else
            {
                base.OnPaintBackground(e);
            }

           
        }
        private void DrawParentImage(Graphics g, Image img, Rectangle rect)
        {
            // Translating the brush to the rectangle's corner anchors the first tile there instead
            // of at the surface origin.
            using (TextureBrush textureBrush = new TextureBrush(img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                textureBrush.TranslateTransform(rect.X, rect.Y);
                g.FillRectangle(textureBrush, rect);
            }
        }
        /// <summary>
        /// 绘制图层
        /// </summary>
        private void DrawImageLayout(Graphics g, Rectangle nearRect, Rectangle centerRect, Rectangle farRect)
        {
            // Each layer is tiled over its own rectangle; layers are drawn near, center, far, so
            // the later one covers the earlier one where rectangles overlap.
            if (NearImage != null && NearImage.Image != null && NearImage.Visible)
            {
                using (TextureBrush textureBrush = new TextureBrush(NearImage.Image, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                    textureBrush.TranslateTransform(nearRect.X, nearRect.Y);
                    g.FillRectangle(textureBrush, nearRect);
                }
            }
            if (CenterImage != null && CenterImage.Image != null&&CenterImage.Visible)
            {
                using (TextureBrush textureBrush = new TextureBrush(CenterImage.Image, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                    textureBrush.TranslateTransform(centerRect.X, centerRect.Y);
                    g.FillRectangle(textureBrush, centerRect);
                }
            }

            if (FarImage != null && FarImage.Image != null && FarImage.Visible)
            {
                using (TextureBrush textureBrush = new TextureBrush(FarImage.Image, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                    textureBrush.TranslateTransform(farRect.X, farRect.Y);
                    g.FillRectangle(textureBrush, farRect);
                }
            }
        }
        #endregion

        #region 实现集合功能
        /// <summary>
        /// Static, so one style-to-container map is shared by all PanelContainer instances; it is
        /// separate from MainContainer.Containers.
        /// </summary>
        private static Dictionary<ContainerStyle, IPluginsContainer> _Containers;
        private static Dictionary<ContainerStyle, IPluginsContainer> Containers
        {
            get
            {
                if (_Containers == null)
                {
                    _Containers = new Dictionary<ContainerStyle, IPluginsContainer>();
                }
                return _Containers;
            }
        }
        /// <summary>
        /// 按容器类型访问容器
        /// </summary>
        public IPluginsContainer this[ContainerStyle type]
        {
            get
            {
                // An unregistered style yields null instead of throwing.
                if (!Containers.ContainsKey(type))
                {
                    return null;
                }
                return Containers[type];
            }
            set
            {
                // Adds or overwrites the entry without the duplicate check used when a control is
                // added.
                Containers[type] = value;
            }
        }
        /// <summary>
        /// 按序号访问插件
        /// </summary>
        /// <param name="index">序号</param>
        public IPlugins this[int index]
        {
            get
            {
                // Indexes all child controls, not only plug-ins; the cast throws
                // InvalidCastException when the child at that index is not an IPlugins.
                return (IPlugins)this.Controls[index];
            }
        }
        /// <summary>
        /// 按名称访问插件
        /// </summary>
        /// <param name="name">插件名称</param>
        public IPlugins this[string name]
        {
            get
            {
                // Searches direct children only and returns the first match by Name, or null when
                // none matches.
                Control[] ctrls= this.Controls.Find(name, false);
                if (ctrls.Length > 0)
                {
                    return (IPlugins)ctrls[0];
                }
                return null;
            }
        }
        /// <summary>
        /// 将容器注册到 Container
        /// </summary>
        public static IPluginsContainer RegContainer(ContainerStyle type, IPluginsContainer container)
        {
            // Locks the shared dictionary; the first registration for a style wins, and later
            // calls return that existing container rather than the one passed.
            Monitor.Enter(Containers);
            if (!Containers.ContainsKey(type))
            {
                Containers.Add(type, container);
            }
            Monitor.Pulse(Containers);
            Monitor.Exit(Containers);
            return Containers[type];
        }
        /// <summary>
        /// 返回注册到 Container 的容器
        /// </summary>
        public static IPluginsContainer GetContainer(ContainerStyle type)
        {
            if (!Containers.ContainsKey(type))
            {
                return null;
            }
            return Containers[type];
        }

        #region 只针对[内容面板]
        /// <summary>
        /// 当前正在运行的插件
        /// </summary>
        public IPlugins Current
        {
            // Set only by Switch; it is null until the first switch.
            get;
            private set;
        }

        private IPlugins Add(Control plug)
        {
            // Locks the panel itself, the same object SyncRoot returns.
            Monitor.Enter(this);
            // Control.Contains also matches nested descendants, so a plug-in already anywhere
            // below this panel is not added again.
            if (!base.Contains(plug))
            {
                this.Controls.Add(plug);
            }
            Monitor.Pulse(this);
            Monitor.Exit(this);
            return plug as IPlugins;
        }

        public IPlugins Add(IPlugins plug)
        {
            return Add(plug as Control);
        }
        /// <summary>
        /// 切换容器内的插件
        /// </summary>
        /// <param name="plug">激活插件</param>
        public void Switch(IPlugins plug)
        {
            // Null is ignored. Example: switching from A to B adds and shows B, terminates A and,
            // with HideOther, hides A and every other plug-in child; switching to A while A is
            // Current terminates nothing.
            if (plug != null)
            {
                this.Add(plug);
                plug.Show();
                if (Current != null && !plug.Equals(Current))
                {
                    Current.Terminate();
                }
                this.Current = plug;
                if (!HideOther)
                {
                    return;
                }
                foreach (Control ctrl in Controls)
                {
                    IPlugins item = ctrl as IPlugins;
                    if (item != null && !item.Equals(plug))
                    {
                        item.Hide();
                    }
                }
            }
        }

        public void Remove(IPlugins plug)
        {
            Monitor.Enter(this);
            this.Controls.Remove(plug as Control);
            Monitor.Pulse(this);
            Monitor.Exit(this);
        }

        public void RemoveAt(int index)
        {
            Monitor.Enter(this);
            this.Controls.RemoveAt(index);
            Monitor.Pulse(this);
            Monitor.Exit(this);
        }

        public void Clear()
        {
            Monitor.Enter(this);
            this.Controls.Clear();
            Monitor.Pulse(this);
            Monitor.Exit(this);
        }

        public bool Contains(IPlugins plug)
        {
            return this.Controls.Contains(plug as Control);
        }

        public void CopyTo(IPlugins[] array, int index)
        {
            this.Controls.CopyTo(array, index);
        }

        public int IndexOf(IPlugins plug)
        {
            return this.Controls.IndexOf(plug as Control);
        }

        public void CopyTo(Array array, int index)
        {
            this.Controls.CopyTo(array, index);
        }

        /// <summary>
        /// Counts every child control, including nested containers, so it can exceed the number of
        /// plug-ins.
        /// </summary>
        public int Count
        {
            get
            {
                return this.Controls.Count;
            }
        }

        /// <summary>
        /// Reports true, with SyncRoot as the panel itself, matching the Monitor lock that Add,
        /// Remove, RemoveAt and Clear take on this.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return true;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.Controls.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Maps the interface event onto the control's own KeyUp, so a child subscribed through
        /// ParentContainer receives this panel's key releases, including those it forwards from its
        /// own parent.
        /// </summary>
        event KeyEventHandler IContainerBase.KeyUp
        {
            add
            {
                this.KeyUp += value;
            }
            remove
            {
                this.KeyUp -= value;
            }
        }
        #endregion
    }
}
