using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 主窗体：登录后同步服务器时间并走时，列出投标人参加的项目（标段），
    /// 进入项目时下载并解压招标文件、承载工作区 ucMain，或进入远程开标大厅
    /// </summary>
    public class frmHone : Form
    {
        /// <summary>
        /// 页面容器（项目列表、工作区或开标大厅）
        /// </summary>
        private Panel host = new Panel { Dock = DockStyle.Fill };

        /// <summary>
        /// 服务器时间走时（每秒 DurationSeconds 加一）
        /// </summary>
        private Timer clock = new Timer { Interval = 1000 };

        /// <summary>
        /// 项目列表
        /// </summary>
        private DataGridView grid;

        /// <summary>
        /// 意见反馈窗体（关闭时隐藏，同一实例可再次显示）
        /// </summary>
        private frmAdvise advise;

        public frmHone()
        {
            Text = "投标工具";
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            BackColor = GlobalVariableEx.SkinColor;
            Controls.Add(host);
            clock.Tick += (s, e) => GlobalVariableEx.DurationSeconds++;
            Load += frmHone_Load;
        }

        /// <summary>
        /// 未登录时先登录（登录窗体退出则结束程序），然后同步时间、提示会员服务、显示项目列表
        /// </summary>
        private void frmHone_Load(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null)
            {
                frmLoginEx login = new frmLoginEx();
                login.QuitEvent += () => Application.Exit();
                if (login.ShowDialog(this) != DialogResult.OK || GlobalVariableEx.CurrentUser == null)
                {
                    Close();
                    return;
                }
            }
            else
            {
                // 单点登录（tornevo:）不经登录窗体，FTP 账号在此取
                CommonHelperEx.GetFtpAccInfo();
            }
            Text = "投标工具 - " + GlobalVariableEx.CurrentUser.UserCompany;
            CommonHelperEx.GetNetTime();
            clock.Start();
            if (OprateIniHelper.Read("IsShowTips") != "0")
            {
                new frmMemberTip().ShowDialog(this);
            }
            ShowHome();
        }

        /// <summary>
        /// 项目列表页
        /// </summary>
        private void ShowHome()
        {
            ClearHost();
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            AddColumn("TendProjectNo", "项目编号", 15);
            AddColumn("TendProjectName", "项目名称", 35);
            AddColumn("BidSectionName", "标段名称", 20);
            AddColumn("OpenDate", "开标时间", 15);
            AddColumn("SubmitEndDate", "投标截止时间", 15);
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    OpenProject();
                }
            };

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };
            bar.Controls.Add(NewButton("编制投标文件", (s, e) => OpenProject()));
            bar.Controls.Add(NewButton("远程开标", (s, e) => OpenRemoteHall()));
            bar.Controls.Add(NewButton("刷新", (s, e) => LoadProjects()));
            bar.Controls.Add(NewButton("意见反馈", (s, e) => ShowAdvise()));

            host.Controls.Add(grid);
            host.Controls.Add(bar);
            LoadProjects();
        }

        /// <summary>
        /// 取投标人参加的项目
        /// </summary>
        private void LoadProjects()
        {
            int total = 0;
            List<TenderViewModel> list = TenderSynchronousHelper.GetJoinTendProjectList(GlobalVariableEx.CurrentUser.Companyid, null, "", "", "", 0, 1, ref total);
            grid.DataSource = list ?? new List<TenderViewModel>();
        }

        /// <summary>
        /// 进入项目：下载并解压招标文件后进入工作区
        /// </summary>
        private void OpenProject()
        {
            TenderViewModel tender = SelectProject();
            if (tender == null)
            {
                return;
            }
            // 本机已解压的是同一版招标文件时直接进入工作区，保留已做的工作（招标文件换版后重新下载解压）
            string localInfo = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "ProjectInfo.xml");
            if (File.Exists(localInfo) && XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(localInfo).NewTenderFileChangeId == GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId)
            {
                ShowWorkspace();
                return;
            }
            ToolSendTenderFileDto file = TenderSynchronousHelper.GetTendFile(tender);
            if (file == null || file.operTag != "Y" || string.IsNullOrEmpty(file.FileName))
            {
                MessageBoxWin.ShowTip(file != null && !string.IsNullOrEmpty(file.operDesc) ? file.operDesc : "未获取到招标文件！", this);
                return;
            }
            string downPath = Path.Combine(GlobalVariableEx.DownLoadFilePath, tender.BidSectionID);
            if (!Directory.Exists(downPath))
            {
                Directory.CreateDirectory(downPath);
            }
            FileTaskModel task = new FileTaskModel();
            task.FName = file.FileName;
            task.SaveFileName = Path.Combine(downPath, file.FileName);

            bool downloaded = false;
            bool unpacked = false;
            string errorMsg = "";
            frmWaiting waiting = new frmWaiting(true, 300000);
            waiting.DoAction += (bw) =>
            {
                bw.ReportProgress(1, "正在下载招标文件");
                CommonHelperEx.GetFtpAccInfo();
                SystemConfigVM ftp = ContractMrg.CreateProxy<ISystemConfigBLL>().GetVMByName("FTP_AliYun");
                FtpFileUpDownload.FtpServerIP = ftp.Parameter + "/" + tender.TendProjectId + "/" + file.FileName;
                downloaded = FtpFileUpDownload.FtpDownload(task, true);
                if (downloaded)
                {
                    bw.ReportProgress(1, "正在解压招标文件");
                    unpacked = CommonHelperEx.DecompressFile(task.SaveFileName, ref errorMsg);
                }
            };
            waiting.ShowDialog(this);
            if (!downloaded)
            {
                MessageBoxWin.ShowTip("招标文件下载失败！", this);
                return;
            }
            if (!unpacked)
            {
                MessageBoxWin.ShowTip(string.IsNullOrEmpty(errorMsg) ? "招标文件解压失败！" : errorMsg, this);
                return;
            }
            ShowWorkspace();
        }

        /// <summary>
        /// 进入远程开标大厅
        /// </summary>
        private void OpenRemoteHall()
        {
            TenderViewModel tender = SelectProject();
            if (tender == null)
            {
                return;
            }
            ClearHost();
            Button back = NewButton("返回项目列表", (s, e) => BeginInvoke(new Action(ShowHome)));
            back.Dock = DockStyle.Top;
            ucTenderProjectRemoteDetail hall = new ucTenderProjectRemoteDetail((int)OpenBidEnum.BidderSign, GetSigninBidder(tender));
            hall.Dock = DockStyle.Fill;
            host.Controls.Add(hall);
            host.Controls.Add(back);
        }

        /// <summary>
        /// 取选中的项目，并设置当前项目、标段、开标时间与投标截止时间；未选中或取不到标段信息时返回 null
        /// </summary>
        private TenderViewModel SelectProject()
        {
            TenderViewModel tender = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as TenderViewModel;
            if (tender == null)
            {
                MessageBoxWin.ShowTip("请选择项目！", this);
                return null;
            }
            ToolBidSectionInfoDto section = TenderSynchronousHelper.GetBidSectionInfo(tender);
            if (section == null)
            {
                MessageBoxWin.ShowTip("未获取到标段信息！", this);
                return null;
            }
            // 意见反馈（frmAdvise）以 ProjectNumber 作招标项目编号
            tender.ProjectNumber = tender.TendProjectNo;
            GlobalVariableEx.CurrentProject = tender;
            GlobalVariableEx.CurrentBidsection = section;
            DateTime date;
            if (DateTime.TryParse(section.bidOpeningTime, out date) || DateTime.TryParse(tender.OpenDate, out date))
            {
                GlobalVariableEx.bidOpenDate = date;
            }
            if (DateTime.TryParse(tender.SubmitEndDate, out date) || DateTime.TryParse(section.bidDocReferEndTime, out date))
            {
                GlobalVariableEx.SubmitEndDate = date;
            }
            else
            {
                GlobalVariableEx.SubmitEndDate = GlobalVariableEx.bidOpenDate;
            }
            return tender;
        }

        /// <summary>
        /// 本单位在该标段已签到并已提交文件的记录（没有则为 null）
        /// </summary>
        private PublishBidder GetSigninBidder(TenderViewModel tender)
        {
            AttachDto dto = new AttachDto();
            dto.SectionSourceID = tender.BidSectionID;
            dto.AttFileType = (int)AttFileType.SelfBidFile;
            dto.AuditType = (int)AuditType.Bid;
            if (tender.IsPreQual == "1")
            {
                dto.AttFileType = (int)AttFileType.SelfPreBidFile;
                dto.AuditType = (int)AuditType.Qualification;
            }
            List<PublishBidder> list = ContractMrg.CreateProxy<IBidFileKeysBLL>().PublishBidderListBySectinID(dto);
            if (list == null)
            {
                return null;
            }
            return list.FirstOrDefault(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsSubmitFile == 1);
        }

        /// <summary>
        /// 承载工作区；工作区返回首页时回到项目列表
        /// </summary>
        private void ShowWorkspace()
        {
            ImportClearList();
            ClearHost();
            // 上传状态是全局的：每个项目都从未上传开始（同初次启动），由工作区自己的检查按本项目设置
            GlobalVariableEx.IsUploadFile = false;
            ucMain main = new ucMain();
            main.Dock = DockStyle.Fill;
            main.GoHomePage += (s, e) => BeginInvoke(new Action(ShowHome));
            // Mono 在建窗口句柄的过程中就触发可见控件的 Load，句柄建完前 InvokeRequired 为 false，
            // ucMain_Load 启动的后台更新便在后台线程上切换页面；先建好隐藏的句柄再显示，Load 时 InvokeRequired 已有效
            main.Visible = false;
            host.Controls.Add(main);
            IntPtr handle = main.Handle;
            main.Visible = true;
        }

        /// <summary>
        /// 招标文件带有清标清单（ClearListEntity.xml）而本地清标库还没有该标段的清标步骤时导入；
        /// 已有步骤时不再导入，保留投标人已填的内容（重新导入只由“清空数据”做）
        /// </summary>
        private static void ImportClearList()
        {
            if (!File.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "ClearListEntity.xml")))
            {
                return;
            }
            ECBidSectionInfoModel bid = new ECBidSectionInfoModel();
            bid.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            bid.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();
            if (new EquipClearDAL().GetECEntity(bid).lstECStep.Count == 0)
            {
                CommonHelperEx.ImportECStepList();
            }
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        private void ShowAdvise()
        {
            if (advise == null || advise.IsDisposed)
            {
                advise = new frmAdvise();
            }
            advise.Show(this);
            advise.Activate();
        }

        /// <summary>
        /// 清空并释放当前页面
        /// </summary>
        private void ClearHost()
        {
            List<System.Windows.Forms.Control> pages = host.Controls.Cast<System.Windows.Forms.Control>().ToList();
            host.Controls.Clear();
            foreach (System.Windows.Forms.Control page in pages)
            {
                page.Dispose();
            }
        }

        private void AddColumn(string property, string header, int weight)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, FillWeight = weight });
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true, Height = 28 };
            button.Click += click;
            return button;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            clock.Stop();
            base.OnFormClosed(e);
        }
    }
}
