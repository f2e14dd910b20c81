/*
 * Draws a scrollable vertical list of fixed-height rows, each holding cells cloned from the
 * template fields in FieldItems, and turns mouse and arrow-key input into selection, hover and
 * click events. Rows come from code adding to Items or from DataSource: UpdateDataBindings adds
 * one row per list element, the Items ItemAdded handler gives each row its field clones, and
 * DataBindingItem copies matching properties into text, button and image cells. Selection lives in
 * selectedItem and selectedIndex, which the selection setters, the collection handlers and the key
 * handler keep in step, while DrawSelectedItem repaints only the affected rows. Hit testing and
 * scrolling share one row pitch, ItemHeight + Padding.Top, and between BeginInit and EndInit
 * binding waits until EndInit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ListBarControl
{
    /// <summary>
    /// Designer attributes: ItemClick is the default event and FieldItems the default property
    /// shown in the property grid.
    /// </summary>
    [Description("自定义列表控件")]
    [DefaultProperty("FieldItems")]
    [ComVisible(true)]
    [ToolboxBitmap(typeof(ListBar), "Resources.ListBar.bmp")]
    [ToolboxItemFilter("List")]
    [ToolboxItem(true)]
    [DefaultEvent("ItemClick")]
    public class ListBar : ScrollableControl, ISupportInitialize
    {
        /// <summary>
        /// Public accessors forward to the private _itemClick event. It is raised through
        /// row_ItemClick whenever a row reports its own click.
        /// </summary>
        public event ItemClickEventHandler ItemClick
        {
            add
            {
                _itemClick += value;
            }
            remove
            {
                _itemClick -= value;
            }
        }

        /// <summary>
        /// Raised for clicks on button cells; every cell with RegClickEvent set is wired to
        /// obj_ItemButtonClick when it is cloned into a row.
        /// </summary>
        public event ItemButtonClickEventHandler ItemButtonClick
        {
            add
            {
                _itemButtonClick += value;
            }
            remove
            {
                _itemButtonClick -= value;
            }
        }

        /// <summary>
        /// Raised only by OnDoubleClick, for an enabled row under a left-button double click;
        /// unlike ItemClick it is not relayed from a row event.
        /// </summary>
        public event ItemDoubleClickEventHandler ItemDoubleClick
        {
            add
            {
                _itemDoubleClick += value;
            }
            remove
            {
                _itemDoubleClick -= value;
            }
        }

        /// <summary>
        /// Raised before the stored selection changes, so a handler still reads the old row through
        /// SelectedItem; the args are built from the new item, the old item, the new index and the
        /// old index, in that order.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                _selectionChanged += value;
            }
            remove
            {
                _selectionChanged -= value;
            }
        }

        #region 事件相关

        [DescriptionAttribute("数据源")]
        [AttributeProvider(typeof(IListSource))]
        [Category("Data")]
        public object DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                IsInitDataSource = true;
                _dataSource = value;
                if (IsValidDataSource(value) == false)
                    return;
                // Existing rows are dropped first so rebinding replaces the list instead of
                // appending to it; with a null source the list ends up empty because
                // UpdateDataBindings returns at once.
                Items.Clear();
                UpdateDataBindings();
                // The first bound row becomes selected through the SelectedIndex setter, which
                // raises SelectionChanged. During BeginInit/EndInit nothing has been added at this
                // point, so no row is selected here.
                if (Items.Count > 0)
                    SelectedIndex = 0;
                IsInitDataSource = false;
            }
        }

        [Category("Layout")]
        [DescriptionAttribute("Item子项高度!")]
        public int ItemHeight
        {
            set
            {
                // Heights below 18 are raised to 18, so 10 becomes 18 and 25 stays 25; the scroll
                // range is then recomputed from the new height.
                if (value > 18)
                    itemHeight = value;
                else
                    itemHeight = 18;
                SetScrollBar();
                return;
            }
            get
            {
                return itemHeight;
            }
        }

        [DefaultValue(typeof(BorderStyle), "None")]
        [DescriptionAttribute("边框样式!")]
        [Category("Layout")]
        public BorderStyle BorderStyle
        {
            set
            {
                // Only a real change calls UpdateStyles; the border itself comes from the
                // CreateParams override, which reads borderStyle.
                if (borderStyle != value)
                {
                    borderStyle = value;
                    UpdateStyles();
                }
            }

            get
            {
                return borderStyle;
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        [DefaultValue(true)]
        [DescriptionAttribute("是否使用颜色交替,使用为true,不使用为false,当不使用时所有行颜色统使用ItemNormalOne...颜色.")]
        [Category("Appearance")]
        public bool IsAlternating
        {
            get { return _isAlternating; }
            set
            {
                _isAlternating = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Each row-colour setter repaints the whole control; this class only stores the colours
        /// and never draws with them itself.
        /// </summary>
        [Description("第一行默认颜色一")]
        [Category("Appearance")]
        public Color ItemNormalOneDark
        {
            get { return _itemNormalOneDark; }
            set
            {
                _itemNormalOneDark = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DescriptionAttribute("第一行默认颜色二")]
        public Color ItemNormalOneLight
        {
            get { return _itemNormalOneLight; }
            set
            {
                _itemNormalOneLight = value;
                Invalidate();
            }
        }

        [Description("第二行默认颜色一")]
        [Category("Appearance")]
        public Color ItemNormalTwoDark
        {
            get { return _itemNormalTwoDark; }
            set
            {
                _itemNormalTwoDark = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DescriptionAttribute("第二行默认颜色二")]
        public Color ItemNormalTwoLight
        {
            get { return _itemNormalTwoLight; }
            set
            {
                _itemNormalTwoLight = value;
                Invalidate();
            }
        }

        [Description("悬停颜色一")]
        [Category("Appearance")]
        public Color ItemHoverDark
        {
            get { return _itemHoverDark; }
            set
            {
                _itemHoverDark = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DescriptionAttribute("悬停颜色二")]
        public Color ItemHoverLight
        {
            get { return _itemHoverLight; }
            set
            {
                _itemHoverLight = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DescriptionAttribute("选中颜色一")]
        public Color ItemSelectedDark
        {
            get { return _itemSelectedDark; }
            set
            {
                _itemSelectedDark = value;
                Invalidate();
            }
        }

        [Description("选中颜色二")]
        [Category("Appearance")]
        public Color ItemSelectedLight
        {
            get { return _itemSelectedLight; }
            set
            {
                _itemSelectedLight = value;
                Invalidate();
            }
        }

        [Browsable(false)]
        public ListBarItem SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // Setting null while nothing is selected does nothing and raises no event.
                if (value == null && selectedItem == null)
                    return;
                // Clearing raises SelectionChanged with a new index of -1 before any flags change.
                if (value == null && selectedItem != null)
                {
                    OnSelectionChanged(new SelectionChangedArgs(value, selectedItem, -1, Items.IndexOf(selectedItem)));
                    selectedIndex = -1;
                }
                else if (value != null && selectedItem == null)
                {
                    if (value.Equals(selectedItem))
                    {
                        return;
                    }
                    OnSelectionChanged(new SelectionChangedArgs(value, selectedItem, Items.IndexOf(value), -1));
                }
                else if (value != null && selectedItem != null)
                {
                    // Reselecting the same row returns before any event or repaint.
                    if (value.Equals(selectedItem))
                    {
                        return;
                    }
                    OnSelectionChanged(
                        new SelectionChangedArgs(value, selectedItem, Items.IndexOf(value), Items.IndexOf(selectedItem)));
                }

                // Flags are flipped here and again inside DrawSelectedItem, which also invalidates
                // just the two rows involved.
                if (selectedItem != null)
                    selectedItem.IsSelected = false;
                if (value != null)
                    value.IsSelected = true;

                DrawSelectedItem(selectedItem, value);
                selectedItem = value;
                // IndexOf gives -1 for null, so clearing the selection also leaves the stored
                // index at -1.
                selectedIndex = Items.IndexOf(value);
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                // Clamps a stale index to the last row: with 3 rows and a stored 5 it returns 2;
                // with no rows it returns -1.
                return Items.Count > selectedIndex ? selectedIndex : Items.Count - 1;
            }
            set
            {
                // An empty list, or the index already selected, changes nothing and raises no
                // event.
                if (Items.Count <= 0) return;
                if (value == selectedIndex) return;
                // IsMoveUp records the direction for the scrolling step at the end of this setter.
                IsMoveUp = value < selectedIndex;
                // Out-of-range values clamp: -2 selects row 0, and 7 with four rows selects row 3;
                // the event carries the clamped item and index.
                if (value < 0 || value >= Items.Count)
                {
                    if (value < 0)
                    {
                        OnSelectionChanged(new SelectionChangedArgs(Items[0], selectedItem, 0, selectedIndex));
                        selectedIndex = 0;
                        selectedItem = Items[0];
                    }
                    else
                    {
                        OnSelectionChanged(new SelectionChangedArgs(Items[Items.Count - 1], selectedItem, Items.Count - 1, selectedIndex));
                        selectedIndex = Items.Count - 1;
                        selectedItem = Items[Items.Count - 1];
                    }
                }
                else if (selectedIndex >= 0 && selectedIndex < Items.Count)
                {
                    // Usual case with a valid current index: the previous row is looked up by that
                    // index, unselected, and both rows are repainted.
                    if (selectedItem != null)
                        selectedItem.IsSelected = false;
                    Items[value].IsSelected = true;

                    OnSelectionChanged(new SelectionChangedArgs(Items[value], selectedIndex == -1 ? null : Items[selectedIndex], value, selectedIndex));
                    DrawSelectedItem(selectedIndex == -1 ? null : Items[selectedIndex], Items[value]);
                    selectedItem = Items[value];
                    selectedIndex = value;
                }
                else
                {
                    // No valid current index, such as -1 after a clear, so the event has no
                    // previous item.
                    OnSelectionChanged(new SelectionChangedArgs(Items[value], null, value, -1));
                    Items[value].IsSelected = true;
                    DrawSelectedItem(null, Items[value]);
                    selectedItem = Items[value];
                    selectedIndex = value;
                }
                // Scrolls the new row to the top when its index reaches the number of rows that
                // fit in Height, or whenever the selection moved up. With Height 100 and
                // ItemHeight + Margin.Top of 43 that number is 2, so index 2 scrolls to 2 *
                // (ItemHeight + Padding.Top), while moving down within rows 0 and 1 leaves the
                // scroll alone.
                if (value >= Height / (ItemHeight + Margin.Top))
                {
                    AutoScrollPosition = new Point(0, value * (ItemHeight + Padding.Top));
                }
                else if (IsMoveUp)
                {
                    AutoScrollPosition = new Point(0, value * (ItemHeight + Padding.Top));
                }
            }
        }

        public bool ShowSelectedItem
        {
            get { return _showSelectedItem; }
            set
            {
                _showSelectedItem = value;
                Invalidate();
            }
        }

        [Browsable(false)]
        private ListBarItem HoveredItem
        {
            get
            {
                return hoveredItem;
            }
            // The new row is flagged as hovering; clearing the flag on the old row and repainting
            // it is left to OnMouseMove and OnMouseLeave.
            set
            {
                if (hoveredItem != null)
                    hoveredItem.MouseUp((EventArgs.Empty) as MouseEventArgs);
                hoveredItem = value;
                if (hoveredItem != null)
                    hoveredItem.IsHovering = true;
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the rows themselves. The instance is
        /// readonly, and its events drive all row bookkeeping in this class.
        /// </summary>
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Item集合")]
        [Browsable(true)]
        public ListBarItemCollection Items
        {
            get
            {
                return _items;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        [Description("字段集合")]
        [Category("Data")]
        public ListBarFieldCollection FieldItems
        {
            get
            {
                return _fieldItems;
            }
        }

        #endregion

        #region Item
        private object _dataSource;
        /// <summary>
        /// True between BeginInit and EndInit; UpdateDataBindings does nothing while it is set.
        /// </summary>
        private bool _Initializing;
        /// <summary>
        /// Index of the row drawn as hovered, -1 for none; OnMouseMove compares it with the
        /// hit-tested index so a row is only re-flagged when the pointer enters it.
        /// </summary>
        private int hoveringItemIndex = -1;
        private readonly ListBarItemCollection _items;
        private ListBarItem selectedItem;
        /// <summary>
        /// -1 means no selection.
        /// </summary>
        private int selectedIndex = -1;

        private int itemHeight;//ITEM高度
        private readonly ListBarFieldCollection _fieldItems;
        private ListBarItem hoveredItem;
        private Color _itemNormalOneDark = Color.FromArgb(234, 240, 207);
        private Color _itemNormalOneLight = Color.FromArgb(234, 240, 207);
        private Color _itemNormalTwoDark = Color.FromArgb(200, 240, 200);
        private Color _itemNormalTwoLight = Color.FromArgb(200, 240, 200);
        private Color _itemHoverDark = Color.FromArgb(255, 255, 220);
        private Color _itemHoverLight = Color.FromArgb(255, 255, 220);
        private Color _itemSelectedDark = Color.FromArgb(251, 230, 148);
        private Color _itemSelectedLight = Color.FromArgb(251, 230, 148);

        /// <summary>
        /// Running row index handed to each row during OnPaint.
        /// </summary>
        private int DrawIndex;

        private BorderStyle borderStyle;
        #endregion

        #region 事件
        private ItemDoubleClickEventHandler _itemDoubleClick;
        #endregion

        /// <summary>
        /// The add and remove accessors of these private events are Synchronized, so subscribing
        /// and unsubscribing lock the control instance.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private event ItemButtonClickEventHandler _itemButtonClick;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private event ItemClickEventHandler _itemClick;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private event SelectionChangedEventHandler _selectionChanged;

        /// <summary>
        /// CurrencyManager for the current source; handlers are moved only when BindingContext
        /// hands back a different instance.
        /// </summary>
        protected System.Windows.Forms.CurrencyManager dataManager;

        private Color _borderColor;
        /// <summary>
        /// Set by the SelectedIndex setter when the new index is smaller than the old one; it makes
        /// that setter scroll the row to the top.
        /// </summary>
        private bool IsMoveUp;

        /// <summary>
        /// Starts true; the DataSource setter raises it while it clears and rebinds and lowers it
        /// at the end of a valid bind.
        /// </summary>
        public bool IsInitDataSource = true;

        private bool _isAlternating = true;

        private bool _showSelectedItem;

        #region init

        public ListBar()
        {
            InitializeComponent();

            // Both collections are created and wired before anything can add rows or fields,
            // because the handlers below build each row's cells.
            _items = new ListBarItemCollection(this);
            _items.ItemClear += _items_ClearEvent;
            _items.ItemAdded += _items_ItemAdded;
            _items.ItemRemoved += _items_ItemRemoved;
            _items.ItemChanged += _items_ItemChanged;

            _fieldItems = new ListBarFieldCollection(this);
            _fieldItems.ItemClear += _fieldItems_ItemClear;
            _fieldItems.ItemAdded += _fieldItems_ItemAdded;
            _fieldItems.ItemRemoved += _fieldItems_ItemRemoved;
            _fieldItems.ItemChanged += _fieldItems_ItemChanged;

            itemHeight = 40;

            // UserMouse leaves mouse handling to the On* overrides below, DoubleBuffer with
            // AllPaintingInWmPaint paints each frame in one pass, and ResizeRedraw repaints on
            // every size change.
            SetStyle(ControlStyles.ResizeRedraw
                                | ControlStyles.Selectable
                                | ControlStyles.UserMouse
                                | ControlStyles.AllPaintingInWmPaint
                                | ControlStyles.DoubleBuffer, true);
            // Padding.Top is the gap between rows in the hit-test and scroll formulas, so padding
            // 1 with the default height of 40 gives a row pitch of 41.
            Padding = new Padding(1, 1, 1, 1);
            Size = new Size(200, 100);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // ListBar
            //
            Cursor = Cursors.Default;
            BackColor = SystemColors.Desktop;
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            Name = "ListBar";
            ResumeLayout(false);
        }

        /// <summary>
        /// Null counts as valid so that setting DataSource to null empties the list; a DataView is
        /// accepted only with a Table behind it.
        /// </summary>
        private bool IsValidDataSource(object dataSource)
        {
            if (dataSource == null)
            {
                return true;
            }

            if (dataSource is System.Collections.IList)
            {
                return true;
            }

            if (dataSource is System.ComponentModel.IListSource)
            {
                return true;
            }
            if (dataSource is System.Data.DataSet)
            {
                return true;
            }
            if (dataSource is System.Data.DataView)
            {
                DataView dv = dataSource as DataView;
                if (dv.Table == null)
                {
                    return false;
                }
                return true;
            }
            if (dataSource is System.Data.DataTable)
            {
                return true;
            }
            return false;
        }

        private void UpdateDataBindings()
        {
            if (_Initializing || (_dataSource == null))
            {
                return;
            }

            // ListBindingHelper turns the source into a list, for an IListSource the list it
            // exposes; a result that is not an IList or has no elements leaves Items untouched.
            System.Collections.IList list = ListBindingHelper.GetList(_dataSource) as System.Collections.IList;

            if (list == null || list.Count == 0)
            {
                return;
            }

            // Descriptors come from the first element only and are reused for every row, which
            // suits lists whose elements share one shape, such as DataTable rows.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(list[0]);
            ListBarItem newItem;
            // Each element becomes a new row appended to Items and is then bound. This method does
            // not clear Items itself; the DataSource setter does that before calling it.
            foreach (object data in list)
            {
                newItem = GetNewItem(data);
                DataBindingItem(props, newItem, data);
            }

            {
                // BindingContext hands out one manager per source; handlers move from the old
                // manager to the new one only when the instance differs, so rebinding the same
                // source does not subscribe twice.
                CurrencyManager newDataManager = null;
                if (this.BindingContext != null)
                {
                    newDataManager = (CurrencyManager)BindingContext[_dataSource];
                }

                if (!object.ReferenceEquals(dataManager, newDataManager))
                {
                    if (dataManager != null)
                    {
                        dataManager.ItemChanged -= new System.Windows.Forms.ItemChangedEventHandler(DataManager_ItemChanged);
                        dataManager.PositionChanged -= new System.EventHandler(DataManager_PositionChanged);
                    }

                    dataManager = newDataManager;
                    if (dataManager != null)
                    {
                        dataManager.ItemChanged += new System.Windows.Forms.ItemChangedEventHandler(DataManager_ItemChanged);
                        dataManager.PositionChanged += new System.EventHandler(DataManager_PositionChanged);
                    }
                }
            }
        }

        #region 数据绑定项

        /// <summary>
        /// 对Item进行数据绑定
        /// </summary>
        /// <param name="props"></param>
        /// <param name="NewItem"></param>
        /// <param name="data"></param>
        private void DataBindingItem(PropertyDescriptorCollection props, ListBarItem NewItem, Object data)
        {
            if (NewItem == null || data == null) return;
            // With no descriptors passed in, as from the public overloads, they are read from this
            // data object.
            if (props == null)
            {
                props = TypeDescriptor.GetProperties(data);
            }

            PropertyDescriptor propDesc = null;

            // Cells without a FieldName, or whose name matches no property, keep their content;
            // matching ignores case, so a field named "name" binds a Name property.
            foreach (ObjBase obj in NewItem.Cells)
            {
                if (!string.IsNullOrEmpty(obj.FieldName))
                {
                    propDesc = props.Find(obj.FieldName, true);
                    if (propDesc != null)
                    {
                        switch (obj.ObjType)
                        {
                            case ObjType.Text:
                                TextObj txt = obj as TextObj;
                                if (txt != null)
                                {
                                    // The property's type name picks the formatting path in
                                    // SetValueFormat; a Nullable<DateTime> property reports
                                    // Nullable`1 and so takes the string.Format path.
                                    var type = propDesc.PropertyType.Name;

                                    string value = Convert.ToString(propDesc.GetValue(data));

                                    value = SetValueFormat(propDesc, data, obj, type, value);
                                    txt.Text = value;
                                }
                                break;
                            case ObjType.Button:
                                ButtonObj btn = obj as ButtonObj;
                                if (btn != null)
                                {
                                    // Buttons take the raw text, without FieldFormat.
                                    btn.Text = Convert.ToString(propDesc.GetValue(data));
                                }
                                break;
                            case ObjType.Image:
                                ImageObj img = obj as ImageObj;
                                if (img != null)
                                {
                                    // The old image is cleared first, so a value that cannot be
                                    // loaded leaves the cell empty instead of keeping the earlier
                                    // image.
                                    img.Image = null;
                                    SetImage(propDesc, data, img);
                                }
                                break;
                        }
                    }
                }
            }
        }

        private void DataManager_ItemChanged(object sender, System.Windows.Forms.ItemChangedEventArgs e)
        { }

        private void DataManager_PositionChanged(object sender, System.EventArgs e)
        { }

        #endregion

        /// <summary>
        /// Creates a row owned by this control, stores the source element on it as Data and appends
        /// it to Items; DataBindingItem fills its cells afterwards.
        /// </summary>
        private ListBarItem GetNewItem(object data)
        {
            ListBarItem newItem = new ListBarItem(this);
            newItem.Data = data;
            Items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Loads an image cell according to its DataType. A missing file or a failed load, cast or
        /// decode only writes to Trace, leaving the image null as DataBindingItem set it.
        /// </summary>
        private void SetImage(PropertyDescriptor propDesc, object dataItem, ImageObj img)
        {
            switch (img.DataType)
            {
                case DataType.AbsolutePath:
                    #region AbsolutePath

                    string tmpPath = Convert.ToString(propDesc.GetValue(dataItem));
                    if (System.IO.File.Exists(tmpPath))
                    {
                        try
                        {
                            img.Image = Image.FromFile(tmpPath);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }
                    break;

                #endregion

                case DataType.RelativePath:

                    #region RelativePath

                    // Relative paths are resolved against Application.StartupPath; if the field
                    // already holds a rooted path, Path.Combine returns that path as it is.
                    string tmpPath2 = System.IO.Path.Combine(Application.StartupPath, Convert.ToString(propDesc.GetValue(dataItem)));
                    if (File.Exists(tmpPath2))
                    {
                        try
                        {
                            img.Image = Image.FromFile(tmpPath2);
                        }
                        catch (Exception ex2)
                        {
                            Trace.WriteLine(ex2);
                        }
                    }
                    break;

                #endregion

                case DataType.Byte:

                    #region Byte

                    try
                    {
                        // A value that is not a byte[] throws InvalidCastException here, which the
                        // catch logs.
                        img.Image = ImageConverter.ReadImage((byte[])propDesc.GetValue(dataItem));
                    }
                    catch (Exception ex3)
                    {
                        Trace.WriteLine(ex3);
                    }
                    break;

                #endregion

                case DataType.Image:

                    #region Image

                    // A value that is not an Image gives null through the as cast.
                    img.Image = propDesc.GetValue(dataItem) as Image;
                    break;

                #endregion
            }
        }

        /// <summary>
        /// Returns the formatted text, or the unformatted value when FieldFormat is empty, blank or
        /// fails. DateTime properties are parsed back from their string and formatted with
        /// dt.ToString(FieldFormat), so FieldFormat is a bare pattern such as yyyy-MM-dd; other
        /// types go through string.Format, so it must be a composite format such as {0:N2}, which
        /// turns 3.5 into 3.50 in a culture using '.' for decimals.
        /// </summary>
        private string SetValueFormat(PropertyDescriptor propDesc, object dataItem, ObjBase item, string type, string value)
        {
            var result = type;
            switch (result)
            {
                case "DateTime":
                    DateTime dt;
                    // The parse runs on the value's ToString text under the current culture; a
                    // value that does not parse back keeps its plain text.
                    if (!string.IsNullOrEmpty(item.FieldFormat) && item.FieldFormat.Trim().Length > 0 &&
                        DateTime.TryParse(propDesc.GetValue(dataItem).ToString(), out dt))
                    {
                        try
                        {
                            value = dt.ToString(item.FieldFormat);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }
                    break;

                default:
                    if (!string.IsNullOrEmpty(item.FieldFormat) && item.FieldFormat.Trim().Length > 0)
                    {
                        try
                        {
                            value = string.Format(item.FieldFormat, propDesc.GetValue(dataItem));
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }

                    break;
            }

            return value;
        }


        private void SetScrollBar()
        {
            // Only the minimum height is set, from the total row height, so the vertical scroll
            // range follows the row count and height; width 0 adds no horizontal range.
            AutoScrollMinSize = new Size(0, ItemsSize.Height);
            Invalidate();
        }

        private void DrawSelectedItem(ListBarItem prevItem, ListBarItem newItem)
        {
            // The same row, or both null, returns at once. Otherwise each row still found in Items
            // gets its flags set and only its Bounds invalidated, so a selection change repaints
            // two rows, not the whole control.
            if (prevItem == newItem)
                return;
            int prevIndex = -1;
            int newIndex = -1;
            prevIndex = _items.IndexOf(prevItem);
            newIndex = _items.IndexOf(newItem);

            if (prevIndex >= 0)
            {
                ListBarItem row = _items[prevIndex];
                row.IsSelected = false;
                row.IsHovering = false;
                Invalidate(row.Bounds);
            }
            if (newIndex >= 0)
            {
                ListBarItem row = _items[newIndex];
                row.IsSelected = true;
                row.IsHovering = false;
                Invalidate(row.Bounds);
            }
        }

        #endregion

        #region FieldItems
        /// <summary>
        /// Replaces the changed field in every row: the cell with the old key is unhooked from
        /// ItemButtonClick and removed, and a clone of the new field is appended, so that cell
        /// moves to the end of each row's Cells.
        /// </summary>
        private void _fieldItems_ItemChanged(object sender, ObjChangedArgs e)
        {
            ObjBase tmp;
            foreach (ListBarItem row in Items)
            {
                tmp = row.Cells.Find(e.OldItem.Key);
                if (tmp != null && tmp.RegClickEvent)
                {
                    tmp.ItemButtonClick -= obj_ItemButtonClick;
                }
                row.Cells.Remove(tmp);
                AddFieldCell(row, e.NewItem);
            }
            Invalidate();
        }

        /// <summary>
        /// Drops the cell with the removed field's key from every row, after unhooking its button
        /// click.
        /// </summary>
        private void _fieldItems_ItemRemoved(object sender, ObjRemovedArgs e)
        {
            ObjBase tmpField;
            foreach (ListBarItem row in Items)
            {
                tmpField = row.Cells.Find(e.Item.Key);
                if (tmpField.RegClickEvent)
                {
                    tmpField.ItemButtonClick -= obj_ItemButtonClick;
                }
                row.Cells.Remove(tmpField);
            }
            Invalidate();
        }

        /// <summary>
        /// Gives every existing row its own clone of the new field.
        /// </summary>
        private void _fieldItems_ItemAdded(object sender, ObjAddedArgs e)
        {
            foreach (ListBarItem row in Items)
            {
                AddFieldCell(row, e.Item);
            }
            Invalidate();
        }

        /// <summary>
        /// Adds a clone of the field to the row, so cell state and Parent are per row; a button's
        /// click is forwarded as this control's ItemButtonClick.
        /// </summary>
        private void AddFieldCell(ListBarItem row, ObjBase field)
        {
            ObjBase newfield = field.Clone();
            if (newfield.RegClickEvent)
            {
                newfield.ItemButtonClick += obj_ItemButtonClick;
            }
            newfield.Parent = row;
            row.Cells.Add(newfield);
        }

        /// <summary>
        /// Empties every row's cells; the rows themselves stay in Items.
        /// </summary>
        private void _fieldItems_ItemClear(object sender, EventArgs e)
        {
            foreach (ListBarItem row in Items)
            {
                row.Cells.Clear();
            }
            Invalidate();
        }
        #endregion

        #region Items
        private void _items_ItemRemoved(object sender, ItemRemovedArgs e)
        {
            ListBarItem row = e.Item;

            // The removed row's cells are dropped, and the hover is found again on the next move.
            row.Cells.Clear();
            hoveringItemIndex = -1;

            // A selected row that stays keeps the selection at its new index. Otherwise this
            // reselects through the clamped getter, so removing the last selected row moves the
            // selection to the new last row.
            int kept = Items.IndexOf(selectedItem);
            if (kept >= 0)
                selectedIndex = kept;
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count)
                SelectedItem = Items[SelectedIndex];
            else
            {
                SelectedItem = null;
                SelectedIndex = -1;
            }
            SetScrollBar();
            Invalidate();
        }

        /// <summary>
        /// A changed row only needs a repaint; row heights are fixed, so the scroll range stays as
        /// it is.
        /// </summary>
        private void _items_ItemChanged(object sender, ItemChangedArgs e)
        {
            Invalidate();
        }

        private void _items_ItemAdded(object sender, ItemAddedArgs e)
        {
            ListBarItem row = e.Item;
            // Each new row's click is relayed as this control's ItemClick.
            row.ItemClick += row_ItemClick;
            // Existing cells are dropped, so the row ends up with one clone per field, in
            // FieldItems order.
            row.Cells.Clear();
            ObjBase newObj;
            foreach (ObjBase field in FieldItems)
            {
                field.Parent = row;
                newObj = field.Clone();
                if (newObj.RegClickEvent)
                {
                    newObj.ItemButtonClick += obj_ItemButtonClick;
                }
                row.Cells.Add(newObj);
            }
            // Runs after the loop, so cell bounds are laid out over the full set of cells.
            row.SetCellsBound();
            // A row inserted above the selected one shifts the stored index with it.
            if (selectedItem != null)
                selectedIndex = Items.IndexOf(selectedItem);

            SetScrollBar();
            Invalidate();
        }

        private void row_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnItemClick(e);
        }

        private void obj_ItemButtonClick(object sender, ItemButtonClickEventArgs e)
        {
            OnItemButtonClick(e);
        }

        protected virtual void OnItemButtonClick(ItemButtonClickEventArgs e)
        {
            if (_itemButtonClick != null)
                _itemButtonClick(this, e);
        }

        /// <summary>
        /// Resets selection and hover state directly instead of through the setters, so clearing
        /// raises no SelectionChanged.
        /// </summary>
        private void _items_ClearEvent(object sender, EventArgs e)
        {
            selectedItem = null;
            selectedIndex = -1;
            hoveredItem = null;
            hoveringItemIndex = -1;
            SetScrollBar();
            Invalidate();
        }
        #endregion

        #region ISupportInitialize
        void ISupportInitialize.BeginInit()
        {
            _Initializing = true;
        }

        /// <summary>
        /// Binds the source that was set during initialization; the DataSource setter could not
        /// bind then, because UpdateDataBindings returns while _Initializing is set.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            _Initializing = false;
            UpdateDataBindings();
        }

        #endregion

        #region Props

        [Browsable(false)]
        public Size ItemsSize
        {
            get
            {
                // Fixed3D takes off four system border widths, FixedSingle two and None none. The
                // getter also stores the result in tmpBorderWidth for DefaultItemSize.
                switch (BorderStyle)
                {
                    case BorderStyle.Fixed3D:
                        tmpBorderWidth = 4 * SystemInformation.BorderSize.Width;
                        break;
                    default:
                        if (BorderStyle == BorderStyle.FixedSingle) { tmpBorderWidth = 2 * SystemInformation.BorderSize.Width; }
                        else if (BorderStyle == BorderStyle.None) tmpBorderWidth = 0;
                        break;
                }
                // Example: Width 200, padding 1 on every side, FixedSingle with a 1-pixel system
                // border and no scroll bar give 200-1-1-2-2 = 194 wide; five rows of height 40
                // give (40+1)*5+1 = 206 high.
                return new Size(Width - Padding.Left - Padding.Right - Padding.Size.Width - tmpBorderWidth - (VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0),
                    (ItemHeight + Padding.Top) * Items.Count + Padding.Bottom);
            }
        }

        /// <summary>
        /// Written only by the ItemsSize getter, so it stays 0 until that getter has run.
        /// </summary>
        private int tmpBorderWidth = 0;


        #endregion

        #region Events handles

        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs arg = e as MouseEventArgs;
            // Only clicks that arrive as MouseEventArgs with the left button are hit-tested.
            if (arg != null && arg.Button == MouseButtons.Left)
            {
                // AutoScrollPosition.Y is zero or negative, so subtracting it adds the scrolled
                // distance: ItemHeight 40, Padding.Top 1, scrolled 82 pixels and clicked at Y 10
                // gives (10 + 82) / 41 = 2, the third row. Points below the last row fall outside
                // the range and are ignored.
                int index = (arg.Y - AutoScrollPosition.Y) / (ItemHeight + Padding.Top);
                ListBarItem clickItem;
                if (index >= 0 && index < _items.Count)
                {
                    clickItem = _items[index];
                    if (clickItem != null && clickItem.Enabled)
                    {
                        // The row is selected before it gets the click, so anything it raises from
                        // OnMouseClick runs with the new selection already in place.
                        SelectedItem = clickItem;
                        clickItem.OnMouseClick(arg);
                    }
                }
            }
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            MouseEventArgs arg = e as MouseEventArgs;
            if (arg != null && arg.Button == MouseButtons.Left)
            {
                // Same hit test as OnClick; a double click raises its event but does not change
                // the selection, and disabled rows raise nothing.
                int index = (arg.Y - AutoScrollPosition.Y) / (ItemHeight + Padding.Top);
                ListBarItem item;
                if (index >= 0 && index < _items.Count)
                {
                    item = _items[index];
                    if (item != null && item.Enabled)
                    {
                        OnItemDoubleClick(new ItemDoubleClickArgs(item));
                    }
                }
            }
            base.OnDoubleClick(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            // Padding changes the row pitch, so everything is redrawn.
            Invalidate();
            base.OnPaddingChanged(e);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // Scrolling moves every row, so the whole control is repainted instead of a single
            // row.
            Invalidate();
            base.OnScroll(se);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // With no button down, this tracks which row is hovered.
            if (e.Button == MouseButtons.None)
            {
                #region 鼠标在移动
                int index = (e.Y - AutoScrollPosition.Y) / (ItemHeight + Padding.Top);
                ListBarItem temp;
                if (index >= 0 && index < _items.Count)
                {
                    // Still on the same row, so the move is only forwarded to it.
                    if (hoveringItemIndex == index)
                    {
                        if (HoveredItem != null)
                        {
                            HoveredItem.MouseUp(e);
                            HoveredItem.MouseMove(e);
                        }
                        return;
                    }

                    // Entering a new row clears the old row's flag, and only the two rows' bounds
                    // are repainted.
                    if (hoveringItemIndex >= 0)
                    {
                        temp = _items[hoveringItemIndex];
                        temp.IsHovering = false;
                        Invalidate(temp.Bounds);
                    }

                    HoveredItem = _items[index];
                    Invalidate(HoveredItem.Bounds);
                    hoveringItemIndex = index;
                    HoveredItem.MouseUp(e);
                    HoveredItem.MouseMove(e);
                    return;
                }

                // Above the first row or below the last one the hover is cleared and the default
                // cursor comes back.
                if (hoveringItemIndex >= 0)
                {
                    temp = _items[hoveringItemIndex];
                    temp.IsHovering = false;
                    Invalidate(temp.Bounds);
                    hoveringItemIndex = -1;
                }
                #endregion
                Cursor = Cursors.Default;
            }
            else if (e.Button == MouseButtons.Left && HoveredItem != null)
            {
                HoveredItem.MouseUp(e);
                HoveredItem.MouseMove(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Taking focus on hover lets the arrow keys reach ProcessCmdKey without a click first.
            Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears the hovered row's flag and repaints it when the pointer leaves the control.
            if (hoveringItemIndex >= 0)
            {
                Graphics g = Graphics.FromHwnd(Handle);
                ListBarItem prevItem = _items[hoveringItemIndex];
                prevItem.IsHovering = false;
                Invalidate(prevItem.Bounds);
                hoveringItemIndex = -1;
                g.Dispose();
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only left-button presses reach the hovered row.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (HoveredItem != null)
            {
                HoveredItem.MouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only left-button releases reach the hovered row.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (HoveredItem != null)
            {
                HoveredItem.MouseUp(e);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            Form frm = FindForm();
            // While the parent form is minimized the scroll range is not recomputed and the base
            // handler is not called.
            if (frm != null && frm.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            SetScrollBar();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Every row is asked to paint, not only the visible ones; each gets its position in
            // the list and the vertical scroll offset.
            DrawIndex = 0;
            foreach (ListBarItem item in Items)
            {
                item.Paint(e.Graphics, DrawIndex, AutoScrollPosition.Y);
                DrawIndex++;
            }
        }

        protected override bool
            ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow keys act only while the stored index points at a row.
            if (selectedIndex >= 0 && selectedIndex < Items.Count)
            {
                switch (keyData)
                {
                    // Up on the first row and Down on the last are still consumed, so focus does
                    // not move away from the control.
                    case Keys.Up:

                        if (SelectedIndex > 0)
                        {
                            SelectedIndex -= 1;
                            // Scrolls only if the view is already scrolled, and puts the selected
                            // row at the top.
                            if (AutoScrollPosition.Y != 0)
                                AutoScrollPosition = new Point(0, (int)(SelectedIndex * (ItemHeight + Padding.Top)));
                            Invalidate();
                        }
                        return true;

                    case Keys.Down:
                        if (SelectedIndex < Items.Count - 1)
                        {
                            SelectedIndex += 1;
                            // Scrolls once the selected row's position, index times (ItemHeight +
                            // Margin.Top), passes Height: with Height 100 and a pitch of 43, index
                            // 3 (129) scrolls and index 2 (86) does not.
                            if (SelectedIndex * (ItemHeight + Margin.Top) > Height)
                                AutoScrollPosition = new Point(0, (int)(SelectedIndex * (ItemHeight + Padding.Top)));
                            Invalidate();
                        }
                        return true;
                }
            }

            // Other keys, and arrow keys with no row selected, go through normal key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region CreateParams
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand,
                Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // One style bit is always added; then the border adds a Style bit for FixedSingle
                // or an ExStyle bit for Fixed3D, and None adds nothing.
                createParams.Style |= 0x0080;

                switch (borderStyle)
                {
                    case BorderStyle.FixedSingle: createParams.Style |= 0x00800000; break;
                    case BorderStyle.Fixed3D: createParams.ExStyle |= 0x00000200; break;
                }
                return createParams;
            }
        }
        #endregion

        #region Control

        protected override Size DefaultSize
        {
            get
            {
                // Matches the size set in the constructor.
                return new Size(200, 100);
            }
        }

        #endregion

        #region Methods

        public void DataBindingItem(ListBarItem NewItem, Object data)
        {
            // Binds into an existing row, reading the property descriptors from the data object
            // itself.
            DataBindingItem(null, NewItem, data);
        }

        public void RefreshItem(ListBarItem item, object data)
        {
            DataBindingItem(null, item, data);
        }

        public void RefreshItem(object data)
        {
            // Rebinds the selected row; with no selection DataBindingItem returns without doing
            // anything.
            DataBindingItem(null, SelectedItem, data);
        }

        public void RefreshDataSource()
        {
            // Runs UpdateDataBindings without clearing Items, so each call appends one more row
            // per element of the source.
            UpdateDataBindings();
        }

        #endregion

        #region EventHandler
        /// <summary>
        /// These raisers are the only places the events fire, so an override can act before, or
        /// instead of, the subscribers.
        /// </summary>
        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            if (_itemClick != null)
                _itemClick(this, e);
        }
        protected virtual void OnItemDoubleClick(ItemDoubleClickArgs e)
        {
            if (_itemDoubleClick != null)
                _itemDoubleClick(this, e);
        }
        protected virtual void OnSelectionChanged(SelectionChangedArgs e)
        {
            if (_selectionChanged != null)
                _selectionChanged(this, e);
        }
        #endregion

        public virtual Size DefaultItemSize
        {
            get
            {
                // Computed once and cached in _defaultItemSize. Later changes to width, padding,
                // border or scroll bar do not update it unless the field is set back to
                // Size.Empty, and its width uses tmpBorderWidth, which is 0 until ItemsSize has
                // run.
                if (_defaultItemSize == Size.Empty)
                {
                    _defaultItemSize =
                        new Size(Width - Padding.Left - Padding.Right - Padding.Size.Width - tmpBorderWidth - (VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0),
                            ItemHeight);
                }
                return _defaultItemSize;
            }
        }

        /// <summary>
        /// Public cache for DefaultItemSize; Size.Empty means it has not been computed yet.
        /// </summary>
        public Size _defaultItemSize = Size.Empty;
    }
}
