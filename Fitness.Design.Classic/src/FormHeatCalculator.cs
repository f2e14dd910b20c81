/*
 * A window that totals food intake and exercise burn for a day and draws them against a
 * recommended energy value in a chart painted on the form background. It works in two modes chosen
 * by panel1.Visible: hidden shows the food category tree, food search results and chosen foods,
 * while visible covers that area with the exercise list and chosen exercises. Picking a row asks
 * for a weight or a number of minutes, adds a row whose Tag holds the computed values, then
 * CalcFactEnergy or CalcMovement re-sums every row into FactEnergy and invalidates.
 * OnPaintBackground rebuilds its drawing objects only when IsRefresh is set, which happens on
 * style load and resize, then hands both energy objects to the chart on every paint.
 */
using Fitness.Design.Classic.Properties;
using Fitness.IDesign;
using Fitness.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Fitness.Module;

namespace Fitness.Design.Classic
{
    public partial class FormHeatCalculator : Form
    {
        /// <summary>
        /// Built once from CommonData.UserInfo, while FactEnergy starts empty and gets its intake,
        /// macronutrient and consumption totals from CalcFactEnergy and CalcMovement; both are
        /// passed to Heat on every background paint.
        /// </summary>
        private readonly EnergyValue RecommendEnergy = new EnergyValue(CommonData.UserInfo);
        private readonly EnergyValue FactEnergy = new EnergyValue();

        private readonly Color LabelColor = Color.Black;
        private readonly Color NumericColor = Color.Blue;

        private readonly Pen OutlinePen = new Pen(Color.White, 2);
        private readonly Brush TitleBrush = new SolidBrush(Color.Red);
        private readonly int ColCount = 10;
        /// <summary>
        /// Paints the rounded gradient panel behind the chart; its colors and stops are assigned in
        /// OnPaintBackground.
        /// </summary>
        private DrawRect draw = new DrawRect();

        #region Main Bar
        private const float BarWidth = 57;
        private const float BarHeight = 100;
        private const float BarSmallStep = 5;
        private const float BarBigStep = 30;
        #endregion

        private const float OffsetY = 120;

        /// <summary>
        /// Vertical gap below the title bar for the chart rectangle; with the 33-pixel title bar
        /// the rectangle starts at y = 38.
        /// </summary>
        private const float top = 5;
        /// <summary>
        /// Left margin of the chart rectangle; its width is Width - 20, which leaves this margin on
        /// both sides, so an 800-pixel form gives 780.
        /// </summary>
        private const float lr = 10;
        /// <summary>
        /// Backing cache for FoodItems; stays null until the first read.
        /// </summary>
        private List<FoodDetail> _foodItems;

        /// <summary>
        /// The paint styles give double-buffered user painting and repaint on every resize, which
        /// the background chart needs to follow the form size without flicker.
        /// </summary>
        public FormHeatCalculator()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            this.Load += new EventHandler(FormHeatCalculator_Load);
        }

        /// <summary>
        /// RefreshStyle runs first because it sets IsRefresh, so the first background paint after
        /// load builds the chart with the style's colors and images; LoadData then fills the tree
        /// and the exercise list.
        /// </summary>
        void FormHeatCalculator_Load(object sender, EventArgs e)
        {
            RefreshStyle();
            LoadData();
        }

        /// <summary>
        /// The form has FormBorderStyle.None, so ORing in the border bit gives it a thin frame at
        /// run time; the designer gets the unchanged parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (!DesignMode)
                {
                    CreateParams p = base.CreateParams;
                    p.Style |= 0x00800000;//WS_BORDER
                    return p;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }

