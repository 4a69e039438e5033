// 替身：代替 DevExpress.Utils（外观、对齐、格式、提示）与 DevExpress.Utils.Drawing，基于 System.Drawing / WinForms。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>
    /// 外观中哪些设置生效
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// 文字的对齐与换行
    /// </summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        /// <summary>
        /// 换算成 GDI 的文字格式
        /// </summary>
        public TextFormatFlags ToFlags()
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            flags |= HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= VAlignment == VertAlignment.Top ? TextFormatFlags.Top
                : VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            return flags;
        }

        public DataGridViewContentAlignment ToContentAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (v * 4 + h));
        }
    }

    /// <summary>
    /// 颜色、字体与文字设置的组合
    /// </summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = true; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = true; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Options.UseFont = value != null; }
        }

        /// <summary>
        /// 按增量换算后的字体，未设字体时用 baseFont
        /// </summary>
        public Font GetFont(Font baseFont)
        {
            Font f = Options.UseFont && font != null ? font : baseFont;
            if (f == null || (FontSizeDelta == 0 && FontStyleDelta == FontStyle.Regular))
            {
                return f;
            }
            return new Font(f.FontFamily, Math.Max(1f, f.Size + FontSizeDelta), f.Style | FontStyleDelta, f.Unit);
        }

        /// <summary>
        /// 把本外观生效的设置复制到 target 上
        /// </summary>
        public void ApplyTo(DataGridViewCellStyle target)
        {
            if (Options.UseBackColor && !backColor.IsEmpty) target.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) target.ForeColor = foreColor;
            if (Options.UseFont && font != null) target.Font = font;
            if (Options.UseTextOptions)
            {
                target.Alignment = TextOptions.ToContentAlignment();
                if (TextOptions.WordWrap != WordWrap.Default)
                {
                    target.WrapMode = TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                }
            }
        }

        public AppearanceObject Clone()
        {
            AppearanceObject copy = new AppearanceObject();
            copy.backColor = backColor;
            copy.foreColor = foreColor;
            copy.font = font;
            copy.BackColor2 = BackColor2;
            copy.BorderColor = BorderColor;
            copy.FontSizeDelta = FontSizeDelta;
            copy.FontStyleDelta = FontStyleDelta;
            copy.Options.UseBackColor = Options.UseBackColor;
            copy.Options.UseBorderColor = Options.UseBorderColor;
            copy.Options.UseFont = Options.UseFont;
            copy.Options.UseForeColor = Options.UseForeColor;
            copy.Options.UseTextOptions = Options.UseTextOptions;
            copy.TextOptions.HAlignment = TextOptions.HAlignment;
            copy.TextOptions.VAlignment = TextOptions.VAlignment;
            copy.TextOptions.WordWrap = TextOptions.WordWrap;
            return copy;
        }

        /// <summary>
        /// 以本外观的字体、颜色和对齐画出文字
        /// </summary>
        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            Color color = Options.UseForeColor && !foreColor.IsEmpty ? foreColor : SystemColors.ControlText;
            TextRenderer.DrawText(cache.Graphics, text ?? string.Empty, GetFont(Control.DefaultFont), bounds, color, TextOptions.ToFlags());
        }
    }

    /// <summary>
    /// 显示格式
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(FormatString.StartsWith("{") ? null : FormatString, null);
                }
            }
            return value.ToString();
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; private set; }
        public string Text { get; private set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// 绘图上下文
    /// </summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }

        public void Dispose()
        {
        }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 行指示器（行头）的绘制信息
    /// </summary>
    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; set; }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}

namespace DevExpress.Skins
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}
