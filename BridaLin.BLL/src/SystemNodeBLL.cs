/*
 * Manages the workflow nodes of a bid section, reading and writing them through the ISystemNodeDAL
 * held in dal. Each SystemNodeVM has a state, a ParentID for nesting and a Pre_ID string holding
 * the IDs of the nodes it waits on. FinishSysNode, OpenSysNode, EndSysNode and the reopen methods
 * move nodes among states 0 (not started), 1 (in progress), 2 (finished) and 3. They cascade by
 * reloading the section's nodes and following Pre_ID forward, empty-Pre_ID children downward and
 * ParentID upward. InitSysNode copies a template into a section under fresh IDs, reshapes it for
 * two-stage tendering and CA decryption, then inserts the new nodes as one batch.
 */
using System;
using System.Linq;
using BridaLin.ViewModel;
using BridaLin.IDAL;
using BridaLin.IBLL;
using BridaLin.DAL;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
namespace BridaLin.BLL
{
    /// <summary>
    /// 系统流程服务类
    /// </summary>
    public class SystemNodeBLL : ISystemNodeBLL
    {
        /// <summary>
        /// Every node query and node write in this class goes through this DAL instance; a
        /// constructor sets it once and nothing replaces it later.
        /// </summary>
        private readonly ISystemNodeDAL dal = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal"></param>
        public SystemNodeBLL(ISystemNodeDAL _dal)
        {
            // Takes the DAL from the caller, so any ISystemNodeDAL can be supplied in place of
            // SystemNodeDAL.
            dal = _dal;
        }

        /// <summary>
        /// Builds its own SystemNodeDAL when no DAL is passed in.
        /// </summary>
        public SystemNodeBLL()
        {
            dal = new SystemNodeDAL();
        }

        /// <summary>
        /// 添加一个节点
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Insert(SystemNodeVM vm)
        {
            return dal.Insert(vm);
        }

        /// <summary>
        /// Passes the whole list to the DAL's list overload of Insert, the same call that
        /// InitSysNode and InitSysNode_bak end with.
        /// </summary>
        public bool InsertList(List<SystemNodeVM> lstNodes)
        {
            return dal.Insert(lstNodes);
        }

        /// <summary>
        /// 修改节点
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Update(SystemNodeVM vm)
        {
            return dal.Update(vm);
        }

        /// <summary>
        /// Hands the list to the DAL in one call, where Update writes a single node.
        /// </summary>
        public bool UpdateList(List<SystemNodeVM> lstNodes)
        {
            return dal.UpdateList(lstNodes);
        }

        /// <summary>
        /// 删除一个节点
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(string ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 根据标段ID删除所有节点
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByBidsectionID(string ID)
        {
            return dal.DeleteByBidsectionID(ID);
        }

        /// <summary>
        /// 根据ID获取一个节点
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SystemNodeVM GetSystemNodeVM(string ID)
        {
            return dal.GetSystemNodeVM(ID);
        }

        /// <summary>
        /// 根据ID获取节点模板
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SystemNodeTemplateVM GetSystemNodeTemplate(string ID)
        {
            return dal.GetSystemNodeTemplate(ID);
        }

        /// <summary>
        /// 根据标段ID获取所有节点
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID)
        {
            // Returns every node of the section. The workflow methods below call the DAL's version
            // of this directly and then filter the result in memory.
            return dal.GetNodeListByBidSection(BidSectionID);
        }

        /// <summary>
        /// 根据模板ID获取node列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm)
        {
            // Returns the nodes of a template; the init methods copy these into a section when it
            // has none.
            return dal.GetNodeListByTemplate(vm);
        }

        /// <summary>
        /// 根据所属Level获取Node列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm)
        {
            return dal.GetNodeListByLevel(vm);
        }
        /// <summary>
        /// 根据标段ID和NodeType获取Node列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm)
        {
            return dal.GetNodeListByIDAndType(vm);
        }

        /// <summary>
        /// 根据标段ID和NodeType获取Node
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm)
        {
            // Returns one node for a section and node type given on a probe node; EvalFailHandle
            // uses it with the BidEval type.
            return dal.GetNodeByBidIDAndType(vm);
        }

        /// <summary>
        /// 根据SteoID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByStepID(string ID)
        {
            return dal.DeleteByStepID(ID);
        }
        public bool UpdateSortNum(SystemNodeVM vm)
        {
            return dal.UpdateSortNum(vm);
        }
        /// <summary>
        /// Sends a list of step IDs to the DAL in a single call instead of one DeleteByStepID per
        /// ID.
        /// </summary>
        public bool MultDeleteByStepID(List<string> lst)
        {
            return dal.MultDeleteByStepID(lst);
        }

        /// <summary>
        /// 关闭节点
        /// </summary>
        /// <param name="sysNode"></param>
        /// <returns></returns>
        public bool EndSysNode(SystemNodeVM sysNode)
        {
            // A node that has not started (state 0) is never closed, and the call reports false
            // without touching any node.
            if (sysNode.SysNodeState == 0)
                return false;
            //获取所有节点
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
            #region 关闭其后置节点
            // Picks the nodes whose ID appears inside this node's Pre_ID string, that is, the
            // nodes this node waits on. Contains does a substring match, so Pre_ID may list
            // several IDs. If Pre_ID is null the filter yields nothing and the method returns
            // true.
            List<SystemNodeVM> lstNextNode = lstNode.Where(a => sysNode.Pre_ID != null && sysNode.Pre_ID.Contains(a.ID)).ToList();
            bool flag = true;
            foreach (var nextNode in lstNextNode)
            {
                // Only finished nodes (state 2) move to state 3; nodes in any other state are left
                // as they are.
                if (nextNode.SysNodeState == 2)
                {
                    nextNode.SysNodeState = 3;
                    // A failed update clears flag but the loop goes on, so every eligible node is
                    // still tried and the result is false if any write failed.
                    flag = Update(nextNode) ? flag : false;
                }
            }
            #endregion
            return flag;
        }

