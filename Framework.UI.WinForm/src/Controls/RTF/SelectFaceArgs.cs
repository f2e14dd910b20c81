using System;
using System.Drawing;

namespace Framework.UI.WinForm.Controls.RTF
{
    /// <summary>
    /// 选中图片事件委托
    /// </summary>
    public delegate void SelectFaceHnadler(object sender, SelectFaceArgs e);

    /// <summary>
    /// 选中图片事件参数
    /// </summary>
    public class SelectFaceArgs : EventArgs
    {
        public SelectFaceArgs(FaceItem img)
        {
            Img = img;
        }

        /// <summary>选中的图片</summary>
        public FaceItem Img { get; private set; }
    }

    /// <summary>
    /// 可选的图片：图片、所在目录（相对程序目录，不带末尾的 \）和文件名
    /// </summary>
    public class FaceItem
    {
        public FaceItem(Image image, string relativePath, string fileName)
        {
            Image = image;
            RelativePath = relativePath;
            FileName = fileName;
        }

        public Image Image { get; private set; }
        public string RelativePath { get; private set; }
        public string FileName { get; private set; }
    }
}