        /// <summary>
        /// Reads colors and images from CommonData.Style by key, including separate Default, Hover,
        /// Down and Disable images for both sets of add, remove and clear buttons. button2 gets the
        /// Selected colors because the form opens in food mode with panel1 hidden. Setting
        /// IsRefresh makes the next background paint rebuild the chart with the new style.
        /// </summary>
        private void RefreshStyle()
        {
            this.BackColor = CommonData.Style.GetStyleColor("EditorBackColor");

            #region TitleBar
            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");

            #endregion

            #region Food Buttons
            btnAppend.Image = CommonData.Style.GetStyleImage("InsertDefault");
            btnAppend.HoverImage = CommonData.Style.GetStyleImage("InsertHover");
            btnAppend.DownImage = CommonData.Style.GetStyleImage("InsertDown");
            btnAppend.DisableImage = CommonData.Style.GetStyleImage("InsertDisable");

            btnRemove.Image = CommonData.Style.GetStyleImage("RemoveDefault");
            btnRemove.HoverImage = CommonData.Style.GetStyleImage("RemoveHover");
            btnRemove.DownImage = CommonData.Style.GetStyleImage("RemoveDown");
            btnRemove.DisableImage = CommonData.Style.GetStyleImage("RemoveDisable");

            btnClear.Image = CommonData.Style.GetStyleImage("ClearDefault");
            btnClear.HoverImage = CommonData.Style.GetStyleImage("ClearHover");
            btnClear.DownImage = CommonData.Style.GetStyleImage("ClearDown");
            btnClear.DisableImage = CommonData.Style.GetStyleImage("ClearDisable");
            #endregion

            #region Movement Buttons
            staticButton3.Image = CommonData.Style.GetStyleImage("InsertDefault");
            staticButton3.HoverImage = CommonData.Style.GetStyleImage("InsertHover");
            staticButton3.DownImage = CommonData.Style.GetStyleImage("InsertDown");
            staticButton3.DisableImage = CommonData.Style.GetStyleImage("InsertDisable");

            staticButton2.Image = CommonData.Style.GetStyleImage("RemoveDefault");
            staticButton2.HoverImage = CommonData.Style.GetStyleImage("RemoveHover");
            staticButton2.DownImage = CommonData.Style.GetStyleImage("RemoveDown");
            staticButton2.DisableImage = CommonData.Style.GetStyleImage("RemoveDisable");

            staticButton1.Image = CommonData.Style.GetStyleImage("ClearDefault");
            staticButton1.HoverImage = CommonData.Style.GetStyleImage("ClearHover");
            staticButton1.DownImage = CommonData.Style.GetStyleImage("ClearDown");
            staticButton1.DisableImage = CommonData.Style.GetStyleImage("ClearDisable");
            #endregion

            button1.ForeColor = CommonData.Style.GetStyleColor("Default.ForeColor");
            button1.BackColor = CommonData.Style.GetStyleColor("Default.BackColor");

            button2.ForeColor = CommonData.Style.GetStyleColor("Selected.ForeColor");
            button2.BackColor = CommonData.Style.GetStyleColor("Selected.BackColor");


            IsRefresh = true;
        }


        /// <summary>
        /// Loads the food list from BLL on first access and returns the same list afterwards, so
        /// LoadData counts, category views and searches all share one list; filters use FindAll,
        /// which builds new lists and leaves this one untouched.
        /// </summary>
        private List<FoodDetail> FoodItems
        {
            get
            {
                if (_foodItems == null)
                {
                    _foodItems = BLL.FoodDetail.GetList();
                }
                return _foodItems;
            }
        }

        /// <summary>
        /// Set while tvCategory_AfterSelect clears the search box in code, so the resulting
        /// TextChanged does not run a second list refresh.
        /// </summary>
        bool SkipRefresh = false;

        /// <summary>
        /// The query is trimmed and lowercased here, which the filters rely on since they lowercase
        /// only the item fields. In exercise mode it filters the exercise list. In food mode,
        /// non-empty text searches every food regardless of category; empty text restores the
        /// selected node's foods, and a top-level node's Tag is a FoodCategory, so the cast yields
        /// null and all foods are shown.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (SkipRefresh)
            {
                return;
            }
            string pinyin = txtSearch.Text.Trim().ToLower();

