using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Fitness.Module.Report;
using Fitness.Utility;
using Fitness.Utility.Data;

namespace Fitness.Design.Classic.Controls
{
    public class ChartControl : UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel ControlPanel;
        private ZedGraph.ZedGraphControl ChartImage;
        private System.Windows.Forms.Label TitleL;

        public ChartControl()
        {
            InitializeComponent();
        }

        public ChartControl(ChartArgs args):this()
        {
            this.Args = args;
        }

        public ChartArgs Args { get; set; }

        public void ChartRefresh()
        {
            TitleL.Text = Args.Title;
            ReportChart.CreateChart(new CreateChartArgs(ChartImage, Args.Type, Args.Data, Args.IsShowGrid, Args.IsShowTitle, Args.IsShowXAxis, Args.IsShowYAxis, Args.IsShowXAxisTitle, Args.IsShowYAxisTitle, Args.IsSmall));
            ChartImage.Refresh();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.ChartImage = new ZedGraph.ZedGraphControl();
            this.TitleL = new System.Windows.Forms.Label();
            this.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlPanel
            // 
            this.ControlPanel.Controls.Add(this.ChartImage);
            this.ControlPanel.Controls.Add(this.TitleL);
            this.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.Size = new System.Drawing.Size(618, 416);
            this.ControlPanel.TabIndex = 14;
            // 
            // ChartImage
            // 
            this.ChartImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartImage.IsEnableHEdit = true;
            this.ChartImage.IsEnableHZoom = false;
            this.ChartImage.IsEnableVEdit = true;
            this.ChartImage.IsEnableVZoom = false;
            this.ChartImage.IsEnableWheelZoom = false;
            this.ChartImage.IsShowContextMenu = false;
            this.ChartImage.IsShowCopyMessage = false;
            this.ChartImage.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.ChartImage.Location = new System.Drawing.Point(0, 0);
            this.ChartImage.Name = "ChartImage";
            this.ChartImage.ScrollGrace = 0;
            this.ChartImage.ScrollMaxX = 0;
            this.ChartImage.ScrollMaxY = 0;
            this.ChartImage.ScrollMaxY2 = 0;
            this.ChartImage.ScrollMinX = 0;
            this.ChartImage.ScrollMinY = 0;
            this.ChartImage.ScrollMinY2 = 0;
            this.ChartImage.SelectModifierKeys = System.Windows.Forms.Keys.None;
            this.ChartImage.Size = new System.Drawing.Size(618, 396);
            this.ChartImage.TabIndex = 3;
            // 
            // TitleL
            // 
            this.TitleL.BackColor = System.Drawing.Color.Transparent;
            this.TitleL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TitleL.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.TitleL.Location = new System.Drawing.Point(0, 396);
            this.TitleL.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.TitleL.Name = "TitleL";
            this.TitleL.Size = new System.Drawing.Size(618, 20);
            this.TitleL.TabIndex = 5;
            this.TitleL.Text = "体重趋势";
            this.TitleL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlPanel);
            this.Name = "ChartControl";
            this.Size = new System.Drawing.Size(618, 416);
            this.ControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);      
        }


        #endregion

    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ComboBoxExItemCollection : CollectionBase
    {
        public ComboBoxExItemCollection() { }

        public int Add(ComboBoxExItem item)
        {
            if (!this.Contains(item))
            {
                this.List.Add(item);            
                this.OnItemAdded(new ItemAddedArgs(item));
            }
            return List.Count;
        }


        public void Remove(ComboBoxExItem item)
        {
            this.List.Remove(item);
        }    

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            OnItemRemoved(new ItemAddedArgs(value as ComboBoxExItem));

        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            OnClearedHandler(EventArgs.Empty);
        }

        public bool Contains(ComboBoxExItem item)
        {
            return this.List.Contains(item);
        }

        public void CopyTo(ComboBoxExItem[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public int IndexOf(ComboBoxExItem item)
        {
            return this.List.IndexOf(item);
        }

        public ComboBoxExItem this[int index]
        {
            get { return (ComboBoxExItem)this.List[index]; }
        }

        #region ICollection Members        
        public void CopyTo(Array array, int index)
        {
            List.CopyTo(array, index);
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        #endregion

        public event ItemAddedHandler ItemAddedEvent;

        protected virtual void OnItemAdded(ItemAddedArgs e)
        {
            if (ItemAddedEvent != null) ItemAddedEvent(this, e);
        }



        public event ItemRemovedHandler ItemRemovedEvent;

        protected virtual void OnItemRemoved(ItemAddedArgs e)
        {
            if (ItemRemovedEvent != null) ItemRemovedEvent(this, e
                );
        }

        public event ClearedHandler ClearedHandlerEvent;

        /// <summary>
        /// 事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnClearedHandler(EventArgs e)
        {
            if (ClearedHandlerEvent != null) ClearedHandlerEvent(this, e);
        }

        /// <summary>
        ///  获取本对象的字符串表示形式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Items";
        }
    }
}
