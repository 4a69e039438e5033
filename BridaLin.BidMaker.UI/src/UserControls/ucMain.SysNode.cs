/*
 * Builds the bid workflow as a flat list of SystemNodeVM steps held in
 * GlobalVariableEx.lstSystemNode, advances their states, and offers viewing the tender document
 * and exporting the bid to a local archive. InitSysNode picks which nodes exist and wires each to
 * its predecessor through Pre_ID and to its parent through ParentID, choosing by encryption type,
 * pre-audit mode, second-bid mode and equipment-clear mode. AsyncUpdateNode runs
 * UpdateNodeStateByBidStatus on a background worker, so every control access inside it goes
 * through SafeInvoke. That method asks the server whether files were uploaded, then uses
 * FinishNodeInInit to mark a target node and its whole predecessor chain as state 2. RefreshUI
 * pushes the states to the ucNodePage and saves the list to SysNodes.xml under the section's temp
 * folder. InitSysNode must run before any of these, because they all search lstSystemNode by
 * NodeType, Level or state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Proxy.Utility;
using System.Net.Http;
using BridaLin.IBLL;
using Newtonsoft.Json;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using System.IO;
using System.ComponentModel;
using BridaLin.Infrastructure.Utility;
using BridaLin.Model;
using System.Timers;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.BidMaker.UI.NewStyleBidTool;
namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucMain : UserControl
    {
        #region Method 方法

        /// <summary>
        /// Rebuilds GlobalVariableEx.lstSystemNode from scratch, replacing any earlier list, with
        /// new GUID IDs on every call. Level 1 nodes are the main steps and Level 2 nodes are
        /// sub-steps that point to their step through ParentID. Pre_ID names the node that must
        /// finish first and may hold several IDs joined by "|". Any exception is only logged, so
        /// the list may stay as it was before the call.
        /// </summary>
        private void InitSysNode()
        {
            try
            {
                // Collects the Level 2 goods-list step nodes, which are appended to the end of the
                // main list only when IsEquipmentClear is set.
                List<SystemNodeVM> lstEquSysVM = new List<SystemNodeVM>();
                // PassVM starts in state 1 and has no Pre_ID, so it ends every predecessor chain
                // that FinishNodeInInit walks.
                SystemNodeVM PassVM = new SystemNodeVM
                {
                    SysNodeName = "文件编辑",
                    NodeType = EvalNodeType.EditFile.ToInt32(),
                    Level = 1,
                    ID = Guid.NewGuid().ToString(),
                    SysNodeState = BidFlowNodeState.InProcess.ToInt32(),
                };
                SystemNodeVM SignatureVM = new SystemNodeVM
                {
                    SysNodeName = "开标一览表",
                    NodeType = EvalNodeType.OpenList.ToInt32(),
                    Level = 1,
                    ID = Guid.NewGuid().ToString(),
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    Pre_ID = PassVM.ID
                };
                // efileSys and calListSys start as empty objects, so later lines can read their
                // IDs on every path, even when they are not filled in below.
                SystemNodeVM efileSys = new SystemNodeVM();
                SystemNodeVM calListSys = new SystemNodeVM();
                // In equipment-clear mode the goods-list node sits between SignatureVM and
                // efileSys, but only when ClearListEntity.xml exists in the section's temp folder.
                if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                {
                    string clearTableClientFileName = System.IO.Path.Combine(
                       GlobalVariableEx.DocumentTemp,
                       GlobalVariableEx.CurrentBidsection.bidSectionID,
                       "ClearListEntity.xml");
                    if (File.Exists(clearTableClientFileName))
                    {
                        #region 货物清单大节点

                        calListSys = new SystemNodeVM
                            {
                                SysNodeName = "货物类清单",
                                NodeType = EvalNodeType.EquipClearBid.ToInt32(),
                                Level = 1,
                                ID = Guid.NewGuid().ToString(),
                                SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                                Pre_ID = SignatureVM.ID
                            };
                        #endregion

                        #region 评标办法大节点

                        efileSys = new SystemNodeVM
                        {
                            SysNodeName = "评标办法索引",
                            NodeType = EvalNodeType.ElectronMethod.ToInt32(),
                            Level = 1,
                            ID = Guid.NewGuid().ToString(),
                            SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                            Pre_ID = calListSys.ID
                        };
                        #endregion

                        #region 货物类清单细节点

                        // Each step read from the XML becomes a Level 2 node under calListSys, and
                        // the steps are chained one after another in file order.
                        ECEntityModel ecEntity = XMLHelp.LoadFromXml<ECEntityModel>(clearTableClientFileName);
                        int nIndex = 0;
                        List<string> strIds = new List<string>();
                        SystemNodeVM efileStepSys = new SystemNodeVM();
                        foreach (var item in ecEntity.lstECStep)
                        {
                            string stepID = Guid.NewGuid().ToString();
                            strIds.Add(stepID);
                            // The first step waits on SignatureVM and every later step waits on
                            // the one before it. For example, with steps A, B and C, the Pre_IDs
                            // are SignatureVM, A and B.
                            if (nIndex == 0)
                            {
                                efileStepSys = new SystemNodeVM
                                {
                                    SysNodeName = item.StepName,
                                    NodeType = EvalNodeType.EquipClearBid.ToInt32(),
                                    Level = 2,
                                    Pre_ID = SignatureVM.ID,
                                    ID = stepID,
                                    ParentID = calListSys.ID,
                                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                                    StepID = item.StepID,
                                    StepType = item.StepType
                                };
                            }
                            else
                            {
                                efileStepSys = new SystemNodeVM
                                {
                                    SysNodeName = item.StepName,
                                    NodeType = EvalNodeType.EquipClearBid.ToInt32(),
                                    Level = 2,
                                    Pre_ID = strIds[nIndex - 1],
                                    ID = stepID,
                                    ParentID = calListSys.ID,
                                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                                    StepID = item.StepID,
                                    StepType = item.StepType
                                };
                            }
                            lstEquSysVM.Add(efileStepSys);
                            nIndex++;
                        }
                        #endregion
                    }
                    else
                    {
                        efileSys = new SystemNodeVM
                        {
                            SysNodeName = "评标办法索引",
                            NodeType = EvalNodeType.ElectronMethod.ToInt32(),
                            Level = 1,
                            ID = Guid.NewGuid().ToString(),
                            SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                            Pre_ID = SignatureVM.ID
                        };
                    }
                }
                else
                {
                    #region 评标办法

                    // Without equipment-clear mode, efileSys follows SignatureVM directly.
                    efileSys = new SystemNodeVM
                    {
                        SysNodeName = "评标办法索引",
                        NodeType = EvalNodeType.ElectronMethod.ToInt32(),
                        Level = 1,
                        ID = Guid.NewGuid().ToString(),
                        SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                        Pre_ID = SignatureVM.ID
                    };
                    #endregion
                }
                #region 上传文件

                // These four nodes start empty so their IDs can be read on every path. They only
                // enter the list in the CA branches below.
                SystemNodeVM signFile = new SystemNodeVM();
                SystemNodeVM upAttach = new SystemNodeVM();
                SystemNodeVM signUpSys = new SystemNodeVM();
                SystemNodeVM signDownSys = new SystemNodeVM();
                // Without CA encryption, upload follows efileSys directly. With CA, a signing node
                // (NodeType 28) comes first, and its two children are ordered by SortNum and
                // Pre_ID.
                if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                {
                    upAttach = new SystemNodeVM
                    {
                        SysNodeName = "文件上传",
                        NodeType = EvalNodeType.UploadFile.ToInt32(),
                        Level = 1,
                        ID = Guid.NewGuid().ToString(),
                        Pre_ID = efileSys.ID,
                        SysNodeState = BidFlowNodeState.NotStart.ToInt32()
                    };
                }
                else
                {
                    signFile = new SystemNodeVM
                    {
                        SysNodeName = "电子签章",
                        NodeType = EvalNodeType.SignatureFile.ToInt32(),
                        Level = 1,
                        Pre_ID = efileSys.ID,
                        ID = Guid.NewGuid().ToString(),
                        SysNodeState = BidFlowNodeState.NotStart.ToInt32()
                    };
                     upAttach = new SystemNodeVM
                    {
                        SysNodeName = "文件上传",
                        NodeType = EvalNodeType.UploadFile.ToInt32(),
                        Level = 1,
                        ID = Guid.NewGuid().ToString(),
                        Pre_ID = signFile.ID,
                        SysNodeState = BidFlowNodeState.NotStart.ToInt32()
                    };
                     signUpSys = new SystemNodeVM
                     {
                         SysNodeName = "非报价文件签章",
                         NodeType = EvalNodeType.SignatureFile.ToInt32(),
                         Level = 2,
                         ID = Guid.NewGuid().ToString(),
                         ParentID = signFile.ID,
                         Pre_ID = efileSys.ID,
                         SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                         SortNum = 1
                     };
                     signDownSys = new SystemNodeVM
                     {
                         SysNodeName = "报价文件签章",
                         NodeType = EvalNodeType.SignatureFile.ToInt32(),
                         Level = 2,
                         ID = Guid.NewGuid().ToString(),
                         ParentID = signFile.ID,
                         Pre_ID = signUpSys.ID,
                         SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                         SortNum = 2
                     };
                }
                #endregion
                #region 路演环节 询标 查看开标结果
                // lydyVM and its Level 2 children (sign-in, decrypt, view result, and in
                // second-bid mode the business decrypt and view steps) form one chain under
                // lydyVM, ordered by SortNum and Pre_ID.
                SystemNodeVM lydyVM = new SystemNodeVM
                {
                    SysNodeName = "远程开标",
                    NodeType = EvalNodeType.BidOpen.ToInt32(),
                    Level = 1,
                    ID = Guid.NewGuid().ToString(),
                    Pre_ID = upAttach.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32()
                };
                SystemNodeVM qryVM = new SystemNodeVM
                {
                    SysNodeName = "询标",
                    NodeType = 5,
                    Level = 1,
                    ID = Guid.NewGuid().ToString(),
                    Pre_ID = upAttach.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32()
                };
                // secondqryVM starts in state 1, the same as PassVM. Because PassVM comes first in
                // every list, the search for the first Level 1 node in state 1 finds PassVM until
                // PassVM leaves state 1.
                SystemNodeVM secondqryVM = new SystemNodeVM
                {
                    SysNodeName = "再次报价",
                    NodeType = 50,
                    Level = 1,
                    ID = Guid.NewGuid().ToString(),
                    Pre_ID = qryVM.ID,
                    SysNodeState = BidFlowNodeState.InProcess.ToInt32()
                };
                SystemNodeVM lydySignVM = new SystemNodeVM
                {
                    SysNodeName = "在线签到",
                    NodeType = EvalNodeType.BiddersSignin.ToInt32(),
                    Level = 2,
                    ID = Guid.NewGuid().ToString(),
                    ParentID = lydyVM.ID,
                    Pre_ID = upAttach.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    SortNum = 1
                };
                SystemNodeVM lydyDecVM = new SystemNodeVM
                {
                    SysNodeName = "投标人解密",
                    NodeType = EvalNodeType.Decrypt.ToInt32(),
                    Level = 2,
                    ID = Guid.NewGuid().ToString(),
                    ParentID = lydyVM.ID,
                    Pre_ID = lydySignVM.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    SortNum = 2
                };
                SystemNodeVM viewVM = new SystemNodeVM
                {
                    SysNodeName = "查看开标结果",
                    NodeType = EvalNodeType.CheckResult.ToInt32(),
                    Level = 2,
                    ID = Guid.NewGuid().ToString(),
                    ParentID = lydyVM.ID,
                    Pre_ID = lydyDecVM.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    SortNum = 3
                };
                SystemNodeVM busDecVM = new SystemNodeVM
                {
                    SysNodeName = "商务标文件解密",
                    NodeType = EvalNodeType.DecryptBusinessbid.ToInt32(),
                    Level = 2,
                    ID = Guid.NewGuid().ToString(),
                    ParentID = lydyVM.ID,
                    Pre_ID = viewVM.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    SortNum = 4
                };
                SystemNodeVM viewbusVM = new SystemNodeVM
                {
                    SysNodeName = "查看商务标结果",
                    NodeType = EvalNodeType.CheckBusinessbidResult.ToInt32(),
                    Level = 2,
                    ID = Guid.NewGuid().ToString(),
                    ParentID = lydyVM.ID,
                    Pre_ID = busDecVM.ID,
                    SysNodeState = BidFlowNodeState.NotStart.ToInt32(),
                    SortNum = 5
                };

                // Pre-audit mode reuses the same nodes under different names and makes qryVM wait
                // on viewVM instead of upAttach. The business decrypt and view nodes are left out.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PreAudit.ToNumericString())
                {
                    lydyVM.SysNodeName = "资格预审申请文件开启";
                    qryVM.SysNodeName = "资格预审评审";
                    lydyDecVM.SysNodeName = "资格预审申请人解密";
                    viewVM.SysNodeName = "查看文件开启结果";
                    qryVM.Pre_ID = viewVM.ID;
                    if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                    {
                        // Each branch builds the list for the non-equipment case first and then
                        // replaces it when IsEquipmentClear is set, adding calListSys after
                        // SignatureVM. List order matters, because FirstOrDefault lookups and the
                        // Pre_ID matching in FinishNodeInInit take the earliest match.
                        GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM };
                        if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM };
                        }
                    }
                    else
                    {
                        GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys };
                        if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys };
                        }
                    }
                }
                else
                {
                    // When IsSecondBid is not 1, qryVM waits on lydyVM. These reassignments set
                    // the same Pre_IDs that the nodes already got when they were created.
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        #region 常规二次报价

                        if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                        {
                            qryVM.Pre_ID = lydyVM.ID;
                            upAttach.Pre_ID = efileSys.ID;
                        }
                        else
                        {
                            qryVM.Pre_ID = lydyVM.ID;
                            signFile.Pre_ID = efileSys.ID;
                        }
                        if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM };
                            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                            {
                                GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM };
                            }
                        }
                        else
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys };
                            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                            {
                                GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys };
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 询标二次报价

                        // In second-bid mode, qryVM's Pre_ID lists three nodes joined by "|". With
                        // CA, upAttach waits on both signDownSys and signFile. FinishNodeInInit
                        // follows only the first match in list order, so from qryVM it walks to
                        // lydyVM, which comes before viewVM.
                        if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                        {
                            upAttach.Pre_ID = efileSys.ID;
                            qryVM.Pre_ID = lydyVM.ID + "|" + viewVM.ID + "|" + viewbusVM.ID;
                        }
                        else
                        {
                            upAttach.Pre_ID = signDownSys.ID + "|" + signFile.ID;
                            qryVM.Pre_ID = lydyVM.ID + "|" + viewVM.ID + "|" + viewbusVM.ID;
                        }
                        if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.CA.ToInt32())
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, busDecVM, viewbusVM };
                            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                            {
                                GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, busDecVM, viewbusVM };
                            }
                        }
                        else
                        {
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys, busDecVM, viewbusVM };
                            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                            {
                                GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { PassVM, SignatureVM, calListSys, efileSys, signFile, upAttach, lydyVM, qryVM, secondqryVM, lydySignVM, lydyDecVM, viewVM, signUpSys, signDownSys, busDecVM, viewbusVM };
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                // The goods-list steps go to the end of the list, after every Level 1 node.
                if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
                {
                    GlobalVariableEx.lstSystemNode.AddRange(lstEquSysVM);
                    GlobalVariableEx.lstSystemNode.RemoveAll(a => string.IsNullOrEmpty(a.ID));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 完成节点
        /// </summary>
        /// <param name="node">节点</param>
        private void FinishSysNode(SystemNodeVM node)
        {
            // Lets CommonHelperEx.FinishSysNode act on the node first, then saves the list and
            // refreshes the view. RefreshUI saves the same file again.
            try
            {
                CommonHelperEx.FinishSysNode(node);
                string filePath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp,
                  GlobalVariableEx.CurrentBidsection.bidSectionID,
                  "SysNodes.xml");
                XMLHelp.SaveToXML(filePath, GlobalVariableEx.lstSystemNode);
                RefreshUI();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void RefreshUI()
        {
            // Fetches the ucNodePage hosted in panelNodes, filled to fit, and passes it the
            // current states. The save afterwards keeps SysNodes.xml in step with what is shown.
            ucNodePage nodePageUI = CommonHelperEx.getInstance<ucNodePage, Panel>(panelNodes, DockStyle.Fill);
            nodePageUI.RefreshNodeState(GlobalVariableEx.lstSystemNode);
            string filePath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp,
                  GlobalVariableEx.CurrentBidsection.bidSectionID,
                  "SysNodes.xml");
            XMLHelp.SaveToXML(filePath, GlobalVariableEx.lstSystemNode);
        }

        /// <summary>
        /// 更新节点的状态
        /// </summary>
        private void UpdateNodeStateByBidStatus()
        {
            // This runs on the BackgroundWorker started by AsyncUpdateNode, so every control
            // access is wrapped in SafeInvoke. Exceptions are only logged, and the button panel
            // stays enabled.
            try
            {
                #region 判断项目状态 1 未到投标时间、2 未开始上传 、3 未超时、4 已超时
                //按照项目状态显示文件上传环节
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                {
                    this.plButtonList.Enabled = true;
                }));
                // Picks the current step, which is the first Level 1 node in state 1 in list
                // order.
                var currectNode = GlobalVariableEx.lstSystemNode
                    .Where(a => a.Level == 1 && a.SysNodeState == BidFlowNodeState.InProcess.ToInt32()).FirstOrDefault();
                #region 未到开始递交时间
                // For BidStatus "1" or "2", the server's list of this company's bid files for the
                // section decides whether the bidder has taken part. FileType is 4 in pre-audit
                // mode and 3 otherwise.
                if (GlobalVariableEx.CurrentProject.BidStatus == "1" || GlobalVariableEx.CurrentProject.BidStatus == "2")
                {
                    var result = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Channel)
                                   .GetBidderFileList(new AttachmentDto
                                   {
                                       FileType = GlobalVariableEx.CurrentBidsection.IsPrePart ==
                                       AuditType.PreAudit.ToNumericString() ? 4 : 3,
                                       SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                                       BidderID = GlobalVariableEx.CurrentUser.Companyid
                                   });
                    // Files with IsRevert other than 0 are dropped, so only those files count as
                    // an upload.
                    result = result.Where(a => a.IsRevert == 0).ToList();

                    //如果都没有上传文件则说明没有投标
                    if (result == null || result.Count() == 0)
                    {
                        // IsUploadFile is read later by UpdateNodeStateByDateTime, which does
                        // nothing while it is false.
                        GlobalVariableEx.IsUploadFile = false;
                        // With status "2" and no files, the current node is opened, the bidder is
                        // told the bid has ended, and the button panel is disabled. The early
                        // return skips the refresh and the node clicks below, and this also
                        // happens for status "1".
                        if (GlobalVariableEx.CurrentProject.BidStatus == "2")
                        {
                            if (currectNode != null)
                            {
                                this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                                {
                                    nodePage.ClickOneNode(currectNode);                                     
                                }));
                            }
                            this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                            {
                                MessageBoxWin.ShowTip(
                                    "未在规定的时间内递交文件，本次投标已结束！",
                                    ConfirmButtonType.OK, this.FindForm());
                                this.plButtonList.Enabled = false;
                            }));
                        }
                        return;
                    }
                    GlobalVariableEx.IsUploadFile = true;
                    var time = CommonHelperEx.GetCurrentTime();
                    // With files present, the qryVM node (NodeType 5, Level 1) and every node on
                    // its Pre_ID chain back to PassVM are set to state 2. For example, in the
                    // non-CA, non-pre-audit layout that chain is qryVM, lydyVM, upAttach,
                    // efileSys, SignatureVM, PassVM. The lydyVM children are not on this chain.
                    // This happens only after the opening time; before it the saved states stand.
                    var fileNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == 5
                        && a.Level == 1).FirstOrDefault();
                    if (time > GlobalVariableEx.bidOpenDate)
                    {
                        FinishNodeInInit(fileNode);
                        CommonHelperEx.FinishSysNode(fileNode);
                    }
                }
                else if (GlobalVariableEx.CurrentProject.BidStatus == "4" || GlobalVariableEx.CurrentProject.BidStatus == "3")
                {
                    // Statuses "3" and "4" mark the same chain locally, without the server check
                    // and without CommonHelperEx.FinishSysNode.
                    var fileNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == 5
                        && a.Level == 1).FirstOrDefault();
                    FinishNodeInInit(fileNode);
                }
                #endregion

                // The current node is looked up again because the marking above may have moved it.
                currectNode = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.SysNodeState == BidFlowNodeState.InProcess.ToInt32()).FirstOrDefault();
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                {
                    RefreshUI();
                }));
                bool isClicked = false;
                if (currectNode != null)
                {
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                    {
                        nodePage.ClickOneNode(currectNode);
                    }));
                    isClicked = true;
                }
                // When no Level 1 node is still in state 1, the Inquiry node is opened instead.
                if (!isClicked)
                {
                    currectNode = GlobalVariableEx.lstSystemNode
                    .Where(a => a.NodeType == EvalNodeType.Inquiry.ToInt32()).FirstOrDefault();
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                    {
                        nodePage.ClickOneNode(currectNode);
                    }));
                }
                // For any status other than "1", the node named 远程开标 is opened if it is finished.
                // The match is by name, so in pre-audit mode, where lydyVM is renamed, nothing is
                // found and the earlier click stands.
                if (GlobalVariableEx.CurrentProject.BidStatus != "1")
                {
                    var remoteOpen = GlobalVariableEx.lstSystemNode
                        .Where(a => a.Level == 1 && a.SysNodeState == BidFlowNodeState.Complete.ToInt32() && a.SysNodeName == "远程开标").FirstOrDefault();
                    if (remoteOpen != null)
                    {
                        this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                        {
                            nodePage.ClickOneNode(remoteOpen);
                        }));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 已经完成节点
        /// </summary>
        /// <param name="nodevm">节点</param>
        private void FinishNodeInInit(SystemNodeVM nodevm)
        {
            // Walks the chain back through Pre_ID before marking the node itself, so the oldest
            // step is set to state 2 first. Every Pre_ID and ParentID on the chain must match a
            // node in lstSystemNode. Contains lets a "|"-joined Pre_ID match, but only the first
            // matching node in list order is followed.
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                var preNodeVM = GlobalVariableEx.lstSystemNode.Where(a => nodevm.Pre_ID.Contains(a.ID)).FirstOrDefault();
                FinishNodeInInit(preNodeVM);
            }
            nodevm.SysNodeState = BidFlowNodeState.Complete.ToInt32();
            // Finishing a Level 2 node also sets its parent to state 2. The parent's own
            // predecessors are not walked here.
            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                var parentVM = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                parentVM.SysNodeState = BidFlowNodeState.Complete.ToInt32();
            }
        }

        /// <summary>
        /// 按照时间判断节点的状态
        /// </summary>
        private int UpdateNodeStateByDateTime()
        {
            // Returns 0 when nothing was uploaded or both deadlines have passed, 10 while the
            // current time is at or before SubmitEndDate, and 11 between SubmitEndDate and
            // bidOpenDate. Each non-zero case also finishes a node chain.
            int sleepTime = 0;
            #region 未上传文件即按照未投标处理
            if (!GlobalVariableEx.IsUploadFile) return 0;
            #endregion
            #region 评标中
            var time = CommonHelperEx.GetCurrentTime();
            if (time <= GlobalVariableEx.SubmitEndDate)
            {
                // Before the submission deadline, efileSys (NodeType 29) and its predecessors are
                // finished.
                var efileNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.ElectronMethod.ToInt32()).FirstOrDefault();
                FinishNodeInInit(efileNode);
                CommonHelperEx.FinishSysNode(efileNode);
                sleepTime = 30;
                return 10;
            }
            #endregion
            #region 开标时间已到，途径统一上传文件环节
            else if (time <= GlobalVariableEx.bidOpenDate)
            {
                // After the submission deadline but before opening, upAttach (NodeType 30) and its
                // predecessors are finished. Through Pre_ID this also covers the signing nodes in
                // CA mode.
                var fileNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.UploadFile.ToInt32()).FirstOrDefault();
                FinishNodeInInit(fileNode);
                CommonHelperEx.FinishSysNode(fileNode);
                sleepTime = 3;
                return 11;
            }
            #endregion
            return sleepTime;
        }


        /// <summary>
        /// 异步更新
        /// </summary>
        private void AsyncUpdateNode()
        {
            // Runs the status update on a BackgroundWorker so the server call does not block the
            // UI. The completion handler then sizes the node panel on the UI thread.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += (a, b) =>
            {
                UpdateNodeStateByBidStatus();
            };
            bw.RunWorkerCompleted += (a, b) =>
            {
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                {
                    // Sets the panel to nodePageWidth and centres it horizontally. For example,
                    // with a control 1200 wide and a panel 800 wide, x is (1200 - 800) / 2 = 200.
                    // The Y position is kept.
                    panelNodes.Width = nodePageWidth;
                    int x = (this.Width - panelNodes.Width) / 2;
                    panelNodes.Location = new System.Drawing.Point(x, panelNodes.Location.Y);

                }));

            };
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// 节点的状态
        /// </summary>
        /// <param name="state"></param>
        private void NodeTimer_Elapsed(object state)
        {
        }

        /// <summary>
        /// 查看招标文件
        /// </summary>
        public void CheckTendFile()
        {
            try
            {
                // Needs a selected project with a TendProjectName. Otherwise the user is told to
                // pick a project.
                if (GlobalVariableEx.CurrentProject == null ||
                    string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
                {
                    MessageBoxWin.ShowTip("请先选择项目！", ConfirmButtonType.OK, this.FindForm());
                    return;
                }
                // The form's IsShowForm decides whether there is a local tender document to show.
                // If there is, the form opens modally over this control's form, centred and hidden
                // from the taskbar. If not, it is disposed without being shown.
                frmTendFileView ftendView = new frmTendFileView();
                if (ftendView.IsShowForm)
                {
                    ftendView.Activate();
                    ftendView.Owner = this.FindForm();
                    ftendView.ShowInTaskbar = false;
                    ftendView.StartPosition = FormStartPosition.CenterScreen;
                    ftendView.ShowDialog(this);
                    ftendView.Dispose();
                }
                else
                {
                    MessageBoxWin.ShowTip("本地暂无招标文件！", ConfirmButtonType.OK, this.FindForm());
                    ftendView.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        #endregion

        #region Method 事件处理

        /// <summary>
        /// 保存文件到本地
        /// </summary>
        public void SaveTempFile()
        {
            // The default name has ".pdf" replaced by ".bzcTemp". For example, "Bid.pdf" becomes
            // "Bid.bzcTemp". Cancelling the dialog returns before any work starts.
            string fileName = CommonHelperEx.GetDefaultFileName();
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".bzcTemp");          
            dialog.FileName = fileName.Replace(".pdf", ".bzcTemp");
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string errMsg = string.Empty;
            // Compression runs inside frmWaiting's DoAction, which receives a BackgroundWorker for
            // progress reporting. The message boxes are therefore raised through SafeInvoke.
            frmWaiting fm = new frmWaiting(true, 30000);
            try
            {
                fm.DoAction += new Action<BackgroundWorker>((BackgroundWorker bkg) =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    //压缩文件  
                    if (CommonHelperEx.CompressFileDirToLocal("" ,
                        "", dialog.FileName, ref errMsg, false))
                    {
                        this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                        {
                            MessageBoxWin.Show("保存成功！");
                        }));
                        
                    }
                    else
                    {
                        this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                        {
                            MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, this.FindForm());
                        }));
                        
                    }
                });
                fm.ShowDialog();
                fm.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                fm.Dispose();
                fm.Close();
            }
        }
        /// <summary>
        /// 投标文件导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportBidFile_Click(object sender, EventArgs e)
        {
            // Export uses the same save-to-local flow as SaveTempFile.
            SaveTempFile();
        }

        private void btnSpecialService_Click(object sender, EventArgs e)
        {
            // Opens the special-service dialog modally for CurrentNodeVM.
            frmSpecialService frmSpecialService = new frmSpecialService(CurrentNodeVM);
            frmSpecialService.ShowDialog();
            frmSpecialService.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container, when it exists, before the base
            // control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