        /// <summary>
        /// 完成SystemNode节点
        /// </summary>
        /// <param name="sysNode"></param>
        /// <returns></returns>
        public bool FinishSysNode(SystemNodeVM sysNode)
        {
            // A null node returns false before anything is written.
            if (sysNode == null)
                return false;
            //改成已完成状态
            sysNode.SysNodeState = 2;
            // The node is written as finished before the section list is fetched. As long as the
            // DAL reads back what it stored, the list then shows this node at state 2, and the
            // sibling check further down depends on that. The update's result is not checked.
            dal.Update(sysNode);
            //根据当前节点的前置节点，判断是否开启当前节点
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
            // Successors are the nodes whose Pre_ID contains this node's ID. Each goes to
            // OpenSysNode, which opens it only when every one of its own predecessors is finished,
            // so a node waiting on two predecessors opens only when the second of them finishes.
            List<SystemNodeVM> lstNextNode = lstNode.Where(a => a.Pre_ID != null && a.Pre_ID.Contains(sysNode.ID)).ToList();

            #region 获取后置节点
            if (lstNextNode.Count > 0)
            {
                foreach (var nextnode in lstNextNode)
                {
                    // The result of OpenSysNode is not used; once the node is non-null this method
                    // returns true.
                    bool eval = OpenSysNode(nextnode);
                }
            }
            #endregion
            #region 判断并完成父节点
            // A node without a ParentID, or whose parent is not in the section list, stops the
            // upward walk here.
            if (!String.IsNullOrEmpty(sysNode.ParentID))
            {
                SystemNodeVM parent = lstNode.Where(a => a.ID == sysNode.ParentID).FirstOrDefault();
                if (parent != null)
                {
                    //首先看看父节点下的子节点是否都完成，如果都完成，则关闭该父节点
                    var lstChilds = lstNode.Where(a => a.ParentID == sysNode.ParentID && a.Level == sysNode.Level).ToList();
                    // Siblings are the nodes under the same parent at the same Level, and this
                    // node is one of them. Any sibling with a null SysTemplateID first inherits
                    // this node's template and is written back, with one DAL update per such
                    // sibling.
                    lstChilds.ForEach(item =>
                    {
                        if (item.SysTemplateID == null)
                        {
                            item.SysTemplateID = sysNode.SysTemplateID;
                            dal.Update(item);
                        }
                    });
                    bool flag = true;
                    foreach (var item in lstChilds)
                    {
                        // Only states 0 and 1 block; siblings at 2 or 3 count as done. Example:
                        // siblings at states 2, 3, 2 let the parent finish, while 2, 1, 2 do not.
                        if (item.SysNodeState == 0 || item.SysNodeState == 1)
                        {
                            //有子节点没有启动、有子节点正在进行中，不完成父节点
                            flag = false;
                        }
                    }
                    // Finishing the parent repeats the same successor and sibling checks one level
                    // up, so completion can climb several levels in one call. The parent passed on
                    // is the object taken from lstNode.
                    if (flag)
                    {
                        //执行完成父节点
                        FinishSysNode(parent);
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 重新评审-流标 完成SystemNode节点 重新创建竞价
        /// </summary>
        /// <param name="sysNode"></param>
        /// <returns></returns>
        public bool FinishSysNodeForEvalFail(SystemNodeVM sysNode)
        {
            // A null node returns false before any lookup.
            if (sysNode == null)
                return false;
            //根据当前节点的前置节点，判断是否开启当前节点
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
            // Only the first successor found is followed. If several nodes name this one in
            // Pre_ID, the others are neither finished nor opened here.
            SystemNodeVM nextNode = lstNode.Where(a => a.Pre_ID != null && a.Pre_ID.Contains(sysNode.ID)).FirstOrDefault();

            #region 获取后置节点
            // Walks the chain forward. Each node that has a successor is marked finished, and the
            // successor is handled the same way with a freshly loaded list. Example: in a chain
            // eval → push → end, eval and push are set to 2 and end, which has no successor, goes
            // to OpenSysNode.
            if (nextNode != null)
            {
                //改成已完成状态
                sysNode.SysNodeState = 2;
                dal.Update(sysNode);

                FinishSysNodeForEvalFail(nextNode);
            }
            else
            {
                // The last node of the chain is not marked finished. OpenSysNode starts it only if
                // its state is 0 and every node in its Pre_ID is finished, and the earlier steps
                // of the walk have set its direct predecessor to 2.
                bool eval = OpenSysNode(sysNode);
            }
            #endregion

            return true;
        }


        /// <summary>
        /// 开启SystemNode节点
        /// </summary>
        /// <param name="sysNode"></param>
        /// <returns></returns>
        public bool ReOpenSysNode(SystemNodeVM sysNode)
        {
            try
            {
                // Only a finished node (state 2) can be reopened; any other state returns false
                // with no writes.
                if (sysNode.SysNodeState != 2)
                {
                    return false;
                }
                //设置当前节点为进行中
                sysNode.SysNodeState = 1;
                // The node goes back to in progress through this class's Update before the list is
                // fetched, and the result of that update is not checked.
                Update(sysNode);
                //找到下一个节点
                List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
                // Successors use the same substring match on Pre_ID as FinishSysNode. They and the
                // parent all go to PriReOpenSysNode with the one list fetched here, so a node
                // reset earlier in the cascade is already at 1 when a later step reaches it and is
                // not written again.
                var childNodes = lstNode.Where(a => a.Pre_ID != null && a.Pre_ID.Contains(sysNode.ID)).ToList();
                //同时修改父节点为进行中
                var parentNode = lstNode.Where(a => a.ID == sysNode.ParentID).FirstOrDefault();
                foreach (var childNode in childNodes)
                {
                    //循环递归开启已经完成的节点
                    PriReOpenSysNode(childNode, lstNode);
                }
                if (parentNode != null)
                {
                    PriReOpenSysNode(parentNode, lstNode);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the cascade, including one rethrown by PriReOpenSysNode, ends
                // here and is reported as false.
                return false;
            }
        }

        /// <summary>
        /// 重新开启节点
        /// </summary>
        /// <param name="sysNode"></param>
        /// <param name="lstNode"></param>
        /// <returns></returns>
        private bool PriReOpenSysNode(SystemNodeVM sysNode, List<SystemNodeVM> lstNode)
        {
            try
            {
                // Only nodes at state 2 are set back to 1. Nodes in any other state are still
                // walked through, so the cascade passes over nodes that have not started or are
                // already in progress.
                if (sysNode.SysNodeState == 2)
                {
                    sysNode.SysNodeState = 1;
                    Update(sysNode);
                }
                // A null list is loaded from the node's section. ReOpenSysNode always passes the
                // list it loaded.
                if (lstNode == null)
                    lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
                // Here a successor's Pre_ID must equal this node's ID exactly, unlike the
                // substring match in ReOpenSysNode, so a node that lists several predecessors is
                // not reached at this depth.
                var childNodes = lstNode.Where(a => a.Pre_ID == sysNode.ID).ToList();
                var parentNode = lstNode.Where(a => a.ID == sysNode.ParentID).FirstOrDefault();
                foreach (var childNode in childNodes)
                {
                    PriReOpenSysNode(childNode, lstNode);
                }
                if (parentNode != null)
                {
                    // Children and the parent are both followed, and a parent reached from a child
                    // walks back down to its Pre_ID successors. Termination relies on the Pre_ID
                    // graph having no cycles. An exception at any depth is passed up to
                    // ReOpenSysNode, which reports it as false.
                    PriReOpenSysNode(parentNode, lstNode);
                }
                return true;
            }
            catch (Exception e)
            {
                // The exception is rethrown unchanged to the caller.
                throw;
            }
        }
        /// <summary>
        /// 开启SystemNode节点
        /// </summary>
        /// <param name="sysNode"></param>
        /// <returns></returns>
        public bool OpenSysNode(SystemNodeVM sysNode)
        {
            //首先获取标段的节点信息
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(sysNode.BidSectionID);
            // Predecessors are the nodes whose ID appears in this node's Pre_ID. With a null or
            // empty Pre_ID the list is empty, flag stays true and the node counts as ready.
            List<SystemNodeVM> allPreNode = lstNode.Where(b => sysNode.Pre_ID != null && sysNode.Pre_ID.Contains(b.ID)).ToList();
            #region 包含的所有前节点是否完成
            bool flag = true;
            foreach (var item in allPreNode)
            {
                // For each predecessor of type 5, the DAL's OpenBidEvalState is called for the
                // section. This happens before the readiness check, so it runs even when this node
                // ends up not opening, and it runs once per such predecessor.
                if (item.NodeType == 5)
                {
                    dal.OpenBidEvalState(sysNode.BidSectionID);
                }
                // Any predecessor at 0 or 1 keeps this node closed; states 2 and 3 both count as
                // done.
                if (item.SysNodeState == 0 || item.SysNodeState == 1)
                {
                    flag = false;
                }
            }
            #endregion

            if (flag)
            {
                #region 开启包括该节点
                // Only a node at state 0 is started. A node already at 1 skips this step but still
                // goes on to open its first children.
                if (sysNode.SysNodeState == 0)
                {
                    sysNode.SysNodeState = 1;
                    dal.Update(sysNode);

                    // When the opened node is of type 5, its finished predecessors are closed to
                    // state 3, the same value EndSysNode writes.
                    if (sysNode.NodeType == 5)
                    {
                        foreach (var item in allPreNode)
                        {
                            if (item.SysNodeState == 2)
                            {
                                item.SysNodeState = 3;
                                dal.Update(item);
                            }
                        }
                    }
                }
                #endregion
                #region 开启子节点
                //首先获取子节点     
                var childNodes = lstNode.Where(a => String.IsNullOrEmpty(a.Pre_ID) && a.ParentID == sysNode.ID).ToList();
                // First children are those under this node with an empty Pre_ID; children that
                // have a Pre_ID wait for their sibling predecessors instead. Each child at 0 is
                // set to 1 and written, then passed to OpenSysNode. That call skips the start step
                // because the child is now at 1 and opens the child's own first children, so
                // opening runs down the whole first-child chain. Example: opening a type 2 node
                // starts its type 18 and 19 children, which are created with Pre_ID "".
                foreach (var child in childNodes)
                {
                    if (child.SysNodeState == 0)
                    {
                        child.SysNodeState = 1;
                        dal.Update(child);
                        //循环递归开启子节点
                        OpenSysNode(child);
                    }
                }
                #endregion
            }
            // Returns true whether or not the node was opened.
            return true;
        }



        /// <summary>
        /// 查看评审失败
        /// </summary>
        /// <param name="systemNodeDto"></param>
        /// <returns></returns>
        public bool EvalFailHandle(SystemNodeDto systemNodeDto)
        {
            //标段
            BidSectionBLL bidSectionBll = new BidSectionBLL();
            // Guid.Parse throws on an ID that is not a GUID, so the section ID in the DTO must be
            // well formed. A section that is not found returns false before anything changes.
            var bidsection = bidSectionBll.GetVM(Guid.Parse(systemNodeDto.bidSectionVM.BidSectionID));
            if (bidsection == null)
            {
                return false;
            }
            // The section's OpenEvalState is set to 6. The reasons are copied only when non-empty,
            // so an empty reason keeps the stored one, and the section is saved before any node is
            // touched.
            bidsection.OpenEvalState = 6;
            if (!string.IsNullOrEmpty(systemNodeDto.FailReason))
            {
                bidsection.FailReason = systemNodeDto.FailReason;
            }
            if (!string.IsNullOrEmpty(systemNodeDto.FinishReason))
            {
                bidsection.FinishReason = systemNodeDto.FinishReason;
            }
            bidSectionBll.Update(bidsection);

            // A probe node carrying only the section ID and the BidEval type is the query for
            // GetNodeByBidIDAndType, and the same variable then holds the node it returns.
            SystemNodeVM lstNode = new SystemNodeVM()
            {
                BidSectionID = systemNodeDto.bidSectionVM.BidSectionID,
                NodeType = (int)BridaLin.Model.EvalNodeType.BidEval
            };
            lstNode = GetNodeByBidIDAndType(lstNode);

            //结束节点
            if (lstNode != null)
            {
                // The evaluation node and the chain after it are finished through
                // FinishSysNodeForEvalFail. When the section has no such node, the method still
                // returns true after saving the section.
                FinishSysNodeForEvalFail(lstNode);
            }
            return true;
        }
        /// <summary>
        /// 初始化流程
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InitSysNode_bak(SystemNodeDto dto)
        {
            // Builds the same kind of node tree from the same DTO as InitSysNode. The differences
            // are in the reshaping steps, such as where new nodes take their SysTemplateID and
            // which SortNum the flattened CA nodes receive.
            BidSectionVM bidsection = dto.bidSectionVM;
            SystemNodeTemplateVM nodeTemplate = dto.systemNodeTemplateVM;
            bool IsSynchronous = dto.IsSynchronous;
            // When synchronous, the template is flagged with IsSynchronous = 1 before it is passed
            // to GetNodeListByTemplate.
            if (IsSynchronous)
                nodeTemplate.IsSynchronous = 1;

            if (bidsection == null)
                return false;
            //根据模板信息初始化节点
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(bidsection.BidSectionID);
            List<SystemNodeVM> lstNewNode = new List<SystemNodeVM>();
            // A section that already has nodes keeps them and skips the copy. Only a section with
            // no nodes is filled from the template, and only then do the copied nodes go into the
            // insert batch.
            if (lstNode == null || lstNode.Count == 0)
            {
                lstNode = dal.GetNodeListByTemplate(nodeTemplate);
                // Each rename rewrites the references held by every other node, so the result does
                // not depend on the order; sorting by Level then SortNum only fixes the order of
                // processing.
                lstNode = lstNode.OrderBy(a => a.Level).ThenBy(a => a.SortNum).ToList();
                string oldID = string.Empty;
                foreach (var node in lstNode)
                {
                    // Worked example: template node A with ID t1 gets the new ID g1. Node B with
                    // Pre_ID "t1" becomes "g1" through Replace, and node C with ParentID t1 gets
                    // ParentID g1. A Pre_ID listing several IDs has only its t1 part replaced.
                    oldID = node.ID;
                    node.ID = System.Guid.NewGuid().ToString();
                    node.CreateTime = System.DateTime.Now;
                    node.BidSectionID = bidsection.BidSectionID;
                    // The starting state depends on the node type, the synchronous flag and the
                    // template's BusinessType.
                    node.SysNodeState = GetInitSysNodeState(IsSynchronous, nodeTemplate, node.NodeType);
                    List<SystemNodeVM> lstNode1 = lstNode.Where(a => a.Pre_ID != null && a.Pre_ID.Contains(oldID)).ToList();
                    foreach (var node1 in lstNode1)
                    {
                        if (node1.Pre_ID == null)
                            continue;
                        node1.Pre_ID = node1.Pre_ID.Replace(oldID, node.ID);
                    }
                    List<SystemNodeVM> lstNode2 = lstNode.Where(a => a.ParentID == oldID).ToList();
                    foreach (var node2 in lstNode2)
                    {
                        node2.ParentID = node.ID;
                    }
                }
                lstNewNode.AddRange(lstNode);
            }
            //根据科目定制模板
            string sysTempId = string.Empty;
            // sysTempId is the first non-empty SysTemplateID among the nodes, or empty when none
            // has one. In this method it is used only for a new level-2 decrypt node when there is
            // no announce node.
            if (lstNode.FirstOrDefault(a => a.SysTemplateID != null && a.SysTemplateID != "") != null)
            {
                sysTempId = lstNode.FirstOrDefault(a => a.SysTemplateID != null && a.SysTemplateID != "").SysTemplateID;
            }

            if (bidsection.IsTwoStage == 1)
            {
                #region 添加二阶段节点
                // Two-stage: the first type 2 node gets two child setting nodes of types 18 and
                // 19, one level below it, each created only if absent. Their Pre_ID is empty, so
                // OpenSysNode starts both when it opens the type 2 node.
                var tenderOpen = lstNode.FirstOrDefault(a => a.NodeType == 2);
                if (tenderOpen != null)
                {
                    var oneOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 18);
                    if (oneOpenEnvelopNode == null)
                    {
                        oneOpenEnvelopNode = new SystemNodeVM()
                        {
                            NodeType = 18,
                            ID = Guid.NewGuid().ToString(),
                            Level = tenderOpen.Level + 1,
                            ParentID = tenderOpen.ID,
                            AuditType = tenderOpen.AuditType,
                            SysNodeName = "一阶段开标设置",
                            Pre_ID = "",
                            BidSectionID = bidsection.BidSectionID,
                            SysTemplateID = tenderOpen.SysTemplateID
                        };
                        lstNewNode.Add(oneOpenEnvelopNode);
                    }

                    var twoOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 19);
                    if (twoOpenEnvelopNode == null)
                    {
                        twoOpenEnvelopNode = new SystemNodeVM()
                        {
                            NodeType = 19,
                            ID = Guid.NewGuid().ToString(),
                            Level = tenderOpen.Level + 1,
                            ParentID = tenderOpen.ID,
                            AuditType = tenderOpen.AuditType,
                            SysNodeName = "二阶段开标设置",
                            Pre_ID = "",
                            BidSectionID = bidsection.BidSectionID,
                            SysTemplateID = tenderOpen.SysTemplateID
                        };
                        lstNewNode.Add(twoOpenEnvelopNode);
                        // The type 2 node is put in progress and written only when the type 19
                        // node is newly made here.
                        tenderOpen.SysNodeState = 1;
                        dal.Update(tenderOpen);
                    }
                }
                #endregion
                //唱标节点
                var nodeAnnounce = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 2);
                var NodeAnnounceTwo = lstNode.FirstOrDefault(a => a.NodeType == 20 && a.Level == 2);
                // A second-stage announce node of type 20 is added beside the level-2 type 12
                // node, under the same parent with SortNum 2 and Pre_ID set to the announce node.
                // It therefore stays at state 0 until FinishSysNode on the first announce node
                // opens it.
                if (nodeAnnounce != null && NodeAnnounceTwo == null)
                {
                    //添加第二阶段唱标节点
                    NodeAnnounceTwo = GetNewNode(bidsection);
                    NodeAnnounceTwo.Pre_ID = nodeAnnounce.ID;
                    NodeAnnounceTwo.NodeType = 20;
                    NodeAnnounceTwo.Level = 2;
                    NodeAnnounceTwo.SortNum = 2;
                    NodeAnnounceTwo.ParentID = nodeAnnounce.ParentID;
                    NodeAnnounceTwo.SysNodeState = 0;
                    NodeAnnounceTwo.Pre_Name = nodeAnnounce.SysNodeName;
                    NodeAnnounceTwo.SysTemplateID = nodeAnnounce.SysTemplateID;
                    lstNewNode.Add(NodeAnnounceTwo);
                }
                // With CA on, the announce node follows envelope opening (type 11), and any flat
                // level-2 decrypt (25) and import (26) nodes are deleted. Under each announce
                // node, a level-3 chain of decrypt, import and announce is built from whatever
                // parts are missing.
                if (bidsection.IsUseCA == 1)
                {
                    // 如果开启CA时，判断包件是否有解密、唱标
                    var envelopeOpen = lstNode.FirstOrDefault(a => a.NodeType == 11 && a.Level == 2);
                    nodeAnnounce.Pre_ID = envelopeOpen.ID;
                    

                    nodeAnnounce.SortNum = 1;
                    //开启CA时，如果有解密、唱标节点都。换到节点一包件据密子节点下
                    var deEnvnoel = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 2);
                    var readEnvnoel = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 2);
                    if (deEnvnoel != null)
                    {
                        dal.Delete(deEnvnoel.ID);
                    }
                    if (readEnvnoel != null)
                    {
                        dal.Delete(readEnvnoel.ID);
                    }



                    // The decrypt child is created at state 1 with no Pre_ID, so it is the first
                    // child and is already running. The import and announce children each name the
                    // node before them in Pre_ID.
                    var decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (decry == null)
                    {
                        decry = GetNewNode(bidsection);
                        decry.ParentID = nodeAnnounce.ID;
                        decry.NodeType = 25;
                        decry.Level = 3;
                        decry.SysNodeState = 1;
                        decry.SysTemplateID = nodeAnnounce.SysTemplateID;
                        decry.SysNodeName = "解密";
                        lstNewNode.Add(decry);
                    }

                    var readEnvnoel1Node = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (readEnvnoel1Node == null)
                    {
                        readEnvnoel1Node = GetNewNode(bidsection);
                        readEnvnoel1Node.Pre_ID = decry.ID;
                        readEnvnoel1Node.Pre_Name = decry.SysNodeName;
                        readEnvnoel1Node.ParentID = nodeAnnounce.ID;
                        readEnvnoel1Node.NodeType = 26;
                        readEnvnoel1Node.Level = 3;
                        readEnvnoel1Node.SysTemplateID = nodeAnnounce.SysTemplateID;
                        readEnvnoel1Node.SysNodeName = "导入文件";
                        lstNewNode.Add(readEnvnoel1Node);
                    }

                    var chang3 = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (chang3 == null)
                    {
                        chang3 = GetNewNode(bidsection);
                        chang3.Pre_ID = readEnvnoel1Node.ID;
                        chang3.Pre_Name = readEnvnoel1Node.SysNodeName;
                        chang3.ParentID = nodeAnnounce.ID;
                        chang3.NodeType = 12;
                        chang3.Level = 3;
                        chang3.SysTemplateID = nodeAnnounce.SysTemplateID;
                        chang3.SysNodeName = "唱标";
                        lstNewNode.Add(chang3);
                    }

                    // The same three-node chain is built under the type 20 node, and its decrypt
                    // child also starts at state 1.
                    var decryp1 = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    if (decryp1 == null)
                    {
                        decryp1 = GetNewNode(bidsection);
                        decryp1.ParentID = NodeAnnounceTwo.ID;
                        decryp1.NodeType = 25;
                        decryp1.SysNodeState = 1;
                        decryp1.Level = 3;
                        decryp1.SysTemplateID = NodeAnnounceTwo.SysTemplateID;
                        decryp1.SysNodeName = "解密";
                        lstNewNode.Add(decryp1);
                    }

                    var readEnvnoel1NodeTwo = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    if (readEnvnoel1NodeTwo == null)
                    {
                        readEnvnoel1NodeTwo = GetNewNode(bidsection);
                        readEnvnoel1NodeTwo.Pre_ID = decryp1.ID;
                        readEnvnoel1NodeTwo.ParentID = NodeAnnounceTwo.ID;
                        readEnvnoel1NodeTwo.NodeType = 26;
                        readEnvnoel1NodeTwo.Level = 3;
                        readEnvnoel1NodeTwo.SysTemplateID = NodeAnnounceTwo.SysTemplateID;
                        readEnvnoel1NodeTwo.SysNodeName = "导入文件";
                        lstNewNode.Add(readEnvnoel1NodeTwo);
                    }



                    var chang3Two = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    if (chang3Two == null)
                    {
                        chang3Two = GetNewNode(bidsection);
                        chang3Two.Pre_ID = readEnvnoel1NodeTwo.ID;
                        chang3Two.ParentID = NodeAnnounceTwo.ID;
                        chang3Two.NodeType = 12;
                        chang3Two.Level = 3;
                        chang3Two.SysTemplateID = NodeAnnounceTwo.SysTemplateID;
                        chang3Two.SysNodeName = "唱标";
                        lstNewNode.Add(chang3Two);
                    }
                }
            }
            else
            {
                // Single stage: the type 18, type 19 and level-2 type 20 nodes are deleted from
                // the store if present. The in-memory list still holds them, so the lookups below
                // can find the type 20 node's children.
                var oneOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 18);
                if (oneOpenEnvelopNode != null)
                    dal.Delete(oneOpenEnvelopNode.ID);
                var twoOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 19);
                if (twoOpenEnvelopNode != null)
                    dal.Delete(twoOpenEnvelopNode.ID);
                var NodeAnnounceTwo = lstNode.FirstOrDefault(a => a.NodeType == 20 && a.Level == 2);
                if (NodeAnnounceTwo != null)
                    dal.Delete(NodeAnnounceTwo.ID);
                if (bidsection.IsUseCA == 1)
                {
                    // Under CA, the level-3 decrypt, import and announce children of the deleted
                    // type 20 node are deleted as well.
                    if (NodeAnnounceTwo != null)
                    {
                        //删除二阶段的解密、唱标
                        var decry1 = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (decry1 != null)
                            dal.Delete(decry1.ID);
                        var readEnvnoel1NodeTwo = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (readEnvnoel1NodeTwo != null)
                            dal.Delete(readEnvnoel1NodeTwo.ID);
                        var chang3Two = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (chang3Two != null)
                            dal.Delete(chang3Two.ID);


                    }

                    // The remaining CA nodes are flattened to level 2 beside the announce node and
                    // chained as envelope opening (11) → decrypt (25, SortNum 2) → import (26,
                    // SortNum 3) → announce (12, SortNum 4).
                    var nodeOpen = lstNode.FirstOrDefault(a => a.NodeType == 11 && a.Level == 2);

                    var NodeAnnounce = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 2);
                    var decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounce.ID);
                    if (decry != null)
                    {
                        decry.Pre_ID = nodeOpen.ID;
                        decry.ParentID = nodeOpen.ParentID;
                        decry.Level = 2;
                        decry.SortNum = 2;
                        dal.Update(decry);
                    }
                    else
                    {
                        // Without a level-3 decrypt child, an existing level-2 decrypt node is
                        // relinked in place. If there is none, a new one is made that takes the
                        // announce node's SysTemplateID, or sysTempId when there is no announce
                        // node.
                        decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 2);
                        if (decry == null)
                        {
                            decry = GetNewNode(bidsection);
                            decry.Pre_ID = nodeOpen.ID;
                            decry.ParentID = nodeOpen.ParentID;
                            decry.Level = 2;
                            decry.SortNum = 2;

                            if (NodeAnnounce == null)
                            {
                                decry.SysTemplateID = sysTempId;
                            }
                            else { decry.SysTemplateID = NodeAnnounce.SysTemplateID; }
                            decry.NodeType = 25;
                            decry.SysNodeName = "解密";
                            lstNewNode.Add(decry);
                        }
                        else
                        {
                            decry.Pre_ID = nodeOpen.ID;
                            decry.ParentID = nodeOpen.ParentID;
                            decry.Level = 2;
                            decry.SortNum = 2;
                            dal.Update(decry);
                        }
                    }


                    var readEnvnoel3 = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounce.ID);
                    if (readEnvnoel3 != null)
                    {
                        readEnvnoel3.ParentID = NodeAnnounce.ParentID;
                        readEnvnoel3.Level = 2;
                        readEnvnoel3.SortNum = 3;
                        readEnvnoel3.Pre_ID = decry.ID;
                        NodeAnnounce.Level = 2;
                        NodeAnnounce.Pre_ID = readEnvnoel3.ID;
                        NodeAnnounce.SortNum = 4;
                        dal.Update(readEnvnoel3);
                        dal.Update(NodeAnnounce);
                    }
                    else
                    {
                        // The import node is found the same way: a level-3 child under the
                        // announce node is lifted to level 2; otherwise a level-2 node is relinked
                        // or a new one is created. In those last two cases the announce node is
                        // then pointed at it.
                        readEnvnoel3 = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 2);
                        if (readEnvnoel3 == null)
                        {
                            readEnvnoel3 = GetNewNode(bidsection);
                            readEnvnoel3.Pre_ID = decry.ID;
                            readEnvnoel3.ParentID = NodeAnnounce.ParentID;
                            readEnvnoel3.NodeType = 26;
                            readEnvnoel3.Level = 2;
                            readEnvnoel3.SortNum = 3;

                            readEnvnoel3.SysTemplateID = NodeAnnounce.SysTemplateID; readEnvnoel3.SysNodeName = "导入文件";
                            lstNewNode.Add(readEnvnoel3);
                        }
                        else
                        {
                            readEnvnoel3.Level = 2;
                            readEnvnoel3.SortNum = 3;
                            readEnvnoel3.Pre_ID = decry.ID;
                            dal.Update(readEnvnoel3);
                        }
                        if (NodeAnnounce != null)
                        {
                            NodeAnnounce.Pre_ID = readEnvnoel3.ID;
                            NodeAnnounce.Level = 2;
                            NodeAnnounce.SortNum = 4;
                            dal.Update(NodeAnnounce);
                        }
                    }
                }
            }
            // The batch holds the copied template nodes for a new section plus each node created
            // above. Nodes that already existed were written one at a time with dal.Update or
            // dal.Delete.
            return dal.Insert(lstNewNode);
        }


        /// <summary>
        /// 初始化流程
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InitSysNode(SystemNodeDto dto)
        {
            // Collects nodes to insert in lstNewNode while existing nodes are updated or deleted
            // in place; one insert at the end writes the whole collection.
            List<SystemNodeVM> lstNewNode = new List<SystemNodeVM>();
            BidSectionVM bidsection = dto.bidSectionVM;
            SystemNodeTemplateVM nodeTemplate = dto.systemNodeTemplateVM;
            bool IsSynchronous = dto.IsSynchronous;
            if (IsSynchronous)
                nodeTemplate.IsSynchronous = 1;

            if (bidsection == null)
                return false;
            //根据模板信息初始化节点
            List<SystemNodeVM> lstNode = dal.GetNodeListByBidSection(bidsection.BidSectionID);
            // Existing nodes of type 14 go into the batch first, so they are part of the list
            // passed to dal.Insert even when the section already has nodes.
            var TransferNode = lstNode.Where(t => t.NodeType == 14).ToList();
            #region 转入节点
            lstNewNode.AddRange(TransferNode);
            #endregion
            // Only a section with no nodes is filled from the template. Each copied node gets a
            // fresh GUID, and every Pre_ID and ParentID that named its template ID is rewritten to
            // the new one, so the tree and its links survive the copy.
            if (lstNode == null || lstNode.Count == 0)
            {
                lstNode = dal.GetNodeListByTemplate(nodeTemplate);
                lstNode = lstNode.OrderBy(a => a.Level).ThenBy(a => a.SortNum).ToList();
                string oldID = string.Empty;
                foreach (var node in lstNode)
                {
                    oldID = node.ID;
                    node.ID = System.Guid.NewGuid().ToString();
                    node.CreateTime = DateTime.Now;
                    node.BidSectionID = bidsection.BidSectionID;
                    node.SysNodeState = GetInitSysNodeState(IsSynchronous, nodeTemplate, node.NodeType);
                    List<SystemNodeVM> lstNode1 = lstNode.Where(a => a.Pre_ID != null && a.Pre_ID.Contains(oldID)).ToList();
                    foreach (var node1 in lstNode1)
                    {
                        if (node1.Pre_ID == null)
                            continue;
                        node1.Pre_ID = node1.Pre_ID.Replace(oldID, node.ID);
                    }
                    List<SystemNodeVM> lstNode2 = lstNode.Where(a => a.ParentID == oldID).ToList();
                    foreach (var node2 in lstNode2)
                    {
                        node2.ParentID = node.ID;
                    }
                }
                lstNewNode.AddRange(lstNode);
            }
            //根据科目定制模板
            string sysTempId = string.Empty;
            // sysTempId is the first non-empty SysTemplateID among the nodes. Every node created
            // below takes it when it is set, and only falls back to a neighbour's template when it
            // is empty.
            if (lstNode.FirstOrDefault(a => a.SysTemplateID != null && a.SysTemplateID != "") != null)
            {
                sysTempId = lstNode.FirstOrDefault(a => a.SysTemplateID != null && a.SysTemplateID != "").SysTemplateID;
            }

            if (bidsection.IsTwoStage == 1)
            {
                #region 添加二阶段节点
                // The type 18 and 19 setting nodes are added under the first type 2 node only when
                // missing, so running the method again on the same section does not duplicate
                // them.
                var tenderOpen = lstNode.FirstOrDefault(a => a.NodeType == 2);
                if (tenderOpen != null)
                {
                    var oneOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 18);
                    if (oneOpenEnvelopNode == null)
                    {
                        oneOpenEnvelopNode = new SystemNodeVM()
                        {
                            NodeType = 18,
                            ID = Guid.NewGuid().ToString(),
                            Level = tenderOpen.Level + 1,
                            ParentID = tenderOpen.ID,
                            AuditType = tenderOpen.AuditType,
                            SysNodeName = "一阶段开标设置",
                            Pre_ID = "",
                            BidSectionID = bidsection.BidSectionID,
                            SysTemplateID = string.IsNullOrEmpty(sysTempId) ? tenderOpen.SysTemplateID : sysTempId
                        };
                        lstNewNode.Add(oneOpenEnvelopNode);
                    }

                    var twoOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 19);
                    if (twoOpenEnvelopNode == null)
                    {
                        twoOpenEnvelopNode = new SystemNodeVM()
                        {
                            NodeType = 19,
                            ID = Guid.NewGuid().ToString(),
                            Level = tenderOpen.Level + 1,
                            ParentID = tenderOpen.ID,
                            AuditType = tenderOpen.AuditType,
                            SysNodeName = "二阶段开标设置",
                            Pre_ID = "",
                            BidSectionID = bidsection.BidSectionID,
                            SysTemplateID = string.IsNullOrEmpty(sysTempId) ? tenderOpen.SysTemplateID : sysTempId
                        };
                        lstNewNode.Add(twoOpenEnvelopNode);
                        // Starting the type 2 node is tied to creating the type 19 node. On a
                        // rerun where both already exist, the type 2 node is left as stored.
                        tenderOpen.SysNodeState = 1;
                        dal.Update(tenderOpen);
                    }
                }
                #endregion
                //唱标节点
                var nodeAnnounce = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 2);
                var NodeAnnounceTwo = lstNode.FirstOrDefault(a => a.NodeType == 20 && a.Level == 2);
                // The type 20 node waits on the level-2 announce node through Pre_ID and starts at
                // state 0; for a section that already has one, no second node is added.
                if (nodeAnnounce != null && NodeAnnounceTwo == null)
                {
                    //添加第二阶段唱商务标节点
                    NodeAnnounceTwo = GetNewNode(bidsection);
                    NodeAnnounceTwo.Pre_ID = nodeAnnounce.ID;
                    NodeAnnounceTwo.NodeType = 20;
                    NodeAnnounceTwo.Level = 2;
                    NodeAnnounceTwo.SortNum = 2;
                    NodeAnnounceTwo.ParentID = nodeAnnounce.ParentID;
                    NodeAnnounceTwo.SysNodeState = 0;
                    NodeAnnounceTwo.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? nodeAnnounce.SysTemplateID : sysTempId;
                    lstNewNode.Add(NodeAnnounceTwo);
                }
                if (bidsection.IsUseCA == 1 && nodeAnnounce != null)
                {
                    // 如果开启CA时，判断包件是否有解密、唱标
                    var envelopeOpen = lstNode.FirstOrDefault(a => a.NodeType == 11 && a.Level == 2);
                    // With CA on, announcing follows envelope opening directly and sits first at
                    // SortNum 1. This throws if there is no level-2 type 11 node.
                    nodeAnnounce.Pre_ID = envelopeOpen.ID;


                    nodeAnnounce.SortNum = 1;
                    // The announce node's new link and order are written straight away with
                    // dal.Update.
                    dal.Update(nodeAnnounce);
                    //开启CA时，如果有解密、唱标节点都。换到节点一包件据密子节点下
                    var deEnvnoel = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 2);
                    var readEnvnoel = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 2);
                    // Level-2 decrypt (25) and import (26) nodes left from a single-stage layout
                    // are deleted, and their replacements live one level down under the announce
                    // nodes.
                    if (deEnvnoel != null)
                    {
                        dal.Delete(deEnvnoel.ID);
                    }
                    if (readEnvnoel != null)
                    {
                        dal.Delete(readEnvnoel.ID);
                    }



                    // Under the announce node a level-3 chain decrypt → file import → technical
                    // bid announce is completed. The new decrypt child has no Pre_ID and state 0,
                    // so OpenSysNode starts it as a first child when the announce node opens.
                    var decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (decry == null)
                    {
                        decry = GetNewNode(bidsection);
                        decry.ParentID = nodeAnnounce.ID;
                        decry.NodeType = 25;
                        decry.Level = 3;
                        decry.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? nodeAnnounce.SysTemplateID : sysTempId;
                        decry.SysNodeName = "解密";
                        lstNewNode.Add(decry);
                    }

                    var readEnvnoel1Node = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (readEnvnoel1Node == null)
                    {
                        readEnvnoel1Node = GetNewNode(bidsection);
                        readEnvnoel1Node.Pre_ID = decry.ID;
                        readEnvnoel1Node.ParentID = nodeAnnounce.ID;
                        readEnvnoel1Node.NodeType = 26;
                        readEnvnoel1Node.Level = 3;
                        readEnvnoel1Node.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? nodeAnnounce.SysTemplateID : sysTempId;
                        readEnvnoel1Node.SysNodeName = "文件导入";
                        lstNewNode.Add(readEnvnoel1Node);
                    }

                    var chang3 = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == nodeAnnounce.ID);
                    if (chang3 == null)
                    {
                        chang3 = GetNewNode(bidsection);
                        chang3.Pre_ID = readEnvnoel1Node.ID;
                        chang3.ParentID = nodeAnnounce.ID;
                        chang3.NodeType = 12;
                        chang3.Level = 3;
                        chang3.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? nodeAnnounce.SysTemplateID : sysTempId;
                        chang3.SysNodeName = "唱技术标";
                        lstNewNode.Add(chang3);
                    }
                    else
                    {
                        // An existing level-3 announce child is relinked to follow the import
                        // child, which may be new, so the chain stays decrypt → import → announce.
                        chang3.Pre_ID = readEnvnoel1Node.ID;
                        dal.Update(chang3);
                    }

                    // NodeAnnounceTwo is set here, because this branch runs only when a level-2
                    // type 12 node exists.
                    var decryp1 = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    // The same chain is built under the type 20 node for the commercial bid. Here
                    // children that already exist are kept as they are, with no relinking.
                    if (decryp1 == null)
                    {
                        decryp1 = GetNewNode(bidsection);
                        decryp1.ParentID = NodeAnnounceTwo.ID;
                        decryp1.NodeType = 25;
                        decryp1.Level = 3;
                        decryp1.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? NodeAnnounceTwo.SysTemplateID : sysTempId;
                        decryp1.SysNodeName = "解密";
                        lstNewNode.Add(decryp1);
                    }

                    var readEnvnoel1NodeTwo = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    if (readEnvnoel1NodeTwo == null)
                    {
                        readEnvnoel1NodeTwo = GetNewNode(bidsection);
                        readEnvnoel1NodeTwo.Pre_ID = decryp1.ID;
                        readEnvnoel1NodeTwo.ParentID = NodeAnnounceTwo.ID;
                        readEnvnoel1NodeTwo.NodeType = 26;
                        readEnvnoel1NodeTwo.Level = 3;
                        readEnvnoel1NodeTwo.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? NodeAnnounceTwo.SysTemplateID : sysTempId;
                        readEnvnoel1NodeTwo.SysNodeName = "文件导入";
                        lstNewNode.Add(readEnvnoel1NodeTwo);
                    }



                    var chang3Two = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                    if (chang3Two == null)
                    {
                        chang3Two = GetNewNode(bidsection);
                        chang3Two.Pre_ID = readEnvnoel1NodeTwo.ID;
                        chang3Two.ParentID = NodeAnnounceTwo.ID;
                        chang3Two.NodeType = 12;
                        chang3Two.Level = 3;
                        chang3Two.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? NodeAnnounceTwo.SysTemplateID : sysTempId;
                        chang3Two.SysNodeName = "唱商务标";
                        lstNewNode.Add(chang3Two);
                    }
                }
            }
            else
            {
                // Single stage: the two-stage nodes are deleted. The lookups work from lstNode,
                // fetched before any delete, so the type 20 node's children can still be found
                // after the node itself is removed.
                var oneOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 18);
                if (oneOpenEnvelopNode != null)
                    dal.Delete(oneOpenEnvelopNode.ID);
                var twoOpenEnvelopNode = lstNode.FirstOrDefault(a => a.NodeType == 19);
                if (twoOpenEnvelopNode != null)
                    dal.Delete(twoOpenEnvelopNode.ID);
                var NodeAnnounceTwo = lstNode.FirstOrDefault(a => a.NodeType == 20 && a.Level == 2);
                if (NodeAnnounceTwo != null)
                    dal.Delete(NodeAnnounceTwo.ID);
                if (bidsection.IsUseCA == 1)
                {
                    if (NodeAnnounceTwo != null)
                    {
                        //删除二阶段的解密、唱标
                        var decry1 = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (decry1 != null)
                            dal.Delete(decry1.ID);
                        var readEnvnoel1NodeTwo = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (readEnvnoel1NodeTwo != null)
                            dal.Delete(readEnvnoel1NodeTwo.ID);
                        var chang3Two = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 3 && a.ParentID == NodeAnnounceTwo.ID);
                        if (chang3Two != null)
                            dal.Delete(chang3Two.ID);
                    }
                    var NodeAnnounce = lstNode.FirstOrDefault(a => a.NodeType == 12 && a.Level == 2);
                    // With CA on, the single-stage shape needs a level-2 announce node; without
                    // one there is nothing to restructure.
                    if (NodeAnnounce == null)
                        return dal.Insert(lstNewNode);
                    // The decrypt node takes over the announce node's predecessor at SortNum 1,
                    // import follows it at 2, and announce follows import at 3. Example: envelope
                    // opening → announce with level-3 children becomes envelope opening → decrypt
                    // → import → announce, all at level 2 under the announce node's parent.
                    var decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 3 && a.ParentID == NodeAnnounce.ID);
                    if (decry != null)
                    {
                        decry.Pre_ID = NodeAnnounce.Pre_ID;
                        decry.ParentID = NodeAnnounce.ParentID;
                        decry.Level = 2;
                        decry.SortNum = 1;
                        dal.Update(decry);
                    }
                    else
                    {
                        // An existing level-2 decrypt node is reused as it is, without being
                        // relinked; a new one is created only when none exists.
                        decry = lstNode.FirstOrDefault(a => a.NodeType == 25 && a.Level == 2);
                        if (decry == null)
                        {
                            decry = GetNewNode(bidsection);
                            decry.Pre_ID = NodeAnnounce.Pre_ID;
                            decry.ParentID = NodeAnnounce.ParentID;
                            decry.Level = 2;
                            decry.SortNum = 1;
                            decry.NodeType = 25;
                            decry.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? NodeAnnounce.SysTemplateID : sysTempId;
                            decry.SysNodeName = "解密";
                            lstNewNode.Add(decry);
                        }
                    }

                    // An import child under the announce node is lifted to level 2. Otherwise an
                    // existing level-2 import is reused or a new one is created, and the announce
                    // node is then pointed at it.
                    var readEnvnoel3 = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 3 && a.ParentID == NodeAnnounce.ID);
                    if (readEnvnoel3 != null)
                    {
                        readEnvnoel3.ParentID = NodeAnnounce.ParentID;
                        readEnvnoel3.Level = 2;
                        readEnvnoel3.SortNum = 2;
                        readEnvnoel3.Pre_ID = decry.ID;
                        NodeAnnounce.Pre_ID = readEnvnoel3.ID;
                        NodeAnnounce.SortNum = 3;
                        dal.Update(readEnvnoel3);
                        dal.Update(NodeAnnounce);
                    }
                    else
                    {
                        readEnvnoel3 = lstNode.FirstOrDefault(a => a.NodeType == 26 && a.Level == 2);
                        if (readEnvnoel3 == null)
                        {
                            readEnvnoel3 = GetNewNode(bidsection);
                            readEnvnoel3.Pre_ID = decry.ID;
                            readEnvnoel3.ParentID = NodeAnnounce.ParentID;
                            readEnvnoel3.NodeType = 26;
                            readEnvnoel3.Level = 2;
                            readEnvnoel3.SortNum = 2;
                            readEnvnoel3.SysTemplateID = string.IsNullOrEmpty(sysTempId) ? NodeAnnounce.SysTemplateID : sysTempId;
                            readEnvnoel3.SysNodeName = "文件导入";
                            lstNewNode.Add(readEnvnoel3);
                        }
                        if (NodeAnnounce != null)
                        {
                            NodeAnnounce.Pre_ID = readEnvnoel3.ID;
                            NodeAnnounce.SortNum = 3;
                            dal.Update(NodeAnnounce);
                        }
                    }
                }
            }
            // Returns the DAL's result for inserting the batch. The earlier updates and deletes
            // have already been issued, and their results are not checked.
            return dal.Insert(lstNewNode);
        }


        /// <summary>
        /// Creates a node with a fresh GUID, the current time, the section ID and state 0. Callers
        /// fill in the type, level, parent, template and, where needed, Pre_ID, which is not
        /// assigned here.
        /// </summary>
        private SystemNodeVM GetNewNode(BidSectionVM bidsection)
        {
            var evaNode = new SystemNodeVM()
            {
                ID = System.Guid.NewGuid().ToString(),
                CreateTime = System.DateTime.Now,
                BidSectionID = bidsection.BidSectionID,
                SysNodeState = 0
            };
            return evaNode;
        }
        /// <summary>
        /// Maps a node type to its starting state. The int is cast to EvalNodeType, and any type
        /// without a case, or whose case assigns nothing, keeps the Wait default.
        /// </summary>
        private int GetInitSysNodeState(bool IsSynchronous, SystemNodeTemplateVM template, int NodeType)
        {
            EvalNodeType evalNodeType = (EvalNodeType)NodeType;
            BidFlowNodeState nodeState = BidFlowNodeState.BidFlowNodeState_Wait;
            switch (evalNodeType)
            {
                case EvalNodeType.BidOpen:
                    nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                    break;
                // RegisterEnvelope starts in Progress whether or not the flow is synchronous.
                case EvalNodeType.RegisterEnvelope:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    else
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.TenderOpen:
                    if (IsSynchronous)
                    {
                        // BusinessType is a string compared with "2". Example: a synchronous
                        // TenderOpen node with BusinessType "2" starts in Progress, one with "1"
                        // starts in Ready, and in a non-synchronous flow it stays at Wait.
                        if (template.BusinessType == 2.ToString())
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                        }
                        else
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                        }
                    }
                    break;
                case EvalNodeType.OpenEnvelopSetting:
                    if (IsSynchronous)
                    {
                        // OpenEnvelopSetting reverses that split: when synchronous, BusinessType
                        // "2" stays at Wait and any other value becomes Ready.
                        if (template.BusinessType == 2.ToString())
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Wait;
                        }
                        else
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                        }
                    }
                    break;
                case EvalNodeType.CKPreview:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.BidEval:
                    break;
                case EvalNodeType.EvalTools:
                    break;
                case EvalNodeType.EvalResultPush:
                    break;
                // OpenBidSetting always starts in Progress, as BidOpen and DocumentNode always
                // start in Ready, whatever the flags.
                case EvalNodeType.OpenBidSetting:
                    nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    break;
                case EvalNodeType.Calculation:
                    // Calculation is Ready when synchronous and Progress otherwise.
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                    }
                    else
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.TenderOpenSetting:
                    if (IsSynchronous)
                    {
                        if (template.BusinessType == 2.ToString())
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                        }
                        else
                        {
                            nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                        }
                    }
                    break;
                case EvalNodeType.EnvelopeOpen:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.ReadBid:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Wait;
                    }
                    break;
                case EvalNodeType.EvalAdvice:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.ChangeFlow:
                    break;
                case EvalNodeType.Evalfeedback:
                    break;
                case EvalNodeType.ExpertSignIn:
                    if (IsSynchronous)
                    {
                        nodeState = BidFlowNodeState.BidFlowNodeState_Progress;
                    }
                    break;
                case EvalNodeType.AddBond:
                    break;
                case EvalNodeType.DocumentNode:
                    nodeState = BidFlowNodeState.BidFlowNodeState_Ready;
                    break;

            }
            // The enum value is stored as the node's SysNodeState, the same field the state
            // methods above compare with 0 to 3.
            return (int)nodeState;
        }

        /// <summary>
        /// 获取当前子节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node)
        {
            // Looks up a node by the section, type and level set on the probe node, in the same
            // probe style that EvalFailHandle uses with GetNodeByBidIDAndType.
            return dal.GetNodeByBidIdNodeTypeAndLevel(node);
        }

        /// <summary>
        /// 初始化节点集合
        /// </summary>
        /// <param name="vM">标段</param>
        /// <returns></returns>
        public List<SystemNodeVM> GetSystemNodeList(BidSectionVM vM)
        {
            // Returns the section's node list as the DAL builds it from the bid section view
            // model.
            return dal.GetSystemNodeList(vM);
        }

        /// <summary>
        /// 设置节点默认值
        /// </summary>
        /// <param name="bidsectionId">标段Id</param>
        /// <returns></returns>
        public bool SetNodeDefaultstate(string bidsectionId)
        {
            // Resetting node states to their defaults is done entirely in the DAL for the given
            // section ID.
            return dal.SetNodeDefaultstate(bidsectionId);
        }
        public bool AddBidEvalAgainSystemNodes(SystemNodeVM node)
        {
            // Adding the nodes for another evaluation round is left entirely to the DAL, which
            // receives the node as passed.
            return dal.AddBidEvalAgainSystemNodes(node);
        }

    }
}