            if (panel1.Visible)
            {
                RefreshEnergy(CalorieData, pinyin);
            }
            else
            {
                if (string.IsNullOrEmpty(pinyin))
                {
                    TreeNode node = tvCategory.SelectedNode;
                    if (node == null || node.Tag == null)
                    {
                        return;
                    }
                    RefreshFoods(FoodItems, node.Tag as FoodSubCategory, string.Empty);
                }
                else
                {
                    RefreshFoods(FoodItems, null, pinyin);
                }
            }
        }

        /// <summary>
        /// Applies up to two optional filters in turn: same SubCategoryID, then a substring match
        /// on the lowercased pinyin code or name. For example a query of "mf" keeps an item whose
        /// PinyinCode starts with "MF". Rows use image index 0, the "Food" key, and
        /// BeginUpdate/EndUpdate stop the list redrawing while it is replaced.
        /// </summary>
        private void RefreshFoods(List<FoodDetail> foods, FoodSubCategory category, string pinyin)
        {
            if (category != null)
            {
                foods = foods.FindAll(item => item.SubCategoryID.Equals(category.SubCategoryID));
            }

            if (!string.IsNullOrEmpty(pinyin))
            {
                foods = foods.FindAll(item => item.PinyinCode.ToLower().IndexOf(pinyin) >= 0 || item.FoodName.ToLower().IndexOf(pinyin) >= 0);
            }

            lvData.BeginUpdate();
            lvData.Items.Clear();

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (FoodDetail food in foods)
            {
                ListViewItem item = new ListViewItem(new string[] { food.FoodName, food.PROTEIN.ToString("N2"), food.FAT.ToString("N2"), food.CHO.ToString("N2") }, 0);

                item.Tag = food;
                items.Add(item);
            }
            lvData.Items.AddRange(items.ToArray());

            lvData.EndUpdate();
        }

        /// <summary>
        /// Does nothing while calories is null, which is the case before LoadData has stored
        /// CalorieData. Matches the query against pinyin code or caption and shows rows with image
        /// index 1, the "Exercise" key.
        /// </summary>
        private void RefreshEnergy(List<CalorieConsumption> calories, string pinyin)
        {
            if (calories != null)
            {
                if (!string.IsNullOrEmpty(pinyin))
                {
                    calories = calories.FindAll(item => item.PinyinCode.ToLower().IndexOf(pinyin) >= 0 || item.caption.ToLower().IndexOf(pinyin) >= 0);
                }

                MovementLV.BeginUpdate();
                MovementLV.Items.Clear();
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (CalorieConsumption food in calories)
                {
                    ListViewItem item = new ListViewItem(new string[] { food.caption, food.standard.ToString("N2") }, 1);

                    item.Tag = food;
                    items.Add(item);
                }
                MovementLV.Items.AddRange(items.ToArray());

                MovementLV.EndUpdate();
            }
        }

        /// <summary>
        /// Works on the first selected result row and stops without changes if none is selected,
        /// its Tag is not a FoodDetail, or the weight dialog is cancelled. It only adds the row;
        /// callers run CalcFactEnergy afterwards to update the totals.
        /// </summary>
        private void AppendFood()
        {
            if (lvData.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvData.SelectedItems[0];
            FoodDetail food = item.Tag as FoodDetail;
            if (food == null)
            {
                return;
            }

            FormInputValue dialog = new FormInputValue(food.FoodName, true);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            double energyWeight = dialog.InputValue;

            FoodEnergy energy = new FoodEnergy(energyWeight, food);
            // Column order must match lvCalc's headers: name, weight, energy, protein, fat,
            // carbohydrate.
            ListViewItem energyItem = new ListViewItem(new string[] { energy.FoodName, energy.Weight.ToString("N2"), energy.Energy.ToString("N2"),energy.Protein.ToString("N2"),energy.Fat.ToString("N2"),energy.Cho.ToString("N2") }, 0);
            energyItem.Tag = energy;

            lvCalc.Items.Add(energyItem);

            // Returning focus with the text selected lets the next keystrokes replace the query.
            txtSearch.Focus();
            txtSearch.SelectAll();
        }

        /// <summary>
        /// With results but no selection, the first row is selected so the button adds the top
        /// match.
        /// </summary>
        private void btnAppend_Click(object sender, EventArgs e)
        {
            if (lvData.Items.Count > 0)
            {
                if (lvData.SelectedItems.Count == 0)
                {
                    lvData.Items[0].Selected = true;
                }
                AppendFood();
                CalcFactEnergy();
            }
        }

        private void lvData_DoubleClick(object sender, EventArgs e)
        {
            AppendFood();
            CalcFactEnergy();
        }

        /// <summary>
        /// Removes at most one row, since lvCalc has MultiSelect off; the caller then re-sums the
        /// totals.
        /// </summary>
        private void RemoveFood()
        {
            if (lvCalc.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = lvCalc.SelectedItems[0];
            lvCalc.Items.Remove(selectedItem);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveFood();
            CalcFactEnergy();
        }

        private void ClearFood()
        {
            lvCalc.BeginUpdate();
            lvCalc.Items.Clear();
            lvCalc.EndUpdate();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFood();
            CalcFactEnergy();
        }

        /// <summary>
        /// Builds a two-level tree whose labels carry counts: a category shows its number of
        /// subcategories and a subcategory its number of foods, e.g. "Name ( 3 )". Each node's Tag
        /// holds its model object, which AfterSelect and the search use. Counting scans the full
        /// food list once per subcategory.
        /// </summary>
        private void LoadData()
        {
            tvCategory.BeginUpdate();
            tvCategory.Nodes.Clear();

            List<FoodCategory> categories = BLL.FoodCategory.GetList();
            List<FoodSubCategory> subCategories = BLL.FoodSubCategory.GetList();
            foreach (FoodCategory category in categories)
            {
                List<FoodSubCategory> subitems = subCategories.FindAll(item => item.CategoryID.Equals(category.CategoryID));
                TreeNode node = tvCategory.Nodes.Add(string.Format("{0} ( {1} )", category.CategoryName, subitems.Count));
                node.ImageKey = "Food";
                node.Tag = category;

                foreach (FoodSubCategory subitem in subitems)
                {
                    List<FoodDetail> foods = FoodItems.FindAll(food => food.SubCategoryID.Equals(subitem.SubCategoryID));
                    TreeNode subnode = node.Nodes.Add(string.Format("{0} ( {1} )", subitem.SubCategoryName, foods.Count));
                    subnode.ImageKey = "Food";
                    subnode.Tag = subitem;
                }
            }

            tvCategory.EndUpdate();



            MovementLV.BeginUpdate();
            MovementLV.Items.Clear();

            // Stored so later searches in exercise mode can filter the full list; rows here use
            // the "Exercise" image key.
            CalorieData = BLL.CalorieConsumption.GetList();
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CalorieConsumption food in CalorieData)
            {
                ListViewItem item = new ListViewItem(new string[] { food.caption, food.standard.ToString("N2") }, "Exercise");

                item.Tag = food;
                items.Add(item);
            }
            MovementLV.Items.AddRange(items.ToArray());


            MovementLV.EndUpdate();

        }

        /// <summary>
        /// Set by RefreshStyle and OnSizeChanged and cleared by the next background paint, so the
        /// chart objects are rebuilt only when style or size changed.
        /// </summary>
        private bool IsRefresh
        {
            get;
            set;
        }

        List<CalorieConsumption> CalorieData;

        /// <summary>
        /// On a rebuild the chart rectangle follows the current width, the five style colors pair
        /// with the five gradient stops, and a new DrawHeat gets its position, images and fonts
        /// before Init. X is rc.X + (Width - 20 - 760) / 2 in integer math: for Width 800 that is
        /// 10 + 10 = 20, and Y is 38 + 10 = 48. Every paint then passes the current energy objects,
        /// so totals changed by Invalidate show without a rebuild.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (IsRefresh)
            {
                IsRefresh = false;

                rc = new RectangleF(lr, TitleBar.Height + top, this.Width - 20, 210);
                if (CommonData.Style != null)
                {
                    draw.Colors = new Color[] { CommonData.Style.GetStyleColor("Calculator.Color1"), CommonData.Style.GetStyleColor("Calculator.Color2"), CommonData.Style.GetStyleColor("Calculator.Color3"), CommonData.Style.GetStyleColor("Calculator.Color4"), CommonData.Style.GetStyleColor("Calculator.Color5") };
                    draw.Positions = new float[] { 0, 0, 0.025f, 0.125f, 1 };
                }
                draw.FilletSize = 15;

                Heat = new DrawHeat();
                Heat.ForeColor = Color.FromArgb(81, 81, 81);
                Heat.BackColor = CommonData.Style.GetStyleColor("BackColor");

                Heat.Location = new Point((int)rc.Location.X + (this.Width - 20 - 760) / 2, (int)rc.Location.Y + 10);
                Heat.SubtractImage = CommonData.Style.GetStyleImage("sub");
                Heat.AddImage = CommonData.Style.GetStyleImage("add");
                Heat.ResultsImage = CommonData.Style.GetStyleImage("sum");

                Heat.TitleFont = new Font("微软雅黑", 8, FontStyle.Regular, GraphicsUnit.Point, 134);
                Heat.BigTextFont = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
                Heat.SmallTextFont = new Font("微软雅黑", 7, FontStyle.Regular, GraphicsUnit.Point, 134);

                Heat.Init();
            }

            Heat.RecommendEnergy = RecommendEnergy;
            Heat.FactEnergy = FactEnergy;

            draw.DrawGradientRect(e.Graphics, rc);
            Heat.Draw(e.Graphics);
        }

        RectangleF rc;

        private DrawHeat Heat;
        /// <summary>
        /// The flag is set before base runs so the repaint that ResizeRedraw triggers rebuilds the
        /// rectangle and chart at the new width.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            IsRefresh = true;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Enter in the result list adds the selected food and updates the totals.
        /// </summary>
        private void lvData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                AppendFood();
                CalcFactEnergy();
            }
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            txtSearch.SelectAll();
        }

        /// <summary>
        /// Enter in the search box adds the top or selected result in whichever mode is active,
        /// selecting the first row when none is selected, then updates that mode's total.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!panel1.Visible)
                {
                    if (lvData.Items.Count > 0)
                    {
                        if (lvData.SelectedItems.Count == 0)
                        {
                            lvData.Items[0].Selected = true;
                        }
                        AppendFood();
                        CalcFactEnergy();
                    }
                }
                else
                {
                    if (MovementLV.Items.Count > 0)
                    {
                        if (MovementLV.SelectedItems.Count == 0)
                        {
                            MovementLV.Items[0].Selected = true;
                        }
                        AppendMovement();
                        CalcMovement();
                    }
                }
            }
        }

        /// <summary>
        /// Only subcategory nodes change the list; the search box is cleared with SkipRefresh set
        /// so TextChanged returns early, and the subcategory's foods are then shown once.
        /// </summary>
        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FoodSubCategory category = e.Node.Tag as FoodSubCategory;
            if (category == null)
            {
                return;
            }

            SkipRefresh = true;
            txtSearch.Text = string.Empty;
            SkipRefresh = false;

            RefreshFoods(FoodItems, category, string.Empty);
        }



        /// <summary>
        /// KeyPreview is on, so Escape (character 27) closes the form even while a child control
        /// has focus.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 27)
            {
                this.Close();
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Adds an exercise row, using the first row of the list when nothing is selected.
        /// </summary>
        private void staticButton3_Click(object sender, EventArgs e)
        {
            if (MovementLV.Items.Count > 0)
            {
                if (MovementLV.SelectedItems.Count == 0)
                {
                    MovementLV.Items[0].Selected = true;
                }
                AppendMovement();
                CalcMovement();
            }
        }

        /// <summary>
        /// Recomputes all four totals from scratch over every lvCalc row's FoodEnergy tag, so
        /// adding, removing and clearing always agree with the list; two rows with energies 100 and
        /// 250 give IntakeEnergy 350, and an empty list gives 0. Invalidate then repaints the
        /// chart.
        /// </summary>
        private void CalcFactEnergy()
        {
            double energy = 0;
            double protein = 0;
            double fat = 0;
            double cho = 0;
            foreach (ListViewItem item in lvCalc.Items)
            {
                FoodEnergy foodEnergy = item.Tag as FoodEnergy;
                if (foodEnergy != null)
                {
                    energy += foodEnergy.Energy;
                    protein += foodEnergy.Protein;
                    fat += foodEnergy.Fat;
                    cho += foodEnergy.Cho;
                }
            }

            FactEnergy.IntakeEnergy = energy;
            FactEnergy.Protein = protein;
            FactEnergy.Fat = fat;
            FactEnergy.Cho = cho;
            Invalidate();
        }

        /// <summary>
        /// Sums the Energy of every chosen exercise row into ConsumptionEnergy only, leaving the
        /// intake totals unchanged; an empty list resets it to 0.
        /// </summary>
        private void CalcMovement()
        {
            double energy = 0;
            foreach (ListViewItem item in CalcMovementLV.Items)
            {
                CalorieConsumptionValue foodEnergy = item.Tag as CalorieConsumptionValue;
                if (foodEnergy != null)
                {
                    energy += foodEnergy.Energy;
                }
            }

            FactEnergy.ConsumptionEnergy = energy;
            Invalidate();
        }

        /// <summary>
        /// Same flow as AppendFood, but the dialog gets false and its value is stored as whole
        /// minutes. The row shows caption, consumption factor, minutes and computed energy,
        /// matching CalcMovementLV's headers, and the caller runs CalcMovement.
        /// </summary>
        private void AppendMovement()
        {
            if (MovementLV.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = MovementLV.SelectedItems[0];
            CalorieConsumption food = item.Tag as CalorieConsumption;
            if (food == null)
            {
                return;
            }

            FormInputValue dialog = new FormInputValue(food.caption, false);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            int minutes = dialog.InputValue;

            CalorieConsumptionValue value = new CalorieConsumptionValue(food, minutes);
            ListViewItem addItem = new ListViewItem(new string[] { value.Caption, value.Standard.ToString("N2"), value.Minutes.ToString("N2"), value.Energy.ToString("N2") }, "Exercise");
            addItem.Tag = value;

            CalcMovementLV.Items.Add(addItem);

            txtSearch.Focus();
            txtSearch.SelectAll();
        }

        /// <summary>
        /// Double-clicking the chosen foods removes the selected row, or the first row if none is
        /// selected, and re-sums the totals.
        /// </summary>
        private void lvCalc_DoubleClick(object sender, EventArgs e)
        {
            if (lvCalc.Items.Count > 0)
            {
                if (lvCalc.SelectedItems.Count == 0)
                {
                    lvCalc.Items[0].Selected = true;
                }
                RemoveFood();
                CalcFactEnergy();
            }
        }

        /// <summary>
        /// Switches to exercise mode by showing panel1 and swapping the Selected and Default colors
        /// between the two mode buttons; the current search text is not re-applied to the exercise
        /// list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            panel1.Visible = true;

            this.button1.ForeColor = CommonData.Style.GetStyleColor("Selected.ForeColor");
            this.button1.BackColor = CommonData.Style.GetStyleColor("Selected.BackColor");
            this.button2.ForeColor = CommonData.Style.GetStyleColor("Default.ForeColor");
            this.button2.BackColor = CommonData.Style.GetStyleColor("Default.BackColor");
        }

        /// <summary>
        /// Returns to food mode by hiding panel1 and giving button2 the Selected colors.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;

            this.button1.ForeColor = CommonData.Style.GetStyleColor("Default.ForeColor");
            this.button1.BackColor = CommonData.Style.GetStyleColor("Default.BackColor");
            this.button2.ForeColor = CommonData.Style.GetStyleColor("Selected.ForeColor");
            this.button2.BackColor = CommonData.Style.GetStyleColor("Selected.BackColor");

        }

        private void button3_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;

            this.button1.ForeColor = CommonData.Style.GetStyleColor("Default.ForeColor");
            this.button1.BackColor = CommonData.Style.GetStyleColor("Default.BackColor");
            this.button2.ForeColor = CommonData.Style.GetStyleColor("Default.ForeColor");
            this.button2.BackColor = CommonData.Style.GetStyleColor("Default.BackColor");

        }

        /// <summary>
        /// Removes the selected exercise row, or the first one if none is selected, then re-sums
        /// the consumption.
        /// </summary>
        private void staticButton2_Click(object sender, EventArgs e)
        {
            if (CalcMovementLV.Items.Count > 0)
            {
                if (CalcMovementLV.SelectedItems.Count == 0)
                {
                    CalcMovementLV.Items[0].Selected = true;
                }
                RemoveMovement();
                CalcMovement();
            }
        }

        /// <summary>
        /// Removes at most one row, since CalcMovementLV has MultiSelect off.
        /// </summary>
        private void RemoveMovement()
        {
            if (CalcMovementLV.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = CalcMovementLV.SelectedItems[0];
            CalcMovementLV.Items.Remove(selectedItem);
        }

        /// <summary>
        /// Clears every chosen exercise row; CalcMovement then sets the consumption total to 0 and
        /// repaints.
        /// </summary>
        private void staticButton1_Click(object sender, EventArgs e)
        {
            CalcMovementLV.BeginUpdate();
            CalcMovementLV.Items.Clear();
            CalcMovementLV.EndUpdate();

            CalcMovement();
        }

        /// <summary>
        /// Double-clicking a chosen exercise removes it the same way as the remove button.
        /// </summary>
        private void CalcMovementLV_DoubleClick(object sender, EventArgs e)
        {
            if (CalcMovementLV.Items.Count > 0)
            {
                if (CalcMovementLV.SelectedItems.Count == 0)
                {
                    CalcMovementLV.Items[0].Selected = true;
                }
                RemoveMovement();
                CalcMovement();
            }
        }

        /// <summary>
        /// Double-clicking an exercise opens the minutes dialog and adds the row, falling back to
        /// the first row if none is selected.
        /// </summary>
        private void MovementLV_DoubleClick(object sender, EventArgs e)
        {
            if (MovementLV.Items.Count > 0)
            {
                if (MovementLV.SelectedItems.Count == 0)
                {
                    MovementLV.Items[0].Selected = true;
                }
                AppendMovement();
                CalcMovement();
            }
        }

        /// <summary>
        /// Wired to both lvData and CalcMovementLV, so sender is always one of those ListViews; it
        /// forces an immediate repaint of the list under the pointer.
        /// </summary>
        private void CalcMovementLV_MouseEnter(object sender, EventArgs e)
        {
            (sender as ListView).Refresh();
        }
    }
}
