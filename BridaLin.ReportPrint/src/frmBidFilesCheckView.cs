using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 并排查看多个投标人的投标文件（已下载到 pdfDir\投标人ID\ 的 PDF）
    /// </summary>
    public class frmBidFilesCheckView : Form
    {
        /// <param name="bidders">投标人</param>
        /// <param name="pdfDir">投标文件下载目录</param>
        /// <param name="isTwoStage">是否两阶段（1 是）</param>
        /// <param name="isTecOrBiness">两阶段时 0：技术标 1：商务标</param>
        public frmBidFilesCheckView(List<BidderVM> bidders, string pdfDir, int? isTwoStage, int isTecOrBiness)
        {
            Text = "投标文件对比";
            WindowState = FormWindowState.Maximized;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.RowCount = 2;
            table.ColumnCount = bidders.Count;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            for (int i = 0; i < bidders.Count; i++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / bidders.Count));
                Label lbl = new Label();
                lbl.Text = bidders[i].Name;
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                table.Controls.Add(lbl, i, 0);

                AxHWTDPOSTILLib.AxHWTDPostil viewer = new AxHWTDPOSTILLib.AxHWTDPostil();
                viewer.Dock = DockStyle.Fill;
                table.Controls.Add(viewer, i, 1);
                string file = FindBidFile(Path.Combine(pdfDir, bidders[i].ID), isTwoStage == 1 ? (isTecOrBiness == 1 ? "商务标" : "技术标") : null);
                if (file != null)
                {
                    viewer.LoadFile(file);
                }
            }
            Controls.Add(table);
        }

        /// <summary>
        /// 投标人目录中的 PDF：两阶段时取文件名含“技术标”或“商务标”的一个，否则取第一个
        /// </summary>
        private static string FindBidFile(string dir, string stage)
        {
            if (!Directory.Exists(dir))
            {
                return null;
            }
            List<string> files = Directory.GetFiles(dir, "*.pdf").OrderBy(f => f).ToList();
            if (stage != null)
            {
                string staged = files.FirstOrDefault(f => Path.GetFileName(f).Contains(stage));
                if (staged != null)
                {
                    return staged;
                }
            }
            return files.FirstOrDefault();
        }
    }
}
