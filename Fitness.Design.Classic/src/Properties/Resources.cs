/*
 * Exposes the PNG images embedded in this assembly as Bitmap properties, each a one-line call to
 * Get with its own name. Get builds the manifest resource name from a fixed prefix and that name,
 * then decodes a new Bitmap on every call. Nothing is cached, so callers get separate instances
 * and own their disposal.
 */
using System.Drawing;

namespace Fitness.Design.Classic.Properties
{
    /// <summary>
    /// 嵌入的图片资源：与默认界面风格的图片相同（Style\Blue\*.png）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Names form families by suffix, Default, Hover and Disable; AddDisable has only the
        /// disabled image, as do Cancel, Delete, Modify and Used, while Save has Disable and Hover.
        /// </summary>
        internal static Bitmap AddDisable
        {
            get { return Get("AddDisable"); }
        }

        /// <summary>
        /// Reads Fitness.Design.Classic.Resources.AnlyDefault.png; two reads give two distinct
        /// Bitmaps.
        /// </summary>
        internal static Bitmap AnlyDefault
        {
            get { return Get("AnlyDefault"); }
        }

        internal static Bitmap AnlyHover
        {
            get { return Get("AnlyHover"); }
        }

        /// <summary>
        /// Arrow, FaceBorder, Title and helpBack have no state variants.
        /// </summary>
        internal static Bitmap Arrow
        {
            get { return Get("Arrow"); }
        }

        /// <summary>
        /// Each access decodes the whole image again, so a caller drawing it on every paint should
        /// keep one instance instead of re-reading the property.
        /// </summary>
        internal static Bitmap Background
        {
            get { return Get("Background"); }
        }

        internal static Bitmap CalcDefault
        {
            get { return Get("CalcDefault"); }
        }

        internal static Bitmap CalcHover
        {
            get { return Get("CalcHover"); }
        }

        internal static Bitmap CancelDisable
        {
            get { return Get("CancelDisable"); }
        }

        /// <summary>
        /// Clear, Close, Diary, Find, Measure, Plan, Quote, Remove, Return and Send have all three
        /// states: Default, Hover and Disable.
        /// </summary>
        internal static Bitmap ClearDefault
        {
            get { return Get("ClearDefault"); }
        }

        internal static Bitmap ClearDisable
        {
            get { return Get("ClearDisable"); }
        }

        internal static Bitmap ClearHover
        {
            get { return Get("ClearHover"); }
        }

        internal static Bitmap CloseDefault
        {
            get { return Get("CloseDefault"); }
        }

        internal static Bitmap CloseDisable
        {
            get { return Get("CloseDisable"); }
        }

        internal static Bitmap CloseHover
        {
            get { return Get("CloseHover"); }
        }

        /// <summary>
        /// Data, Anly, Calc, Insert and Know have only Default and Hover.
        /// </summary>
        internal static Bitmap DataDefault
        {
            get { return Get("DataDefault"); }
        }

        internal static Bitmap DataHover
        {
            get { return Get("DataHover"); }
        }

        internal static Bitmap DeleteDisable
        {
            get { return Get("DeleteDisable"); }
        }

        /// <summary>
        /// Besides its three states, the Diary family adds DiaryDeleteDefault, DiaryLine and
        /// DiaryViewDefault, each a separate file.
        /// </summary>
        internal static Bitmap DiaryDefault
        {
            get { return Get("DiaryDefault"); }
        }

        internal static Bitmap DiaryDeleteDefault
        {
            get { return Get("DiaryDeleteDefault"); }
        }

        internal static Bitmap DiaryDisable
        {
            get { return Get("DiaryDisable"); }
        }

        internal static Bitmap DiaryHover
        {
            get { return Get("DiaryHover"); }
        }

        internal static Bitmap DiaryLine
        {
            get { return Get("DiaryLine"); }
        }

        internal static Bitmap DiaryViewDefault
        {
            get { return Get("DiaryViewDefault"); }
        }

        internal static Bitmap FaceBorder
        {
            get { return Get("FaceBorder"); }
        }

        internal static Bitmap FindDefault
        {
            get { return Get("FindDefault"); }
        }

        internal static Bitmap FindDisable
        {
            get { return Get("FindDisable"); }
        }

        internal static Bitmap FindHover
        {
            get { return Get("FindHover"); }
        }

        internal static Bitmap InsertDefault
        {
            get { return Get("InsertDefault"); }
        }

        internal static Bitmap InsertHover
        {
            get { return Get("InsertHover"); }
        }

        internal static Bitmap KnowDefault
        {
            get { return Get("KnowDefault"); }
        }

        internal static Bitmap KnowHover
        {
            get { return Get("KnowHover"); }
        }

        /// <summary>
        /// The MainPanel_ names keep their underscore in the resource name, e.g.
        /// Fitness.Design.Classic.Resources.MainPanel_Top.png.
        /// </summary>
        internal static Bitmap MainPanel_Bottom
        {
            get { return Get("MainPanel_Bottom"); }
        }

        internal static Bitmap MainPanel_Center
        {
            get { return Get("MainPanel_Center"); }
        }

        internal static Bitmap MainPanel_Left
        {
            get { return Get("MainPanel_Left"); }
        }

