// 代用品：Aspose.Words 的枚举与常量（取值与原库一致），供 OpenXml 实现使用。
namespace Aspose.Words
{
    /// <summary>
    /// 保存格式
    /// </summary>
    public enum SaveFormat
    {
        Unknown = 0,
        Doc = 10,
        Docx = 20,
        Pdf = 40,
        Html = 50,
        Text = 70
    }

    /// <summary>
    /// 节点类型
    /// </summary>
    public enum NodeType
    {
        Paragraph = 8,
        Table = 5,
        Run = 21
    }

    /// <summary>
    /// 样式标识（Normal=0，Heading1..9=1..9）
    /// </summary>
    public enum StyleIdentifier
    {
        Normal = 0,
        Heading1 = 1,
        Heading2 = 2,
        Heading3 = 3,
        Heading4 = 4,
        Heading5 = 5,
        Heading6 = 6,
        Heading7 = 7,
        Heading8 = 8,
        Heading9 = 9,
        User = 4094
    }

    /// <summary>
    /// 段落对齐
    /// </summary>
    public enum ParagraphAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justify = 3
    }

    /// <summary>
    /// 文档保护类型
    /// </summary>
    public enum ProtectionType
    {
        NoProtection = -1,
        AllowOnlyRevisions = 0,
        AllowOnlyComments = 1,
        AllowOnlyFormFields = 2,
        ReadOnly = 3
    }

    /// <summary>
    /// 导入格式模式
    /// </summary>
    public enum ImportFormatMode
    {
        UseDestinationStyles = 0,
        KeepSourceFormatting = 1
    }

    /// <summary>
    /// 线型
    /// </summary>
    public enum LineStyle
    {
        None = 0,
        Single = 1
    }

    /// <summary>
    /// 分隔符类型
    /// </summary>
    public enum BreakType
    {
        ParagraphBreak = 0,
        PageBreak = 1,
        SectionBreakNewPage = 4
    }

    /// <summary>
    /// 节的起始方式
    /// </summary>
    public enum SectionStart
    {
        Continuous = 0,
        NewPage = 2
    }

    /// <summary>
    /// 控制字符
    /// </summary>
    public static class ControlChar
    {
        /// <summary>
        /// 分页符
        /// </summary>
        public const string PageBreak = "\f";
    }
}

namespace Aspose.Words.Drawing
{
    /// <summary>
    /// 浮动图形的水平参照
    /// </summary>
    public enum RelativeHorizontalPosition
    {
        Margin = 0,
        Page = 1
    }

    /// <summary>
    /// 浮动图形的垂直参照
    /// </summary>
    public enum RelativeVerticalPosition
    {
        Margin = 0,
        Page = 1
    }

    /// <summary>
    /// 文字环绕方式
    /// </summary>
    public enum WrapType
    {
        None = 3
    }
}

namespace Aspose.Words.Saving
{
    /// <summary>
    /// 保存选项基类
    /// </summary>
    public class SaveOptions
    {
        /// <summary>
        /// 保存格式
        /// </summary>
        public SaveFormat SaveFormat { get; set; }

        /// <summary>
        /// 是否格式化输出
        /// </summary>
        public bool PrettyFormat { get; set; }
    }

    /// <summary>
    /// PDF 保存选项（书签由 LibreOffice 按标题生成）
    /// </summary>
    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions()
        {
            SaveFormat = SaveFormat.Pdf;
        }

        /// <summary>
        /// 标题级别纳入 PDF 书签的层数
        /// </summary>
        public int HeadingsOutlineLevels { get; set; }

        /// <summary>
        /// 自定义属性导出为元数据
        /// </summary>
        public bool ExportCustomPropertiesAsMetadata { get; set; }
    }
}
