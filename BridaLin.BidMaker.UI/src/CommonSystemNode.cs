/*
 * Builds the ordered list of remote bid-opening steps shown to a bidder, then marks the steps
 * already completed from the bidder's opening record. Each step is linked to the one before it
 * through Pre_ID, and each sub-step to its parent through ParentID. InitSysNode must run first:
 * UpdateNodeStateSatus changes the states of the same list objects in place. A step whose state is
 * 1 is active and one whose state is 2 is finished, and GetActiveNode reads these values to choose
 * the step to show. The query helpers at the end filter service results down to the current user's
 * company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.Common.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;

namespace BridaLin.BidMaker.UI
{
    public static class CommonSystemNode
    {
        /// <summary>
        /// Every branch returns the same node objects, and only their names, Remarks and Pre_ID
        /// links differ. If an exception is thrown it is logged and the list returned may still be
        /// empty.
        /// </summary>
        public static List<SystemNodeVM> InitSysNode(Interface.Utility.TenderViewModel mod)
        {
            var lst = new List<SystemNodeVM>();

            try
            {

                var fileupload = new SystemNodeVM { SysNodeName = "文件上传", NodeType = (int)EvalNodeType.Attachment, Level = 1, ID = Guid.NewGuid().ToString(), SysNodeState = (int)BidFlowNodeState.NotStart };
                // Top-level (Level 1) steps form a chain: upload, then opening, then
                // clarification, then re-quotation. Re-quotation alone starts with state 1.
                var remoteopen = new SystemNodeVM { SysNodeName = "远程开标", NodeType = (int)EvalNodeType.OpenBidNode, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = fileupload.ID, SysNodeState = (int)BidFlowNodeState.NotStart };
                var askbiz = new SystemNodeVM { SysNodeName = "询标", NodeType = (int)EvalNodeType.Question, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = remoteopen.ID, SysNodeState = (int)BidFlowNodeState.NotStart };
                var rebid = new SystemNodeVM { SysNodeName = "再次报价", NodeType = (int)EvalNodeType.Bidding, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = askbiz.ID, SysNodeState = (int)BidFlowNodeState.InProcess };

                // The sign-in step is identified only by NodeType 11, and the update methods look
                // it up by that value. It follows the upload step even though its parent is the
                // opening step.
                var sign = new SystemNodeVM { SysNodeName = "在线签到", NodeType = (int)EvalNodeType.BiddersSignin, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = remoteopen.ID, Pre_ID = fileupload.ID, SysNodeState = (int)BidFlowNodeState.NotStart, SortNum = 1, Remark = ((int)OpenBidEnum.BidderSign).ToString() };
                var decrypt = new SystemNodeVM { SysNodeName = "在线解密", NodeType = (int)EvalNodeType.BidFileKey, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = remoteopen.ID, Pre_ID = sign.ID, SysNodeState = (int)BidFlowNodeState.NotStart, SortNum = 2, Remark = ((int)OpenBidEnum.Decrypt).ToString() };
                var checkopenbid = new SystemNodeVM { SysNodeName = "确认唱标结果", NodeType = (int)EvalNodeType.ContractResultManager, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = remoteopen.ID, Pre_ID = decrypt.ID, SysNodeState = (int)BidFlowNodeState.NotStart, SortNum = 3, Remark = ((int)OpenBidEnum.CheckResult).ToString() };
                var decbusibid = new SystemNodeVM { SysNodeName = "解密二阶段文件", NodeType = (int)EvalNodeType.DecryptFile, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = remoteopen.ID, Pre_ID = checkopenbid.ID, SysNodeState = (int)BidFlowNodeState.NotStart, SortNum = 4, Remark = ((int)OpenBidEnum.DecryptBusinessBid).ToString() };
                var checkbizbid = new SystemNodeVM { SysNodeName = "确认二阶段结果", NodeType = (int)EvalNodeType.CheckBusinessBidResult, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = remoteopen.ID, Pre_ID = decbusibid.ID, SysNodeState = (int)BidFlowNodeState.NotStart, SortNum = 5, Remark = ((int)OpenBidEnum.CheckBusinessBidResult).ToString() };

                // Prequalification is tested first, so it takes precedence over the two-stage
                // flag. Like the one-stage case, it leaves out the two second-stage sub-steps.
                if (mod.IsPreQual == "1")
                {
                    remoteopen.SysNodeName = "资格预审申请文件开启";
                    askbiz.SysNodeName = "资格预审评审";
                    checkopenbid.SysNodeName = "确认文件开启记录";
                    askbiz.Pre_ID = checkopenbid.ID;

                    lst = new List<SystemNodeVM> { 
                     fileupload,remoteopen,askbiz,rebid,sign,decrypt,checkopenbid   
                  };
                }
                else if (mod.IsSecondBid != "1")
                {
                    askbiz.Pre_ID = checkopenbid.ID;
                    lst = new List<SystemNodeVM> { 
                     fileupload,remoteopen,askbiz,rebid,sign,decrypt,checkopenbid   
                  };
                }
                else
                {
                    decrypt.SysNodeName = "解密一阶段文件";
                    decrypt.Remark = ((int)OpenBidEnum.DecryptTehBid).ToString();
                    checkopenbid.SysNodeName = "确认一阶段结果";
                    checkopenbid.Remark = ((int)OpenBidEnum.CheckTehBidResult).ToString();
                    // The two IDs are joined with "|", and FinishNodeInInit matches them by
                    // substring. The list order puts checkopenbid before checkbizbid, so
                    // checkopenbid is the one found.
                    askbiz.Pre_ID = checkopenbid.ID + "|" + checkbizbid.ID;
                    lst = new List<SystemNodeVM> { 
                     fileupload,remoteopen,askbiz,rebid,sign,decrypt,checkopenbid,decbusibid,checkbizbid   
                  };
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return lst;
        }

        /// <summary>
        /// 根据数据库数据更新开标步骤状态
        /// </summary>
        public static List<SystemNodeVM> UpdateNodeStateSatus(List<SystemNodeVM> vmlst, Interface.Utility.TenderViewModel mod, PublishBidder bidder)
        {
            try
            {
                if (mod.IsPreQual != "1" && mod.IsSecondBid == "1")
                {
                    UpdateTwoStageNode(vmlst, mod, bidder);
                }
                else
                {
                    UpdateOneStageNode(vmlst, mod, bidder);
                }
            }
            catch
            {
                throw;
            }
            return vmlst;
        }

        /// <summary>
        /// Works back along the Pre_ID chain, marking each earlier step finished before the node
        /// itself, then marks the node's parent. For decrypt: fileupload becomes 2, then sign
        /// becomes 2 with its parent remoteopen, then decrypt becomes 2 with remoteopen again. If
        /// no list is given, the list in GlobalVariableEx is used.
        /// </summary>
        private static void FinishNodeInInit(SystemNodeVM nodevm, List<SystemNodeVM> lst = null)
        {
            if (lst == null)
            {
                lst = GlobalVariableEx.lstSystemNode;
            }
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                // Contains is used rather than equality so that a two-ID "a|b" Pre_ID still
                // matches. Only the first match in list order is followed.
                var prenode = lst.Where(a => nodevm.Pre_ID.Contains(a.ID)).FirstOrDefault();
                FinishNodeInInit(prenode, lst);
            }
            nodevm.SysNodeState = (int)BidFlowNodeState.Complete;
            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                var parentnode = lst.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                parentnode.SysNodeState = (int)BidFlowNodeState.Complete;
            }
        }

        /// <summary>
        /// Returns the first active sub-step (Level 2, state 1). If no sub-step is active, it
        /// returns the finished sub-step with the lowest SortNum. For example, if sign (1) and
        /// decrypt (2) are finished and none is active, it returns sign. It returns null when no
        /// sub-step is active or finished.
        /// </summary>
        public static SystemNodeVM GetActiveNode(List<SystemNodeVM> vmlst)
        {
            var sysnode = vmlst.Where(s => s.SysNodeState == (int)BidFlowNodeState.InProcess && s.Level == 2).FirstOrDefault();
            var lst = vmlst.Where(s => s.Level == 2).ToList();
            if (sysnode == null)
            {
                sysnode = lst.Where(l => (l.SysNodeState == (int)BidFlowNodeState.Complete)).OrderBy(l => l.SortNum).FirstOrDefault();
            }
            return sysnode;
        }

        #region 一阶段
        private static void UpdateOneStageNode(List<SystemNodeVM> vmlst, Interface.Utility.TenderViewModel mod, PublishBidder bidder)
        {
            try
            {
                // A decrypted bidder finishes everything up to and including decryption. A bidder
                // record without decryption only finishes sign-in.
                if ((bidder != null) && (bidder.IsBidderDecrypt == 1))
                {
                    var sysnode = vmlst.Where(a => a.Level == 2 && a.NodeType == (int)EvalNodeType.BidFileKey).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                    CommonHelperEx.FinishSysNode(sysnode, vmlst);
                }
                else if (bidder != null)
                {
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.BiddersSignin.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                    CommonHelperEx.FinishSysNode(sysnode, vmlst);
                }
                else
                {
                    // With no bidder record, the sign-in chain is still marked finished, but
                    // FinishSysNode is not called.
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.BiddersSignin.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion

        #region 二阶段
        /// <summary>
        /// 二阶段签到，解密，唱标，确认唱标结果，解密二阶段，唱标，确认二阶段结果
        /// </summary>
        private static void UpdateTwoStageNode(List<SystemNodeVM> vmlst, Interface.Utility.TenderViewModel mod, PublishBidder bidder)
        {
            try
            {
                // FileTitle says which stage's file the record belongs to. The business-bid title
                // is checked first and finishes the chain through decbusibid, which also covers
                // the first-stage decryption and confirmation.
                if (bidder != null && bidder.FileTitle == "投标文件（商务标）")
                {
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.DecryptFile.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                    CommonHelperEx.FinishSysNode(sysnode, vmlst);
                    return;
                }
                else if (bidder != null && bidder.FileTitle == "投标文件（技术标）")
                {
                    // The technical-bid title finishes the chain only up to the first-stage
                    // decryption.
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.BidFileKey.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                    CommonHelperEx.FinishSysNode(sysnode, vmlst);
                    return;
                }
                else if (bidder != null)
                {
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.BiddersSignin.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                    CommonHelperEx.FinishSysNode(sysnode, vmlst);
                    return;
                }
                else
                {
                    var sysnode = vmlst.Where(a => a.NodeType == EvalNodeType.BiddersSignin.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(sysnode, vmlst);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion


        /// <summary>
        /// 获取解密数据
        /// </summary>
        private static BidFileKeysDto GetDecryptResult(string filetitle, Interface.Utility.TenderViewModel mod)
        {
            AttachmentDto dto = new AttachmentDto();
            dto.SectionSourceID = mod.BidSectionID;
            dto.FileType = (int)AttFileType.SelfBidFile;
            dto.AuditType = (int)2;

            dto.FileTitle = filetitle;

            // The prequalification flag is compared with the Qualification enum value written as a
            // string.
            if (mod.IsPreQual == ((int)AuditType.Qualification).ToString())
            {
                dto.FileType = (int)AttFileType.SelfPreBidFile;
                dto.AuditType = (int)AuditType.Qualification;
            }
            if (mod.IsSecondBid == "1")
            {
                dto.FileType = (int)AttFileType.SelfSecondBidFile;
            }
            var dtolst = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.CallServiceDirect).GetDecryptBidFileList(dto);
            if (dtolst == null || dtolst.Count == 0)
            {
                return null;
            }
            else
            {
                // The list is sorted by SortNumber, so if the company has more than one decrypted
                // record, the lowest SortNumber is returned.
                dtolst = dtolst.OrderBy(a => a.SortNumber).ToList();
                return dtolst.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsBidderDecrypt == 1).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取签到数据
        /// </summary>
        private static PublishBidder GetSigninData(Interface.Utility.TenderViewModel mod)
        {
            AttachDto dto = new AttachDto();
            dto.SectionSourceID = mod.BidSectionID;
            dto.AttFileType = (int)AttFileType.SelfBidFile;
            dto.AuditType = (int)AuditType.Bid;
            if (mod.IsPreQual == "1")
            {
                dto.AttFileType = (int)AttFileType.SelfPreBidFile;
                dto.AuditType = (int)AuditType.Qualification;
            }
            var dtolst = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.CallServiceDirect).PublishBidderListBySectinID(dto);
            if (dtolst == null || dtolst.Count == 0)
            {
                return null;
            }
            else
            {
                var model = dtolst.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsSubmitFile == 1).FirstOrDefault();
                if (model == null)
                {
                    // The global sign-in state is reset only when records exist but none meets
                    // these conditions. An empty result returns null and leaves the state
                    // unchanged.
                    GlobalVariableEx.SigninState = 0;
                    return null;
                }
                return model;
            }
        }

    }

}