        internal static Bitmap MainPanel_LeftBottom
        {
            get { return Get("MainPanel_LeftBottom"); }
        }

        internal static Bitmap MainPanel_LeftTop
        {
            get { return Get("MainPanel_LeftTop"); }
        }

        internal static Bitmap MainPanel_Right
        {
            get { return Get("MainPanel_Right"); }
        }

        internal static Bitmap MainPanel_RightBottom
        {
            get { return Get("MainPanel_RightBottom"); }
        }

        internal static Bitmap MainPanel_RightTop
        {
            get { return Get("MainPanel_RightTop"); }
        }

        internal static Bitmap MainPanel_Top
        {
            get { return Get("MainPanel_Top"); }
        }

        internal static Bitmap MeasureDefault
        {
            get { return Get("MeasureDefault"); }
        }

        internal static Bitmap MeasureDisable
        {
            get { return Get("MeasureDisable"); }
        }

        internal static Bitmap MeasureHover
        {
            get { return Get("MeasureHover"); }
        }

        internal static Bitmap ModifyDisable
        {
            get { return Get("ModifyDisable"); }
        }

        internal static Bitmap PlanDefault
        {
            get { return Get("PlanDefault"); }
        }

        internal static Bitmap PlanDisable
        {
            get { return Get("PlanDisable"); }
        }

        /// <summary>
        /// PlanEmpty and PlanList are extra Plan images outside the state pattern.
        /// </summary>
        internal static Bitmap PlanEmpty
        {
            get { return Get("PlanEmpty"); }
        }

        internal static Bitmap PlanHover
        {
            get { return Get("PlanHover"); }
        }

        internal static Bitmap PlanList
        {
            get { return Get("PlanList"); }
        }

        internal static Bitmap QuoteDefault
        {
            get { return Get("QuoteDefault"); }
        }

        internal static Bitmap QuoteDisable
        {
            get { return Get("QuoteDisable"); }
        }

        internal static Bitmap QuoteHover
        {
            get { return Get("QuoteHover"); }
        }

        internal static Bitmap RemoveDefault
        {
            get { return Get("RemoveDefault"); }
        }

        internal static Bitmap RemoveDisable
        {
            get { return Get("RemoveDisable"); }
        }

        internal static Bitmap RemoveHover
        {
            get { return Get("RemoveHover"); }
        }

        internal static Bitmap ReturnDefault
        {
            get { return Get("ReturnDefault"); }
        }

        internal static Bitmap ReturnDisable
        {
            get { return Get("ReturnDisable"); }
        }

        internal static Bitmap ReturnHover
        {
            get { return Get("ReturnHover"); }
        }

        internal static Bitmap SaveDisable
        {
            get { return Get("SaveDisable"); }
        }

        internal static Bitmap SaveHover
        {
            get { return Get("SaveHover"); }
        }

        internal static Bitmap SendDefault
        {
            get { return Get("SendDefault"); }
        }

        internal static Bitmap SendDisable
        {
            get { return Get("SendDisable"); }
        }

        internal static Bitmap SendHover
        {
            get { return Get("SendHover"); }
        }

        /// <summary>
        /// The Tab images follow the Default and Hover pattern but are separate resources from
        /// their untabbed namesakes, e.g. TabAnlyDefault and AnlyDefault.
        /// </summary>
        internal static Bitmap TabAnlyDefault
        {
            get { return Get("TabAnlyDefault"); }
        }

        internal static Bitmap TabAnlyHover
        {
            get { return Get("TabAnlyHover"); }
        }

        internal static Bitmap TabDiaryDefault
        {
            get { return Get("TabDiaryDefault"); }
        }

        internal static Bitmap TabDiaryHover
        {
            get { return Get("TabDiaryHover"); }
        }

        internal static Bitmap TabHelperDefault
        {
            get { return Get("TabHelperDefault"); }
        }

        internal static Bitmap TabHelperHover
        {
            get { return Get("TabHelperHover"); }
        }

        internal static Bitmap TabMeasureDefault
        {
            get { return Get("TabMeasureDefault"); }
        }

        internal static Bitmap TabMeasureHover
        {
            get { return Get("TabMeasureHover"); }
        }

        internal static Bitmap TabPlanDefault
        {
            get { return Get("TabPlanDefault"); }
        }

        internal static Bitmap TabPlanHover
        {
            get { return Get("TabPlanHover"); }
        }

        internal static Bitmap Title
        {
            get { return Get("Title"); }
        }

        internal static Bitmap UsedDisable
        {
            get { return Get("UsedDisable"); }
        }

        /// <summary>
        /// Resource lookup is case-sensitive, so this image must be embedded as helpBack.png with a
        /// lowercase h.
        /// </summary>
        internal static Bitmap helpBack
        {
            get { return Get("helpBack"); }
        }

        /// <summary>
        /// Any string is accepted; a name with no embedded file fails only when this runs, not at
        /// compile time.
        /// </summary>
        private static Bitmap Get(string name)
        {
            // The stream is not disposed because a GDI+ Bitmap built from a stream needs it open
            // for the Bitmap's lifetime. If no resource has the built name,
            // GetManifestResourceStream returns null and the Bitmap constructor throws rather than
            // returning null.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Fitness.Design.Classic.Resources." + name + ".png"));
        }
    }
}
