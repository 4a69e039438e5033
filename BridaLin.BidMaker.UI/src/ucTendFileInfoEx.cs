/*
 * Hosts a four-tab panel for the current bid section. The tabs show the tender PDF in an ActiveX
 * viewer, the project details read from BookMark.xml, the evaluation steps read from
 * EvalMethod.xml, and the files in the section's BidFiles\Attachment folder. Every path is built
 * from GlobalVariableEx.DocumentTemp plus CurrentBidsection.bidSectionID, so a bid section must be
 * selected before the control is built or any loader runs. Changing tabs reloads that tab's
 * content each time; only the parsed evaluation method is cached. The PDF and project-info loads
 * run inside a modal frmWaiting dialog, which the work delegate closes when it finishes.
 */
using CSharp.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ViewModel.Attachment;
using BridaLin.Word.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 招标文件
    /// </summary>
    public partial class ucTendFileInfoEx : UserControl
    {
        private bool IsBidOpenUI = false;
        /// <summary>
        /// Field initializers run before this body, so pdfTendFile and XmlBookMark already point at
        /// the current section here. A missing PDF only clears IsHaveTendFile, while a missing
        /// BookMark.xml removes the project-info tab for the life of this instance.
        /// </summary>
        public ucTendFileInfoEx()
        {
            InitializeComponent();
            if (!File.Exists(pdfTendFile))
            {
                IsHaveTendFile = false;
            }

            if (!File.Exists(XmlBookMark))
            {
                sTabControl1.TabPages.Remove(tpProjectInfo);
            }
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, because C#
        /// prefers an overload that needs no optional parameters. This one is reached only when the
        /// flag is passed explicitly.
        /// </summary>
        public ucTendFileInfoEx(bool IsBidOpenUI = false)
        {
            InitializeComponent();
            this.IsBidOpenUI = IsBidOpenUI;

            if (!File.Exists(pdfTendFile))
            {
                IsHaveTendFile = false;
            }

            if (!File.Exists(XmlBookMark))
            {
                sTabControl1.TabPages.Remove(tpProjectInfo);
            }
        }
        /// <summary>
        /// Filled by FirstLoad, or on demand by LoadMethod if it is still null. DoAction and
        /// LoadMethod re-sort its step list in place.
        /// </summary>
        private EvalMethodVM method = null;
        /// <summary>
        /// The same list instance stays bound to the grid; LoadFilesList clears and refills it, and
        /// the download handler indexes into it.
        /// </summary>
        private List<FileAttachVM> attList = new List<FileAttachVM>();
        /// <summary>
        /// This is the value captured at construction; LoadFile recomputes it so a later section
        /// change is picked up.
        /// </summary>
        private string pdfTendFile = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "Temp_000.pdf");
        private string XmlBookMark = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BookMark.xml");
        /// <summary>
        /// Starts true and is cleared by the constructors when the PDF is absent; nothing in this
        /// class sets it back to true.
        /// </summary>
        public bool IsHaveTendFile = true;

        /// <summary>
        /// Loads the evaluation method and then the PDF inside one try, so an exception while
        /// reading the XML also skips LoadFile; failures are only logged.
        /// </summary>
        public void FirstLoad()
        {
            try
            {
                string xml = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                method = XMLHelp.LoadFromXml<EvalMethodVM>(xml);

                LoadFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Left-menu click handler: key carries the StepID stored as the menu entry's value. The
        /// right panel is cleared first, so if no step matches, it stays empty rather than showing
        /// the previous step.
        /// </summary>
        private void DoAction(OperationMenuType Step, object key)
        {
            try
            {
                splitContainer1.Panel2.Controls.Clear();
                if (method != null && method.EvalStepList != null)
                {
                    // The sorted list is written back, so the stored step order stays by
                    // SortNumber.
                    method.EvalStepList = method.EvalStepList.OrderBy(item => item.SortNumber).ToList();
                    foreach (var item in method.EvalStepList)
                    {
                        // Only the first matching step gets a ucMethod; the break stops duplicates
                        // from stacking in the panel.
                        if (item.StepID == key.ToString())
                        {
                            ucMethod uc = new ucMethod(item);
                            uc.Dock = DockStyle.Fill;
                            splitContainer1.Panel2.Controls.Add(uc);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// Each tab triggers a full reload every time it is selected. For the project tab this
        /// means a fresh waiting dialog and rebuilt controls.
        /// </summary>
        private void sTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sTabControl1.SelectedTab == tpEvalMethod)
            {
                LoadMethod();
            }
            else if (sTabControl1.SelectedTab == tpTendFile)
            {
                LoadFile();
            }
            else if (sTabControl1.SelectedTab == tpProjectInfo)
            {
                LoadContent();
            }
            else if (sTabControl1.SelectedTab == tpAttachment)
            {
                LoadFilesList();
            }
        }

        /// <summary>
        /// 加载评标方法
        /// </summary>
        private void LoadMethod()
        {
            try
            {
                this.Dock = DockStyle.Fill;
                // Menu entries are DictionaryEntry pairs of (StepName, StepID). Only StepType 1
                // and 2 are listed. Example: steps with SortNumber 1 (type 0), 2 (type 2) and 3
                // (type 1) give two entries, and step 2 is shown first because it is the first
                // qualifying one after sorting.
                ArrayList arr = new ArrayList();

                if (method == null)
                {
                    string xml = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                    method = XMLHelp.LoadFromXml<EvalMethodVM>(xml);
                }
                if (method != null)
                {
                    int i = 0;
                    method.EvalStepList = method.EvalStepList.OrderBy(item => item.SortNumber).ToList();
                    foreach (var item in method.EvalStepList)
                    {
                        if (item.StepType == 1 || item.StepType == 2)
                        {
                            DictionaryEntry d = new DictionaryEntry();
                            d.Key = item.StepName; d.Value = item.StepID;
                            arr.Add(d);
                            // i counts only qualifying steps, so DoAction fires once, for the
                            // first listed step; the panel is never left blank when at least one
                            // step qualifies.
                            if (i == 0)
                                DoAction(OperationMenuType.位置块名称, item.StepID);
                            i++;
                        }
                    }
                }

                // Removing before adding keeps exactly one subscription. Without it, every visit
                // to the tab would add another handler, and each click would rebuild the panel
                // several times.
                ucLeftMenu.ClickAction -= DoAction;
                ucLeftMenu.ClickAction += DoAction;
                ucLeftMenu.HeadText("评标步骤名称", false);
                ucLeftMenu.Init(OperationMenuType.位置块名称, arr, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        public void LoadFile()
        {
            frmWaiting frm = new frmWaiting(false, 30000);
            frm.ShowInTaskbar = false;
            try
            {
                frm.SetProgressText("正在加载数据...");
                this.Dock = DockStyle.Fill;
                // Re-read from the current section rather than trusting the value computed in the
                // constructor.
                pdfTendFile = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "Temp_000.pdf");
                if (File.Exists(pdfTendFile))
                {
                    // The viewer's current document is closed before another is opened in the same
                    // control.
                    AxHWPostil1.CloseFile();
                    GC.Collect();
                    frm.SetProgressText("正在加载请稍候...");
                    // The dialog shown below blocks until this delegate closes it. The viewer call
                    // and the Close/Dispose are grouped in one SafeInvoke so the dialog goes away
                    // only after XSOpenFile returns.
                    frm.DoAction += bgw =>
                    {
                        bgw.ReportProgress(1, "正在加载请稍候...");
                        System.Threading.Thread.Sleep(300);
                        frm.SafeInvoke(() =>
                        {
                            AxHWPostil1.XSOpenFile(pdfTendFile, "");
                            frm.Close();
                            frm.Dispose();
                        });

                    };
                    frm.ShowDialog(this);
                }
                else
                {
                    MessageBoxWin.Show("请先导入招标文件！");
                    return;
                }
            }
            catch (Exception ex)
            {
                // On an exception the dialog is closed here, because the delegate that normally
                // closes it may never have run.
                LogHelper.WriteException(ex);
                frm.Close();
                frm.Dispose();
            }


        }

        /// <summary>
        /// 项目基本信息
        /// </summary>
        public void LoadContent()
        {
            // Clearing first keeps repeat visits from stacking ucNewItem controls. It also leaves
            // only ucNewItem children, which FillTenderProject relies on.
            tpProjectInfo.Controls.Clear();
            frmWaiting frm = new frmWaiting(false, 30000);
            frm.SetProgressText("正在加载请稍候...");
            try
            {
                this.Dock = DockStyle.Fill;
                frm.DoAction += bgw =>
                {
                    bgw.ReportProgress(1, "正在加载项目文件...");
                    // Recomputed for the current section, like pdfTendFile in LoadFile.
                    XmlBookMark = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BookMark.xml");
                    if (!File.Exists(XmlBookMark))
                    {
                        MessageBoxWin.Show("书签XML文件未找到!");
                        frm.SafeInvoke(() =>
                        {
                            frm.Close();
                            frm.Dispose();
                        });
                        return;
                    }
                    bgw.ReportProgress(1, "正在加载项目信息...");
                    List<TemplateNodeVM> lsNode = XMLHelp.LoadFromXml<List<TemplateNodeVM>>(XmlBookMark);
                    if (lsNode == null)
                    {
                        MessageBoxWin.Show("文件信息读取失败!");
                        frm.SafeInvoke(() =>
                        {
                            frm.Close();
                            frm.Dispose();
                        });
                        return;
                    }
                    bgw.ReportProgress(1, "正在加载请稍候...");
                    //先弄基本信息出来
                    tpProjectInfo.SafeInvoke(() =>
                    {
                        // Builds the control from the five fixed fields first;
                        // AsynchronousSetProjectInfo below then fills values into it through
                        // FillTenderProject.
                        var projectInfo = GetProjectInfo(lsNode);
                        ucNewItem uc = new ucNewItem(projectInfo);
                        uc.Dock = DockStyle.Top;
                        tpProjectInfo.Controls.Add(uc);
                        uc.BringToFront();
                    });

                    AsynchronousSetProjectInfo(lsNode);

                    frm.SafeInvoke(() =>
                    {
                        frm.Close();
                        frm.Dispose();
                    });
                };
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                frm.Close();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Maps bookmark nodes to bid-section values. It reads a key=value file at
        /// GlobalVariable.TenderProject and, for each node whose lowercased ID is a key, stores the
        /// mapped name in Field and the matching ToolBidSectionInfoDto property in Value. Example:
        /// line "TenderName = TenderName" and node ID "tenderName" give Field "tendername" and
        /// Value CurrentBidsection's TenderName, trimmed. Nodes with no key keep their Value.
        /// Nothing happens if no project or section is current.
        /// </summary>
        private void AsynchronousSetProjectInfo(List<TemplateNodeVM> lsTemp)
        {
            try
            {
                if (GlobalVariableEx.CurrentProject != null && GlobalVariableEx.CurrentBidsection != null)
                {
                    Dictionary<string, string> dic = ReadTender(GlobalVariable.TenderProject);
                    PropertyInfo[] pinfo = GetPropertyInfoArray();
                    if (lsTemp != null)
                        lsTemp.ForEach(node =>
                        {
                            if (dic.ContainsKey(node.ID.ToLower()))
                            {
                                node.Field = dic[node.ID.ToLower()];
                                node.Value = GetValue(node.Field.ToLower(), GlobalVariableEx.CurrentBidsection, pinfo);
                            }
                        });

                    FillTenderProject(lsTemp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 填充基本信息页面，初始化单行文本控件
        /// </summary>
        /// <param name="lsTemp"></param>
        private void FillTenderProject(List<TemplateNodeVM> lsTemp)
        {
            // Passes the whole node list to every child of the tab, cast to ucNewItem.
            tpProjectInfo.SafeInvoke(() =>
            {
                foreach (var obj in tpProjectInfo.Controls)
                {
                    ucNewItem item = obj as ucNewItem;
                    item.FillTender(lsTemp);
                }
            });
        }
        /// <summary>
        /// Scans the properties in order and compares lowercased names against field, which callers
        /// pass already lowercased. It returns the first match's trimmed text; it returns "" when
        /// info is null, and null when nothing matches, the value is null, or reflection throws.
        /// </summary>
        private string GetValue(string field, ToolBidSectionInfoDto model, PropertyInfo[] info)
        {
            try
            {
                if (info == null)
                    return "";
                foreach (var p in info)
                {
                    if (p.Name.ToLower() == field)
                    {
                        object v = p.GetValue(model, null);
                        if (v != null)
                            return v.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// 获取属性数组
        /// </summary>
        /// <returns></returns>
        private PropertyInfo[] GetPropertyInfoArray()
        {
            // Returns the public instance properties of ToolBidSectionInfoDto, or null if anything
            // throws; GetValue turns that null into "".
            PropertyInfo[] array = null;
            try
            {
                var t = typeof(ToolBidSectionInfoDto);
                var obj = Activator.CreateInstance(t);
                array = t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return array;
        }

        /// <summary>
        /// Parses one mapping per line. A line is kept only when splitting on '=' gives exactly two
        /// parts; key and value are both trimmed and lowercased, and the first occurrence of a key
        /// wins. Example: " Code = ProjCode " becomes "code" -&gt; "projcode", while "a=b=c" is
        /// skipped. The lowercased value matters because GetValue compares it against lowercased
        /// property names.
        /// </summary>
        public Dictionary<string, string> ReadTender(string file)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8);
            string line;

            while ((line = sr.ReadLine()) != null)
            {
                string[] sp = line.ToString().Split('=');
                if (sp.Length == 2)
                {
                    if (!dic.ContainsKey(sp[0].ToLower().Trim()))
                    {
                        dic.Add(sp[0].ToLower().Trim(), sp[1].ToLower().Trim());
                    }
                }
            }
            sr.Close();
            return dic;
        }
        /// <summary>
        /// 导出招标文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportTendFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Export is offered only when the viewer reports an open file path. The file is
                // copied from that path, not re-rendered, so the output is byte-for-byte the
                // loaded PDF.
                if (!string.IsNullOrEmpty(AxHWPostil1.GetFilePath()))
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = string.Format("投标文件|*{0}", ".pdf");
                    saveFileDialog.FileName = "招标文件.pdf";
                    // With tenderProjectCode "ZB001" the suggested name becomes 招标文件（ZB001）.pdf;
                    // otherwise it stays 招标文件.pdf.
                    if (GlobalVariableEx.CurrentBidsection != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.tenderProjectCode))
                    {
                        saveFileDialog.FileName = "招标文件（" + GlobalVariableEx.CurrentBidsection.tenderProjectCode + "）" + ".pdf";
                    }

                    if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
                    File.Copy(AxHWPostil1.GetFilePath(), saveFileDialog.FileName, true);

                    MessageBoxWin.Show("导出成功!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        internal void ClosePdf()
        {
        }

        #region 附件管理

        /// <summary>
        /// 加载附件
        /// </summary>
        private void LoadFilesList()
        {
            // Rebuilds the list from the files directly in the attachment folder, without
            // subfolders. attAddTime is the time of this load, not the file's own time. The grid
            // is rebound only when the folder exists.
            attList.Clear();

            string folderPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "Attachment");

            if (Directory.Exists(folderPath))
            {
                var info = new DirectoryInfo(folderPath).GetFiles();
                foreach (var item in info)
                {
                    FileAttachVM attach = new FileAttachVM();
                    attach.attName = Path.GetFileName(item.FullName);
                    attach.attPath = item.FullName;
                    attach.attAddTime = CommonHelperEx.GetCurrentTime().ToDbString();
                    attList.Add(attach);
                }

                InitLoadGrid();
            }
        }

        /// <summary>
        /// 加载附件数据
        /// </summary>
        private void InitLoadGrid()
        {
            // Setting null and then the same list forces the grid to re-read the list, whose
            // contents changed but whose reference did not.
            gridControl1.DataSource = null;
            gridControl1.DataSource = attList;
            gridControl1.Refresh();
        }
        private void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            // Takes the entity bound to the focused row, whatever the grid's sort or filter.
            var rEntity = bandedGridView1.GetFocusedRow() as FileAttachVM;

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "所有文件 (*.*)|*.*";
                sfd.FilterIndex = 0;
                sfd.RestoreDirectory = true;
                sfd.Title = "导出文件保存路径";
                sfd.FileName = Path.GetFileName(rEntity.attPath);
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    string filePath = sfd.FileName;

                    IOHelper.CopyFileTo(rEntity.attPath, filePath);
                    MessageBoxWin.Show("下载成功");

                }
            }
        }
        #endregion 附件管理

        #region 项目基本信息

        /// <summary>
        /// 为空的尝试从标段信息补齐
        /// </summary>
        /// <param name="lsNode"></param>
        /// <returns></returns>
        private List<TemplateNodeVM> GetProjectInfo(List<TemplateNodeVM> lsNode)
        {
            // Always returns five nodes in a fixed order: project code, project name, tender name,
            // agency name, scope. Each is found by case-insensitive ID in the bookmark list. Only
            // a node absent from that list is created and given the bid section's value; a found
            // node keeps whatever Value it already has.
            List<TemplateNodeVM> lsTemp = new List<TemplateNodeVM>();
            var node1 = lsNode.Where(a => a.ID.ToLower() == "tenderprojectcode").FirstOrDefault();
            var node2 = lsNode.Where(a => a.ID.ToLower() == "tenderprojectname").FirstOrDefault();
            var node3 = lsNode.Where(a => a.ID.ToLower() == "tendername").FirstOrDefault();
            var node4 = lsNode.Where(a => a.ID.ToLower() == "tenderagencyname").FirstOrDefault();
            var node5 = lsNode.Where(a => a.ID.ToLower() == "tendercontent").FirstOrDefault();
            if (node1 == null)
            {
                node1 = new TemplateNodeVM();
                node1.Name = "招标项目编号";
                node1.ID = "tenderProjectCode";
                node1.Value = GlobalVariableEx.CurrentBidsection.tenderProjectCode;
            }
            if (node2 == null)
            {
                node2 = new TemplateNodeVM();
                node2.Name = "招标项目名称";
                node2.ID = "tenderProjectName";
                node2.Value = GlobalVariableEx.CurrentBidsection.tenderProjectName;
            }
            if (node3 == null)
            {
                node3 = new TemplateNodeVM();
                node3.Name = "招标人名称";
                node3.ID = "tenderName";
                node3.Value = GlobalVariableEx.CurrentBidsection.TenderName;
            }
            if (node4 == null)
            {
                node4 = new TemplateNodeVM();
                node4.Name = "招标代理机构名称";
                node4.ID = "tenderAgencyName";
                node4.Value = GlobalVariableEx.CurrentBidsection.tenderAgencyName;
            }
            if (node5 == null)
            {
                node5 = new TemplateNodeVM();
                node5.Name = "招标范围";
                node5.ID = "tenderContent";
                node5.Value = GlobalVariableEx.CurrentBidsection.tenderContent;
            }

            lsTemp.Add(node1);
            lsTemp.Add(node2);
            lsTemp.Add(node3);
            lsTemp.Add(node4);
            lsTemp.Add(node5);
            // Found nodes are the same objects held in lsNode, so their Group is changed in the
            // caller's list too.
            lsTemp.ForEach(a => a.Group = "项目基本信息");

            return lsTemp;
        }
        #endregion
        /// <summary>
        /// Runs once the ActiveX viewer is ready. It passes the license value from GlobalInI to the
        /// viewer and then hides six toolbar buttons by index.
        /// </summary>
        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            AxHWPostil1.ShowToolBarButton(0, false);
            AxHWPostil1.ShowToolBarButton(1, false);
            AxHWPostil1.ShowToolBarButton(2, false);
            AxHWPostil1.ShowToolBarButton(42, false);
            AxHWPostil1.ShowToolBarButton(36, false);
            AxHWPostil1.ShowToolBarButton(34, false);
        }
    }
}
