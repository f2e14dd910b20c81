/*
 * Defines the enumerations that configure list-bar cells: the kind of cell, where an image cell's
 * data comes from, the kind of button, how an image is placed in its cell, and how button text
 * sits on its image.
 */
namespace ListBarControl
{
    /// <summary>单元格类型</summary>
    public enum ObjType
    {
        Text,
        Button,
        Image,
        /// <summary>图片单元格的另一个名称</summary>
        Label = Image
    }

    /// <summary>图片单元格的数据来源</summary>
    public enum DataType
    {
        /// <summary>绝对路径</summary>
        AbsolutePath,
        /// <summary>相对程序目录的路径</summary>
        RelativePath,
        /// <summary>图片的字节</summary>
        Byte,
        /// <summary>图片对象</summary>
        Image
    }

    /// <summary>按钮单元格类型</summary>
    public enum ButtonType
    {
        /// <summary>
        /// ButtonType and TextImageRelation each have one member, which is also their default
        /// value.
        /// </summary>
        Image
    }

    /// <summary>图片布局</summary>
    public enum Layout
    {
        /// <summary>原样画在左上角</summary>
        Normal,
        /// <summary>居中</summary>
        Center,
        /// <summary>拉伸</summary>
        Stretch
    }

    /// <summary>按钮中文字与图片的关系</summary>
    public enum TextImageRelation
    {
        /// <summary>文字画在图片上</summary>
        Overlay
    }
}
