/*
 * Window that shows the tender file of the current bid section (PDF, project information,
 * evaluation method and attachments) through ucTendFileInfoEx. IsShowForm tells the caller whether
 * a local tender file exists; the content loads when the window is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 查看招标文件
    /// </summary>
    public class frmTendFileView : Form
    {
        private ucTendFileInfoEx ucTendFile;

        public frmTendFileView()
        {
            this.ucTendFile = new ucTendFileInfoEx();
            this.ucTendFile.Dock = DockStyle.Fill;
            this.Controls.Add(this.ucTendFile);
            this.Text = "招标文件";
            this.Size = new Size(1200, 800);
            this.BackColor = Color.White;
            this.Shown += frmTendFileView_Shown;
        }

        /// <summary>
        /// 本地是否有招标文件
        /// </summary>
        public bool IsShowForm
        {
            get { return this.ucTendFile.IsHaveTendFile; }
        }

        private void frmTendFileView_Shown(object sender, EventArgs e)
        {
            this.ucTendFile.FirstLoad();
        }
    }
}
