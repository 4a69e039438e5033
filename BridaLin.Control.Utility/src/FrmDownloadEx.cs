/*
 * Downloads a project's attachment files from FTP into one folder per bidder while a list view
 * shows each file's size and progress. The Load handler fills the list, with each row tagged by
 * the attachment's remote path, and then starts DownFiles on a worker thread. DownFiles builds a
 * task list, downloads each file in turn under a temporary name and renames it to the attachment's
 * file name. The shared viewitem field connects the worker loop to the updateListView progress
 * callback. After the last file, the form raises DownloadOver and closes with OK; an FTP failure
 * raises DownFileOverExceptionEvent instead and stops the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.IO;

using BridaLin.ViewModel;
using BridaLin.Common.Utility;
using BridaLin.Model;

namespace BridaLin.Control.Utility
{
    //对象事件声明
    public partial class FrmDownloadEx : Form
    {
        #region 事件
        //下载文件完成
        public delegate void DownFileOver(object sender, string fileName, string url, ref object responseData);
        /// <summary>
        /// Raised once, after the last file has been downloaded and renamed. sender is null,
        /// fileName is the last file's temporary save path, and url is the FTP server IP.
        /// </summary>
        public event DownFileOver DownloadOver;
        //下载文件异常
        public delegate void DownFileOverException(Exception exception);
        /// <summary>
        /// Raised on the worker thread when an FTP download throws; the remaining files are then
        /// abandoned and the form stays open.
        /// </summary>
        public event DownFileOverException DownFileOverExceptionEvent;
        #endregion
    }

    //对象属性、方法声明
    public partial class FrmDownloadEx : Form
    {
        #region 下载文件处理
        private Thread downFilesTh;
        #region 下载文件
        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownFiles()
        {
            // Cleared so that the task list holds only the files that still need downloading in
            // this run.
            lstFiles.Clear();
            //首先查找暂存文件夹里面有没有已经下载过的文件，过滤掉
            foreach (AttachmentVM attach in lstAttach)
            {
                // Each bidder gets its own subfolder under BidPdfDir, named by bidder ID and
                // created if missing.
                string strFileDir = Path.Combine(BidPdfDir, attach.BidderID);
                if (!Directory.Exists(strFileDir))
                    Directory.CreateDirectory(strFileDir);
                string strFileName = Path.Combine(strFileDir, attach.AttFileName);
                // The skip test uses the final name AttFileName, because each finished download is
                // renamed to that name; a skipped file's row stays at 0%.
                if (File.Exists(strFileName))
                {
                    continue;
                }
                // The temporary name is SectionSourceID plus an extension chosen by attFileType,
                // with the remote path's own extension taking over for XML and for other types.
                // For example, with type XML and AttPath "x/a.18ATB", ToLower matches ".18atb" and
                // the name becomes "<SectionSourceID>.18atb".
                string strSaveFileName = string.Empty;
                //分开保存
                if (attFileType == AttFileType.PDF)
                {
                    strSaveFileName = Path.Combine(strFileDir, string.Format("{0}.pdf", attach.SectionSourceID));
                }
                else if (attFileType == AttFileType.XML)
                {
                    strSaveFileName = Path.Combine(strFileDir, string.Format("{0}.xml", attach.SectionSourceID));
                    if (Path.GetExtension(attach.AttPath).ToLower() == ".18atb")
                    {
                        strSaveFileName = Path.Combine(strFileDir, string.Format("{0}.18atb", attach.SectionSourceID));
                    }
                }
                else
                {
                    strSaveFileName = Path.Combine(strFileDir, string.Format("{0}.18atb", attach.SectionSourceID));
                    if (Path.GetExtension(attach.AttPath).ToLower() == ".xml")
                    {
                        strSaveFileName = Path.Combine(strFileDir, string.Format("{0}.xml", attach.SectionSourceID));
                    }
                }
                // FName holds the remote relative path and is also the key that matches the list
                // view row's Tag; OldFName holds the final local name.
                FileTaskModel task = new FileTaskModel();
                task.SaveFileName = strSaveFileName;
                task.FName = attach.AttPath;
                task.OldFName = attach.AttFileName;
                lstFiles.Add(task);
            }

            if (lstFiles.Count == 0)
            {
                if (DownloadOver != null)
                {
                    object responseData = null;
                    DownloadOver(null, string.Empty, FtpFileUpDownload.FtpServerIP, ref responseData);
                }
                this.SafeInvoke(() =>
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                });
                return;
            }
            //依次进行文件下载
            foreach (FileTaskModel finfo in lstFiles)
            {
                if (IsStopDownLoad) return;
                // viewitem is shared with updateListView and is found on the UI thread by
                // comparing each row's Tag with FName. It is reset to null after each file so that
                // the next file looks up its own row.
                if (viewitem == null)
                {
                    this.lvUpdateList.SafeInvoke(() =>
                    {
                        foreach (ListViewItem o in lvUpdateList.Items)
                        {
                            if (o.Tag.ToString() == finfo.FName)
                            {
                                viewitem = o;
                                break;
                            }
                        }
                    });
                }
                FileTaskModel itm = lstFiles.Where(p => p.FName == finfo.FName).FirstOrDefault();
                if (itm == null) return;
                try
                {
                    FileTaskModel downFile = new FileTaskModel();
                    downFile.FtpHost = FtpUrl;
                    downFile.UserName = FtpFileUpDownload.FtpUserID;
                    downFile.PassWord = FtpFileUpDownload.FtpPassword;
                    downFile.FName = itm.FName;
                    // The remote path is the project ID joined to AttPath, e.g. "P01" and
                    // "a/b.pdf" give "P01/a/b.pdf".
                    string url = strProjectID + "/" + itm.FName;
                    try
                    {
                        ftpHelper = new FluentFtpHelper(FtpUrl);
                        // updateListView is passed as the progress callback, so progress reports
                        // reach the row held in viewitem.
                        ftpHelper.DownloadFile(downFile, itm.SaveFileName, url, updateListView);

                    }
                    catch (Exception ex)
                    {
                        if (DownFileOverExceptionEvent != null)
                        {
                            DownFileOverExceptionEvent(ex);
                        }
                        // After a download failure, no completion event is raised and the dialog
                        // is not closed.
                        break;
                    }
                    this.SafeInvoke(() =>
                    {
                        // Sizes are shown in whole KB using integer division, e.g. 5000 bytes
                        // gives 5000/1024 = 4KB.
                        viewitem.SubItems[1].Text = downFile.FileSize.ToInt32() / 1024 + "KB";
                        viewitem.SubItems[2].Text = downFile.Progress + "%";
                        viewitem = null;
                    });
                    string strDir = Path.GetDirectoryName(itm.SaveFileName);
                    string strNewfileName = Path.Combine(strDir, finfo.OldFName);
                    // The rename is a copy with overwrite followed by a delete, which leaves only
                    // AttFileName in the bidder folder.
                    File.Copy(itm.SaveFileName, strNewfileName, true);
                    File.Delete(itm.SaveFileName);
                    //下载最后一个文件时
                    if ((taskIndex + 1) >= lstFiles.Count)
                    {
                        if (DownloadOver != null)
                        {
                            object responseData = null;
                            DownloadOver(null, itm.SaveFileName, FtpFileUpDownload.FtpServerIP, ref responseData);
                        }
                        this.SafeInvoke(() =>
                        {
                            // DialogResult is set before Close so that a ShowDialog caller
                            // receives OK.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        });
                        return;
                    }
                    else taskIndex++;
                }
                catch (Exception ex)
                {
                    // Errors from the rename or the UI update are logged and the loop moves on to
                    // the next file; taskIndex is not advanced for that file.
                    LogHelper.WriteException(ex);
                }
            }
        }


        #region 改变进度条

        /// <summary>
        /// 更新下载状态
        /// </summary>
        public void updateListView(FileTaskModel fileInfo)
        {
            // IsStopDownLoad is set while the form is closing; from then on, progress reports are
            // ignored.
            if (fileInfo == null || IsStopDownLoad) return;
            try
            {
                //ListView State
                this.SafeInvoke(() =>
                {
                    lblState.Visible = false;
                    pbDownFile.Visible = true;

                    if (lvUpdateList.Items.Count > 0)
                    {
                        viewitem.SubItems[1].Text = fileInfo.FileSize.ToInt32() / 1024 + "KB";
                        viewitem.SubItems[2].Text = fileInfo.Progress + "%";
                        // Progress is a string that is parsed and then truncated, e.g. "57.8"
                        // gives 57.
                        pbDownFile.Value = (int)double.Parse(fileInfo.Progress);
                    }
                });
            }
            catch (Exception ex)
            {//System.ObjectDisposedException 
            }
        }

        #endregion

        #endregion
        //加载时初始化数据

        
        private void FrmDownloadEx_Load(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate batch the row inserts into a single repaint.
            lvUpdateList.BeginUpdate();
            foreach (AttachmentVM model in lstAttach)
            {
                BidderVM bidder = lstBidderInfo.Where(a => a.ID == model.BidderID).FirstOrDefault();
                ListViewItem item = new ListViewItem();
                // The Tag holds AttPath, which DownFiles matches against FName to find the row it
                // updates.
                item.Tag = model.AttPath;
                // Row text is the bidder name, an underscore and the attachment's file name.
                item.Text = string.Format("{0}_{1}", bidder.Name, Path.GetFileName(model.AttFileName));
                item.SubItems.Add("0KB");
                item.SubItems.Add("0%");
                lvUpdateList.Items.Add(item);
            }
            lvUpdateList.EndUpdate();

            // Downloads run off the UI thread, so every control access in DownFiles and
            // updateListView goes through SafeInvoke.
            downFilesTh = new Thread(new ThreadStart(DownFiles));
            downFilesTh.IsBackground = true;
            downFilesTh.Start();
        }

        private void FrmDownloadEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag silences progress updates and stops DownFiles before its next file.
            IsStopDownLoad = true;
        }
        #endregion
    }

    //对象属性、方法定义
    public partial class FrmDownloadEx : Form
    {
        #region 私有属性
        /// <summary>
        /// Root folder under which the per-bidder subfolders are created.
        /// </summary>
        private string BidPdfDir { get; set; }
        /// <summary>
        /// 停止下载 
        /// </summary>
        private bool IsStopDownLoad = false;
        /// <summary>
        /// Replaced with a new helper for every file that is downloaded.
        /// </summary>
        private FluentFtpHelper ftpHelper = null;

        

        #endregion

        /// <summary>
        /// FTP下载程序的地址
        /// </summary>
        private string _url = string.Empty;
        public DownloadTask downTask = null;

        /// <summary>
        /// 当前下载任务的索引
        /// </summary>
        private int taskIndex = 0;
        /// <summary>
        /// 当前下载文件对应的列表项
        /// </summary>
        ListViewItem viewitem = null;


        public FrmDownloadEx()
        {
            InitializeComponent();
        }

        string FtpUrl = "";
        string strProjectID = "";
        List<FileTaskModel> lstFiles = new List<FileTaskModel>();
        List<BidderVM> lstBidderInfo = new List<BidderVM>();
        AttFileType attFileType = AttFileType.PDF;
        List<AttachmentVM> lstAttach = new List<AttachmentVM>();
        /// <summary>
        /// fileType selects the extension of the temporary save name; url and projectID together
        /// form the FTP source for the downloads.
        /// </summary>
        public FrmDownloadEx(string url,string projectID, List<AttachmentVM> lst, List<BidderVM> lstBidder, string pdfDir, AttFileType fileType = AttFileType.PDF)
        {
            InitializeComponent();
            this.lvUpdateList.Items.Clear();

            //LV设置 
            this.lvUpdateList.View = View.Details;
            BidPdfDir = pdfDir;
            lstBidderInfo = lstBidder;
            attFileType = fileType;
            lstAttach = lst;
            FtpUrl = url;
            strProjectID = projectID;
        }

    }
}
