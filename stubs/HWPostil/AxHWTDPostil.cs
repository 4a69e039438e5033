// 代用品：AxHWTDPOSTILLib.AxHWTDPostil（TDHWPostil.ocx 文档/签章阅读控件）。Mono 下 AxHost 建不了窗口，故基于 UserControl：
// 打开、保存给定的 PDF 文件，页数从文件读出（PdfPig），定位、检索在文件上进行；工具栏只留“盖章”按钮
// （PdfSeal：输入证书锁 PIN 后给文件加数字签名、写回并重新打开）；批注笔等 OCX 命令属于设备/界面，不重建。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StandIn.PdfViewer;

namespace AxHWTDPOSTILLib
{
    /// <summary>
    /// 文档阅读/签章控件
    /// </summary>
    public class AxHWTDPostil : UserControl, ISupportInitialize
    {
        private readonly PdfFile file = new PdfFile();
        private readonly Label status = new Label();
        private readonly Panel toolBar = new Panel();
        private int showToolBar = 1;
        private int x;
        private int y;

        public AxHWTDPostil()
        {
            status.Dock = DockStyle.Fill;
            status.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(status);
            var seal = new Button { Text = "盖章", Dock = DockStyle.Left };
            seal.Click += (s, e) =>
            {
                PdfSeal.Seal(file, this);
                status.Text = file.Status;
            };
            toolBar.Height = 28;
            toolBar.Dock = DockStyle.Top;
            toolBar.Controls.Add(seal);
            Controls.Add(toolBar);
        }

        /// <summary>
        /// 设计器保存的 OCX 状态（不使用）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 是否显示工具栏（这里只有“盖章”按钮）
        /// </summary>
        public int ShowToolBar
        {
            get { return showToolBar; }
            set
            {
                showToolBar = value;
                toolBar.Visible = value != 0;
            }
        }

        /// <summary>
        /// 是否显示默认菜单（OCX 自身的菜单，这里没有）
        /// </summary>
        public int ShowDefMenu { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// 打开的文件路径
        /// </summary>
        public string PathName
        {
            get { return file.Path; }
        }

        /// <summary>
        /// 打开文件，成功返回 1，否则 0
        /// </summary>
        public int LoadFile(string path)
        {
            int r = file.Open(path) ? 1 : 0;
            x = 0;
            y = 0;
            status.Text = file.Status;
            return r;
        }

        /// <summary>
        /// 关闭文件；save 非 0 时先写回文件
        /// </summary>
        public int CloseDoc(int save)
        {
            if (save != 0)
            {
                file.Save();
            }
            file.Close();
            status.Text = file.Status;
            return 1;
        }

        /// <summary>
        /// 是否已打开文件（1/0）
        /// </summary>
        public int IsOpened()
        {
            return file.IsOpen ? 1 : 0;
        }

        /// <summary>
        /// 当前位置“页,x,y”
        /// </summary>
        public string GetCurrPagePos(int type)
        {
            return file.IsOpen ? file.CurrentPage + "," + x + "," + y : "";
        }

        /// <summary>
        /// 转到页面位置，成功返回 1，页码超出范围返回 0
        /// </summary>
        public int GotoPosition(int type, string name, int page, int posX, int posY)
        {
            if (!file.GoTo(page))
            {
                return 0;
            }
            x = posX;
            y = posY;
            status.Text = file.Status;
            return 1;
        }

        /// <summary>
        /// 查找文字，返回所在页码（没找到为 0）
        /// </summary>
        public int SearchText(string text, int matchCase, int down)
        {
            int page = file.Search(text);
            status.Text = file.Status;
            return page;
        }

        /// <summary>
        /// 执行 OCX 命令（批注笔等界面命令不重建，返回 -1 表示未执行）
        /// </summary>
        public int RunCommand(int type, int cmdId, int param)
        {
            return -1;
        }
    }
}
