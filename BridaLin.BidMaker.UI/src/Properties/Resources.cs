// 程序的图片资源：首次提交中没有 .resx 与图片文件，这里为代码读取的每个名字提供空白占位图片
// （图标、按钮为浅灰色块，以便看得见、点得到；背景与水印为透明）。
using System.Drawing;

namespace BridaLin.BidMaker.UI.Properties
{
    /// <summary>
    /// 程序资源（空白占位图片，每次读取返回新的图片对象）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 生成指定大小的浅灰色占位图片
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            return Blank(width, height, Color.LightGray);
        }

        /// <summary>
        /// 生成指定大小、指定颜色的占位图片
        /// </summary>
        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>
        /// 程序图标
        /// </summary>
        internal static Icon BidToollogo
        {
            get
            {
                using (Bitmap bmp = Blank(32, 32))
                {
                    return Icon.FromHandle(bmp.GetHicon());
                }
            }
        }

        /// <summary>
        /// 会员提示图片
        /// </summary>
        internal static Bitmap Member { get { return Blank(560, 320); } }

        /// <summary>
        /// 步骤：未开始
        /// </summary>
        internal static Bitmap NotStart { get { return Blank(16, 16); } }

        /// <summary>
        /// 步骤：进行中
        /// </summary>
        internal static Bitmap processing { get { return Blank(16, 16); } }

        /// <summary>
        /// 步骤分隔箭头
        /// </summary>
        internal static Bitmap NavigationSeparator { get { return Blank(16, 16); } }

        /// <summary>
        /// 蓝色标题线
        /// </summary>
        internal static Bitmap blueLine { get { return Blank(4, 18); } }

        /// <summary>
        /// 下一页
        /// </summary>
        internal static Bitmap NextPage { get { return Blank(16, 16); } }

        /// <summary>
        /// 上一页
        /// </summary>
        internal static Bitmap PrePage { get { return Blank(16, 16); } }

        /// <summary>
        /// 水印图片
        /// </summary>
        internal static Bitmap waterMark { get { return Blank(300, 300, Color.Transparent); } }

        /// <summary>
        /// 查看招标文件按钮
        /// </summary>
        internal static Bitmap checktTenderFile { get { return Blank(24, 24); } }

        /// <summary>
        /// 投标文件背景
        /// </summary>
        internal static Bitmap bidFileBackGroud { get { return Blank(1, 1, Color.Transparent); } }

        /// <summary>
        /// 远程开标：签到
        /// </summary>
        internal static Bitmap signin { get { return Blank(48, 48); } }

        /// <summary>
        /// 远程开标：解密（未到）
        /// </summary>
        internal static Bitmap decrypt { get { return Blank(48, 48); } }

        /// <summary>
        /// 远程开标：解密（当前）
        /// </summary>
        internal static Bitmap decrypt_1 { get { return Blank(48, 48); } }

        /// <summary>
        /// 远程开标：确认结果（未到）
        /// </summary>
        internal static Bitmap confirm_results { get { return Blank(48, 48); } }

        /// <summary>
        /// 远程开标：确认结果（当前）
        /// </summary>
        internal static Bitmap confirm_results_1 { get { return Blank(48, 48); } }

        /// <summary>
        /// 登录框背景
        /// </summary>
        internal static Bitmap 背景框 { get { return Blank(1, 1, Color.Transparent); } }

        /// <summary>
        /// 登录：密码图标
        /// </summary>
        internal static Bitmap 密码 { get { return Blank(16, 16); } }

        /// <summary>
        /// 登录：用户名图标
        /// </summary>
        internal static Bitmap 用户名 { get { return Blank(16, 16); } }

        /// <summary>
        /// 登录按钮背景
        /// </summary>
        internal static Bitmap 按钮 { get { return Blank(200, 34, Color.Gray); } }

        /// <summary>
        /// 登录方式切换条
        /// </summary>
        internal static Bitmap 切换条 { get { return Blank(1, 1, Color.Transparent); } }

        /// <summary>
        /// 关闭
        /// </summary>
        internal static Bitmap 关闭 { get { return Blank(16, 16); } }

        /// <summary>
        /// 放大缩小
        /// </summary>
        internal static Bitmap 放大缩小 { get { return Blank(16, 16); } }

        /// <summary>
        /// 最小化
        /// </summary>
        internal static Bitmap 最小化 { get { return Blank(16, 16); } }

        /// <summary>
        /// 导入投标文件
        /// </summary>
        internal static Bitmap 导入投标文件 { get { return Blank(48, 48); } }
    }
}
