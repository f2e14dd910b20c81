/*
 * Provides the main form that hosts plug-in containers and, through the static Instance, supplies
 * the background that panels with ParentType Main cut their regions from. The background is
 * composed into a form-sized bitmap and cached behind a static IsDraw flag that RefreshStyle and
 * non-minimized resizes clear. Child IPluginsContainer controls are registered by Style in a
 * public static dictionary. Child IPlugins controls form a plug-in list whose Switch shows one
 * plug-in and hides the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fitness.IDesign;
using System.Collections;
using System.Diagnostics;
using System.Threading;

namespace Fitness.Design
{
    /// <summary>
    /// 主容器
    /// </summary>
    public abstract class MainContainer : Form, IContainerBase
    {
        /// <summary>
        /// Static, so the cached composite counts as built for every MainContainer until
        /// RefreshStyle or a non-minimized resize clears it.
        /// </summary>
        protected static bool IsDraw=false;
        public Image _backImage;
        /// <summary>
        /// Fill color sampled from the source image; tempBackImage holds the composed result.
        /// </summary>
        Color c;
        Image tempBackImage;
        /// <summary>
        /// 创建背景图片,内部使用,不对外公开
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        private Image CreateBackImage(Image img)
        {
            // Null when no source image is set. The source must be a Bitmap of at least 2×2
            // pixels, because of the cast and the pixel read at (1, 1).
            if (_backImage==null)
            { return null; }
            if (IsDraw)
            {
                return tempBackImage;
            }
            IsDraw = true;
            Bitmap bmp = (Bitmap)this._backImage;
            c = bmp.GetPixel(1, 1);
            // The canvas is form-sized and filled with the sampled color; the image is drawn at
            // natural size, anchored bottom-left. Example: a 1000×700 form and an 800×200 image
            // put it at (0, 500), with the area above and to the right in the fill color.
            tempBackImage = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(tempBackImage))
            {
                g.Clear(c);
                g.DrawImage(img, 0, this.Height - img.Height, img.Width, img.Height);
            }
            return tempBackImage;
        }
        protected MainContainer()
        {
            // Maximizing then fills the primary screen's working area rather than the whole
            // screen.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            // The most recently constructed form becomes the background source for panels whose
            // ParentType is Main.
            Instance = this;
        }
        /// <summary>
        /// 刷新容器样式
        /// </summary>
        public virtual void RefreshStyle()
        {
            // Clearing the flag makes the next BackImage read rebuild the composite before
            // subscribed panels repaint.
            IsDraw = false;
            OnContainerInvalidate(new ContainerInvalidateArgs());
        }
        /// <summary>
        /// 内部使用不公开
        /// </summary>
        public static MainContainer Instance { get; set; }

        /// <summary>
        /// 容器背景图片（公开）
        /// </summary>
        public Image BackImage
        {
            get
            {
                // Returns the composed, form-sized image rather than the stored one; a newly set
                // value shows after the next rebuild.
                return CreateBackImage(_backImage);
            }
            set
            {
                _backImage = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // While minimized, both the cache reset and base handling, including raising
            // SizeChanged, are skipped.
            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            IsDraw = false;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Separate from PanelContainer's private map, so styles registered by panels and by the
        /// form live in different dictionaries.
        /// </summary>
        private static Dictionary<ContainerStyle, IPluginsContainer> _Containers;
        /// <summary>
        /// 容器集合
        /// </summary>
        public static Dictionary<ContainerStyle, IPluginsContainer> Containers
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
        public IPluginsContainer this[ContainerStyle type]
        {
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
                // Adds or overwrites without the duplicate check.
                Containers[type] = value;
            }
        }

        /// <summary>
        /// 按名称访问容器
        /// </summary>
        /// <param name="index">容器名称</param>
        public IPlugins this[string index]
        {
            get
            {
                // Linear search of direct children by Name; the first match is cast, which throws
                // if it is not an IPlugins, and null is returned when nothing matches.
                foreach (Control item in Controls)
                {
                    if (item.Name == index)
                    {
                        return (IPlugins)item;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 将容器注册到 Container
        /// </summary>
        public static IPluginsContainer RegContainer(ContainerStyle type, IPluginsContainer container)
        {
            // The first registration for a style wins; the returned container may differ from the
            // one passed.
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
            get;
            private set;
        }

        private IPlugins Add(Control plug)
        {
            Monitor.Enter(this);
            // Control.Contains also matches nested descendants, so such a plug-in is not added
            // again.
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
        /// A null plug is ignored. The new plug-in is shown before the others are hidden, and every
        /// other child that is a plug-in is hidden; other child controls are skipped.
        /// </summary>
        public void Switch(IPlugins plug)
        {
            if (plug != null)
            {
                this.Add(plug);
                plug.Show();
                // PanelContainer.Switch terminates the previous plug-in and checks HideOther; here
                // the previous Current is only replaced and hiding always follows.
                this.Current = plug;
                foreach (Control ctl in Controls)
                {
                    IPlugins item = ctl as IPlugins;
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

        public IPlugins this[int index]
        {
            get
            {
                return (IPlugins)this.Controls[index];
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.Controls.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                // Counts all child controls, container panels included.
                return this.Controls.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                // True, with SyncRoot as the form itself, the object that Add, Remove, RemoveAt
                // and Clear lock.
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

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is IPluginsContainer)
            {
                IPluginsContainer container = e.Control as IPluginsContainer;
                // On control add only the first container per style is registered; duplicates stay
                // children and are traced.
                if (!Containers.ContainsKey(container.Style))
                {
                    // Clearing first lets a PanelContainer child's ParentContainer setter see no
                    // parent and subscribe to this form's events.
                    container.ParentContainer = null;
                    container.ParentContainer = this;
                    Containers.Add(container.Style, container);
                }
                else
                {
                    Trace.WriteLine(string.Format("容器:{0} 类型重复!",container.Style));
                }
            }
            else if (e.Control is IPlugins)
            {
                Controls.Add(e.Control);
            }
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control is IPluginsContainer)
            {
                IPluginsContainer container = e.Control as IPluginsContainer;
                // Drops whichever entry holds the child's style.
                Containers.Remove(container.Style);
            }
            else if (e.Control is IPlugins)
            {
                Controls.Remove(e.Control);
            }
            base.OnControlRemoved(e);
        }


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
        private event ContainerInvalidateEventHandler _containerInvalidate;

        /// <summary>
        /// Raised by RefreshStyle; panels whose ParentContainer is this form refresh and repaint
        /// when it fires.
        /// </summary>
        protected virtual void OnContainerInvalidate(ContainerInvalidateArgs e)
        {
            if (this._containerInvalidate != null)
                this._containerInvalidate(this, e);
        }

        /// <summary>
        /// Maps the interface event onto Form.KeyUp, which child panels subscribe to through
        /// ParentContainer.
        /// </summary>
        event KeyEventHandler IContainerBase.KeyUp
        {
            add
            {
                base.KeyUp += value;
            }
            remove
            {
                base.KeyUp -= value;
            }
        }

    }
}
