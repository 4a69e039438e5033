/*
 * Routes toolbar clicks from the bid-preparation workflow to the matching action, based on a
 * button group and the ButtonListVM that carries the operation type. Most actions get the user
 * control for the current step from panelContent and call one method on it. Step-changing actions
 * follow a common order: validate the current step, mark its system node finished, release
 * resources, load the next step's buttons and control, and then point CurrentNodeVM at the new
 * step. Progress is tracked through shared static state in GlobalVariableEx (the current bid
 * section, the node list and the user) and in Program.IsEdit and Program.IsClearBindPage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BridaLin.Control.Utility;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using System.Linq;
using System.IO;
using BridaLin.Base.Utility;
using BridaLin.BLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using XS_PDF_DoS.text;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.Proxy.Utility;
using BridaLin.BidMaker.UI.Ctls;


namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucMain : UserControl
    {
        private void ButtonClickAction(EmButtonOperGroup arg1, object arg2)
        {
            // The cast throws InvalidCastException if arg2 is not a ButtonListVM, so every caller
            // must pass the clicked button's view model here.
            ButtonListVM btnListVM = (ButtonListVM)arg2;
            if (arg1 == EmButtonOperGroup.FileEditGroup)
            {
                if (btnListVM.OperType == EmButtonOperType.FileEdit)
                {
                    // IsEdit is set before the editor runs, so a later OpenListIndex click knows
                    // to rebuild the merged bid file even if one already exists.
                    Program.IsEdit = true;
                    //FileEdit
                    var uc = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.EditFile();
                }
                else if (btnListVM.OperType == EmButtonOperType.ImportFile)
                {
                    Program.IsEdit = true;
                    //ImportFile
                    var uc = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.ImportFile();
                }
                else if (btnListVM.OperType == EmButtonOperType.ExportFile)
                {
                    //ExportFile
                    var uc = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.ExportFile();
                }
                else if (btnListVM.OperType == EmButtonOperType.SaveFile)
                {
                    //SaveFile
                    var uc = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.SaveToLocaMachine();
                }
                else if (btnListVM.OperType == EmButtonOperType.FileFormat)
                {
                    //FileFormat
                    var uc = new frmFileFormat();
                    // Completion of the format dialog is handled by FrmFormat_BidFileCompeteEvt.
                    // ShowDialog with this as owner keeps the dialog modal over the main window.
                    uc.BidFileCompeteEvt += FrmFormat_BidFileCompeteEvt;
                    uc.ShowDialog(this);
                }
                else if (btnListVM.OperType == EmButtonOperType.OpenListIndex)
                {
                    // getExistControls can return null when the import view is not hosted in
                    // panelContent. In that case the click does nothing at all.
                    var uc = CommonHelperEx.getExistControls<ucImportFiles, Panel>(panelContent);
                    if (uc == null) return;
                    // Stops here if the import view reports that no bid file is present, so
                    // nothing is merged and no node is finished.
                    var bSuccess = uc.CheckExistBidFile();
                    if (!bSuccess) { return; }                    

                    // Merging runs when the files were edited in this session or when
                    // IsExistBidFileCreate returns false. An unedited session that already has a
                    // created file skips straight to finishing the step.
                    if (Program.IsEdit || !IsExistBidFileCreate())
                    {
                        var ucSignBid = new ucNewSignBidFileEx();
                        // The path is DocumentTemp plus the section ID plus EvalItemBind.xml, so
                        // each bid section keeps its own binding data.
                        var evalItemFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");
                        // The binding file is removed only when it exists and IsClearBindPage is
                        // set. Otherwise any page bindings made earlier survive the re-merge.
                        if (File.Exists(evalItemFilePath) && Program.IsClearBindPage)
                        {
                            File.Delete(evalItemFilePath);
                        }
                        var bResult = ucSignBid.Create();//合并
                        // A failed merge shows an error and returns before any node is finished,
                        // so the user stays on the edit step.
                        if (!bResult)
                        {
                            MessageBoxWin.ShowTip("文件合并失败！", ConfirmButtonType.OK, this.FindForm());
                            return;
                        }
                    }
                    // Only the level-1 EditFile node is finished. If the node list has no such
                    // entry, the step still advances without marking anything.
                    var mainNodesVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1
                               && a.NodeType == (int)EmSysNodeType.EditFile).FirstOrDefault();
                    if (mainNodesVM != null)
                    {
                        FinishSysNode(mainNodesVM);
                    }
                    UpdateBidFileListStatus();
                    ReleaseResource();
                    LoadOpenListIndexButton();
                    // Switches the panel to the opening-price-list view. CurrentNodeVM is then
                    // moved to the level-1 OpenListIndex node.
                    var oucListIndex = CommonHelperEx.getInstance<BridaLin.BidMaker.UI.NewStyleBidTool.ucOpenListIndex, Panel>(panelContent, DockStyle.Fill, true);
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.OpenListIndex && a.Level == 1).FirstOrDefault();
                }
            }
            #region 开标一览表操作
            else if (arg1 == EmButtonOperGroup.OpenListIndex)
            {
                if (btnListVM.OperType == EmButtonOperType.GoBindPage)
                {
                    var uc = CommonHelperEx.getExistControls<BridaLin.BidMaker.UI.NewStyleBidTool.ucOpenListIndex, Panel>(panelContent);
                    if (uc == null) return;
                    List<BidItemValue> lstOpenList = new List<BidItemValue>();
                    // GetOpenListResult fills lstOpenList and returns false when the list is not
                    // acceptable. The confirmation dialog is shown only after it returns true.
                    var bResult = uc.GetOpenListResult(lstOpenList);
                    if (!bResult)
                    {
                        return;
                    }
                    var f = new BridaLin.BidMaker.UI.NewStyleBidTool.OpenListConfirm();
                    // Closing the confirmation dialog with Cancel leaves the user on the price
                    // list without finishing its node.
                    if (f.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    var mainNodesVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1
                           && a.NodeType == (int)EmSysNodeType.OpenListIndex).FirstOrDefault();
                    if (mainNodesVM != null)
                    {
                        FinishSysNode(mainNodesVM);
                    }
                    UpdateBidFileListStatus();
                    ReleaseResource();
                    // Sections that require equipment clearance go to the clearance step. All
                    // other sections go straight to evaluation-method binding.
                    if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                    {
                        LoadClearStepButton();
                        var ucClearStep = CommonHelperEx.getInstance<ucClearStep, Panel>(panelContent, DockStyle.Fill, true);
                    }
                    else
                    {
                        LoadBindBidPageButton();
                        var ucBindEval = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                        // Both paths into ucBindEvalMethod call LoadBidFile with an empty string
                        // and then GetEvalStepList, in that order.
                        ucBindEval.LoadBidFile(string.Empty);
                        ucBindEval.GetEvalStepList();
                    }                                        
                    // CurrentNodeVM is set to the EvalItemBind node even when the clearance step
                    // was loaded above.
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.EvalItemBind && a.Level == 1).FirstOrDefault();

                }
            }
            #endregion
            #region 设备注水操作
            else if (arg1 == EmButtonOperGroup.ClearStepGroup)
            {
                // Every button in the clearance group runs this validation and merge, because
                // OperType is never checked here. The entity is looked up by section ID and
                // IsPrePart.
                var ICataDal = new EquipClearDAL();
                var bid = new ECBidSectionInfoModel();
                bid.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                bid.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();
                var objEntity = ICataDal.GetECEntity(bid);
                var lstStep = objEntity.lstECStep;
                foreach (var step in lstStep)
                {
                    // Type-1 steps are response tables. Type-2 steps are field grids. Steps of any
                    // other type pass without checks.
                    if (step.StepType == 1)
                    {
                        var lstClear = step.ClearResponseTableList;
                        // Catalog rows (IsCatalog not 0) are exempt. A Value of "  " trims to ""
                        // and counts as unfilled, the same as null.
                        var lstNullClear = lstClear.Where(r => r.StepID == step.StepID && r.IsCatalog == 0 && (r.Value == null || r.Value.Trim() == "")).ToList();
                        if (lstNullClear.Count() > 0)
                        {
                            MessageBoxWin.ShowTip("步骤【" + step.StepName + "】存在未填写的响应情况!", ConfirmButtonType.OK, null);
                            return;
                        }
                    }
                    else if (step.StepType == 2)
                    {
                        var lstField = step.lstECFieldResult;
                        // Collects every blank field, but only editable ones block. The first
                        // editable blank found triggers the message and return, and blank fields
                        // without a matching FieldInfo are ignored.
                        var lstNullField = lstField.Where(s => s.Value == null || s.Value.Trim() == "").ToList();
                        if (lstNullField.Count() > 0)
                        {
                            foreach (var fieldModel in lstNullField)
                            {
                                var fieldInfo = step.lstECFieldInfo.Where(s => s.FieldID == fieldModel.FieldID).FirstOrDefault();
                                if (fieldInfo != null)
                                {
                                    if (fieldInfo.IsEdit)
                                    {
                                        // The row is shown one-based but the column is passed
                                        // unchanged. For example, RowIndex 0 and ColIndex 3 are
                                        // displayed as row 1, column 3.
                                        var status = string.Format(" (行：{0} 列：{1})", (fieldModel.RowIndex + 1), fieldModel.ColIndex);
                                        MessageBoxWin.ShowTip("步骤【" + step.StepName + "】存在未填写的值。无内容可填“/” " + status, ConfirmButtonType.OK, null);
                                        return;
                                    }
                                }
                            }
                        }
                        // A type-2 step with no field results, or one that is not a bid-price
                        // table, produces no PDF. Only price-table steps reach the merge below.
                        if (lstField == null || lstField.Count == 0)
                        {
                            continue;
                        }
                        if (step.TemplateType != (int)EmTemplateType.BidPriceTable)
                        {
                            continue;
                        }
                        // Each temporary PDF gets a new GUID name under BaseDirectory\Temp, so
                        // repeated clicks or several price-table steps never collide.
                        var pdfClearBidPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Temp", Guid.NewGuid().ToString() + ".pdf");
                        var dt = GetClearList(step.StepID);
                        // The clearance rows from GetClearList for this step are written to their
                        // own PDF, which later becomes the last part of the price file.
                        var result = PdfHelper.ConvertDataTableToPDF(dt, pdfClearBidPath, 12);


                        //第二步 需要文件合并
                        var bSuccess = false;
                        var pdfMergeFilePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Temp", Guid.NewGuid().ToString() + ".pdf");
                        var pdfPriceFilePath = GetBidPriceFile();
                        // Merge order is every existing price PDF first, then the clearance table
                        // appended at the end.
                        var lstPdfPriceList = GetBidPriceFileList();
                        List<string> lstBidFilePath = new List<string>();
                        lstBidFilePath.AddRange(lstPdfPriceList);
                        lstBidFilePath.Add(pdfClearBidPath);
                        // frmWaiting runs DoAction with the worker passed in as bkw. Progress text
                        // is sent through bkw.ReportProgress, and ShowDialog blocks until the work
                        // ends.
                        var ucWaiting = new frmWaiting(true, 30000);
                        ucWaiting.DoAction += (bkw) =>
                        {
                            bkw.ReportProgress(0, "正在合并文档,请稍等...");

                            PDFfactory pdfFactory = new PDFfactory();
                            List<string> lstPath = new List<string>();
                            foreach (var pdfPath in lstBidFilePath)
                            {
                                // Missing inputs are skipped silently. If none of the files exist,
                                // no merge happens and the price file is left untouched.
                                if (!File.Exists(pdfPath)) { continue; }
                                lstPath.Add(pdfPath);
                            }
                            if (lstPath.Count > 0)
                            {
                                //合并pdf文件
                                var xmlstr = FileCommonHelper.GetPdfXMLString(lstPath);
                                // The input list is converted by GetPdfXMLString into an XML
                                // string that MergePdfFilesOverloadXML uses to write the merged
                                // file.
                                bSuccess = pdfFactory.MergePdfFilesOverloadXML(pdfMergeFilePath, xmlstr);//合并导入文件
                                if (!bSuccess)
                                {
                                    MessageBoxWin.ShowTip("合并文档失败!", ConfirmButtonType.OK, null);
                                }
                                else
                                {
                                    //添加页码
                                    result = pdfFactory.AddPageNum(pdfMergeFilePath);
                                    File.Copy(pdfMergeFilePath, pdfPriceFilePath, true);
                                    File.Delete(pdfMergeFilePath);
                                    File.Delete(pdfClearBidPath);
                                }
                            }
                        };
                        ucWaiting.ShowDialog();
                        if (!bSuccess) { return; }
                    }
                }
                //处理节点
                var mainNode = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1
                             && a.NodeType == (int)EmSysNodeType.ClearStep).FirstOrDefault();
                if (mainNode != null)
                {
                    FinishSysNode(mainNode);
                }
                LoadBindBidPageButton();
                var ucBindEval1 = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                ucBindEval1.LoadBidFile(string.Empty);
                ucBindEval1.GetEvalStepList();
            }
            #endregion
            #region 电子签章操作
            else if (arg1 == EmButtonOperGroup.ElectronicSignatureGroup)
            {
                if (btnListVM.OperType == EmButtonOperType.EleSign)
                {
                    var uc = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.RunEleSignature();
                }
                else if (btnListVM.OperType == EmButtonOperType.BatchSign)
                {
                    var uc = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.RunEleBatchSign();
                }

                // These checks are separate ifs rather than else-ifs. Each OperType still matches
                // at most one branch, so exactly one action runs.
                if (btnListVM.OperType == EmButtonOperType.Search)
                {
                    var uc = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.RunSearch();
                }
                if (btnListVM.OperType == EmButtonOperType.Print)
                {
                    var uc = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc.RunPrint();
                }
                if (btnListVM.OperType == EmButtonOperType.GoSignBusBidFile)
                {
                    var uc = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    // The signature check runs only for EncryptType 0 and only when the signing
                    // view exists. If the view is absent, GotoSealBusinessBid proceeds without the
                    // check.
                    if (uc != null && GlobalVariableEx.CurrentBidsection.EncryptType == 0 && !uc.IsEleSign())
                    {
                        MessageBoxWin.ShowTip("系统检测投标文件未加盖电子签章，请进行电子签章再进行下一步操作！", ConfirmButtonType.OK, this.FindForm());
                        return;
                    }
                    var uc1 = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    uc1.GotoSealBusinessBid();
                }
                if (btnListVM.OperType == EmButtonOperType.GoBindPage)
                {
                    var uc = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    // Here an unsigned file only triggers a Yes/No prompt, while the upload path
                    // below refuses outright. Answering No keeps the user on the signing step.
                    if (uc != null && GlobalVariableEx.CurrentBidsection.EncryptType == 0 && !uc.IsEleSign())
                    {
                        if (MessageBoxWin.ShowQuestion("请检查文件是否已签章，是否继续？", ConfirmButtonType.YesNo, false, this.FindForm()) == false)
                        {
                            return;
                        }
                    }

                    ReleaseResource();
                    SystemNodeVM nodeVM = null;
                    // A null IsSecondBid, or any value other than 1, finishes the level-1
                    // SignBidFile node itself. When IsSecondBid is 1, the node finished is that
                    // node's child with the highest SortNum.
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid == null || GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.SignBidFile
                          && a.Level == 1).FirstOrDefault();
                    }
                    else
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.SignBidFile
                          && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy((a) => a.SortNum).LastOrDefault();
                    }
                    FinishSysNode(nodeVM);
                    LoadBindBidPageButton();
                 
                    var ucBindEval = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                    ucBindEval.LoadBidFile(string.Empty);
                    ucBindEval.GetEvalStepList();
                }
                else if (btnListVM.OperType == EmButtonOperType.UploadFile)
                {
                    var uc = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    if (GlobalVariableEx.CurrentBidsection.EncryptType == 0 && (uc == null || !uc.IsEleSign()))
                    {
                        MessageBoxWin.ShowTip("系统检测投标文件未加盖电子签章，请进行电子签章再进行下一步操作！", ConfirmButtonType.OK, this.FindForm());
                        return;
                    }
                    ReleaseResource();

                    SystemNodeVM nodeVM = null;
                    // Both branches end on the same node: the last child by SortNum of the level-1
                    // SignBidFile node. That child is what FinishSysNode receives before the
                    // upload view opens.
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid == null || GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.SignBidFile
                          && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy((a) => a.SortNum).LastOrDefault();
                    }
                    else
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.SignBidFile
                          && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy((a) => a.SortNum).LastOrDefault();
                    }
                    FinishSysNode(nodeVM);                    
                    GotoUpload();
                    // CurrentNodeVM moves to the level-1 UploadBidFile node only after GotoUpload
                    // has run.
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.UploadBidFile
                          && a.Level == 1).FirstOrDefault();
                }
            }
            #endregion
            #region 文件预览操作
            if (arg1 == EmButtonOperGroup.FilePreviewGroup)
            {
                if (btnListVM.OperType == EmButtonOperType.SaveTmpFile)
                {
                    SaveTempFile();
                }
                else if (btnListVM.OperType == EmButtonOperType.BidPrint)
                {
                    var uc = CommonHelperEx.getInstance<ucNewPdfView, Panel>(panelContent, DockStyle.Fill, true);
                    uc.PrintFile();
                }
                else if (btnListVM.OperType == EmButtonOperType.UploadFile)
                {

                    // The evaluation-method binding check runs for every encryption type except
                    // the EncryptType member shown. For that member, upload proceeds without
                    // checking.
                    if (GlobalVariableEx.CurrentBidsection.EncryptType != (int)EncryptType.电子签章)
                    {
                        var ucBindEval = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                        var checkStatus = ucBindEval.CheckBindEvalMethod();
                        // Item1 of the tuple from CheckBindEvalMethod is the pass flag. When it is
                        // false, a message is shown and the upload is refused.
                        if (checkStatus.Item1 == false)
                        {
                            MessageBoxWin.ShowTip(string.Format("请继续索引评标办法,否则无法上传文件！"), ConfirmButtonType.OK, this.FindForm());
                            return;
                        }
                    }
                    GotoUpload();
                }
                else if (btnListVM.OperType == EmButtonOperType.GoSign)
                {

                    // Unlike upload, going to signing always requires a complete evaluation-method
                    // binding, whatever the encryption type.
                    var ucBindEval = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                    var checkStatus = ucBindEval.CheckBindEvalMethod();
                    if (checkStatus.Item1 == false)
                    {
                        MessageBoxWin.ShowTip(string.Format("请继续索引评标办法,否则无法签章文件！"), ConfirmButtonType.OK, this.FindForm());
                        return;
                    }

                    GoToSign();
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EmSysNodeType.SignBidFile
                        && a.Level == 1).FirstOrDefault();
                }
            }
            #endregion
            #region 远程述标操作
            if (arg1 == EmButtonOperGroup.BidderRemoteBid)
            {
                // The remote-presentation record is fetched through an IRecordBLL proxy, keyed by
                // section ID, the user's company ID and IsPrePart.
                var recordBLL = ContractMrg.CreateProxy<IRecordBLL>();
                BidderRemoteBidDto remoteBidDto = new BidderRemoteBidDto();
                remoteBidDto.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                remoteBidDto.EnterpriseID = GlobalVariableEx.CurrentUser.Companyid;
                remoteBidDto.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();

                var RecordVM = recordBLL.GetBidderRemoteBidInfo(remoteBidDto);
                // A null record ends the click silently with no message.
                if (RecordVM == null) { return; }

                // Only an IsRemoteBid value of exactly 1 starts the call. Null or any other value
                // shows the waiting message instead.
                if (RecordVM.IsRemoteBid != null && RecordVM.IsRemoteBid == 1)
                {
                    var userInfo = new UserInfoVM();
                    userInfo.UserGroup = 5;//5:投标人
                    // The bidder name from the record is used as the user code for the session.
                    // The result of AutoRunHSTVideoConferencing is not checked.
                    userInfo.UserCode = RecordVM.BidderName;
                    var result = HSTServiceHelper.Instance().AutoRunHSTVideoConferencing(userInfo, false);
                }
                else
                {
                    // The notice is shown through SafeInvoke on this control rather than by
                    // calling MessageBoxWin directly.
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                    {
                        MessageBoxWin.ShowTip("项目负责人未邀请您进行远程述标或远程述标已结束,请耐心等待！", ConfirmButtonType.OK);
                    }));
                    return;
                }
            }
            #endregion

        }
    }
}
