/*
 * Uploads files from a borderless dialog and reports each result to the caller through events. In
 * single-file mode the caller builds it with a server address and a display name, calls UpLoad to
 * create the one file entry, then shows it; Load starts UpFiles on a background task, which sends
 * lstFiles[0] through FluentFtpHelper and passes progress to updateListView. In queue mode the
 * caller passes a list of FileTaskModel entries and calls UpLoadFile, which starts an UploadTask
 * for the next pending entry. That task's completion callback either starts the next entry or
 * closes the form with OK. Control updates go through SafeInvoke or Form.Invoke, and closing the
 * form stops any running UploadTask.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using System.Drawing;
using BridaLin.Model;
using System.Collections.Generic;
using System.Linq;

namespace BridaLin.Control.Utility
{
    public class FrmUploadEx : Form
    {

        /// <summary>
        /// Raised with an attachment id, the original file name and the stored name; in single-file
        /// mode the id is a fresh GUID made at completion.
        /// </summary>
        public event uploadOver UploadOver;
        /// <summary>
        /// Raised from catch blocks and transfer-error callbacks, so in single-file mode it fires
        /// on the background task's thread.
        /// </summary>
        public event UploadOverException UploadOverExceptionEvent;
        public delegate void ProgressChanged();
        public delegate void UploadOverException(Exception exception);

        public delegate void uploadOver(string attID, string fileName, string attPath);
        private bool down = false;
        /// <summary>
        /// Static, so every instance of this form shares the one drag offset.
        /// </summary>
        private static Point downPosition;
        public string Caption = "";
        /// <summary>
        /// A plain delegate field rather than an event, so outside code can replace it as well as
        /// add to it; it is invoked on each progress report in queue mode.
        /// </summary>
        public ProgressChanged ProgressChangedEvent;
        /// <summary>
        /// BorderColor is read by pnlBody_Paint on every repaint, while TitleColor reaches the
        /// title panel only when Refresh is called.
        /// </summary>
        public Color BorderColor = System.Drawing.Color.FromArgb(1, 122, 204);
        public Color TitleColor = System.Drawing.Color.FromArgb(40, 114, 213);
        string _url = string.Empty;

        public UploadTask uploadTask = null;
        /// <summary>
        /// The upload queue; an entry with IsUploadOver == 0 is still pending. Single-file mode
        /// keeps exactly one entry here.
        /// </summary>
        public List<FileTaskModel> lstFiles = new List<FileTaskModel>();
        /// <summary>
        /// Holds the project id passed to UpLoad and is handed to FluentFtpHelper as the remote
        /// folder argument.
        /// </summary>
        string ftpFoldPath = "";
        public FrmUploadEx(string url, string name)
        {
            InitializeComponent();
            // Only this constructor hooks Load, so only single-file mode starts uploading by
            // itself when the form is shown.
            this.Load += new EventHandler(FrmUploadEx_Load);
            // A static Control setting, so it turns off WinForms' cross-thread access check for
            // every control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = false;
            _url = url;
            // FtpServerIP is static on FtpFileUpDownload, so this changes the server for all of
            // its users.
            FtpFileUpDownload.FtpServerIP = _url;
            this.lvUpdateList.Items.Add(new ListViewItem(new string[] { name, "", "" }));
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads lstFiles[0] as
        /// soon as the form loads.
        /// </summary>
        public void UpLoad(string filePath, string tID, string projectId,string eId)
        {
            this.ftpFoldPath = projectId;
            System.IO.FileInfo file = new System.IO.FileInfo(filePath);
            this.lstFiles.Clear();
            FileTaskModel fileInfo = new FileTaskModel();
            fileInfo.FtpHost = FtpFileUpDownload.FtpServerIP;
            fileInfo.UserName = FtpFileUpDownload.FtpUserID;
            fileInfo.PassWord = FtpFileUpDownload.FtpPassword;
            fileInfo.UploadFilePath = filePath;
            fileInfo.OldFName = file.Name;
            // The stored name is a 17-digit timestamp down to milliseconds plus the original
            // extension, so report.pdf becomes those digits followed by .pdf.
            fileInfo.FName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + System.IO.Path.GetExtension(file.Name);
            fileInfo.FileSize = file.Length.ToString();
            this.lstFiles.Add(fileInfo);
            lblState.Visible = true;
            pbDownFile.Visible = false;
            // Integer division truncates: 5000 bytes shows as 4KB, and anything under 1024 bytes
            // shows as 0KB.
            lvUpdateList.Items[0].SubItems[1].Text = (fileInfo.FileSize.ToInt32() / 1024) + "KB";
            lvUpdateList.Items[0].SubItems[2].Text = "0%";
            FtpFileUpDownload.FtpServerIP = _url;
        }

        void FrmUploadEx_Load(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                this.UpFiles();
            });
        }
        private void UpFiles()
        {
            try
            {
                // Returns a pair: Item1 tells whether the upload succeeded, and Item2 holds the
                // error when it did not.
                var result = FluentFtpHelper.FtpUploadFile(this.lstFiles[0], ftpFoldPath, false, updateListView);

                if (!result.Item1)
                {
                    // Rethrowing sends a failed result through the same catch as a thrown one, so
                    // logging and the exception event run only in one place.
                    throw result.Item2;
                }
                ExtensionMethod.SafeInvoke(this, () =>
                {
                    // On a modally shown form, setting DialogResult also closes the dialog.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    var attId = Guid.NewGuid().ToString();
                    if (UploadOver != null)
                    {
                        UploadOver(attId, this.lstFiles[0].OldFName, this.lstFiles[0].FName);
                    }
                });
            }
            catch (Exception ec)
            {
                // If lstFiles is empty, lstFiles[0] throws and ends up here, so the caller still
                // gets the exception event and DialogResult No.
                LogHelper.WriteException(ec);
                if (UploadOverExceptionEvent != null)
                {
                    UploadOverExceptionEvent(ec);
                }
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }

        /// <summary>
        /// Progress callback passed to FluentFtpHelper; a null report is ignored.
        /// </summary>
        public void updateListView(FileTaskModel fileInfo)
        {
            if (fileInfo == null)
            {
                return;
            }
            try
            {
                ExtensionMethod.SafeInvoke(this, () =>
                {
                    lblState.Visible = false;
                    pbDownFile.Visible = true;
                    if (lvUpdateList.Items.Count > 0)
                    {
                        lvUpdateList.Items[0].SubItems[2].Text = fileInfo.Progress + "%";
                        // Progress is a numeric string truncated for the bar, so "42.9" shows as
                        // 42.9% in the list but 42 on the bar.
                        pbDownFile.Value = (int)fileInfo.Progress.ToDouble();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        #region 多文件上传

        /// <summary>
        /// Queue mode: one row per entry, and nothing starts until the caller calls UpLoadFile.
        /// </summary>
        public FrmUploadEx(List<FileTaskModel> lstUpFile)
        {
            InitializeComponent();
            // Keeps the caller's list itself rather than a copy, so IsUploadOver changes made here
            // are visible to the caller.
            this.lstFiles = lstUpFile;
            foreach (var item in lstUpFile)
            {
                // Overwritten in each pass, so _url ends up holding the last entry's URL.
                _url = item.URL;
                this.lvUpdateList.Items.Add(new ListViewItem(new string[] { item.TaskName, "", "" }));
            }
        }


        public void UpLoadFile()
        {
            try
            {
                // Picks the pending entry with the lowest SortNum; with pending SortNum 2 and 1,
                // entry 1 goes first. When nothing is pending the method does nothing.
                var upFile = lstFiles.Where(f => f.IsUploadOver == 0)
                        .OrderBy(o => o.SortNum).FirstOrDefault();
                if (upFile != null)
                {
                    uploadTask = new UploadTask(upFile.UploadFilePath, upFile.URL, upFile.ProtectId, upFile.EID);
                    uploadTask.Account = "account_test01";
                    uploadTask.Password = "password_test01";
                    uploadTask.Validation = "validation_test01";
                    uploadTask.Signature = "signature_01";
                    uploadTask.filename = Path.GetFileName(upFile.UploadFilePath);
                    uploadTask.tId = upFile.UpLoadID;
                    uploadTask.eid = upFile.EID;
                    uploadTask.ProjectId = upFile.ProtectId;







                    #region 回调中的结果-上面应该是合并了
                    uploadTask.UploadOver += (attID, fileName, attPath) =>
                    {
                        try
                        {
                            // The entry must be marked done before the next selection runs, or the
                            // same file would be picked again.
                            upFile.IsUploadOver = 1;
                            if (UploadOver != null)
                            {
                                UploadOver(attID, fileName, attPath);
                            }

                            #region 全部上传完毕，判断是否可以继续进行
                            // Form.Invoke runs this on the UI thread and blocks the calling thread
                            // until it finishes.
                            this.Invoke(new Action(() =>
                            {
                                lblCaption.Text = "文件上传";
                                // With no pending entries left, the form reports OK and closes;
                                // otherwise the same method is called again and starts the next
                                // entry.
                                if (this.lstFiles.Where(f => f.IsUploadOver == 0).Count() == 0)
                                {
                                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                    this.Close();
                                    return;
                                }
                                else
                                {
                                    //继续上传工作
                                    UpLoadFile();
                                }
                            }));
                            #endregion

                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteException(ex);
                        }
                    };
                    uploadTask.TranProgress += (sender, progress) =>
                    {

                        ExtensionMethod.SafeInvoke(this, () =>
                        {
                            if (ProgressChangedEvent != null)
                            {
                                ProgressChangedEvent();
                            }
                            lblCaption.Text = "正在上传:" + upFile.TaskName + ",请稍候...";
                            lblState.Visible = false;
                            pbDownFile.Visible = true;
                            // The current entry's row is updated, and the size is truncated to whole
                            // kilobytes as in UpLoad.
                            lvUpdateList.Items[lstFiles.IndexOf(upFile)].SubItems[1].Text = (uploadTask.FileSize / 1024) + "KB";
                            // progress is a fraction: 0.425 shows as 42.5%, and Convert.ToInt32
                            // rounds halves to even, so the bar gets 42.
                            lvUpdateList.Items[lstFiles.IndexOf(upFile)].SubItems[2].Text = (progress * 100) + "%";
                            pbDownFile.Value = Convert.ToInt32(progress * 100);
                        });
                    };
                    uploadTask.FileTransferException += new FileTransferException(uploadTask_FileTransferException);
                    #endregion
                    //开始上传
                    uploadTask.UploadFile();
                    lblState.Visible = true;
                    pbDownFile.Visible = false;
                    lvUpdateList.Items[lstFiles.IndexOf(upFile)].SubItems[1].Text = (uploadTask.FileSize / 1024) + "KB";
                    lvUpdateList.Items[lstFiles.IndexOf(upFile)].SubItems[2].Text = "0%";
                }
            }
            catch (Exception e)
            {
                // Failures while setting up a task are only logged; the exception event is not
                // raised for them.
                LogHelper.WriteException(e);
            }

        }

        #region 上传异常
        /// <summary>
        /// Logs the error before forwarding it, and leaves the abort flag unchanged.
        /// </summary>
        void uploadTask_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteException(exception);
            if (UploadOverExceptionEvent != null)
            {
                UploadOverExceptionEvent(exception);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Runs on every close, including after success, so a running UploadTask is always stopped
        /// with the form.
        /// </summary>
        private void FrmUploadEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uploadTask != null)
                uploadTask.Stop();
        }
        #region FrmUploadEx样式

        private void pnlBody_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel solid line in BorderColor on all four sides of the body panel.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics
                , this.pnlBody.ClientRectangle
                , BorderColor, 1, ButtonBorderStyle.Solid
                , BorderColor, 1, ButtonBorderStyle.Solid
                , BorderColor, 1, ButtonBorderStyle.Solid
                , BorderColor, 1, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// Applies TitleColor first, so a changed title color takes effect on the same repaint.
        /// </summary>
        public override void Refresh()
        {
            this.pnlTitle.BackColor = this.TitleColor;
            base.Refresh();
        }
        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            // These handlers are attached to lblCaption, so the offset is measured inside the
            // caption label.
            downPosition = new Point(e.X, e.Y);
            down = true;
        }
        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (down == true && e.Button == MouseButtons.Left)
            {
                Point xy = MousePosition;
                // Subtracting the press offset keeps the grab point under the cursor: pressed at
                // (10,5) with the cursor at screen (300,200), the form moves to (290,195).
                xy.Offset(-downPosition.X, -downPosition.Y);
                Location = xy;
            }
        }
        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            downPosition = new Point(e.X, e.Y);
            down = false;
        }

        /// <summary>
        /// Stops the current task, reports No to the caller and closes the form; FormClosing then
        /// calls Stop a second time.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (uploadTask != null)
                    {
                    uploadTask.Stop();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            } 
        }
        #endregion
        #region 移动窗体
        private Point mouseOff;//鼠标移动位置变量 
        private bool leftFlag;//标签是否为左键
        //绘制窗体时间
        private void FrmUploadEx_Paint(object sender, PaintEventArgs e)
        {
            // Width-1 and Height-1 keep the outline inside the form, because DrawRectangle covers
            // one pixel beyond its width and height.
            e.Graphics.DrawRectangle(Pens.DodgerBlue, 0, 0, this.Width - 1, this.Height - 1);
        }
        //按下鼠标，将坐标位置记录，标签改为true 
        private void FrmUploadEx_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is stored negated, so the move handler can add it straight to the
                // cursor position.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }
        //移动窗体
        private void FrmUploadEx_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = System.Windows.Forms.Control.MousePosition;
                // With a press at (10,5) stored as (-10,-5) and the cursor at (300,200), the form
                // moves to (290,195).
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }
        //标签变为fals 
        private void FrmUploadEx_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlForm;
        protected System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblState;
        private ZenvabexProgressBar pbDownFile;
        private System.Windows.Forms.ListView lvUpdateList;
        private System.Windows.Forms.ColumnHeader chFileName;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chProgress;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The components container holds the progress bar created with it, so disposing the
            // container disposes the bar too.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            pnlForm = new System.Windows.Forms.Panel();
            pnlBody = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            lvUpdateList = new System.Windows.Forms.ListView();
            chFileName = new System.Windows.Forms.ColumnHeader();
            chVersion = new System.Windows.Forms.ColumnHeader();
            chProgress = new System.Windows.Forms.ColumnHeader();
            pnlTitle = new System.Windows.Forms.Panel();
            lblClose = new System.Windows.Forms.Label();
            lblCaption = new System.Windows.Forms.Label();
            lblState = new System.Windows.Forms.Label();
            pbDownFile = new BridaLin.Control.Utility.ZenvabexProgressBar(components);
            this.pnlForm.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.Controls.Add(this.pnlBody);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.Location = new System.Drawing.Point(1, 1);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(463, 153);
            this.pnlForm.TabIndex = 11;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Controls.Add(this.lvUpdateList);
            this.pnlBody.Controls.Add(this.pnlTitle);
            this.pnlBody.Controls.Add(this.lblState);
            this.pnlBody.Controls.Add(this.pbDownFile);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(463, 153);
            this.pnlBody.TabIndex = 3;
            this.pnlBody.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBody_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 1);
            this.panel1.TabIndex = 21;
            // 
            // lvUpdateList
            // 
            this.lvUpdateList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvUpdateList.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lvUpdateList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvUpdateList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFileName,
            this.chVersion,
            this.chProgress});
            this.lvUpdateList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvUpdateList.Font = new System.Drawing.Font("宋体", 9F);
            this.lvUpdateList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvUpdateList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUpdateList.HideSelection = false;
            this.lvUpdateList.Location = new System.Drawing.Point(1, 28);
            this.lvUpdateList.Name = "lvUpdateList";
            this.lvUpdateList.Size = new System.Drawing.Size(461, 84);
            this.lvUpdateList.TabIndex = 20;
            this.lvUpdateList.UseCompatibleStateImageBehavior = false;
            this.lvUpdateList.View = System.Windows.Forms.View.Details;
            // 
            // chFileName
            // 
            this.chFileName.Text = "名称";
            this.chFileName.Width = 200;
            // 
            // chVersion
            // 
            this.chVersion.Text = "大小";
            this.chVersion.Width = 100;
            // 
            // chProgress
            // 
            this.chProgress.Text = "进度";
            this.chProgress.Width = 70;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlTitle.Controls.Add(this.lblClose);
            this.pnlTitle.Controls.Add(this.lblCaption);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(461, 27);
            this.pnlTitle.TabIndex = 19;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblClose.AutoSize = true;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(436, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(22, 14);
            this.lblClose.TabIndex = 4;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(69, 20);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "文件上传";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.ForeColor = System.Drawing.Color.Blue;
            this.lblState.Location = new System.Drawing.Point(17, 128);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(131, 12);
            this.lblState.TabIndex = 14;
            this.lblState.Text = "正在扫描文件请稍候...";
            // 
            // pbDownFile
            // 
            this.pbDownFile.Location = new System.Drawing.Point(12, 124);
            this.pbDownFile.Name = "pbDownFile";
            this.pbDownFile.Size = new System.Drawing.Size(429, 19);
            this.pbDownFile.TabIndex = 15;
            this.pbDownFile.TextColor = System.Drawing.Color.Black;
            this.pbDownFile.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            // 
            // FrmUploadEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 155);
            this.Controls.Add(this.pnlForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUploadEx";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUploadEx_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmUploadEx_Paint);
            this.pnlForm.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
