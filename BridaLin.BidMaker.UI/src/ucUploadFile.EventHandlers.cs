/*
 * Drives the bid-file upload panel, where the upload button works as a two-mode switch: its
 * caption, set by ShowTips, decides whether a click uploads the file or test-decrypts one already
 * uploaded. Before either mode, a click checks the file's company, the project's template record
 * and, when the section has an equipment list, that every required answer is filled, then saves
 * that list as XML beside the bid data. GetAttachInfo loads the company's upload records, splits
 * them into withdrawn history and current uploads, and calls ShowTips to set the buttons and tip
 * text to match. Notice pages are loaded through a background worker, and files can be saved
 * locally or gathered recursively from a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : System.Windows.Forms.UserControl
    {
        #region 上传
        /// <summary>
        /// 上传打包投标文件并加密
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The company check runs only in upload mode, while the caption is "上传"; once a file
            // is uploaded, ShowTips switches the caption to "模拟解密" and this block is skipped.
            if (this.btnUpload.Text == "上传")
            {
                // BidInfo.xml sits in the section's own temp folder, the same folder that later
                // receives ClearListEntity.xml.
                string tempPath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string xmlPath = System.IO.Path.Combine(tempPath, "BidInfo.xml");
                if (System.IO.File.Exists(xmlPath))
                {
                    var bidInfo = BridaLin.Common.Utility.XMLHelp.LoadFromXml<BridaLin.Model.Word.BidInfo>(xmlPath);
                    // The click is blocked only when the file records a non-empty BidderID that
                    // differs from the trimmed company ID; a missing XML file, a null result or an
                    // empty BidderID all let the click go on.
                    if (bidInfo != null && !string.IsNullOrEmpty(bidInfo.BidderID) && bidInfo.BidderID != (GlobalVariableEx.CurrentUser.Companyid.Trim()))
                    {
                        BridaLin.Base.Utility.MessageBoxWin.ShowTip(String.Format("系统检测当前单位与文件制作时单位不同，请重新编制或更换电脑！"), BridaLin.Base.Utility.ConfirmButtonType.YES, this.FindForm());
                        return;
                    }
                }
            }

            // The template attachment record for the section is fetched only to prove the section
            // is known; a null result stops both upload and test decryption.
            BridaLin.IBLL.ITemplateAttachBLL service = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<BridaLin.IBLL.ITemplateAttachBLL>();
             
            BridaLin.ViewModel.TemplateAttachVM model = service.GetModelBySectionSourceID(GlobalVariableEx.CurrentBidsection.bidSectionID.ToGuid());
            if (model == null)
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowTip(String.Format("当前选择项目异常，请返回列表重新选择进入项目！"), BridaLin.Base.Utility.ConfirmButtonType.YES, this.FindForm());
                return;
            }
            //设备清单文件
            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
            {
                // The section and bidder models are built from the current global section and user
                // so the equipment-list data can be loaded for this section and tagged with this
                // bidder.
                ECBidSectionInfoModel section = new ECBidSectionInfoModel();
                section.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                section.IsPrePart = (GlobalVariableEx.CurrentBidsection.IsPrePart).ToInt32();
                section.BidSectionName = GlobalVariableEx.CurrentBidsection.tenderProjectName;
                section.BidSectionNumber = GlobalVariableEx.CurrentBidsection.tenderProjectCode;
                section.Number = GlobalVariableEx.CurrentBidsection.bidSectionCode;

                ECBidderModel bidder = new ECBidderModel();
                bidder.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                bidder.IsPrePart = (GlobalVariableEx.CurrentBidsection.IsPrePart).ToInt32();
                bidder.BidderID = GlobalVariableEx.CurrentUser.UserId;
                bidder.BidderName = GlobalVariableEx.CurrentUser.UserCompany;


                EquipClearDAL dal = new EquipClearDAL();
                var ClearListEntity = dal.GetECEntity(section);
                if (ClearListEntity == null || ClearListEntity.lstECStep.Count == 0)
                {
                    BridaLin.Base.Utility.MessageBoxWin.ShowTip("未获取到步骤信息,请重新编制！", BridaLin.Base.Utility.ConfirmButtonType.YES);
                    return;
                }
                ClearListEntity.ECBidderInfo = bidder;

                var lstEcStep = ClearListEntity.lstECStep;

                //校验
                foreach (var step in lstEcStep)
                {
                    // Step type 1 is a response table: any non-catalog row of this step whose
                    // value is null or whitespace blocks the click, so a row holding "  " counts
                    // as unanswered. Steps of any type other than 1 or 2 are not checked.
                    if (step.StepType == 1)
                    {
                        var lstRp = step.ClearResponseTableList;
                        var unRp = lstRp.Where(r => r.StepID == step.StepID && r.IsCatalog == 0 && (r.Value == null || r.Value.Trim() == "")).ToList();
                        if (unRp.Count() > 0)
                        {
                            BridaLin.Base.Utility.MessageBoxWin.ShowTip("步骤【" + step.StepName + "】存在未填写的响应情况!", BridaLin.Base.Utility.ConfirmButtonType.YES);
                            return;
                        }
                    }
                    else if (step.StepType == 2)
                    {
                        // Step type 2 holds field results: a blank value blocks the click only
                        // when its field definition is marked editable, so blank read-only fields
                        // and blanks with no matching definition pass.
                        var lstResult = step.lstECFieldResult;
                        var lstnt = lstResult.Where(s => s.Value == null || s.Value.Trim() == "").ToList();

                        if (lstnt.Count() > 0)
                        {
                            foreach (var fieldModel in lstnt)
                            {
                                var fieldinfo = step.lstECFieldInfo.Where(s => s.FieldID == fieldModel.FieldID).FirstOrDefault();
                                if (fieldinfo != null)
                                {
                                    if (fieldinfo.IsEdit == true)
                                    {
                                        BridaLin.Base.Utility.MessageBoxWin.ShowTip("步骤【" + step.StepName + "】存在未填写的值!", BridaLin.Base.Utility.ConfirmButtonType.YES);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // The checked equipment list is written to the section's temp folder only after
                // every step passes, so a half-filled list never reaches that file.
                string path = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "ClearListEntity.xml");
                BridaLin.Common.Utility.XMLHelp.SaveToXML(path, ClearListEntity);
            }  

            // A null or "0" IsException means the section is normal; any other value blocks both
            // modes and shows ExpName as the reason. This runs after the equipment-list check, so
            // that check can still stop the click first.
            if (GlobalVariableEx.CurrentBidsection.IsException != null && GlobalVariableEx.CurrentBidsection.IsException != "0")
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowTip(String.Format("当前项目异常,异常原因:[{0}],不允许上传文件！", GlobalVariableEx.CurrentBidsection.ExpName), BridaLin.Base.Utility.ConfirmButtonType.YES, this.FindForm());
            }
            else if (this.btnUpload.Text == "模拟解密")
            {
                // Server time is used rather than the local clock; the helper returns a success
                // flag and a time, and on failure the click ends with no message here.
                var result= CommonHelperEx.getServerTime();
                if (result.Item1 == false)
                {
                    return;
                }
                var dtServertime = result.Item2;
                DateTime dtEndTime;
                // bidDocReferEndTime is kept as a string, so a value that cannot be parsed stops
                // test decryption with a message.
                if (!DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out dtEndTime))
                {
                    BridaLin.Base.Utility.MessageBoxWin.ShowTip("无法获取此项目开标时间！", BridaLin.Base.Utility.ConfirmButtonType.YES, this.FindForm());
                    return;
                }

                // The comparison is strict, so test decryption is still allowed when server time
                // exactly equals the deadline.
                if (dtServertime > dtEndTime)
                {
                    BridaLin.Base.Utility.MessageBoxWin.ShowTip("投标文件递交截止时间已到", BridaLin.Base.Utility.ConfirmButtonType.YES, this.FindForm());
                    return;
                }

                // ShowTip returns whether the user confirmed; declining ends the click.
                bool bResult = BridaLin.Base.Utility.MessageBoxWin.ShowTip("文件上传成功后，可在开标前进行预先模拟解密以验证文件是否加密成功以及上传至服务器是否损坏。", Base.Utility.ConfirmButtonType.YES);
                if (!bResult) return;

                string fileName = string.Empty;
                bool bRst = false;
                // The section's encryption type picks the decrypt helper; both report through
                // fileName by ref as well as through their return value.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == (BridaLin.Model.EncryptType.国检EH网).ToInt32())
                {
                    bRst = TryDecryptBidFile(ref fileName);
                }
                else {
                    bRst = TryDecryptBidFileByEnterpriseId(ref fileName);
                }

                if (!bRst)
                {
                    // A failure with an empty fileName shows nothing here; the failure prompt
                    // appears only when a file name was produced.
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        BridaLin.Base.Utility.MessageBoxWin.ShowTip("文件模拟解密失败，请撤回投标文件并重新上传，如有疑问请联系000-00000000。", BridaLin.Base.Utility.ConfirmButtonType.YES);
                    }
                }
                else
                {
                    BridaLin.Base.Utility.MessageBoxWin.ShowSuccessTip("模拟解密成功！", BridaLin.Base.Utility.ConfirmButtonType.YES);
                }
            }
            else
            {
                // For this encryption type the tips dialog must be closed with OK before
                // UploadFile runs; for every other type the upload starts at once.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == (BridaLin.Model.EncryptType.国检EH网).ToInt32())
                {
                    frmUpLoadTips frmupload = new frmUpLoadTips();
                    frmupload.Owner = this.FindForm();
                    frmupload.ShowDialog();

                    if (frmupload.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        UploadFile();
                    }
                }
                else
                {
                    UploadFile();
                }
            }
        }
        #endregion

        #region 保存至本地
        /// <summary>
        /// 保存到本地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveToLocal_Click(object sender, EventArgs e)
        {
            // IsPrePart "1" marks a prequalification section, which switches the file label
            // between the application file and the bid file.
            string fileType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string fileName = fileType + ".bzc";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
            {
                // When a company ID is present the company name goes into the file name, for
                // example "投标文件（Name）.bzc"; the choice is made on Companyid while the name shown
                // comes from UserCompany.
                fileName = string.Format("{0}（{1}）{2}", fileType, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            // Only the file name is taken from this combined path; the file itself is saved from
            // the section's BidFilesCreate folder.
            string url = System.IO.Path.Combine(GlobalVariableEx.DocumentEncrypt, fileName);
            string path = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            SaveBidderFileDialogEx(path, System.IO.Path.GetFileName(url));
         }
        #endregion

        /// <summary>
        /// Cells in the column captioned "撤回" are drawn in red by hand; setting Handled stops the
        /// grid from drawing them again in the default colour, and any drawing error is logged
        /// rather than thrown.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                System.Drawing.Rectangle bounds = e.Bounds;
                if (e.Column.Caption == "撤回")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                    e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }

        private void bandedGridView2_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Row handles start at 0, so the indicator shows 1-based numbers: handle 0 is
                // labelled "1".
                e.Info.DisplayText = ((e.RowHandle) + 1).ToString();
            }
        }

        #region 公告提示
        //查看详情
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The notice grid is bound to a List of ProjectNotice; the focused row's object is
            // taken from the view, so sorting and an empty grid are handled.
            BridaLin.Model.ProjectNotice model = this.gridView1.GetFocusedRow() as BridaLin.Model.ProjectNotice;
            String url = string.Empty;
            if (model != null)
            {

                //01－招标公告;02－非招标公告; 
                if (model.noticeType == "1")
                {
                    url = String.Format("http://www.tender-notice.example/nd/{0}-1.html", model.id);
                }
                else if (model.noticeType == "2")
                {
                    url = String.Format("http://www.tender-notice.example/nd/{0}-2.html", model.id);

                }
                else
                {
                    url = String.Format("http://www.tender-notice.example/nd/{0}-1.html", model.id);

                }

                // Process.Start with a URL opens it in the user's default browser.
                System.Diagnostics.Process.Start(url);
            }

        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Paging moves forward by one page and reloads the notices; PageNum is raised before
        /// GetNotice runs, so the load sees the new page number.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            //获取下一页的数据
            PageNum = PageNum + 1;
            GetNotice();
        }
        #endregion
        #region 附件展示

        /// <summary>
        /// Looks up the stored key record for this company, section and file type, and from it sets
        /// the upload button's caption and state, the other action buttons and the tip text;
        /// isUpload says whether a current, not withdrawn, upload exists.
        /// </summary>
        private void ShowTips(bool isUpload)
        {
            var dto = new BridaLin.QueryDTO.BidFileKeysDto();
            dto.BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim();
            dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            // The file type is sent as the enum's integer value obtained through GetHashCode, and
            // prequalification sections use the application-file type.
            dto.AttFileType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? BridaLin.Model.AttFileType.资格预审申请文件.GetHashCode() : BridaLin.Model.AttFileType.投标文件.GetHashCode();
            var bidfilekeydto = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<BridaLin.IBLL.IBidFileKeysBLL>().GetBidFileKeyByDto(dto);
            string Tip = string.Empty;
            if (isUpload)
            {
                this.SafeInvoke(() =>
                {
                    btt_ViewBidFile.Visible = false;
                    // With an upload present the button switches to test-decrypt mode, unless no
                    // encrypted bidder key is recorded, in which case it goes back to "上传" and is
                    // disabled.
                    btnUpload.Text = "模拟解密";
                    if (bidfilekeydto == null || string.IsNullOrEmpty(bidfilekeydto.TendererBidderEncrypt))
                    {
                        btnUpload.Text = "上传";
                        btnUpload.Enabled = false;
                    }
                    //如果已经上传
                    btnPrintFile.Enabled = true;
                    // Saving, printing and going to bid opening are enabled only once a file has
                    // been uploaded.
                    btnSaveToLocal.Enabled = true;
                    roundBorderButton1.Enabled = true;
                    btnGotoOpenBid.Enabled = true;
                });

                Tip = "投标文件已上传，若需重新编制，请先撤回已上传的投标文件！";
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    Tip = "资格预审申请文件已上传，若需重新编制，请先撤回已上传的资格预审申请文件！";
                    btt_ViewBidFile.Text = "查看资格预审申请文件";
                    btt_ViewBidFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134))); 
                }
            }
            else
            {
                this.SafeInvoke(() =>
                {
                    btt_ViewBidFile.Visible = false;
                    btnUpload.Text = "上传";
                    // With no upload, the upload button is re-enabled only when no encrypted key
                    // is recorded; otherwise it keeps its earlier enabled state.
                    if (bidfilekeydto == null || string.IsNullOrEmpty(bidfilekeydto.TendererBidderEncrypt))
                    {
                        btnUpload.Enabled = true;
                    }
                    btnPrintFile.Enabled = true;
                    btnSaveToLocal.Enabled = false;
                    roundBorderButton1.Enabled = false;
                    btnGotoOpenBid.Enabled = false;
                });

                // Only this encryption type adds the reminder to save the file locally and bring
                // it to the opening.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == (BridaLin.Model.EncryptType.国检EH网).ToInt32())
                {
                    Tip = "请上传投标文件,否则无法进行网上电子招投标项目!投标文件上传成功后须保存至本地,按照招标文件要求携带至开标现场！";
                }
                else
                {
                    Tip = "请上传投标文件,否则无法进行网上电子招投标项目!";
                }
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    // The prequalification tip replaces whichever bid-file tip was chosen above.
                    Tip = "请上传资格预审申请文件,否则无法进行网上电子招投标项目！文件上传成功后须保存至本地,按照资格预审文件要求携带至文件开启现场！";
                    btt_ViewBidFile.Text = "查看资格预审申请文件";
                    btt_ViewBidFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));

                   

                }
            } 
            // The tip is set after both branches have chosen it, so a single UI update covers
            // every case.
            this.SafeInvoke(() =>
            {
                lblTip.Text = Tip;
            });
            string path = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
        }
        private void pnlUpload_NodataTipResize(object sender, EventArgs e)
        {
            lblNodataTip.Width = pnlUpload.Width - 20;
        }

        private void gridControl2_LoadUpdateSize(object sender, EventArgs e)
        {
            UpdateGridSize();
        }

        /// <summary>
        /// 获取当前用户下上传记录
        /// </summary>
        public void GetAttachInfo()
        {
            // BidAttRelationVM ends up holding the first current upload record, whose status text
            // is shown in the grid.
            BridaLin.ViewModel.BidderAttachmentRelationVM BidAttRelationVM = null;

            // The whole load runs through SafeInvoke, so grid bindings and panel docking happen on
            // the UI thread; without a user or project the load ends before any service call.
            this.SafeInvoke(() =>
            {
                if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
                {
                    return;
                }
                //历史附件
                BridaLin.IBLL.IBidFileKeysBLL bll = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<BridaLin.IBLL.IBidFileKeysBLL>(BridaLin.Proxy.Utility.EnumConnectMode.DtoMapper);

                var bidderlist = bll.GetBidderFileList(new BridaLin.QueryDTO.AttachmentDto()
                {
                    FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == BridaLin.Model.AuditType.资格审查.ToNumericString() ? BridaLin.Model.AttFileType.资格预审申请文件.GetHashCode() : BridaLin.Model.AttFileType.投标文件.GetHashCode(),
                    SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                    BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim()
                });

                // With no records at all, the history panel is hidden and the notice panel fills
                // the space.
                if (bidderlist == null || bidderlist.ToList().Count == 0)
                {
                    gridControl1.DataSource = null;
                    lblNodataTip.Visible = true;
                    // Keeps the no-data label 20 pixels narrower than the upload panel whenever
                    // the panel is resized.
                    this.pnlUpload.SizeChanged -= pnlUpload_NodataTipResize;
                    this.pnlUpload.SizeChanged += pnlUpload_NodataTipResize;
                    plFileHistry.Visible = false;
                    plFileHistry.Dock = DockStyle.Bottom;
                    plNotice.Dock = DockStyle.Fill;
                }
                else
                {
                    pnlUpload.Dock = DockStyle.Top;
                    List<BridaLin.ViewModel.BidderAttachmentRelationVM> lst = new List<BridaLin.ViewModel.BidderAttachmentRelationVM>(bidderlist.ToArray());



                    // From here on lst holds only withdrawn records; the history panel is shown
                    // only if at least one exists.
                    lst = lst.Where(item => item.IsRevert == (int)BridaLin.Model.AttachmentRevertState.已经撤回).ToList();
                    if (lst != null && lst.Count > 0)
                    {
                        plFileHistry.Visible = true;
                        plFileHistry.Dock = DockStyle.Fill;
                        plNotice.Dock = DockStyle.Bottom;                        
                    }
                    else
                    {
                        plFileHistry.Visible = false;
                        plFileHistry.Dock = DockStyle.Bottom;
                        plNotice.Dock = DockStyle.Fill;
                    }

                    // Each withdrawn record is labelled "已撤回" and its upload time is replaced by
                    // its withdrawal time, so the history grid below sorts newest withdrawal
                    // first.
                    lst.ToList().ForEach(item =>
                    {
                        item.IsSubmitDescription = "已撤回";
                        item.UploadTime = item.RevertTime;
                    });

                    gridControl2.DataSource = lst.ToList().OrderByDescending(item => item.UploadTime).ToList();

                    //显示最新附件
                    var filterEntityList = bidderlist.Where(item => item.IsRevert == (int)BridaLin.Model.AttachmentRevertState.未撤回).ToList();

                    //查询 是否开启了模拟解密
                    BridaLin.QueryDTO.AttachDto pRDto = new BridaLin.QueryDTO.AttachDto();
                    pRDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;

                    pRDto.AttFileType = BridaLin.Model.AttFileType.投标文件.GetHashCode();
                    pRDto.AuditType = BridaLin.Model.AuditType.资格后审.GetHashCode();
                    // Prequalification sections query the published list with the application-file
                    // type and qualification-review audit type; all others use bid file and
                    // post-qualification review.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        pRDto.AttFileType = BridaLin.Model.AttFileType.资格预审申请文件.GetHashCode();
                        pRDto.AuditType = BridaLin.Model.AuditType.资格审查.GetHashCode();
                    } 
                    var publishbidderlist = bll.PublishBidderListBySectinID(pRDto);

                     
                    if (filterEntityList.Count() > 0)
                    {
                        // ShowTips runs before the deadline check below, so a late upload's
                        // failure tip overwrites the normal uploaded tip.
                        ShowTips(true);
                        lblNodataTip.Visible = false;
                        BidAttRelationVM = filterEntityList.ToList().First();
                        //如果已开启
                        if (publishbidderlist!=null && publishbidderlist.Count > 0)
                        { 
                            // The company is matched case-insensitively on the trimmed ID. If the
                            // published list is not empty but holds no match, the status text is
                            // left unchanged.
                            var UploadBidInfo = publishbidderlist.Where(item => item.BidderID.ToLower().Trim() == GlobalVariableEx.CurrentUser.Companyid.ToLower().Trim()).FirstOrDefault();
                             
                            if (UploadBidInfo!=null)
                            {
                                if (UploadBidInfo.IsRejection == 1)
                                {
                                    // A returned file shows its return time, for example
                                    // "文件已退回(2020-01-02 09:30:00)"; the time is read through
                                    // Value, so it is expected whenever IsRejection is 1.
                                    BidAttRelationVM.IsSubmitDescription = string.Format("文件已退回({0})", UploadBidInfo.RejectionTime.Value.ToString("yyyy-MM-dd HH:mm:ss")); 
                                }
                                else
                                {
                                    BidAttRelationVM.IsSubmitDescription = "最新递交";
                                } 
                            }
                             
                        }
                        else
                        {
                            BidAttRelationVM.IsSubmitDescription = "最新递交";
                        }


                        DateTime dtBidDocEndTime;
                        bool bHasEndTime = DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out dtBidDocEndTime);
                        // An upload stamped after the submission deadline is marked as failed, and
                        // the whole button panel is disabled so no further action can be taken on
                        // it.
                        if (BidAttRelationVM != null && bHasEndTime && BidAttRelationVM.UploadTime > dtBidDocEndTime)
                        {
                            BidAttRelationVM.IsSubmitDescription = "递交失败,已超过递交截止时间";
                            this.SafeInvoke(() =>
                            {
                                pnlBtnList.Enabled = false;
                                lblTip.Text = "投标文件递交失败, 投标截止时间前未完成投标文件传输，视为撤回投标文件！";
                            });
                        }

                        gridControl1.DataSource = filterEntityList.ToList();
                    }
                    else
                    {
                        ShowTips(false);
                        gridControl1.DataSource = null;
                        lblNodataTip.Visible = true;
                        this.pnlUpload.SizeChanged -= pnlUpload_NodataTipResize;
                        this.pnlUpload.SizeChanged += pnlUpload_NodataTipResize;
                    }

                    // The grid is resized once the history grid loads, since its row count decides
                    // how much room it needs.
                    gridControl2.Load -= gridControl2_LoadUpdateSize;
                    gridControl2.Load += gridControl2_LoadUpdateSize;
                }
            });
        }
        #endregion

        #region 公告提示
        private void GetNotice()
        {
            try
            {
                // DoWork runs off the UI thread and RunWorkerCompleted runs back on it, where the
                // notice grid is rebound.
                var bk = new System.ComponentModel.BackgroundWorker();
                bk.DoWork += bk_DoWork;
                bk.RunWorkerCompleted += bk_RunWorkerCompleted;
                bk.RunWorkerAsync();
                bk.Dispose();
            }
            catch (Exception ex)
            {

                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }

        }

        private void bk_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clearing DataSource first makes the grid rebind even when this.list is the same
            // instance as before.
            this.gdcNoticeList.DataSource = null;
            this.gdcNoticeList.DataSource = this.list;
        }

        private void bk_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }
        #endregion

        #region 下载文件
        /// <summary>
        /// Walks a directory tree depth first, adding every file's full path to FileList before
        /// descending into subfolders; for a folder with a.txt and sub\b.txt it appends a.txt and
        /// then sub\b.txt, after any entries already in the list.
        /// </summary>
        public void GetAll(System.IO.DirectoryInfo dir, ref System.Collections.ArrayList FileList)
        {
            System.IO.FileInfo[] allFile = dir.GetFiles();
            foreach (System.IO.FileInfo fi in allFile)
            {
                FileList.Add(fi.FullName);

            }

            //获取子目录    
            System.IO.DirectoryInfo[] allDir = dir.GetDirectories();
            foreach (System.IO.DirectoryInfo d in allDir)
            {
                GetAll(d, ref FileList);
            }
        }
        #endregion
    }
}
