/*
 * Shows a borderless upload dialog and drives the transfer in one of two ways. The first
 * constructor plus UpLoad sends one file through FtpFileUpDownload on the worker thread upFilesTh,
 * and reports progress through updateListView. The second constructor plus UpLoadFile picks files
 * from lstFiles by SortNum and sends them through an UploadTask whose callbacks fill that entry's
 * row of the list. Both paths report to the caller through UploadOver, UploadOverExceptionEvent and
 * ProgressChangedEvent, and they end by setting DialogResult. The close paths stop uploadTask and
 * abort upFilesTh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using System.IO;
using BridaLin.ViewModel;

namespace BridaLin.Control.Utility
{
    public partial class FrmUpload : Form
    {
        private bool down = false;
        /// <summary>
        /// This field is static, so every open FrmUpload shares it. It holds the cursor offset
        /// inside lblCaption, because the designer wires the lblCaption_Mouse* handlers to that
        /// label.
        /// </summary>
        private static Point downPosition;
        private string _url = string.Empty;
        public string Caption = "";
        public event uploadOver UploadOver;
        /// <summary>
        /// UpFiles passes a new GUID as attID, the local file name as fileName and the generated
        /// server name as attPath; UploadTask supplies its own values.
        /// </summary>
        public delegate void uploadOver(string attID, string fileName, string attPath);
        /// <summary>
        /// This is a plain delegate field rather than an event, so a caller can overwrite it with =
        /// and can also invoke it.
        /// </summary>
        public ProgressChanged ProgressChangedEvent;
        public delegate void ProgressChanged();
        public event UploadOverException UploadOverExceptionEvent;
        public delegate void UploadOverException(Exception exception);
        public Color BorderColor = Color.FromArgb(1, 122, 204);
        public Color TitleColor = Color.FromArgb(40, 114, 213);
        public UploadTask uploadTask = null;
        /// <summary>
        /// UpFiles always reads index 0. UpLoadFile uses each entry's IsUploadOver flag (0 means
        /// pending) and its SortNum.
        /// </summary>
        public List<FileTaskModel> lstFiles = new List<FileTaskModel>();
        private string ftpFoldPath = "";
        private Thread upFilesTh;
        /// <summary>
        /// Both values are stored negated, so MouseMove only adds them to the screen cursor
        /// position.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        public FrmUpload(string url, string name)
        {
            InitializeComponent();
            // Turns off the cross-thread check, because UpFiles sets DialogResult directly from
            // upFilesTh.
            CheckForIllegalCrossThreadCalls = false;
            _url = url;
            // FtpServerIP is shared state on FtpFileUpDownload; UpLoad later copies it into the
            // model as FtpHost.
            FtpFileUpDownload.FtpServerIP = _url;
            // Creates the single row whose cells UpLoad and updateListView write: index 1 holds
            // the size and index 2 the progress.
            lvUpdateList.Items.Add(new ListViewItem(new string[] { name, "", "" }));
        }
        public void UpLoad(string filePath, string tID, string projectId, string eId)
        {
            // projectId becomes the remote folder that UpFiles passes to FtpUploadFile.
            ftpFoldPath = projectId;
            FileInfo fileInfo = new FileInfo(filePath);
            // Clearing the list first keeps the file added below at index 0, which is the only
            // entry UpFiles sends.
            lstFiles.Clear();
            FileTaskModel model = new FileTaskModel();
            model.FtpHost = FtpFileUpDownload.FtpServerIP;
            model.UserName = FtpFileUpDownload.FtpUserID;
            model.PassWord = FtpFileUpDownload.FtpPassword;
            model.UploadFilePath = filePath;
            model.OldFName = fileInfo.Name;
            // The server name is a 17-digit timestamp plus the original extension, so "a.pdf"
            // becomes "<17 digits>.pdf"; OldFName keeps "a.pdf".
            model.FName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(fileInfo.Name);
            model.FileSize = fileInfo.Length.ToString();
            lstFiles.Add(model);
            lblState.Visible = true;
            pbDownFile.Visible = false;
            // Integer division truncates the size: 2,560,000 bytes shows as "2500KB", and 1,023
            // bytes shows as "0KB".
            lvUpdateList.Items[0].SubItems[1].Text = ExtensionMethod.ToInt32(model.FileSize) / 1024 + "KB";
            lvUpdateList.Items[0].SubItems[2].Text = "0%";

            FtpFileUpDownload.FtpServerIP = _url;
            // The thread is kept in upFilesTh so that the cancel and close handlers can suspend,
            // resume or abort it.
            upFilesTh = new Thread(new ThreadStart(UpFiles));
            upFilesTh.Start();
        }
        private void UpFiles()
        {
            try
            {
                // Item1 reports success and Item2 holds the failure; updateListView is passed in
                // as the progress callback.
                Tuple<bool, Exception> uploadResult = FtpFileUpDownload.FtpUploadFile(lstFiles[0], ftpFoldPath, false, updateListView);
                if (!uploadResult.Item1)
                {
                    // Rethrowing sends both failure kinds through the one catch below.
                    throw uploadResult.Item2;
                }
                this.SafeInvoke(() =>
                {
                    // A new GUID becomes attID on every success, so the caller gets a different ID
                    // even for the same file.
                    var strUpLoadID = Guid.NewGuid().ToString();
                    if (UploadOver != null)
                        UploadOver(strUpLoadID, lstFiles[0].OldFName, lstFiles[0].FName);
                    try
                    {
                        lvUpdateList.Invoke(new Action(() => { lvUpdateList.Items[0].SubItems[2].Text = "100%"; }));
                        // Setting DialogResult on a form shown with ShowDialog closes it.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex2)
                    {
                        LogHelper.WriteException(ex2);
                    }
                });
            }
            catch (Exception ex)
            {
                // Abort from the close handlers also lands here, because ThreadAbortException
                // derives from Exception. The caller is then notified and DialogResult becomes No.
                LogHelper.WriteException(ex);
                if (UploadOverExceptionEvent != null)
                    UploadOverExceptionEvent(ex);
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }
        public void updateListView(FileTaskModel fileInfo)
        {
            // A null model is ignored, leaving the label and the cells untouched.
            if (fileInfo == null)
                return;
            try
            {
                this.SafeInvoke(() =>
                {
                    // On the first callback the status label is swapped for the progress bar, and
                    // later callbacks keep them that way.
                    lblState.Visible = false;
                    pbDownFile.Visible = true;
                    if (lvUpdateList.Items.Count > 0)
                    {
                        lvUpdateList.Items[0].SubItems[2].Text = fileInfo.Progress + "%";
                        pbDownFile.Value = Convert.ToInt32(Convert.ToDouble(fileInfo.Progress));//进度
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        public FrmUpload(List<FileTaskModel> lstUpFile)
        {
            InitializeComponent();
            // The caller's list object itself is kept, so the IsUploadOver flags set by UpLoadFile
            // show up in that list.
            lstFiles = lstUpFile;
            foreach (var item in lstUpFile)
            {
                // After the loop, _url holds the last item's URL.
                _url = item.URL;
                lvUpdateList.Items.Add(new ListViewItem(new string[] { item.TaskName, "", "" }));
            }
        }

        public void UpLoadFile()
        {
            try
            {
                // Picks the pending entry with the lowest SortNum; for pending SortNums 3, 1 and 2
                // it sends 1. If nothing is pending it does nothing.
                FileTaskModel fileModel = lstFiles.Where(f => f.IsUploadOver == 0).OrderBy(o => o.SortNum).FirstOrDefault();
                if (fileModel != null)
                {
                    uploadTask = new UploadTask(fileModel.UploadFilePath, fileModel.URL, fileModel.ProtectId, fileModel.EID);
                    uploadTask.Account = "account_test01";
                    uploadTask.Password = "password_test01";
                    uploadTask.Validation = "validation_test01";
                    uploadTask.Signature = "signature_01";
                    uploadTask.filename = Path.GetFileName(fileModel.UploadFilePath);
                    uploadTask.tId = fileModel.UpLoadID;
                    uploadTask.eid = fileModel.EID;
                    uploadTask.ProjectId = fileModel.ProtectId;

                    uploadTask.FileTransferException -= uploadTask_FileTransferException;

                    uploadTask.FileTransferException += uploadTask_FileTransferException;

                    // Marks this entry done and forwards the result. If no entry is still pending,
                    // the dialog closes with OK; otherwise UpLoadFile is called again on the UI
                    // thread to pick the next entry.
                    uploadTask.UploadOver += new UploadTask.uploadOver((attid, fname, attPath) =>
                    {
                        try
                        {
                            fileModel.IsUploadOver = 1;
                            if (UploadOver != null)
                                UploadOver(attid, fname, attPath);
                            this.Invoke(new Action(() =>
                            {
                                lblCaption.Text = "文件上传";
                                //判断是否已经上传玩所有文件
                                if (lstFiles.Where(f => f.IsUploadOver == 0).Count() == 0)
                                {
                                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                    this.Close();
                                }
                                else//上传下一个文件
                                {
                                    UpLoadFile();
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteException(ex);
                        }
                    });
                    // progress is multiplied by 100, so 0.5 shows "50%" and sets the bar to 50.
                    // Convert.ToInt32 rounds half to even, so 12.5 becomes 12 while the cell still
                    // shows "12.5%".
                    uploadTask.TranProgress += new FileProgress((s, progress) =>
                    {
                        this.SafeInvoke(() =>
                        {
                            if (ProgressChangedEvent != null)
                                ProgressChangedEvent();
                            lblCaption.Text = "正在上传:" + fileModel.TaskName+",请稍候...";
                            lblState.Visible = false;
                            pbDownFile.Visible = true;
                            // Each upload writes to the row of the file being sent.
                            lvUpdateList.Items[lstFiles.IndexOf(fileModel)].SubItems[1].Text = uploadTask.FileSize / 1024 + "KB";
                            lvUpdateList.Items[lstFiles.IndexOf(fileModel)].SubItems[2].Text = (progress * 100) + "%";
                            pbDownFile.Value = Convert.ToInt32(progress * 100);//进度
                        });
                    });
                    uploadTask.UploadFile();
                    // These lines set the entry's row to the idle state after UploadFile() returns;
                    // the TranProgress handlers are what switch it to the bar.
                    lblState.Visible = true;
                    pbDownFile.Visible = false;
                    lvUpdateList.Items[lstFiles.IndexOf(fileModel)].SubItems[1].Text = uploadTask.FileSize / 1024 + "KB";
                    lvUpdateList.Items[lstFiles.IndexOf(fileModel)].SubItems[2].Text = "0%";
                }
            }
            catch (Exception ex)
            {
                // Setup failures are only logged here, and no event reaches the caller.
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// The exception is logged and then forwarded; abort is left as UploadTask passed it.
        /// </summary>
        private void uploadTask_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteException(exception);
            if (UploadOverExceptionEvent != null)
                UploadOverExceptionEvent(exception);
        }
        private void btnCancelOrContinue_Click(object sender, EventArgs e)
        {
            // The button caption holds the state: the designer's initial text means running, and
            // any other text means paused. This handler does nothing unless UpLoad has started
            // upFilesTh.
            if (upFilesTh == null)
                return;
            if (btnCancelOrContinue.Text == "取消")
            {
                // Only a thread in the Running state is suspended, so a click after the thread has
                // finished just changes the caption.
                if (upFilesTh.ThreadState == System.Threading.ThreadState.Running)
                    upFilesTh.Suspend();
                btnCancelOrContinue.Text = "继续上传";
            }
            else
            {
                if ((upFilesTh.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                    upFilesTh.Resume();
                btnCancelOrContinue.Text = "取消";
            }
        }
        private void FrmUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close: it stops uploadTask, and aborts upFilesTh unless the upload
            // succeeded (after success the worker is still inside the closing Invoke).
            if (uploadTask != null)
            {
                uploadTask.Stop();
            }
            if (upFilesTh != null && this.DialogResult != System.Windows.Forms.DialogResult.OK)
                upFilesTh.Abort();
        }
        private void pnlBody_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid border in BorderColor on all four sides of pnlBody's client
            // area.
            ControlPaint.DrawBorder(e.Graphics, pnlBody.ClientRectangle, BorderColor, 1, ButtonBorderStyle.Solid, BorderColor, 1, ButtonBorderStyle.Solid, BorderColor, 1, ButtonBorderStyle.Solid, BorderColor, 1, ButtonBorderStyle.Solid);
        }
        public override void Refresh()
        {
            // TitleColor is applied before the repaint, so a caller who changes it and then calls
            // Refresh sees the new colour.
            pnlTitle.BackColor = TitleColor;
            base.Refresh();
        }
        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            downPosition = new Point(e.X, e.Y);
            down = true;
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (down && (e.Button == MouseButtons.Left))
            {
                Point p = System.Windows.Forms.Control.MousePosition;
                // The form moves to the screen cursor minus the grab offset. A press at (10,5) and
                // a cursor at (500,300) puts the form at (490,295).
                p.Offset(-downPosition.X, -downPosition.Y);
                Location = p;
            }
        }
        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            downPosition = new Point(e.X, e.Y);
            down = false;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (uploadTask != null)
                {
                    uploadTask.Stop();
                }
                if (upFilesTh != null)
                {
                    // A suspended thread is resumed first, because
                    // calling Abort on a suspended thread throws ThreadStateException.
                    if ((upFilesTh.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                    {
                        upFilesTh.Resume();
                    }
                    upFilesTh.Abort();
                }
                // The form closes with No, and FormClosing then calls Stop and Abort a second
                // time.
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {   
                LogHelper.WriteException(ex);
            }
        }
        private void FrmUpload_Paint(object sender, PaintEventArgs e)
        {
            // Subtracting 1 keeps the right and bottom edges of the 1-pixel frame inside the form.
            e.Graphics.DrawRectangle(Pens.DodgerBlue, 0, 0, this.Width - 1, this.Height - 1);
        }
        private void FrmUpload_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void FrmUpload_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = System.Windows.Forms.Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void FrmUpload_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }
    }
}
