/*
 * An abstract flow panel that hosts plugins, registers nested containers in a static table keyed
 * by their Style, and paints its background as a slice of an ancestor's image with optional tiled
 * bands on top. When a child container is added, this panel becomes its ParentContainer, and that
 * child then subscribes to this panel's invalidate and key-up events. A RefreshStyle call
 * therefore cascades down the tree of containers. Plugins are shown through Switch, which makes
 * one plugin Current and can hide the others. Add, Remove, RemoveAt and Clear lock on the instance
 * and pulse it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Framework.Utility;
using Fitness.Design.ContainerPlugins;
using Fitness.IDesign;

namespace Fitness.Design.ContainerBase
{
    public abstract class FlowLayoutContainer : FlowLayoutPanel, IPluginsContainer
    {

        #region End

        /// <summary>
        /// Backing delegate for the invalidate event; OnContainerInvalidate reads it directly.
        /// </summary>
        private ContainerInvalidateEventHandler _containerInvalidateHandler;

        /// <summary>
        /// The accessors retry a compare-and-swap so that handlers added or removed at the same
        /// moment from several threads are not lost.
        /// </summary>
        private event ContainerInvalidateEventHandler _containerInvalidate
        {
            add
            {
                ContainerInvalidateEventHandler newHandler;
                ContainerInvalidateEventHandler oldHandler;

                do
                {
                    oldHandler = _containerInvalidateHandler;

                    // Combine builds a new invocation list and leaves oldHandler as it was, so the
                    // field can be swapped in one step.
                    newHandler = (ContainerInvalidateEventHandler)Delegate.Combine(oldHandler, value);

                }
                // CompareExchange returns what the field held; if that is no longer oldHandler,
                // another thread got in first and the loop rebuilds from the new value.
                while (System.Threading.Interlocked.CompareExchange<ContainerInvalidateEventHandler>(
                    ref _containerInvalidateHandler, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                ContainerInvalidateEventHandler newHandler;
                ContainerInvalidateEventHandler oldHandler;

                do
                {
                    oldHandler = _containerInvalidateHandler;

                    // Removing a handler that was never added returns the same list, so the swap
                    // succeeds and the loop ends.
                    newHandler = (ContainerInvalidateEventHandler)Delegate.Remove(oldHandler, value);

                }
                while (System.Threading.Interlocked.CompareExchange<ContainerInvalidateEventHandler>(
                    ref _containerInvalidateHandler, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// Public face of the event; each subscription goes through the lock-free accessors above.
        /// </summary>
        public event ContainerInvalidateEventHandler ContainerInvalidate
        {
            add { _containerInvalidate += value; }
            remove { _containerInvalidate -= value; }
        }

        /// <summary>
        /// Child containers subscribed through the ParentContainer setter receive this call and
        /// refresh themselves in turn.
        /// </summary>
        protected virtual void OnContainerInvalidate(ContainerInvalidateArgs e)
        {
            if (_containerInvalidateHandler != null)
            {
                _containerInvalidateHandler(this, e);
            }
        }

        #region Draw Layout

        #region Position

        /// <summary>
        /// Thickness of the top or left band, 0 when NearImage is null; farHeight, nearWidth and
        /// farWidth follow the same rule for their bands.
        /// </summary>
        private int nearHeight {
            get {

                return (NearImage == null) ? 0 : NearImage.Height;
            }
        }

        private int farHeight {
            get {
                return (FarImage == null) ? 0 : FarImage.Height;
            }
        }

        private int nearWidth
        {
            get { return (NearImage == null)?0:NearImage.Width;}
        }

        private int farWidth
        {
            get
            {
                return (FarImage == null) ? 0 : FarImage.Width;
            }
        }

        /// <summary>
        /// The control's position on the form, computed by Tools.GetFormPoint on first read and
        /// cached in tempPoint. Point.Empty means "not computed", so a control really at (0,0) is
        /// recomputed on each read. Nothing in this class resets tempPoint, so after a move the
        /// first position is still used.
        /// </summary>
        private Point P
        {
            get
            {
                if(tempPoint == Point.Empty)
                {
                    tempPoint = Tools.GetFormPoint(this);
                }
                return tempPoint;
            }
        }
        /// <summary>
        /// 指向父对象
        /// </summary>
        private IContainerBase ImageContainer
        {
            // For Main, this is the shared MainContainer.Instance; otherwise it is
            // ParentContainer, which can be null, and OnPaintBackground checks for that.
            get { return (ParentType == ParentContainerType.Main) ? MainContainer.Instance : ParentContainer; }
        }
        #endregion

        #region temp canvas
        /// <summary>
        /// Off-screen buffer the size of the control, created on first use. OnSizeChanged drops it
        /// so that the next paint makes one at the new size.
        /// </summary>
        private Image tmpImage
        {
            get
            {
                if (_tmpImage == null)
                {
                    _tmpImage = new Bitmap(Width, Height);
                }
                return _tmpImage;
            }
        }

        #endregion
        #endregion

        #endregion

        #region Static

        /// <summary>
        /// Static, so every container of every subclass shares one table and each Style can be
        /// registered once per process. It is created on first read, without a lock.
        /// </summary>
        private static Dictionary<ContainerStyle,IPluginsContainer> Containers
        {
            get
            {
                if(_Containers == null)
                {
                    _Containers = new Dictionary<ContainerStyle, IPluginsContainer>();
                }
                return FlowLayoutContainer._Containers;
            }

        }

        #endregion

        #region Override Oprates

        /// <summary>
        /// User painting with optimized double buffering routes OnPaintBackground through a buffer.
        /// Main is the default background source.
        /// </summary>
        protected FlowLayoutContainer()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Opaque, false);
            ParentType = ParentContainerType.Main;
        }

        /// <summary>
        /// A child container is registered under its Style and parented to this panel. A second
        /// container with a Style already in the table is only traced: it is not registered and not
        /// parented.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            IPluginsContainer container =e.Control as IPluginsContainer;
            if(container != null )
            {
                if(!Containers.ContainsKey(container.Style))
                {
                    // Clearing first makes the setter see a null parent, which is the only case in
                    // which it subscribes to this panel's events.
                    container.ParentContainer = null;
                    container.ParentContainer = this;
                    Containers.Add(container.Style,container);
                }
                else
                {
                    Trace.WriteLine(string.Format("容器{0}类型重复!",container.Style.ToString()));
                }
                // Containers are not treated as plugins.
                return;
            }
            IPlugins plug = e.Control as IPlugins;
            if (plug != null )
            {
                this.Controls.Add(plug as System.Windows.Forms.Control);
            }
        }

        /// <summary>
        /// The key is removed by Style alone, without checking which instance is stored under it.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            IPluginsContainer container = e.Control as IPluginsContainer;
            if (container != null)
            {
                Containers.Remove(container.Style);
            }
            else
            {
                IPlugins plug = e.Control as IPlugins;
                if (plug != null)
                {
                    this.Controls.Remove(plug as System.Windows.Forms.Control);
                }
            }
            base.OnControlRemoved(e);
        }

        /// <summary>
        /// Drops the buffer and repaints before the base raises SizeChanged.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            _tmpImage = null;
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        #endregion

        #region IPluginsContainer

        /// <summary>
        /// Key under which this container is stored in the static table.
        /// </summary>
        public abstract ContainerStyle Style { get; }


        private bool _drawContainerBack = true;

        #region Properties

        private Image _tmpImage;

        private Image _backImage;
        private LayoutImage _farImage = new LayoutImage();
        private LayoutImage _centerImage = new LayoutImage();
        private LayoutImage _nearImage = new LayoutImage();
        private DirectionType _directionLayout = DirectionType.Vertical;
        private ParentContainerType _parentType;
        private IContainerBase _parentContainer;

        /// <summary>
        /// 获取或设置画布类型属性
        /// </summary>
        [Category("绘制属性")]
        [Description("获取或设置绘制容器背景类型属性")]
        [Browsable(true)]
        [DefaultValue(typeof(ParentContainerType), "Main")]
        public ParentContainerType ParentType
        {
            get { return _parentType; }
            set
            {
                // Changing the background source repaints at once, as the BackImage,
                // DrawContainerBack and DirectionLayout setters also do.
                _parentType = value;
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// 获取或设置父容器属性
        /// </summary>
        [Browsable(false)]
        public IContainerBase ParentContainer
        {
            get { return _parentContainer; }
            // Events are wired only when going from no parent to a parent. The -= before += keeps
            // one subscription per parent. Setting a different parent while one is set neither
            // subscribes to the new one nor unsubscribes from the old one. Setting null first
            // resets this.
            set
            {
                if (value != null && _parentContainer == null)
                {
                    value.ContainerInvalidate -= value_ContainerInvalidate;
                    value.ContainerInvalidate += value_ContainerInvalidate;
                    value.KeyUp -= value_KeyUp;
                    value.KeyUp += value_KeyUp;
                }
                _parentContainer = value;
            }
        }

        /// <summary>
        /// 获取或设置容器背景属性
        /// </summary>
        [Browsable(true)]
        [Category("绘制属性")]
        [DefaultValue(null)]
        [Description("获取或设置容器背景属性")]
        public Image BackImage
        {
            get { return _backImage; }
            set
            {
                _backImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置绘制容器背景属性
        /// </summary>
        [Browsable(true)]
        [Category("绘制属性")]
        [DefaultValue(true)]
        [Description("获取或设置绘制容器背景属性,true 为绘制容器背景,false 为不绘制容器背景")]
        public bool DrawContainerBack
        {
            get { return _drawContainerBack; }
            set
            {
                _drawContainerBack = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置容器图片布局方向
        /// </summary>
        [Category("绘制属性")]
        [Browsable(true)]
        [DefaultValue(typeof(DirectionType), "Vertical")]
        [Description("获取或设置容器图片布局方向")]
        public DirectionType DirectionLayout
        {
            get { return _directionLayout; }
            set
            {
                _directionLayout = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置NearImage,当ImageLayout为 Horizontal 时此图绘制在左面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在上面并可以根据宽度平铺
        /// </summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("绘制属性")]
        [Description("获取或设置NearImage,当ImageLayout为 Horizontal 时此图绘制在左面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在上面并可以根据宽度平铺")]
        public LayoutImage NearImage
        {
            get { return _nearImage; }
            set
            {
                // Unlike the other drawing properties, this setter, like those of CenterImage and
                // FarImage, does not invalidate; the new image appears on the next paint.
                _nearImage = value;
            }
        }

        /// <summary>
        /// 获取或设置CenterImage,此图绘制在中间并可以根据高度或宽度平铺
        /// </summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("绘制属性")]
        [Description("获取或设置CenterImage,此图绘制在中间并可以根据高度或宽度平铺")]
        public LayoutImage CenterImage
        {
            get { return _centerImage; }
            set
            {
                _centerImage = value;
            }
        }

        /// <summary>
        /// 获取或设置FarImage,当ImageLayout为 Horizontal 时此图绘制在右面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在下面并可以根据宽度平铺
        /// </summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("绘制属性")]
        [Description("获取或设置FarImage,当ImageLayout为 Horizontal 时此图绘制在右面并可以根据高度平铺,当ImageLayout为 Vertical 时此图绘制在下面并可以根据宽度平铺")]
        public LayoutImage FarImage
        {
            get { return _farImage; }
            set
            {
                _farImage = value;
            }
        }

        #endregion

        /// <summary>
        /// 是否隐藏其他插件
        /// </summary>
        public bool HideOther{get;set;}

        /// <summary>
        /// 刷新客户端界面及样式
        /// </summary>
        public virtual void RefreshStyle()
        {
            ContainerStyle style = Style;
            // Children subscribed through ParentContainer run their own RefreshStyle, so the
            // refresh spreads down the whole tree.
            OnContainerInvalidate(new ContainerInvalidateArgs());
        }

        /// <summary>
        /// Called when the parent refreshes: pass the refresh on to this panel's own children, then
        /// repaint this panel.
        /// </summary>
        private void value_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            RefreshStyle();
            this.Invalidate();
        }

        private void value_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-raises the parent's key-up here, so this panel's subscribers, including its child
            // containers, get it as well.
            this.OnKeyUp(e);
        }

        #region Draw

        private Image _tmpbmp;

        /// <summary>
        /// Scratch bitmap the size of the ancestor's BackImage, created once the image exists. It
        /// is not rebuilt if that image later changes size.
        /// </summary>
        private Image tmpbmp
        {
            get
            {
                if (_tmpbmp == null && ImageContainer.BackImage != null)
                {
                    _tmpbmp = new Bitmap(ImageContainer.BackImage.Size.Width,ImageContainer.BackImage.Size.Height);
                }
                return _tmpbmp;
            }
        }

        /// <summary>
        /// X offset into the ancestor's image. It is the form position when the image is at least
        /// as wide as the control, otherwise 0. Example: image 800 wide, control 300 wide at form X
        /// 120 gives 120; with an image 200 wide it gives 0. imageY does the same vertically.
        /// </summary>
        private int imageX
        {
            get
            {
                Size fsize = ImageContainer.BackImage.Size;
                return (fsize.Width >= Size.Width) ? P.X : 0;
            }
        }

        private int imageY
        {
            get
            {
                Size fsize = ImageContainer.BackImage.Size;
                return (fsize.Height >= Size.Height) ? P.Y : 0;
            }
        }
        private Point tempPoint;
        /// <summary>
        /// Paints the part of the ancestor's background that lies under this control, so the panel
        /// looks see-through. With a layout direction, the result is built in tmpImage, the bands
        /// are drawn over it, and tmpImage is then drawn in one step.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (DrawContainerBack && ImageContainer != null && ImageContainer.BackImage != null)
            {
                if(DirectionLayout == DirectionType.None)
                {
                    // With no bands, the matching form-position region of the ancestor's image is
                    // copied straight to the screen.
                    e.Graphics.DrawImage(ImageContainer.BackImage, new Rectangle(new Point(0, 0), Size), new Rectangle(P, Size), GraphicsUnit.Pixel);
                }
                else
                {
                    using (Graphics g = Graphics.FromImage(tmpImage))
                    {
                        Size fsize = ImageContainer.BackImage.Size;
                        // If the ancestor's image is smaller than the control in either dimension,
                        // a copy of it is tiled over the whole control instead of being cut at the
                        // control's position.
                        if (fsize.Width < Size.Width || fsize.Height < Size.Height)
                        {
                            if (tmpbmp != null)
                            {
                                using (Graphics g2 = Graphics.FromImage(tmpbmp))
                                {
                                    g2.DrawImage(ImageContainer.BackImage, new Rectangle(new Point(0, 0), tmpbmp.Size), new Rectangle(new Point(imageX, imageY), tmpbmp.Size), GraphicsUnit.Pixel);
                                }
                                this.DrawParentImage(g, tmpbmp, new Rectangle(new Point(0, 0), Size));
                            }
                        }
                        else
                        {
                            g.DrawImage(ImageContainer.BackImage, new Rectangle(new Point(0, 0), Size), new Rectangle(P, Size), GraphicsUnit.Pixel);
                        }
                        // Vertical bands: near on top, far at the bottom, center in between.
                        // Example: Height 100, nearHeight 20, farHeight 10 gives near at y 0 with
                        // height 20, center at y 20 with height 70, far at y 90 with height 10.
                        if (DirectionLayout == DirectionType.Vertical)
                        {
                            DrawImageLayout(g,
                                new Rectangle(new Point(0, 0), new Size(Width, nearHeight)),
                                new Rectangle(new Point(0, nearHeight), new Size(Width, Height - nearHeight - farHeight)),
                                new Rectangle(new Point(0, Height - farHeight), new Size(Width, farHeight)));
                        }
                        else
                        {
                            // Any non-vertical direction uses columns: near on the left, far on
                            // the right, center taking the rest of the width.
                            DrawImageLayout(g,
                                new Rectangle(new Point(0,0), new Size(nearWidth, Height)),
                                new Rectangle(new Point(nearWidth,0), new Size(Width - nearWidth- farWidth, Height)),
                                new Rectangle(new Point(Width - farWidth, 0), new Size(farWidth, Height)));
                        }
                    }
                    // The buffer matches Size, so it is drawn 1:1.
                    e.Graphics.DrawImage(tmpImage, new Rectangle(new Point(0, 0), Size));
                }

            }
            else
            {
                // Without drawing enabled, a background source or an image, the panel paints its
                // normal background.
                base.OnPaintBackground(e);
            }
        }

        /// <summary>
        /// Moving the brush to the rectangle's corner starts the tiling there instead of at the
        /// graphics origin.
        /// </summary>
        private void DrawParentImage(Graphics g, Image img, Rectangle rect)
        {
            using (TextureBrush tb = new TextureBrush(img, WrapMode.Tile))
            {
                tb.TranslateTransform(rect.X, rect.Y);
                g.FillRectangle(tb, rect);
            }
        }

        /// <summary>
        /// A band is drawn only when its LayoutImage exists, has an Image and is Visible. The order
        /// is near, center, far, so a later band covers an earlier one where they overlap. Each
        /// brush is moved to its band's corner so the tiling lines up with the band.
        /// </summary>
        private void DrawImageLayout(Graphics g, Rectangle nearRect, Rectangle centerRect, Rectangle farRect)
        {
            
            if (NearImage != null && NearImage.Image != null && NearImage.Visible)
            {
                using (TextureBrush texture = new TextureBrush(NearImage.Image, WrapMode.Tile))
                {
                    texture.TranslateTransform(nearRect.X, nearRect.Y);
                    g.FillRectangle(texture, nearRect);
                }
            }
            if (CenterImage != null && CenterImage.Image != null && CenterImage.Visible)
            {
                using (TextureBrush texture = new TextureBrush(CenterImage.Image, WrapMode.Tile))
                {
                    texture.TranslateTransform(centerRect.X, centerRect.Y);
                    g.FillRectangle(texture, centerRect);
                }
            }
            if (FarImage != null && FarImage.Image != null && FarImage.Visible)
            {
                using (TextureBrush texture = new TextureBrush(FarImage.Image, WrapMode.Tile))
                {
                    texture.TranslateTransform(farRect.X, farRect.Y);
                    g.FillRectangle(texture, farRect);
                }
            }
        }

        /// <summary>
        /// Backing field for Containers.
        /// </summary>
        private static Dictionary<ContainerStyle, IPluginsContainer> _Containers;

        #endregion

        #endregion

        #region IPluginsFactory

        /// <summary>
        /// 获取插件容器
        /// </summary>
        /// <param name="type">插件类型</param>
        public IPluginsContainer this[ContainerStyle type]
        {
            // Returns null for an unregistered style instead of throwing.
            get
            {
                if (!Containers.ContainsKey(type))
                {
                    return null;
                }
                return Containers[type];
            }
            set
            {
                // Adds or replaces the entry without the lock that RegContainer takes.
                Containers[type] = value;
            }
        }

        public IPlugins this[string name]
        {
            get
            {
                // Searches direct children only and takes the first match. The cast throws if that
                // control does not implement IPlugins.
                Control[] controls = this.Controls.Find(name, false);
                if (controls.Length > 0)
                {
                    return (IPlugins)controls[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Registers only when the style is free, and returns whatever is stored under the style
        /// afterwards. This can be an earlier instance rather than the one passed in. Pulse wakes a
        /// thread waiting on the table and is legal here because the lock is held. The final read
        /// is done outside the lock.
        /// </summary>
        public static IPluginsContainer RegContainer(ContainerStyle type, IPluginsContainer container)
        {
            lock (Containers)
            {
                if (!Containers.ContainsKey(type))
                {
                    Containers.Add(type, container);
                }

                Monitor.Pulse(Containers);
            }

            return Containers[type];
        }


        /// <summary>
        /// 获取指定类型的插件容器
        /// </summary>
        /// <returns></returns>
        public static IPluginsContainer GetContainer(ContainerStyle type)
        {
            if (!Containers.ContainsKey(type))
            {
                return null;
            }
            return Containers[type];
        }

        #endregion

        #region IPluginsController

        /// <summary>
        /// Set only by Switch.
        /// </summary>
        public IPlugins Current { get; private set; }

        private IPlugins Add(Control plug)
        {
            lock (this)
            {
                // The argument is typed Control, so this resolves to the inherited
                // Control.Contains rather than the IPlugins overload.
                if(!Contains(plug))
                {
                    Controls.Add(plug);
                }
                    Monitor.Pulse(this);
            }
            // Returns null when the control does not implement IPlugins.
            return plug as IPlugins;
        }

        public IPlugins Add(IPlugins plug)
        {
            return Add(plug as Control);
        }
        /// <summary>
        /// A null plugin does nothing. The new plugin is added if needed and shown before the
        /// previous Current is terminated. Switching to the plugin that is already current does not
        /// terminate it.
        /// </summary>
        public void Switch(IPlugins plug)
        {
            if (plug == null) return;

            Add(plug);
            plug.Show();
            if (Current != null && !plug.Equals(Current))
            {
                Current.Terminate();
            }

            Current = plug;
            if(HideOther)
            {
                // Only children that implement IPlugins are hidden; any other child control is
                // skipped.
                foreach (Control ctl in this.Controls)
                {
                    IPlugins item = ctl as IPlugins;
                    if (item != null && !item.Equals(plug))
                    {
                        item.Hide();
                    }
                }
            }
        }
        /// <summary>
        /// Runs under the same lock and pulse as Add. Current is not cleared here, even when it is
        /// the plugin removed.
        /// </summary>
        public void Remove(IPlugins plug)
        {
            lock (this)
            {
                Controls.Remove(plug as Control);
                Monitor.Pulse(this);
            }
        }
        public void RemoveAt(int index)
        {
            lock (this)
            {
                Controls.RemoveAt(index);
                Monitor.Pulse(this);
            }
        }
        /// <summary>
        /// The collection removes each child in turn, so OnControlRemoved runs for each one and
        /// nested containers leave the static table.
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                Controls.Clear();
                Monitor.Pulse(this);
            }
        }
        public bool Contains(IPlugins plug)
        {
            return Controls.Contains(plug as Control);
        }
        public void CopyTo(IPlugins[] array, int index)
        {
            // Copies every child control into the array, so each child must be storable as
            // IPlugins.
            Controls.CopyTo(array, index);
        }
        public int IndexOf(IPlugins plug)
        {
            return Controls.IndexOf(plug as Control);
        }

        public IPlugins this[int index]
        {
            // Casts without checking, so an index pointing at a control that does not implement
            // IPlugins throws.
            get { return (IPlugins)Controls[index]; }
        }

        public void CopyTo(Array array, int index)
        {
            Controls.CopyTo(array, index);
        }

        public int Count
        {
            get { return Controls.Count; }
        }

        public bool IsSynchronized
        {
            // Reports synchronized, and SyncRoot is the instance, which is the same object Add,
            // Remove, RemoveAt and Clear lock on.
            get { return true; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        #endregion

        #region IEnumerable

        public IEnumerator GetEnumerator()
        {
            // Enumerates all child controls, nested containers included, not only plugins.
            return Controls.GetEnumerator();
        }

        #endregion

        #region IContainerBase

        /// <summary>
        /// Maps the interface event onto the control's own KeyUp, which is where value_KeyUp raises
        /// key-ups passed down from a parent.
        /// </summary>
        event KeyEventHandler IContainerBase.KeyUp
        {
            add { KeyUp += value; }
            remove { KeyUp -= value; }
        }

        #endregion
    }
}
