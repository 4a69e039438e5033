/*
 * Manages the ordered evaluation nodes of a bid lot and the per-expert rows attached to each node.
 * Plain reads and writes map view models to storage models and pass them to the data layer, while
 * delete and move operations renumber or swap SortNum. The workflow methods drive node and expert
 * states through starting, finishing, restarting and returning: ReInsertData rebuilds a lot and
 * hands off to SaveConfig, which assigns nodes to experts; StartEval, StartNode and
 * StartNodeForExpert open nodes; FinishNode and EvalResultSumByEvalNode run the compliance and
 * technical summaries. The only shared state is the dal field, and every other business object is
 * created inside the method that uses it. Many workflow methods catch exceptions and return the
 * message as their string result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BridaLin.ViewModel;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.DAL;

using BridaLin.Model;
using BridaLin.QueryDTO;
namespace BridaLin.BLL
{
    /// <summary>
    /// Instances hold no per-lot data between calls. Each method reads what it needs through dal or
    /// through business objects it creates itself, and writes its changes back before returning.
    /// </summary>
    public class EvalNodeBLL:IEvalNodeBLL
    {
        /// <summary>
        /// Set once by a constructor and never replaced. Every direct node read or write in this
        /// class goes through it, including the summary and state queries that have no
        /// business-layer equivalent.
        /// </summary>
        private readonly IEvalNodeDAL dal;
        public EvalNodeBLL(IEvalNodeDAL _dal)
        {
            // The argument is stored as given. A null value is accepted here and only fails when a
            // method first calls into dal.
            dal = _dal;
        }
        public EvalNodeBLL()
        {
            // Methods such as StartEval, ReStartNodeByNode and ReStartNodeByNodeByGovPur create
            // their own EvalNodeBLL with this constructor, so those inner calls always use
            // EvalNodeDAL, whatever data layer this instance was built with.
            dal = new EvalNodeDAL();
        }
        /// <summary>
        /// 插入环节数据
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Insert(EvalNodeVM viewModel)
        {
            // The view model is converted with the generic ToModel extension, and the data layer's
            // boolean is returned unchanged.
            EvalNodeModel model = viewModel.ToModel<EvalNodeVM, EvalNodeModel>();
            return dal.Insert(model);
        }
        /// <summary>
        /// 修改环节数据
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Update(EvalNodeVM viewModel)
        {
            // Most workflow methods in this class change EvalState or SortNum in memory and then
            // call this. Nothing they change is stored until this call succeeds.
            EvalNodeModel model = viewModel.ToModel<EvalNodeVM, EvalNodeModel>();
            return dal.Update(model);
        }

        public bool UpdateList(List<EvalNodeVM> lstEvalNode)
        {
            // Each item is converted separately and the whole list is saved in one data-layer
            // call. An empty input passes an empty list through.
            List<EvalNodeModel> lstEvalNodeModel = new List<EvalNodeModel>();
            foreach (EvalNodeVM vm in lstEvalNode)
            {
                EvalNodeModel item = vm.ToModel<EvalNodeVM, EvalNodeModel>();
                lstEvalNodeModel.Add(item);
            }
            return dal.UpdateList(lstEvalNodeModel);
        }
        /// <summary>
        /// 判断评标所有环节是否全部完成
        /// </summary>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public bool AllFinishNodeByStepID(string stepID)
        {
            // The node is found by its step ID. When no node carries that step, the result is
            // false and no finish logic runs.
            EvalNodeVM vm = dal.GetVMByStepID(stepID);
            if (vm == null) return false;
            return AllFinishNode(vm);
        }
        /// <summary>
        /// 完成最后一个节点的评审并完成所有集体的活动
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool AllFinishNode(EvalNodeVM node)
        {
            // Only bidid, node and stepid are filled in, so IsGovPur stays false and the list
            // fields keep their defaults. FinishNode then chooses its branch from the node alone.
            EvalNodeDto dto = new EvalNodeDto
            {
                bidid = node.BidSectionID,
                node = node,
                stepid = node.EvalStepID
            };
            string finishMsg = FinishNode(dto);
            // Any other string means failure, either "N" from the item summary or an exception
            // message caught in FinishNode.
            return finishMsg == "Y" || string.IsNullOrEmpty(finishMsg);
        }

        public bool EndAllNode(EvalNodeVM node)
        {
            // The lot's nodes are read fresh from storage rather than taken from the argument, so
            // the states changed here are the stored ones.
            List<EvalNodeModel> lstModel =  dal.GetList(node.BidSectionID).ToList();
            // Nodes whose NoEvalModeType is 7 keep their state. All other nodes, and then the
            // given node, are set to 无需评审 before the finish logic runs.
            lstModel =  lstModel.Where(a => a.NoEvalModeType != 7).OrderBy(a => a.SortNum).ToList();
            foreach (EvalNodeModel model in lstModel)
            {
                model.EvalState = (int)EvalState.无需评审;
                EvalNodeVM modelVm = model.ToModel<EvalNodeModel, EvalNodeVM>();
                // The result of each update is ignored. The given node may also be in this list,
                // so it can be written twice, and the write below with the caller's object is the
                // last one.
                this.Update(modelVm);
            }
            node.EvalState = (int)EvalState.无需评审;
            this.Update(node);

            // The finish step runs only after every node, and the given node itself, has been set
            // to 无需评审.
            EvalNodeDto dto = new EvalNodeDto
            {
                bidid = node.BidSectionID,
                node = node,
                stepid = node.EvalStepID
            };

            string finishMsg = FinishNode(dto);
            return finishMsg == "Y" || string.IsNullOrEmpty(finishMsg);
        }


        /// <summary>
        /// 删除环节数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            // A missing node gives false before anything is read or deleted.
            EvalNodeVM vm = this.GetVM(id);
            if (vm == null)
            {
                return false;
            }
            // The cast succeeds because GetList always builds a List<EvalNodeVM>. The list is read
            // before the step check, so a refused delete still costs one query.
            List<EvalNodeVM> lstVM = this.GetList(vm.BidSectionID) as List<EvalNodeVM>;
            // Evaluation-step nodes cannot be deleted here.
            if (vm.IsEvalStep == 1)
            {
                return false;
            }

           // Guid.Parse throws for an ID that is not a GUID, and nothing in this method catches
           // it.
           bool result = this.DeleteByID(Guid.Parse(vm.ID));
           if (result)
           {
               // Renumbering follows the order in which GetList returned the nodes, not their old
               // SortNum values.
               lstVM.RemoveAll(a => a.ID == vm.ID);
               // After a delete the remaining nodes are renumbered 0..n-1 in list order, and any
               // failed update makes the result false.
               for (int i = 0; i < lstVM.Count; i++)
               {
                   lstVM[i].SortNum = i ;
                   // The loop never stops early. A failed update still lets the remaining nodes be
                   // renumbered, and only the final result records the failure.
                   result = this.Update(lstVM[i])==true?result:false;
               }
           }

           return result;
        }

        /// <summary>
        /// 删除指定的环节记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByID(Guid id)
        {
            // Removes one row with no renumbering. Delete(Guid) calls this and then renumbers the
            // rest itself.
            return dal.Delete(id);
        }

        /// <summary>
        /// 删除环节数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            // ReInsertData uses this to clear a whole lot in one call. Its result is not checked
            // there.
            return dal.MultiDelete(ids);
        }

        public EvalNodeVM GetVMBySortNum(EvalNodeDto dto)
        {
            EvalNodeModel model = new EvalNodeModel();
            // In government purchasing, CommitteeType is passed as a third key, so a SortNum is
            // looked up within one committee's nodes. Otherwise only the lot and SortNum are
            // passed.
            if (dto.IsGovPur)
            {
                model=  dal.GetVM(dto.bidid, dto.sortnum, dto.CommitteeType);
            }else{
                model = dal.GetVM(dto.bidid, dto.sortnum);
            }
            // Returns null when no node has that SortNum. Callers such as StartEval and
            // OpenNextNodeByGovPur check for null, and several others dereference the result
            // directly.
            if (model != null)
            return model.ToModel<EvalNodeModel, EvalNodeVM>();
            return null;
        }

        public IEnumerable<EvalNodeVM> GetList(string bidID)
        {
            // The result is never null, because a null from the data layer becomes an empty list.
            // It is always a List<EvalNodeVM>, which is why callers can cast it with "as" and get
            // a non-null list back.
            IEnumerable<EvalNodeModel> list = dal.GetList(bidID);
            List<EvalNodeVM> lstVM = new List<EvalNodeVM>();
            if (list != null)
            {
                foreach (EvalNodeModel model in list)
                {
                    lstVM.Add(model.ToModel<EvalNodeModel, EvalNodeVM>());
                }
            }
            return lstVM;
           
        }

        public IEnumerable<EvalNodeVM> GetWaitForStartList()
        {
            // Same null-to-empty conversion as GetList. The order is whatever the data layer
            // returns.
            IEnumerable<EvalNodeModel> list = dal.GetWaitForStartList();
            List<EvalNodeVM> lstVM = new List<EvalNodeVM>();
            if (list != null)
            {
                foreach (EvalNodeModel model in list)
                {
                    lstVM.Add(model.ToModel<EvalNodeModel, EvalNodeVM>());
                }
            }
            return lstVM;

        }

        public IEnumerable<EvalNodeVM> GetListByExperter(EvalNodeDto dto)
        {
            // Only the expert ID and lot ID from the dto are used. GetNextExpertNode walks this
            // list in the order it is returned.
            IEnumerable<EvalNodeModel> list = dal.GetListByExperter(dto.expertid,dto.bidid);
            List<EvalNodeVM> lstVM = new List<EvalNodeVM>();
            if (list != null)
            {
                foreach (EvalNodeModel model in list)
                {
                    lstVM.Add(model.ToModel<EvalNodeModel, EvalNodeVM>());
                }
            }
            return lstVM;

        }

        public EvalNodeVM GetVM(Guid id)
        {
             // Returns null for an unknown ID. The move and delete helpers dereference the result
             // without checking, and their catch blocks turn that into false.
             EvalNodeModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<EvalNodeModel, EvalNodeVM>();
            return null;
        }

        public bool MovePreView(string nodeID)
        {
            try
            {
                // A malformed or unknown ID throws here or on the next line, and the catch turns
                // either case into false.
                EvalNodeVM node = GetVM(Guid.Parse(nodeID));
                List<EvalNodeVM> lstNode = this.GetList(node.BidSectionID) as List<EvalNodeVM>;
                // Positions 0 and 1 cannot move up, so nothing can be swapped into SortNum 0.
                if (node.SortNum == null || node.SortNum <= 1)
                {
                    return false;
                }
                // The node directly above is the first one whose SortNum is one less. For example,
                // moving the node at 3 swaps it with the node at 2, leaving the moved node at 2
                // and the other at 3.
                EvalNodeVM query_Node = lstNode.Where(a => a.SortNum == node.SortNum - 1).FirstOrDefault();
                if (query_Node == null)
                {
                    return false;
                }
                // SortNum is changed before the check below, but when the check returns false
                // nothing is saved, so the stored order stays as it was.
                node.SortNum -= 1;
                query_Node.SortNum += 1;
                // Two evaluation steps are never swapped with each other. A step can only swap
                // with a non-step node.
                if ((node.IsEvalStep == 1) 
                    && (query_Node.IsEvalStep == 1))
                {
                    return false;
                }
                // Both updates run even if the first fails, and the method returns true only when
                // both were saved.
                bool resultNode = this.Update(node);
                bool resultQuerysNode = this.Update(query_Node);
                return resultNode && resultQuerysNode;
             }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool MoveNext(string nodeID)
        {
            try
            {
                // Unlike MovePreView, this method checks both nodes before changing any SortNum.
                EvalNodeVM node = GetVM(Guid.Parse(nodeID));
                List<EvalNodeVM> lstNode = this.GetList(node.BidSectionID) as List<EvalNodeVM>;
                // The last two positions cannot move down. With 5 nodes, SortNum 3 and 4 are
                // refused.
                if (node.SortNum == null || node.SortNum >= lstNode.Count - 2)
                {
                  return false;
                }
                // The swap partner is the first node whose SortNum is one greater. For example,
                // the node at 1 moves to 2 and the node at 2 moves to 1.
                EvalNodeVM query_Node = lstNode.Where(a => a.SortNum == node.SortNum + 1).FirstOrDefault();
                if (query_Node == null)
                {
                    return false;
                }
                if ((node.IsEvalStep == 1) && (query_Node.IsEvalStep == 1))
                {
                    return false;
                }
                node.SortNum += 1;
                query_Node.SortNum -= 1;
                // Each update is attempted whatever the other returned. True needs both to
                // succeed.
                bool resultNode = this.Update(node);
                bool resultQuerysNode = this.Update(query_Node);
                return resultNode && resultQuerysNode;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// This overload takes the ID as a string. It refuses evaluation steps, and it also refuses
        /// non-custom nodes whose NoEvalModeType is 1 or 2.
        /// </summary>
        private bool Delete(string nodeID)
        {
            try
            {
                EvalNodeVM node = GetVM(Guid.Parse(nodeID));
                List<EvalNodeVM> lstNode = this.GetList(node.BidSectionID) as List<EvalNodeVM>;
                if (node == null)
                {
                    return false;
                }
                if (node.IsEvalStep == 1)
                {
                    return false;
                }

                if (node.IsEvalStep == 0)
                {
                    //非自定义环节权限不一样
                    if(node.NoEvalModeType == 1 || node.NoEvalModeType == 2)
                    {
                        return false;
                    }
                }

                // With a Guid argument, this call resolves to the public Delete(Guid) overload,
                // which removes the row and renumbers the remaining nodes on its own.
                bool result = this.Delete(Guid.Parse(node.ID));
                if (!result) return false;
                lstNode.Remove(node);

                for (int i = 0; i < lstNode.Count; i++)
                {
                    lstNode[i].SortNum = i;
                    // As in Delete(Guid), a failed update makes the result false without stopping
                    // the loop.
                    result = this.Update(lstNode[i]) == true ? result : false;
                }

                return result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 重新生成环节中的数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string ReInsertData(EvalNodeDto dto)
        {
            // All existing nodes for the lot are deleted first. The lot is then rebuilt with the
            // sign-in node at 0, already 评审中, and the candidate publicity node at 1.
            List<EvalNodeVM> lstNode = this.GetList(dto.bidid) as List<EvalNodeVM>;
            // An empty lot gives an empty array, and MultiDelete is still called with it.
            string[] ids = new string[lstNode.Count];
            for (int i = 0; i < lstNode.Count; i++)
            {
                ids[i] = lstNode[i].ID;
            }

            // The delete result is not checked, so the two new nodes are inserted even if the old
            // rows remain.
            this.MultiDelete(ids);
            lstNode = new List<EvalNodeVM>();
            int index = 0;
            EvalNodeVM firstNode = new EvalNodeVM();
            firstNode.BidSectionID = dto.bidid;
            firstNode.CreateTime = DateTime.Now;
            firstNode.Creator = dto.creater;
            firstNode.EvalState = (int)EvalState.评审中;
            firstNode.ReviewType = (int)ReviewType.其他环节;
            firstNode.ID = Guid.NewGuid().ToString();
            firstNode.IsEvalStep = (int)IsEvalStep.非自定义环节;
            // The node name is the description attached to the enum value, so it changes if that
            // description changes.
            firstNode.NodeName = BindComboxEnumType<NoEvalModeType>.GetDescriptionByValue((int)NoEvalModeType.专家签到节点);
            firstNode.NoEvalModeType = (int)NoEvalModeType.专家签到节点;
            // index++ gives the sign-in node 0 and the publicity node 1.
            firstNode.SortNum = index++;
            firstNode.UserDefinedEvalStepID = "";
            

            // The insert result is ignored. SaveConfig below reads the caller's dto.lstNode, not
            // these two new nodes or the local list they are added to.
            this.Insert(firstNode);
            lstNode.Add(firstNode);

            EvalNodeVM lastNode = new EvalNodeVM();
            lastNode.BidSectionID = dto.bidid;
            lastNode.CreateTime = DateTime.Now;
            lastNode.Creator = dto.creater;
            lastNode.EvalState = (int)EvalState.未开始;
            lastNode.ReviewType = (int)ReviewType.其他环节;
            lastNode.ID = Guid.NewGuid().ToString();
            lastNode.IsEvalStep = (int)IsEvalStep.非自定义环节;
            lastNode.NodeName = BindComboxEnumType<NoEvalModeType>.GetDescriptionByValue((int)NoEvalModeType.成交候选人公示节点);
            lastNode.NoEvalModeType = (int)NoEvalModeType.成交候选人公示节点;
            lastNode.SortNum = index++;
            lastNode.UserDefinedEvalStepID = "";
            this.Insert(lastNode);
            lstNode.Add(lastNode);


            // "Y" or "N" reflects only SaveConfig. The inserts above are not checked.
            if (this.SaveConfig(dto)) 
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// Saves the lot's process type, builds one expert-node row for each expert and assigned
        /// node, points each expert at the SortNum 0 node, and then saves the node list together
        /// with the expert rows in a single data-layer call. Any exception returns false.
        /// </summary>
        public bool SaveConfig(EvalNodeDto dto)
        {
            try
            {
                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                RecordBLL recordBLL = new RecordBLL();
                ExperterRecordBLL experterRecordBLL = new ExperterRecordBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();


                // The process config is created when the lot has none and updated otherwise. In
                // both cases only ProcessType comes from the dto, and the insert or update result
                // is not checked.
                EvalProcessConfigVM processVM = processBLL.GetVMByBidID(dto.bidid);
               
                if (processVM == null)
                {
                    processVM = new EvalProcessConfigVM();
                    processVM.BidSectionID = dto.bidid;
                    processVM.CreateTime = DateTime.Now;
                    processVM.Creator = dto.creater;
                    processVM.ID = Guid.NewGuid().ToString();
                    processVM.ProcessType = dto.processType;
                    processBLL.Insert(processVM);
                }
                else 
               {
                   processVM.ProcessType = dto.processType;
                   processBLL.Update(processVM);
               }

                List<ExpertEvalNodeVM> lstExpertNode = new List<ExpertEvalNodeVM>();
                // The expert list is the lot's sign-in records. In government purchasing it is
                // narrowed to one committee just below.
                List<ExperterRecordVM> lstExperRecord = recordBLL.GetExperterBySectionId(dto.bidid);

                if (dto.IsGovPur)
                {
                    // In government purchasing, only experts of the requested committee are
                    // configured.
                    lstExperRecord = lstExperRecord.Where(e => e.CommitteeType == dto.CommitteeType).ToList();
                }


                foreach (ExperterRecordVM expert in lstExperRecord)
                {
                    // IsSubmit is set to 1 on every configured expert and is saved with the expert
                    // record further down.
                    expert.IsSubmit = 1;
                    // The step list is split on commas with no trimming, so "s1,s2" matches steps
                    // "s1" and "s2", while "s1, s2" gives " s2", which matches nothing. A null
                    // list throws, and the method returns false.
                    List<string> EvalStepIDList = expert.EvalStepIDList.Split(',').ToList();

                    // An expert gets the sign-in node plus the nodes whose EvalStepID appears in
                    // the expert's comma-separated step list.
                    List<EvalNodeVM> lstExpertStep = dto.lstNode.Where(a => a.NoEvalModeType == (int)NoEvalModeType.专家签到节点 || EvalStepIDList.Contains(a.EvalStepID)).ToList();

                    foreach (EvalNodeVM step in lstExpertStep)
                    {
                        // Expert-review steps are assigned only to the committee leader.
                        if (step.ReviewType == (int)ReviewType.专家评审 && expert.IsLeader != 1) continue;
                        // Each row gets its own new ID. The rows are kept in memory until the
                        // final save.
                        ExpertEvalNodeVM expertEval = new ExpertEvalNodeVM();
                        expertEval.ID = Guid.NewGuid().ToString();
                        expertEval.BidSectionID = dto.bidid;
                        expertEval.Creator = dto.creater;
                        expertEval.CreatTime = DateTime.Now;
                        expertEval.EvalNodeID = step.ID;
                        // Only the node at SortNum 0 starts as 评审中 for experts. All later nodes
                        // start as 未开始.
                        expertEval.EvalState = step.SortNum == 0 ? (int)EvalState.评审中 : (int)EvalState.未开始;
                        expertEval.ExperterID = expert.ExperterID;
                        expertEval.CommitteeType = expert.CommitteeType;
                        lstExpertNode.Add(expertEval);
                    }

                    // The expert's current step is the SortNum 0 node. If that node is not in the
                    // expert's list, FirstOrDefault returns null and .ID throws, so the method
                    // returns false through the catch.
                    expert.EvalNodeStepID = lstExpertStep.Where(a => a.SortNum == 0).FirstOrDefault().ID;
                    // Each expert record is written inside the loop, before the node save below,
                    // so these writes remain stored even when that final save returns false.
                    experterRecordBLL.Update(expert);
                }

                // The result of this one call becomes the method's result. In government
                // purchasing the committee type is passed so that the save is limited to that
                // committee.
                bool result = dto.IsGovPur ? dal.SaveConfigByGovPur(dto.lstNode, dto.bidid, dto.CommitteeType, lstExpertNode) : dal.SaveConfig(dto.lstNode, dto.bidid, lstExpertNode);
                

                return result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        public bool StartEval(string bidID)
        {
            try
            {
                bool result = true;
                // This inner instance uses the default data layer, not the dal of the current
                // object.
                EvalNodeBLL nodeBLL = new EvalNodeBLL();
                ExpertEvalNodeBLL expertNodeBLL = new ExpertEvalNodeBLL();

                // IsGovPur is not set, so the lookup uses only the lot and SortNum 0.
                EvalNodeVM nodeVM = nodeBLL.GetVMBySortNum(new EvalNodeDto { bidid = bidID, sortnum = 0 });
                // Evaluation starts only once: the SortNum 0 node must exist and still be 未开始.
                if (nodeVM == null || nodeVM.EvalState != (int)EvalState.未开始) return false;
                nodeVM.EvalState = (int)EvalState.评审中;
                // The ternary keeps result false once any update fails, while still running the
                // later updates.
                result = nodeBLL.Update(nodeVM) == true ? result : false;
                List<ExpertEvalNodeVM> lstExpertNode = expertNodeBLL.GetListByNodeID(nodeVM.ID) as List<ExpertEvalNodeVM>;
                // Every expert row on the first node is opened together with the node itself.
                foreach (ExpertEvalNodeVM expertNode in lstExpertNode)
                {
                    expertNode.EvalState = (int)EvalState.评审中;
                    result = expertNodeBLL.Update(expertNode) == true ? result : false;
                }

                BidNodeControlVM syncModel = new BidNodeControlVM 
                {
                    NodeSate = (int)SysNodeEnum.评标节点,
                    EvalNodeType = (int)NoEvalModeType.采购人确定节点,
                    BidSectionID = bidID
                };
                return result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 环节完成
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string FinishNode(EvalNodeDto dto)
        {

            try
            {
                EvalNodeVM node = dto.node;

                // dto.stepid is replaced with the node's step ID, so the summaries and result
                // writes below always use the node's own step.
                dto.stepid = node.EvalStepID;
                string errMsg = "Y";
                StepBLL stepBLL = new StepBLL();
                EvalBidBLL bidderBLL = new EvalBidBLL();
                SystemNodeBLL systemNode = new SystemNodeBLL();


                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                if (node.IsEvalStep == (int)IsEvalStep.自定义环节)
                {
                    EvalStepBLL evalStepBLL = new EvalStepBLL();
                    // A custom node must carry a step ID that parses as a GUID. Otherwise
                    // Guid.Parse throws and the exception message is returned.
                    EvalStepVM evalStepVM = evalStepBLL.GetVM(Guid.Parse(node.EvalStepID));

                    // This branch is taken when the lot is government purchasing, or the step is a
                    // technical review, or the step's statistics type is supplier review. Every
                    // other custom step goes to the per-item summary in the else branch.
                    if (!(!dto.IsGovPur && node.StepType != (int)StepType.技术评审)
                        || evalStepVM.StatisticsType == (int)ScoreStatisticsType.供应商评审)
                    {
                        switch (node.StepType)
                        {
							case (int)StepType.符合性审查:
								// MeetItemSummary reads dto.lstMeetResult, lstMeetItem,
								// lstExperter, lstBidder and stepVM, so the caller must have
								// filled them in.
								errMsg = MeetItemSummary(dto);
								break;
                            case (int)StepType.资格审查:
							// In this branch 资格审查 falls through to the technical summary. In the
							// else branch below, the same step type uses DataItemSummary instead.
							case (int)StepType.技术评审:
                                errMsg = TechnologySummary(dto);
                                // The per-bidder results are built and stored even when
                                // TechnologySummary returned an error message. The AddBidResult
                                // result is ignored.
                                List<EvalBidResultVM> lstBidResult = stepBLL.SummaryEvalBidResult(node.EvalStepID);

                                bidderBLL.AddBidResult(new EvalBidDto { 
                                    lsevalbidresultvm = lstBidResult,
                                    stepid = node.EvalStepID
                                
                                });
                                break;

                        }

                    }
                    else
                    {


                        switch (node.StepType)
                        {
                            case (int)StepType.资格审查:
                            case (int)StepType.符合性审查:
                                
                                EvalBidResultVM vm = new EvalBidResultVM
                                {
                                    StepID = node.EvalStepID,
                                    Creator = ""
                                };

                                EvalBidResultBLL evalbidResultBLL = new EvalBidResultBLL();
                                // Only this summary can set errMsg to "N". The creator is always
                                // passed as an empty string.
                                bool result_Qualification = evalbidResultBLL.DataItemSummary(vm);

                                if (!result_Qualification)
                                {
                                    errMsg = "N";
                                }
                                break;

                            case (int)StepType.技术评审:
                                errMsg = TechnologySummary(dto);
                                List<EvalBidResultVM> lstBidResult1 = stepBLL.SummaryEvalBidResult(node.EvalStepID);
                                bidderBLL.AddBidResult(new EvalBidDto
                                {
                                    lsevalbidresultvm = lstBidResult1,
                                    stepid = node.EvalStepID

                                });
                                break;
                    
                            // Finishing a signature step for one expert also moves that expert on.
                            // This is skipped when no expert ID is given.
                            case (int)StepType.备选供应商签字:
                                if (!string.IsNullOrEmpty(dto.expertid))
                                {
                                    // The string returned by StartNodeForExpert is ignored, so
                                    // errMsg stays "Y" for this step type.
                                    this.StartNodeForExpert(dto);
                                }
                                break;

                        }
                    }

                }
                else
                {
                    // A null NoEvalModeType throws when it is cast, and the exception message is
                    // returned. Node types with empty cases finish with nothing to do.
                    switch ((NoEvalModeType)node.NoEvalModeType)
                    {
                        case NoEvalModeType.专家签到节点:
                            break;
                        // A single-source review node copies the summed results into the bidder
                        // records and then closes the 提交成交通知书 system node, if one exists.
                        case NoEvalModeType.单一来源审核节点:
                            // The string returned by UpdateResultToRecord is ignored, so a missing
                            // result table does not change errMsg.
                            this.UpdateResultToRecord(dto.bidid);


                            SystemNodeVM sysNodeModel = new SystemNodeVM();
                            sysNodeModel.BidSectionID = node.BidSectionID;
                            sysNodeModel.NodeType = (int)SysNodeEnum.提交成交通知书;//等于5
                            // The lookup result replaces the query object and is null when the lot
                            // has no such system node.
                            sysNodeModel = systemNode.GetNodeByBidIDAndType(sysNodeModel);

                            if (sysNodeModel != null)
                            {
                                systemNode.FinishSysNode(sysNodeModel);
                            }

                            break;
                        case NoEvalModeType.新的签字节点:
                            break;
                        case NoEvalModeType.供应商提交评审表节点:
                            break;
                        case NoEvalModeType.采购人确定节点:

                            break;
                        // The candidate publicity node records the expert vote result on the lot,
                        // then closes the same system node.
                        case NoEvalModeType.成交候选人公示节点:
                            // SaveResultToBidSection reloads the node by ID and has no catch of
                            // its own, so its exceptions are caught here.
                            this.SaveResultToBidSection(node.ID);
                            SystemNodeVM sysNodeModelWinner = new SystemNodeVM();
                            sysNodeModelWinner.BidSectionID = node.BidSectionID;
                            sysNodeModelWinner.NodeType = (int)SysNodeEnum.提交成交通知书;//等于5
                            sysNodeModelWinner = systemNode.GetNodeByBidIDAndType(sysNodeModelWinner);
                            if (sysNodeModelWinner != null)
                            {
                                systemNode.FinishSysNode(sysNodeModelWinner);
                            }
                            break;


                    }
                }

                // errMsg is "Y" unless a summary returned something else. MeetItemSummary and
                // TechnologySummary return an empty string on success, so a caller sees "" rather
                // than "Y" in that case.
                if (errMsg == "Y")
                {
                    return "Y";
                }
                return errMsg;
                
            }
            catch (Exception ex)
            {
                // Callers compare against "Y" or an empty string, so an exception message reads as
                // failure.
                return ex.Message;
            }
        }

        /// <summary>
        /// 政府集中采购环节评审完成
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool FinishCurrNodeByGovPur(EvalNodeVM node)
        {
            // This closes one government-purchase node. The node becomes 无需评审 and every expert row
            // on it becomes 已完成, whatever its earlier state.
            ExpertEvalNodeBLL expertNodeBLL = new ExpertEvalNodeBLL();
            //同时将自己设定为无需评审
            node.EvalState = (int)EvalState.无需评审;
            // The update result is ignored, and the method always returns true when nothing
            // throws.
            this.Update(node);
            //评审中的和未开始的全部设置为已完成
            List<ExpertEvalNodeVM> lstExpert = expertNodeBLL.GetListByNodeID(node.ID) as List<ExpertEvalNodeVM>;
            foreach (ExpertEvalNodeVM expert in lstExpert)
            {
                expert.EvalState = (int)EvalState.已完成;
            }
            // All expert rows are saved in one call. With no try/catch, an exception from these
            // calls reaches the caller.
            expertNodeBLL.UpdateList(lstExpert);
            return true;
        }

        public bool OpenNextNodeByGovPur(EvalNodeVM node)
        { 
             ExpertEvalNodeBLL expertNodeBLL = new ExpertEvalNodeBLL();
             // The next node is SortNum + 1 in the same committee. For example, a node at 2 in
             // committee A opens the node at 3 in committee A. A null SortNum throws here, and
             // nothing catches it.
             EvalNodeDto dto = new EvalNodeDto
             {
                 bidid = node.BidSectionID,
                 sortnum = node.SortNum.Value+1,
                 IsGovPur = true,
                 CommitteeType = node.CommitteeType
             };
            // If there is no next node in the same committee, nothing is changed, and the method
            // still returns true.
            EvalNodeVM nodeVM = GetVMBySortNum(dto);

            if (nodeVM != null)
            {
                // The current node is closed only when a next node exists, so the last node of a
                // committee keeps its state.
                node.EvalState = (int)EvalState.无需评审;
                this.Update(node);
                nodeVM.EvalState = (int)EvalState.评审中;
                this.Update(nodeVM);
                // Every expert row on the opened node becomes 评审中 whatever its earlier state, and
                // the rows are saved together.
                List<ExpertEvalNodeVM> lstExpert = expertNodeBLL.GetListByNodeID(nodeVM.ID) as List<ExpertEvalNodeVM>;
                foreach (ExpertEvalNodeVM expert in lstExpert)
                {
                    expert.EvalState = (int)EvalState.评审中;
                }
                expertNodeBLL.UpdateList(lstExpert);
               
            }
            return true;
        }

        public string EvalResultSumByEvalNode(EvalNodeDto dto)
        { 
            DataReportBLL dataReportBLL = new DataReportBLL();
             //清除全部的数据
             DataReportVM dataReport = new DataReportVM
             {
                 BidSectionID = dto.bidid,
                 StepID = dto.stepid
             };

             // The delete uses dto.stepid as passed in, before it is overwritten with the node's
             // step ID a few lines below, so the two can refer to different steps. The delete
             // result is not checked.
             bool deleteresult = dataReportBLL.DeleteDataReport(dataReport);



             EvalNodeVM node = dto.node;
             dto.stepid = node.EvalStepID;
             string errMsg = "Y";
             StepBLL stepBLL = new StepBLL();
             EvalBidBLL bidderBLL = new EvalBidBLL();
             SystemNodeBLL systemNode = new SystemNodeBLL();


             EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
             if (node.IsEvalStep == (int)IsEvalStep.自定义环节)
             {
                 EvalStepBLL evalStepBLL = new EvalStepBLL();
                 // This method has no try/catch, so a step ID that does not parse throws to the
                 // caller, unlike in FinishNode.
                 EvalStepVM evalStepVM = evalStepBLL.GetVM(Guid.Parse(node.EvalStepID));

                 // This uses the same branch rule as FinishNode. Here only custom steps are
                 // totalled, after the lot's data report rows for this step have been deleted.
                 if (!(!dto.IsGovPur && node.StepType != (int)StepType.技术评审)
                     || evalStepVM.StatisticsType == (int)ScoreStatisticsType.供应商评审)
                 {
                     // The sum data is fetched through the government-purchase or the normal
                     // query, depending on IsGovPur.
                     EvalNodeDto evalSumDto = dto.IsGovPur ? dal.GetSumDataByGovPur(dto) : dal.GetSumData(dto);
                     switch (node.StepType)
                     {
                         case (int)StepType.符合性审查:
                             errMsg = MeetItemSummary(dto);
                             break;
                         case (int)StepType.资格审查:
                         case (int)StepType.技术评审:
                             errMsg = TechnologySummary(dto);
                             List<EvalBidResultVM> lstBidResult = stepBLL.SummaryEvalBidResult(node.EvalStepID);

                             bidderBLL.AddBidResult(new EvalBidDto
                             {
                                 lsevalbidresultvm = lstBidResult,
                                 stepid = node.EvalStepID

                             });
                             break;

                     }

                 }
                 else
                 {
                     switch (node.StepType)
                     {
                         case (int)StepType.资格审查:
                         case (int)StepType.符合性审查:
                             EvalBidResultVM vm = new EvalBidResultVM
                             {
                                 StepID = node.EvalStepID,
                                 Creator = ""
                             };

                             EvalBidResultBLL evalbidResultBLL = new EvalBidResultBLL();
                             bool result_Qualification = evalbidResultBLL.DataItemSummary(vm);

                             if (!result_Qualification)
                             {
                                 errMsg = "N";
                             }
                             break;
                         case (int)StepType.技术评审:
                             errMsg = TechnologySummary(dto);
                             List<EvalBidResultVM> lstBidResult1 = stepBLL.SummaryEvalBidResult(node.EvalStepID);
                             bidderBLL.AddBidResult(new EvalBidDto
                             {
                                 lsevalbidresultvm = lstBidResult1,
                                 stepid = node.EvalStepID

                             });
                             break;
                     }
                 }
             }
            // Non-custom nodes skip every summary and return "Y". Custom nodes return "Y", "N", or
            // whatever the summary returned.
            return errMsg;
        }





        public string UpdateListState(EvalNodeDto dto)
        { 
           // Sets a state on the lot's nodes through the data layer. ReStartNodeByNode calls the
           // data layer directly with an empty expert ID.
           return dal.UpdateListState(dto.bidid, dto.state, dto.expertid);
        }


        public EvalNodeDto  GetSumData(EvalNodeDto dto)
        {
            return dal.GetSumData(dto);
        }


        /// <summary>
        /// Works in two passes. The first builds one summary row for each bidder and non-catalogue
        /// item from the expert verdicts. The second turns those rows into a single pass, fail or
        /// 不评审 result per bidder for this step. Both lists are saved at the end.
        /// </summary>
        public string MeetItemSummary(EvalNodeDto dto)
        {
            try
            {
                string errMsg = string.Empty;
                EvalBidBLL bidBLL = new EvalBidBLL();
                MeetItemResultBLL meetResultBLL = new MeetItemResultBLL();

                List<MeetItemResultVM> lstMeetItemResult = dto.lstMeetResult;
                List<EvalConformItemVM> lstMeetItem = dto.lstMeetItem;

                List<ExperterVM> lstExperter = dto.lstExperter;
                EvalStepVM stepVM = dto.stepVM;
                List<BidderVM> lstBidder = dto.lstBidder;

                List<MeetItemResultVM> lstItemSummaryResult = new List<MeetItemResultVM>();

                string strExpertList = string.Empty;
                foreach (ExperterVM expert in lstExperter)
                {
                    // The joined list ends with a trailing comma. For example, experts e1 and e2
                    // give "e1,e2,".
                    strExpertList += expert.ID + ",";
                }

                // Expert IDs are matched as substrings of a comma-joined list, so only results
                // from experts in dto.lstExperter are totalled.
                lstMeetItemResult = lstMeetItemResult.Where(a => strExpertList.Contains(a.Experter)).ToList();

                foreach (BidderVM bidder in lstBidder)
                {
                    foreach (EvalConformItemVM item in lstMeetItem)
                    {
                        // Catalogue rows, those with IsCatalog other than 0, get no summary row.
                        // They are also left out of the item counts below.
                        if (item.IsCatalog == 0)
                        {
                                //判断此条款，在此投标人中已通过的数量
                                bool IsPassSummary = false;
                                bool IsNotPassSummary = false;
                                // Each count looks at one item for one bidder, and only results
                                // from the filtered expert list are included.
                                int passCount = lstMeetItemResult.Where(a => a.ItemID == item.ID && a.Bidder == bidder.ID && a.IsPass == (int)EvalStatus.符合).Count();
                                int unPassCount = lstMeetItemResult.Where(a => a.ItemID == item.ID && a.Bidder == bidder.ID && a.IsPass == (int)EvalStatus.不符合).Count();


                                // With the consistency rule an item passes only if every expert in
                                // the list marked it as conforming. Otherwise it needs a strict
                                // majority. Integer division means 5 experts need 3 passes and 4
                                // experts also need 3.
                                if (stepVM.StatisticsType == (int)EvalStatisticsType.一致性)
                                {
                                    // With three experts under the consistency rule, two passes
                                    // and one fail give 2 >= 3 false and 1 > 1 false, so the
                                    // summary is 未评审. Under the majority rule the same votes give
                                    // 2 > 1, so the summary is 符合.
                                    if (passCount >= lstExperter.Count)
                                    {
                                        IsPassSummary = true;
                                    }
                                }
                                else
                                {
                                    if (passCount > lstExperter.Count / 2)
                                    {
                                        IsPassSummary = true;
                                    }
                                }


                                // The non-conforming majority is checked separately and wins over
                                // a passing majority (see the second IsPass assignment below). An
                                // item with neither majority is stored as 未评审.
                                if (unPassCount > lstExperter.Count / 2)
                                {
                                    IsNotPassSummary = true;
                                }


                                // An expert's own row is reused as the template for the summary
                                // row. It gets a new ID and the expert name "汇总", so the inserted
                                // summary rows are new records.
                                MeetItemResultVM resultItem = lstMeetItemResult.Where(a => a.ItemID == item.ID && a.Bidder == bidder.ID).FirstOrDefault();


                                // When no expert result exists for the pair, a blank row is used.
                                // Its ItemID and Bidder are then left unset, so the second pass
                                // cannot match it to this bidder.
                                if (resultItem == null) resultItem = new MeetItemResultVM();
                                resultItem.ID = Guid.NewGuid().ToString();
                                resultItem.CreateTime = DateTime.Now;
                                resultItem.Creator = dto.creater;
                                resultItem.Experter = "汇总";

                                resultItem.IsPass = IsPassSummary ? (int)EvalStatus.符合 : (int)EvalStatus.未评审;
                                resultItem.IsPass = IsNotPassSummary ? (int)EvalStatus.不符合 : resultItem.IsPass;
                                lstItemSummaryResult.Add(resultItem);
                        }
                    }
                }


                List<EvalBidResultVM> lstBidderResult = new List<EvalBidResultVM>();

                // MeetType.Value throws when the step has no MeetType. The catch below then logs
                // the error and returns its message.
                string meetType = BindComboxEnumType<MeetType>.GetDescriptionByValue(stepVM.MeetType.Value);

                // Each bidder starts as passing and not 不评审. The checks below can only turn result
                // to false and reviewResult to true.
                foreach (BidderVM bidder in lstBidder)
                {
                    bool result = true;
                    bool reviewResult = false;
                    foreach (MeetItemResultVM meetResult in lstItemSummaryResult)
                    {
                        if (meetResult.Bidder != bidder.ID) continue;
                        if (meetResult.IsPass == 1)
                        {
                            continue;
                        }
                        // A summary row whose item is not in lstMeetItem is skipped and cannot
                        // fail the bidder.
                        EvalConformItemVM evaitem = lstMeetItem.Where(a => a.ID == meetResult.ItemID).FirstOrDefault();
                        if (evaitem == null)
                        {
                            continue;
                        }
                        // A bidder fails as soon as one non-deviable item has a summary other than
                        // conforming. Items whose summary IsPass is 1 are skipped.
                        if (evaitem.DeviationType == (int)DeviationType.不可偏离)
                        {
                            result = false;
                            break;
                        }
                    }

                    #region  判断最高行项目数，实质性项目和非实质性项目的情况

                    List<EvalConformItemVM> lstMaxNumMeetItem = lstMeetItem.Where(a => a.Level == a.MaxLevel && a.DeviationType == (int)EvalStatus.不符合).ToList();
                    foreach (EvalConformItemVM batchItem in lstMaxNumMeetItem)
                    {
                        // Items without a MaxNum, or with MaxNum 0, impose no limit.
                        if (batchItem.MaxNum == null || batchItem.MaxNum == 0) continue;
                        // total is the same for every bidder and every batch item, because it
                        // counts all non-catalogue items in the step.
                        int total = lstMeetItem.Count(q => q.IsCatalog == 0);
                        // The allowed count is rounded up from a percentage of the non-catalogue
                        // items. For example, 12 items with MaxNum 25 gives ceil(3.0) = 3, and 10
                        // items with MaxNum 25 gives ceil(2.5) = 3.
                        int maxNum = Convert.ToInt32(Math.Ceiling(total * batchItem.MaxNum.Value * 1.0 / 100));

                        //获取有效的响应的数量

                        int hasPass = (from a in lstItemSummaryResult
                                       join c in lstMeetItem on a.ItemID equals c.ID
                                       where a.Bidder == bidder.ID && a.IsPass.Value == (int)EvalStatus.未评审 && c.IsCatalog == 0 //实质性响应条款的数量
                                       select a).Count();


                        // hasPass counts this bidder's summaries still at 未评审, so hasNoPass is the
                        // number of items that did reach a verdict.
                        int hasNoPass = total - hasPass;

                        // For example, 10 items with MaxNum 25 give maxNum 3. A bidder with 8
                        // summaries still at 未评审 has hasNoPass 2, and 3 > 2 fails that bidder.
                        if (maxNum > hasNoPass)
                        {
                            result = false;
                            break;
                        }
                    }
                    #endregion

                    #region 判断统计数量是否达到要求的百分比

                    int changeMeetCount = lstItemSummaryResult.Where(a => a.Bidder == bidder.ID && a.IsPass.Value == (int)EvalStatus.不符合).Count();

                    // totalCount counts rows whose IsCatalog is not 1. When a step has none, 0 >=
                    // 0 holds and every bidder becomes 不评审.
                    int totalCount = lstMeetItem.Count(c => c.IsCatalog != 1);
                    // If every non-catalogue item is non-conforming, the bidder is marked 不评审.
                    // This is applied after pass or fail, so it overrides both.
                    if (changeMeetCount >= totalCount)
                    {
                        reviewResult = true;
                    }


                    #endregion 

                    //进行相关的数据汇总
                    EvalBidResultVM bidResult = new EvalBidResultVM();

                    bidResult.ID = Guid.NewGuid().ToString();
                    bidResult.CreateTime = DateTime.Now;
                    bidResult.Creator = dto.creater;
                    bidResult.BidderID = bidder.ID;
                    bidResult.BidderName = bidder.Name;
                    bidResult.BidSectionID = dto.bidid;
                    bidResult.StepID = dto.stepid;
                    bidResult.StepType = (int)StepType.符合性审查;

                    // The MeetType description is used as labels only when it splits into exactly
                    // three parts, in the order pass, fail and no-review. Otherwise the fixed
                    // Chinese labels are used.
                    string[] meettypearray = meetType.Split('/');


                    if (result)
                    {
                        bidResult.IsPass = (int)EvalStateSummary.通过;
                        // With a description such as "a/b/c", pass shows "a", fail shows "b" and
                        // no-review shows "c". Any other number of parts falls back to the fixed
                        // labels.
                        bidResult.IsPassText = meettypearray.Count() == 3 ? meettypearray[0] : "通过";
                    }
                    else
                    {
                        bidResult.IsPass = (int)EvalStateSummary.不通过;
                        bidResult.IsPassText = meettypearray.Count() == 3 ? meettypearray[1] : "不通过";
                    }

                    if (reviewResult)
                    {
                        bidResult.IsPass = (int)EvalStateSummary.不评审;
                        bidResult.IsPassText = meettypearray.Count() == 3 ? meettypearray[2] : "不评审";
                    }


                    // Compliance results carry no score, so the sum is the string "0".
                    bidResult.SumScore = "0";
                    bidResult.StepName = stepVM.StepName;
                    bidResult.StepType = stepVM.StepType;
                    // MeetType.Value is read again here. It already succeeded above, because a
                    // missing MeetType would have thrown before the bidder loop.
                    bidResult.MeetType = stepVM.MeetType.Value;
                    bidResult.StepSortNum = stepVM.SortNumber;
                    lstBidderResult.Add(bidResult);
                }

                // Neither save result affects the return value, so the method returns the empty
                // errMsg whenever nothing throws.
                bool passResult = meetResultBLL.InsertList(lstItemSummaryResult);
                passResult = bidBLL.AddBidResult(new EvalBidDto
                {
                    lsevalbidresultvm = lstBidderResult, 
                    stepid = dto.stepid
                });

                return errMsg;
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. The caller receives the exception message.
                LogHelper.WriteMessage(ex.StackTrace);
                return ex.Message;
                
            }
        }

        

        /// <summary>
        /// Checks the step's score items for conflicting expert scores, records the outcome in the
        /// step's Remark, clears earlier summary data for the step, and then returns the string
        /// from the data layer's technical summary.
        /// </summary>
        public string TechnologySummary(EvalNodeDto dto)
        {
            try
            {
                StepBLL evalStepBLL = new StepBLL();
                StepResultBLL evalStepResultBLL = new StepResultBLL();
                EvalStepBLL 
                    evalstepBLL = new EvalStepBLL();
                UserManageBLL bidderUserBLL = new UserManageBLL();

                List<TechnologyResultVM> lstTechnologyResult = dto.lstTechnologyResult;
                EvalStepVM stepVM = dto.stepVM;
                //获取得分项
                List<string> lstScoreTechnologyItem = lstTechnologyResult.Where(a => a.TechnologyType == (int)TechnologyType.得分项).Select(a => a.ItemID).Distinct().ToList();
                // Only bidders that passed this step, as returned by GetPassStepList, are checked
                // for conflicts.
                List<BidderVM> lstPassBidder = bidderUserBLL.GetPassStepList(new UserManageDto
                { 
                    bidID = dto.bidid, 
                    StepID= dto.stepid 
                });
                //先判断客观项中，是否存在冲突的项目
                bool SumResult = false;
                // A score item is in conflict when any bidder that passed this step received more
                // than one distinct score for it across experts. The first conflict ends both
                // loops.
                foreach (string item in lstScoreTechnologyItem)
                {
                    List<decimal?> lstScore = new List<decimal?>();
                    foreach (BidderVM bidder in lstPassBidder)
                    {
                        List<TechnologyResultVM> lstCurrentScore = lstTechnologyResult.Where(a => a.ItemID == item && a.Bidder == bidder.ID).ToList();
                        // For example, expert scores 8, 8 and 7 give the distinct values {8, 7},
                        // which is a conflict. A null score counts as one more distinct value.
                        lstScore = lstCurrentScore.Select(a => a.Score).Distinct().ToList();
                        if (lstScore.Count > 1)
                        {
                            SumResult = true;
                            break;
                        }
                    }

                    if (SumResult)
                    {
                        break;
                    }
                }

                // The conflict flag is kept in the step's Remark before the summary runs, and it
                // is cleared when there is no conflict.
                stepVM.Remark = SumResult ? "客观项冲突" : "";
                // The update result is ignored. The Remark is written before the summary runs, so
                // it stays written even if the summary then fails.
                evalstepBLL.Update(stepVM);

                //清除中间数据，防止重复汇总
                evalStepBLL.ClearSummaryData(dto.stepid);
                
                // The data layer's string is returned unchanged, and callers treat "" as success.
                string summaryResult = dal.TechnologySummary(dto.stepid, dto.bidid);
                return summaryResult;
            }
            catch (Exception ex)
            {
                // The message is logged and returned. Remark may already have been updated by that
                // point.
                LogHelper.WriteInfo(ex.Message + " " );
                return ex.Message;
            }
        }


        public string ReStartNodeByNode(EvalNodeVM node)
        {
            try
            {
                // Every node in the lot is first set to 重新评审. Only the given node is brought back
                // to 评审中 below, so all other nodes keep 重新评审.
                dal.UpdateListState(node.BidSectionID, (int)EvalState.重新评审,"");
                EvalNodeBLL nodeBLL = new EvalNodeBLL();
                EvalBidBLL bidderBll = new EvalBidBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                // The cast throws when SortNum is null, and the catch returns the message.
                int index = (int)node.SortNum;
                node.EvalState = (int)EvalState.评审中;
                // Only the bid results of this node's step are cleared. A node with no step ID
                // skips the clearing.
                if(!string.IsNullOrEmpty(node.EvalStepID))bidderBll.ClearBidResultByStepId(node.EvalStepID);

                //重置环节中的专家状态
                List<ExpertEvalNodeVM> lstExpertNode = expertEvalNodeBLL.GetListByNodeID(node.ID) as List<ExpertEvalNodeVM>;
                // Each expert row on the node is reopened and saved one at a time, and the results
                // are ignored.
                foreach (ExpertEvalNodeVM model in lstExpertNode)
                {
                    model.EvalState = (int)EvalState.评审中;
                    expertEvalNodeBLL.Update(model);
                }
                // The node is written last, so its 评审中 state replaces the 重新评审 set at the start.
                nodeBLL.Update(node);
                return "Y";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            
        }

        public string ReStartNodeByNodeByGovPur(EvalNodeVM node)
        {
            try
            {
                // As in ReStartNodeByNode, the whole lot is first set to 重新评审 before the
                // committee-specific reset.
                dal.UpdateListState(node.BidSectionID, (int)EvalState.重新评审, "");
                EvalNodeBLL nodeBLL = new EvalNodeBLL();
                EvalBidBLL bidderBll = new EvalBidBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                int index = (int)node.SortNum;


                if (node.StepType == (int)StepType.资格审查 || node.StepType == (int)StepType.符合性审查)
                {
                    // Government-purchase summary results are cleared only for qualification and
                    // compliance steps.
                    new StepResultByGovPurDAL().ClearGovPurSummaryResultByStepID(node.BidSectionID, node.EvalStepID);
                }

                // Every later node in the same committee, by SortNum, is reset until the first
                // gap. Free-evaluation lots put finished or pending expert rows back to 评审中. Other
                // lots reset them to 未开始.
                while (true)
                {
                    // index starts at the restarted node's SortNum, so the first lookup is the
                    // next position. For example, restarting node 2 resets 3, 4 and so on until a
                    // lookup returns null.
                    index++;
                    EvalNodeVM query_Node = nodeBLL.GetVMBySortNum(new EvalNodeDto {
                        bidid=node.BidSectionID,
                         sortnum = index,
                         IsGovPur = true,
                         CommitteeType = node.CommitteeType
                    });
                    if (query_Node == null)
                    {
                        break;
                    }
                    // Later nodes go back to 未开始 whatever state they were in, and each is saved
                    // before its expert rows are changed.
                    query_Node.EvalState = (int)EvalState.未开始;
                    nodeBLL.Update(query_Node);

                    if(!string.IsNullOrEmpty(query_Node.EvalStepID))bidderBll.ClearBidResultByStepId(query_Node.EvalStepID);

                    List<ExpertEvalNodeVM> lstExpertEvalNode = expertEvalNodeBLL.GetListByNodeID(query_Node.ID) as List<ExpertEvalNodeVM>;
                    foreach (ExpertEvalNodeVM model in lstExpertEvalNode)
                    {
                        // CurrentBidSection must be set by the caller. ReStartNode sets it, and
                        // when it is null the non-free branch resets every row to 未开始.
                        if (node.CurrentBidSection != null && node.CurrentBidSection.IsFreeEvalBid == 1)
                        {
                            if (model.EvalState == (int)EvalState.已完成)
                            {
                                model.EvalState = (int)EvalState.评审中;
                            }
                            else if (model.EvalState == (int)EvalState.待确认)
                            {
                                model.EvalState = (int)EvalState.评审中;
                            }
                        }
                        else {
                            model.EvalState = (int)EvalState.未开始;
                        }
                        expertEvalNodeBLL.Update(model);
                    }
                }
                node.EvalState = (int)EvalState.评审中;
                // The restarted node's own bid results are cleared after the later nodes have been
                // handled.
                if (!string.IsNullOrEmpty(node.EvalStepID)) bidderBll.ClearBidResultByStepId(node.EvalStepID);
                
                //重置环节中的专家状态
                List<ExpertEvalNodeVM> lstExpertNode = expertEvalNodeBLL.GetListByNodeID(node.ID) as List<ExpertEvalNodeVM>;
                // On the restarted node itself, only experts of the same committee are reset.
                lstExpertNode = lstExpertNode.Where(item => item.CommitteeType == node.CommitteeType).ToList();
                foreach (ExpertEvalNodeVM model in lstExpertNode)
                {
                    model.EvalState = (int)EvalState.评审中;
                    expertEvalNodeBLL.Update(model);
                }
                // As in the non-government restart, the node is saved last, so it ends at 评审中.
                nodeBLL.Update(node);

                return "Y";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }


        public string SaveResultToBidSection(string nodeID)
        {
           // There is no try/catch. An unknown node ID, or a node whose lot is missing, throws to
           // the caller.
           EvalNodeVM node = this.GetVM(Guid.Parse(nodeID));

           NoevalresultBLL resultBLL = new NoevalresultBLL();
            BidSectionBLL bidSectionBLL = new BidSectionBLL();

            // Each expert's result on this node gives one agree or disagree line in the remark.
            List<NoevalresultVM> lstNoevalresult = resultBLL.GetListByNodeID(nodeID);//指定环节的对应的专家结果

           
            int result = 0;
            string remark = string.Empty;

            foreach (NoevalresultVM model in lstNoevalresult)
            {
                // Only a remark of exactly "同意" counts as agreement. Any other remark, including
                // an empty one, counts as disagreement and is copied into the result text as the
                // reason.
                if (model.Remark == "同意")
                {
                    result++;
                    remark += model.ExperterName + ":同意\r\n";
                }
                else
                {
                    remark += model.ExperterName + ":不同意\r\n理由:" + model.Remark;
                }
            }

            //不低于专家小组成员的1/2票为同意时方可确定为成交候选供应商
            bool IsPass = Convert.ToDouble(lstNoevalresult.Count) / Convert.ToDouble(result) <= 2;

            BidSectionVM bidsection = bidSectionBLL.GetVM(Guid.Parse(node.BidSectionID));
            // The pass test is count divided by agreements <= 2. Five results with 3 agreements
            // give 1.67 and pass, 5 with 2 give 2.5 and fail, and 4 with 2 give exactly 2 and
            // pass. No agreements means dividing by zero as a double, which gives infinity or NaN,
            // so the lot fails.
            bidsection.PreStatus = IsPass?1:0;
            bidsection.PreResult = remark;
            // The lot is updated with both the pass flag and the combined remark text, and the
            // update result is ignored.
            bidSectionBLL.Update(bidsection);
            return "Y";

        }

        /// <summary>
        /// Copies the summary pass result for each bidder, and in some cases the score and rank,
        /// into the bidder sign-in records, and picks winners when none has been chosen yet. "N"
        /// means no summary table was returned.
        /// </summary>
        public string UpdateResultToRecord(string bidID)
        {
            try
            {
                BidderRecordBLL bidderRecordBLL = new BidderRecordBLL();
                RecordBLL recordBLL = new RecordBLL();
                EvalBidBLL evalBidderBLL = new EvalBidBLL();
                ProjectMangeBLL projectMangeBLL = new ProjectMangeBLL();

                // The summary table is read by its column names, so those names must match what
                // GetBidResult produces.
                DataTable dtSumBid = evalBidderBLL.GetBidResult(new EvalBidDto { sectionid = bidID });
                if (dtSumBid != null)
                {

                    List<BidderRecordVM> lstBidderRecord = recordBLL.GetBidderBySectionId(bidID);
                    // Winners are set only when no bidder record is already marked as a winner.
                    // Once any winner exists, rerunning this keeps the earlier choice.
                    Int32? maxWinner = lstBidderRecord.Select(s => s.IsWinner).Max();
                    // Max of an empty or all-null IsWinner sequence is null, and null > 0 is
                    // false, so a lot with no winners yet gets winners chosen.
                    Boolean IsWinner = maxWinner > 0 ? true : false;
                    foreach (DataRow dr in dtSumBid.Rows)
                    {
                        // Summary rows whose bidder has no sign-in record are skipped.
                        BidderRecordVM bidder = lstBidderRecord.Where(s => s.BidderID == dr["投标人ID"].ToString()).FirstOrDefault();
                        if (bidder != null)
                        {
                            string resultValue = dr["是否通过"].ToString();
                            int IsPass;
                            // The pass column may hold a number or a text label. Any label
                            // containing "不" is read as fail, and any other label is read as pass.
                            if (int.TryParse(resultValue, out IsPass))
                            {
                                // For example, "1" stores 1. Text such as "不通过" stores 0, and "通过"
                                // stores 1.
                                bidder.IsPass = int.Parse(dr["是否通过"].ToString());
                            }
                            else
                            {
                                bidder.IsPass = resultValue.Contains("不") ? 0 : 1;
                            }

                            //判断为价格分评审  获取价格分和价格排名
                            var sectioninfo = projectMangeBLL.GetVMBySectionID(bidID);
                            // For EvalType "2" the score and rank come from the summary, and ranks
                            // 1 to 3 become winners. Otherwise every passing bidder becomes a
                            // winner.
                            if (sectioninfo.EvalType == "2")
                            {
                                // A missing score or rank in the row makes the conversion throw,
                                // and the exception message is returned after earlier rows have
                                // already been saved.
                                bidder.Score = Convert.ToDecimal(dr["总得分"]);
                                bidder.Ranking = (int)Convert.ToInt16(dr["排名"].ToString());
                                if (!IsWinner)
                                {
                                    if (bidder.Ranking <= 3)
                                        bidder.IsWinner = 1;
                                    else
                                        bidder.IsWinner = 0;
                                }
                            }
                            else
                            {
                                if (!IsWinner)
                                {
                                    if (bidder.IsPass == 1)
                                        bidder.IsWinner = 1;
                                    else
                                        bidder.IsWinner = 0;
                                }
                            }




                            // Every matched bidder record is set to 符合, whatever its pass result.
                            bidder.State = (int)EvalBidState.符合;
                            // Each bidder is saved on its own, so an exception partway through
                            // leaves earlier rows updated.
                            bidderRecordBLL.Update(bidder);//让签到里面的评审与评标评选里面的是否中标一致
                        }

                    }
                    return "Y";
                }
                return "N";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// 重新开始评标、评审操作
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public string ReStartNode(string bidID)
        {
            try
            {
                BidSectionBLL sectionBLL = new BidSectionBLL();
                // A restart always begins from the SortNum 0 node of the lot.
                EvalNodeVM node = this.GetVMBySortNum(new EvalNodeDto { bidid = bidID, sortnum = 0 });
                // A lot ID that does not parse, or a missing node at SortNum 0, throws, and the
                // exception message is returned.
                BidSectionVM sectionvm = sectionBLL.GetVM(new System.Guid(bidID));
                node.CurrentBidSection = sectionvm;
                // The non-government restart runs on the SortNum 0 node, with the lot attached to
                // the node object.
                return this.ReStartNodeByNode(node);

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            
        }

        public ExpertEvalNodeVM GetNextExpertNode(ExpertEvalNodeVM experter)
        {
            try
            {
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                
                // A lot or expert with no nodes gives an empty list, and the method returns null.
                List<EvalNodeVM> nodeLst = this.GetListByExperter(new EvalNodeDto { bidid = experter.BidSectionID, expertid = experter.ExperterID }) as List<EvalNodeVM>;
                bool NextSection = false;
                //因为相应的list是排序过的，所以现进行判定，如果存在当前的环节设定为已提交申请
                //后续的环节，直接负责为下一个，知道末尾环节

                for (int i = 0; i < nodeLst.Count; i++)
                {
                    // The match includes the current node, so the row returned is for the current
                    // node itself, if the expert has one there.
                    if (nodeLst[i].ID == experter.EvalNodeID)
                    {
                        NextSection = true;
                    }

                    if (NextSection)
                    {
                        // The loop returns at the first match, so later nodes are never reached.
                        // Any exception, including a failed lookup, also gives null.
                        return expertEvalNodeBLL.GetVMByExperter(new ExpertEvalNodeDto
                        {
                             nodeid = nodeLst[i].ID,
                             experterid = experter.ExperterID
                        });
                    }
                }
                return null;
            }
            catch(Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// 获取评标的下一页内容
        /// </summary>
        /// <param name="experter"></param>
        /// <returns></returns>
        public string GetNextPageName(ExpertEvalNodeVM experter)
        {
            try
            {
                //当前没有设置评审中的环节，则继续获取
                ExpertEvalNodeVM currentNode = dal.GetCurrentNode(experter.BidSectionID, experter.ExperterID);
                if (currentNode != null)
                {
                    EvalNodeVM  nodeVM=  GetVM(Guid.Parse(currentNode.EvalNodeID));
                    // A null StepType or NoEvalModeType makes .Value throw. The exception message
                    // is then returned in place of a page name.
                    if (nodeVM.IsEvalStep == 1)
                    {
                        // The page name is the enum member name followed by SortNum, for example a
                        // step-type name plus "3". "Y" means the expert has no current node.
                        return Enum.GetName(typeof(StepType), nodeVM.StepType.Value)+nodeVM.SortNum.ToString();
                    }

                    return Enum.GetName(typeof(NoEvalModeType), nodeVM.NoEvalModeType.Value) + nodeVM.SortNum.ToString();

                }
                return "Y";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }




        /// <summary>
        /// 退回处理
        /// </summary>
        /// <param name="evalNodeDto"></param>
        /// <returns></returns>
        public string ReturnBackNode(EvalNodeDto evalNodeDto)
        {
            // The data layer's boolean becomes "Y" or "N".
            return dal.ReturnBackNode(evalNodeDto.experter, evalNodeDto.bidid)?"Y":"N";
        }

        /// <summary>
        /// 拒绝申请
        /// </summary>
        /// <param name="evalNodeDto"></param>
        /// <returns></returns>
        public string ReStartExpertNode(EvalNodeDto evalNodeDto)
        {
            // There is no try/catch. A missing next node, or an expert with no row on it, throws
            // to the caller.
            ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();

            // The expert is reset on the node after evalNodeDto.sortnum. That node and the
            // expert's row on it both go back to 未开始.
            EvalNodeVM currentNode = GetVMBySortNum(new EvalNodeDto
            {
                bidid = evalNodeDto.bidid,
                sortnum = evalNodeDto.sortnum+1

            });
            // For example, sortnum 2 resets this expert's row on the node at 3. The lookup does
            // not use IsGovPur.
            ExpertEvalNodeVM currentEvalNode = expertEvalNodeBLL.GetVMByExperter(new ExpertEvalNodeDto
            {
                nodeid = currentNode.ID,
                experterid = evalNodeDto.experter.ExperterID
            });
            
            currentEvalNode.EvalState = (int)EvalState.未开始;
            currentNode.EvalState = (int)EvalState.未开始;
            expertEvalNodeBLL.Update(currentEvalNode);
            Update(currentNode);
            return "Y";
        }

        /// <summary>
        /// 申请提前完成评审
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string AskForStartNode(EvalNodeDto dto)
        {
            try
            {
                bool result = false;
                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();

                // A lot with no process config throws on the next line, and the exception message
                // is returned.
                EvalProcessConfigVM processVm = processBLL.GetVMByBidID(dto.bidid);
                //如果为联合设定时

                if (processVm.ProcessType == (int)ProcessType.联合申请模式 && dto.experter != null)
                {
                    if (dto.lstExpertEvalNode != null && dto.lstExpertEvalNode.Count > 0)
                    {
                        foreach (ExpertEvalNodeVM model in dto.lstExpertEvalNode)
                        {
                            model.EvalState = (int)EvalState.评审中;
                        }
                    }
                    else {
                        dto.experter.EvalState = (int)EvalState.评审中;
                    }
                    // dto.node is saved as passed in, without changing its state, in this mode.
                    this.Update(dto.node);
                    if (dto.lstExpertEvalNode != null && dto.lstExpertEvalNode.Count > 0)
                    {
                        expertEvalNodeBLL.UpdateList(dto.lstExpertEvalNode);
                    }
                    else {
                        expertEvalNodeBLL.Update(dto.experter);
                    }

                    result = true;

                }
                else
                {
                    result = false;

                   if (dto.lstExpertEvalNode != null && dto.lstExpertEvalNode.Count > 0)
                    {
                        foreach (ExpertEvalNodeVM model in dto.lstExpertEvalNode)
                        {
                            model.EvalState = (int)EvalState.待确认;
                        }
                         result = expertEvalNodeBLL.UpdateList(dto.lstExpertEvalNode);
                    }else{
                      
                         dto.experter.EvalState = (int)EvalState.待确认;
                         result = expertEvalNodeBLL.Update(dto.experter);
                    }

                    // The update result is discarded. From here on result only tracks whether any
                    // expert on the node is still 未开始.
                    result = true;

                    // The node's rows are found through dto.experter even when a list of rows was
                    // passed, so dto.experter must not be null here.
                    List<ExpertEvalNodeVM> lstExpertevalnode = expertEvalNodeBLL.GetListByNodeID(dto.experter.EvalNodeID);
                    foreach (ExpertEvalNodeVM expertevalVm in lstExpertevalnode)
                    {
                        // The node is moved to 待确认 only when no expert on it is still 未开始.
                        if (expertevalVm.EvalState == (int)EvalState.未开始)
                            result = false;
                    }

                    if (result)
                    {
                        dto.node.EvalState = (int)EvalState.待确认;
                        this.Update(dto.node);
                    }
                }
                // "Y" is returned in both modes whatever the update results were.
                return "Y";

            }
            catch (Exception ex)
            {
                return ex.Message;;
            }
        }




        /// <summary>
        /// 开始环节管理
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string StartNode(EvalNodeDto dto)
        {
            // Closes the previous node and its expert rows, and then opens dto.node and its expert
            // rows. With expertid set, both steps are limited to that one expert. When dto.node is
            // at SortNum 0, no previous node is touched and the expert-record list stays empty.
            try
            {
                bool result = true;
                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                ExperterRecordBLL experterRecordBLL = new ExperterRecordBLL();
                RecordBLL recordBLL = new RecordBLL();

                SystemNodeBLL nodeBLL = new SystemNodeBLL();

                List<ExpertEvalNodeVM> lstExpertEvalNode = new List<ExpertEvalNodeVM>();
                List<ExperterRecordVM> lstExperter = new List<ExperterRecordVM>();
               
               



                // The previous node, SortNum - 1, is closed before the current node is opened. Its
                // expert rows become 已完成, limited to one expert when expertid is set, and the node
                // becomes 无需评审.
                if (dto.node != null && dto.node.SortNum > 0)
                {
                     // The previous node is SortNum - 1, looked up within the committee in
                     // government purchasing.
                     EvalNodeModel node_dal = dto.IsGovPur ? dal.GetVM(dto.bidid, (int)dto.node.SortNum - 1, dto.CommitteeType) : dal.GetVM(dto.bidid, (int)dto.node.SortNum - 1);
                     if (dto.IsGovPur)
                     { 
                             ExpertDto query_dto = new ExpertDto
                            {
                                BidSectionID = dto.bidid,
                                CommitteeType = dto.CommitteeType,
                                IsGovPur = dto.IsGovPur
                            };
                            lstExperter = recordBLL.GetSignInRecordByGovPur(query_dto);
                     }else{
                        lstExperter = recordBLL.GetSignInRecord(dto.bidid);
                    }
                    if (node_dal != null )
                    {
                        // Sign-in checks apply only when the whole committee is advanced. No
                        // avoidance request may still be pending, and the signed-in count must
                        // be odd and at least 3: 4 is refused as even, and 1 is refused as
                        // fewer than three. These messages return before the previous node is
                        // changed.
                        if (node_dal.NoEvalModeType == (int)NoEvalModeType.专家签到节点 && (dto.expertid == null || dto.expertid == ""))
                        {
                            List<ExperterRecordVM> lstExpertAsk = lstExperter.Where(a => a.EvalState == (int)EvalState.专家发起中).ToList();
                            if (lstExpertAsk.Count > 0)
                            {
                                return "还有未处理的专家回避申请!";
                            }

                            if (lstExperter.Count % 2 == 0)
                            {
                                return  "已签到专家不能为偶数!";
                            }
                            if (lstExperter.Count < 3)
                            {
                                return "已签到专家不能少于三位!";
                            }
                        }
                        // Previous-node rows become 已完成 regardless of their earlier state and are
                        // saved together.
                        lstExpertEvalNode = expertEvalNodeBLL.GetListByNodeID(node_dal.ID) as List<ExpertEvalNodeVM>;
                        if (dto.expertid != null && dto.expertid != "")
                        {
                            lstExpertEvalNode = lstExpertEvalNode.Where(l => l.ExperterID == dto.expertid).ToList();
                        }

                        foreach (ExpertEvalNodeVM expertEvalNode in lstExpertEvalNode)
                        {
                            expertEvalNode.EvalState = (int)EvalState.已完成;
                        }
                        expertEvalNodeBLL.UpdateList(lstExpertEvalNode);



                        if (result)
                        {
                            node_dal.EvalState = (int)EvalState.无需评审;
                            EvalNodeVM VM = node_dal.ToModel<EvalNodeModel, EvalNodeVM>();
                            this.Update(VM);
                        }

                        if (node_dal.NoEvalModeType == (int)NoEvalModeType.专家签到节点)
                        {
                            // After the sign-in node, the lot's 提交成交通知书 system node is ended.
                            SystemNodeVM currentNode = nodeBLL.GetNodeListByBidSection(dto.bidid).Where(a => a.NodeType == (int)SysNodeEnum.提交成交通知书).FirstOrDefault();
                            nodeBLL.EndSysNode(currentNode);
                        }
                    }
                }
                

                #region "当前环节的处理"

                if (result)
                {
                    // A null dto.node throws here, and the exception message is returned.
                    lstExpertEvalNode = expertEvalNodeBLL.GetListByNodeID(dto.node.ID) as List<ExpertEvalNodeVM>;
                    dto.node.EvalState = (int)EvalState.评审中;
                    this.Update(dto.node);
                    // Compliance steps receive their default item values each time the node is
                    // started.
                    if (dto.node.StepType == (int)StepType.符合性审查)
                    {
                        // Compliance steps get default per-item values before experts start.
                        dal.InsertDefaultMeetValue(dto.bidid, dto.node.EvalStepID); //因评审类型更多，默认全部为无需评审
                    }

                    //表示只能对某一个专家进行操作
                    if (dto.expertid != null && dto.expertid != "")
                    {
                        lstExpertEvalNode = lstExpertEvalNode.Where(l => l.ExperterID == dto.expertid).ToList();
                    }



                    //将专家和当前节点的专家从未达到日，变更为开始提醒
                    if (dto.expertid != null && dto.expertid != "")
                    {
                        lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                    }
                       
                    foreach (ExpertEvalNodeVM expertEvalNode in lstExpertEvalNode)
                    {
                        expertEvalNode.EvalState = (int)EvalState.评审中;
                    }
                    expertEvalNodeBLL.UpdateList(lstExpertEvalNode);


                        // Only expert records loaded in the previous-node step are updated. At
                        // SortNum 0 this list is empty, so no expert record moves to the new node.
                        foreach (ExperterRecordVM experter in lstExperter)
                        {
                            experter.EvalNodeStepID = dto.node.ID;
                            experter.EvalState = (int)EvalState.已提示;
                        }

                        experterRecordBLL.UpdateList(lstExperter);



                }


                #endregion


                return "Y";
            }
            catch (Exception ex)
            {
                // Changes saved before an exception remain stored, so a failure can leave the
                // previous node closed while the current node is still unopened.
                return  ex.Message;

            }
        }

        /// <summary>
        /// 开始大纲的过程
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public string StartNodeForTenderee(string bidSectionID)
        {

            try
            {
                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                ExperterRecordBLL experterRecordBLL = new ExperterRecordBLL();
                RecordBLL recordBLL = new RecordBLL();

                SystemNodeBLL nodeBLL = new SystemNodeBLL();

                List<ExpertEvalNodeVM> lstExpertEvalNode = new List<ExpertEvalNodeVM>();
                List<ExperterRecordVM> lstExperter = new List<ExperterRecordVM>();

                // The node at SortNum 0 is closed and all custom evaluation steps are opened
                // together, rather than one at a time.
                var existTenderItem = dal.GetVM(bidSectionID, 0);
                // The SortNum 0 lookup does not use a committee.
                if(existTenderItem != null)
                {
                    existTenderItem.EvalState = (int)EvalState.无需评审;
                    EvalNodeVM node_temp = existTenderItem.ToModel<EvalNodeModel, EvalNodeVM>();
                   
                    this.Update(node_temp);

                    // The 提交成交通知书 system node is ended only when a SortNum 0 node exists.
                    SystemNodeVM currentNode = nodeBLL.GetNodeListByBidSection(bidSectionID).Where(a => a.NodeType == (int)SysNodeEnum.提交成交通知书).FirstOrDefault();
                    nodeBLL.EndSysNode(currentNode);

                }

                List<EvalNodeVM> lstNode = this.GetList(bidSectionID).ToList<EvalNodeVM>();
                // Only custom evaluation steps are opened. Non-step nodes keep their state.
                lstNode = lstNode.Where(a => a.IsEvalStep == (int)IsEvalStep.自定义环节).ToList();

                foreach (EvalNodeVM model in lstNode)
                {
                    model.EvalState = (int)EvalState.评审中;

                }
                this.UpdateList(lstNode);

                return "Y";
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }

        /// <summary>
        /// 开始大纲的过程
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string StartNodeForExpert(EvalNodeDto dto)
        {

            // Marks this expert's rows on dto.node as 已完成, closes the node once every expert has
            // finished, opens the single-source review node once all steps are done, and then
            // moves the expert to the next node. When every row of the expert is finished, the
            // expert's sign-in record is set to 已退场.
            try
            {
                bool result = true;
                EvalProcessConfigBLL processBLL = new EvalProcessConfigBLL();
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                ExperterRecordBLL experterRecordBLL = new ExperterRecordBLL();
                RecordBLL recordBLL = new RecordBLL();

                SystemNodeBLL nodeBLL = new SystemNodeBLL();

                List<ExpertEvalNodeVM> lstExpertEvalNode = new List<ExpertEvalNodeVM>();
                List<ExperterRecordVM> lstExperter = new List<ExperterRecordVM>();

                ExpertEvalNodeVM currExpertNodeVM = new ExpertEvalNodeVM();

                if (result)
                {
                    //当前环节设置为已完成

                    ExpertEvalNodeDto t = new ExpertEvalNodeDto();
                    t.experterid = dto.expertid;
                    t.bidid = dto.bidid;

                    // All of the expert's rows in the lot are loaded. The next-node search below
                    // walks this same list.
                    var expertEvalNodeLst = expertEvalNodeBLL.GetListByExpertID(t);
                    // Only this expert's rows for the finished node are marked 已完成. The first such
                    // row then serves as the reference for the checks below.
                    lstExpertEvalNode = expertEvalNodeLst.Where(l => l.EvalNodeID == dto.node.ID).ToList();

                    // Null when the expert has no row on the node. The lookup below then throws,
                    // and the exception message is returned.
                    currExpertNodeVM = lstExpertEvalNode.FirstOrDefault();
                    
                    foreach (ExpertEvalNodeVM expertEvalNode in lstExpertEvalNode)
                    {
                        expertEvalNode.EvalState = (int)EvalState.已完成;
                    }
                    expertEvalNodeBLL.UpdateList(lstExpertEvalNode);


                    //判断中间的节点是否都已经完成

                    bool isAllFinish = true;
                    // The current row is skipped here because it was just set to 已完成 in memory.
                    var queryEvalNodeLst = expertEvalNodeBLL.GetListByNodeID(currExpertNodeVM.EvalNodeID);
                    foreach (ExpertEvalNodeVM expertEvalNode in queryEvalNodeLst)
                    {
                        if (expertEvalNode.ID == currExpertNodeVM.ID) continue;

                        if (expertEvalNode.EvalState != (int)EvalState.已完成)
                            isAllFinish = false;
                    }

                    if (isAllFinish)
                    {

                        EvalNodeVM evalNodeNum = GetVM(Guid.Parse(currExpertNodeVM.EvalNodeID));

                        // The node moves to 已完成 only from 评审中. A node in any other state keeps it.
                        if (evalNodeNum.EvalState == (int)EvalState.评审中)
                        {
                            evalNodeNum.EvalState = (int)EvalState.已完成;
                            this.Update(evalNodeNum);
                        }
                    }



                    //评审环节全部完成，则开启后续节点
                    bool isLast = true;
                    List<EvalNodeVM> listNode = this.GetList(dto.bidid).ToList();
                    // Evaluation steps are the nodes with IsEvalStep 1.
                    List<EvalNodeVM> lstEvel = listNode.Where(a => a.IsEvalStep == 1).ToList();
                    foreach (EvalNodeVM evelNode in lstEvel)
                    {
                        // Once every evaluation step is 已完成 or 无需评审, the single-source review node
                        // is opened, if there is one.
                        if (evelNode.EvalState != (int)EvalState.已完成 && evelNode.EvalState != (int)EvalState.无需评审)
                            isLast = false;
                    }

                    if (isLast)
                    {
                        EvalNodeVM currnode = listNode.Where(a => a.NoEvalModeType == (int)NoEvalModeType.单一来源审核节点).FirstOrDefault();
                        if(currnode != null)
                        {
                            currnode.EvalState = (int)EvalState.评审中;
                            this.Update(currnode);
                        }
                    }

                    //获取专家的下一个环节
                    ExpertEvalNodeVM nextExpertNodeVM = null;
                    // The next node is the one after the current row in this expert's list. If
                    // that node is already running or done, the fallback below picks the lowest
                    // SortNum waiting node, then the lowest running node, then the highest
                    // finished node.
                    int nextIndex = expertEvalNodeLst.IndexOf(currExpertNodeVM) + 1;
                    // IndexOf finds the current row because it came from this same list. For
                    // example, the row at index 2 of 5 makes index 3 the next one. The last row
                    // leaves nextExpertNodeVM null, and the expert goes straight to the sign-out
                    // check.
                    if (nextIndex < expertEvalNodeLst.Count)
                    {
                        nextExpertNodeVM = expertEvalNodeLst[nextIndex];
                    }

                    if (nextExpertNodeVM != null)
                    {
                        if (nextExpertNodeVM.EvalState == (int)EvalState.未开始 || nextExpertNodeVM.EvalState == (int)EvalState.待确认)
                        {
                            EvalNodeModel evalNode_curNode = dal.GetModel(Guid.Parse(nextExpertNodeVM.EvalNodeID));
                            if (evalNode_curNode != null && evalNode_curNode.StepType == (int)StepType.符合性审查)
                            {
                                // The compliance defaults are inserted before the expert's next
                                // row is opened.
                                dal.InsertDefaultMeetValue(dto.bidid, evalNode_curNode.EvalStepID); //因评审类型更多，默认全部为无需评审
                            }

                            nextExpertNodeVM.EvalState = (int)EvalState.评审中;
                            expertEvalNodeBLL.Update(nextExpertNodeVM);

                            // With no expert ID, every signed-in expert is pointed at the opened
                            // node.
                            lstExperter = recordBLL.GetSignInRecord(dto.bidid);
                            if (dto.expertid != null && dto.expertid != "")
                            {
                                lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                            }
                            foreach (ExperterRecordVM experter in lstExperter)
                            {
                                experter.EvalNodeStepID = nextExpertNodeVM.EvalNodeID;
                                experter.EvalState = (int)EvalState.已提示;
                            }

                            experterRecordBLL.UpdateList(lstExperter);
                        }
                        else
                        {
                            lstExperter = recordBLL.GetSignInRecord(dto.bidid);
                            // Rows are reloaded so that the fallback search sees the states saved
                            // above.
                            expertEvalNodeLst = expertEvalNodeBLL.GetListByExpertID(t);

                            ExpertEvalNodeVM currExpertNodeVMWait = (from q in expertEvalNodeLst
                                                                     where q.EvalState == (int)EvalState.未开始 || q.EvalState == (int)EvalState.待确认
                                                                     orderby q.SortNum
                                                                     select q).FirstOrDefault();

                            if (currExpertNodeVMWait != null)
                            {
                                EvalNodeModel evalNode = dal.GetModel(Guid.Parse(currExpertNodeVMWait.EvalNodeID));
                                if (evalNode != null && evalNode.StepType == (int)StepType.符合性审查)
                                {
                                    dal.InsertDefaultMeetValue(dto.bidid, evalNode.EvalStepID); //因评审类型更多，默认全部为无需评审
                                }
                                currExpertNodeVMWait.EvalState = (int)EvalState.评审中;
                                expertEvalNodeBLL.Update(currExpertNodeVMWait);

                                if (dto.expertid != null && dto.expertid != "")
                                {
                                    lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                                }
                                foreach (ExperterRecordVM experter in lstExperter)
                                {
                                    experter.EvalNodeStepID = currExpertNodeVMWait.EvalNodeID;
                                    experter.EvalState = (int)EvalState.已提示;
                                }

                                experterRecordBLL.UpdateList(lstExperter);
                                // Every fallback branch returns early and skips the sign-out
                                // check. Only the direct next-node path, or no path at all,
                                // reaches it.
                                return "Y";
                            }

                            ExpertEvalNodeVM currExpertNodeVMReview = (from q in expertEvalNodeLst
                                                                       where q.EvalState == (int)EvalState.评审中
                                                                       orderby q.SortNum
                                                                       select q).FirstOrDefault();

                            if (currExpertNodeVMReview != null)
                            {
                                if (dto.expertid != null && dto.expertid != "")
                                {
                                    lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                                }

                                foreach (ExperterRecordVM experter in lstExperter)
                                {
                                    experter.EvalNodeStepID = currExpertNodeVMReview.EvalNodeID;
                                    experter.EvalState = (int)EvalState.已提示;
                                }

                                experterRecordBLL.UpdateList(lstExperter);
                                return "Y";
                            }

                            ExpertEvalNodeVM currExpertNodeVMDone = (from q in expertEvalNodeLst
                                                                     where q.EvalState == (int)EvalState.已完成 || q.EvalState == (int)EvalState.无需评审
                                                                     orderby q.SortNum descending
                                                                     select q).FirstOrDefault();

                            if (currExpertNodeVMDone != null)
                            {
                                if (dto.expertid != null && dto.expertid != "")
                                {
                                    lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                                }

                                foreach (ExperterRecordVM experter in lstExperter)
                                {
                                    experter.EvalNodeStepID = currExpertNodeVMDone.EvalNodeID;
                                    experter.EvalState = (int)EvalState.已提示;
                                }

                                experterRecordBLL.UpdateList(lstExperter);
                                return "Y";
                            }
                        }
                    }

                    //评标环节完成，开始处理专家的签退
                    expertEvalNodeLst = expertEvalNodeBLL.GetListByExpertID(t);

                    // expertEvalNodeLst was reloaded just above, so this check sees the saved
                    // states.
                    bool IsTure = true;
                    // The expert is marked as having left only when all of the expert's rows are
                    // 已完成 or 无需评审.
                    foreach (ExpertEvalNodeVM expertEvalNode in expertEvalNodeLst)
                    {
                        if (expertEvalNode.EvalState != (int)EvalState.已完成 && expertEvalNode.EvalState != (int)EvalState.无需评审)
                            IsTure = false;
                    }

                    if (IsTure)
                    {
                        lstExperter = recordBLL.GetSignInRecord(dto.bidid);
                        if (dto.expertid != null && dto.expertid != "")
                        {
                            lstExperter = lstExperter.Where(l => l.ExperterID == dto.expertid).ToList();
                        }
                        foreach (ExperterRecordVM experter in lstExperter)
                        {
                            // With no expert ID, every signed-in expert in the lot is set to 已退场.
                            experter.EvalState = (int)EvalState.已退场;
                        }

                        experterRecordBLL.UpdateList(lstExperter);
                    }
                }

                return "Y";
            }
            catch (Exception ex)
            {
                return  ex.Message;

            }
        }

        /// <summary>
        /// 申请完成时的默认操作
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public string AskForFinishNode(EvalNodeDto dto)
        {
            try
            {
                ExpertEvalNodeVM expertNodeVM = dto.experter;
                // Guid.Parse throws for an expert row without a valid node ID, and the exception
                // message is returned.
                EvalNodeVM node = this.GetVM(Guid.Parse(expertNodeVM.EvalNodeID));
                dto.node = node;
                // A row still at 未开始 cannot be finished, and neither can a row whose node no
                // longer exists.
                if (expertNodeVM.EvalState == (int)EvalState.未开始 || node ==null) return "数据异常，请刷新后重新提交";

                BidSectionBLL secitonBLL = new BidSectionBLL();
                // A missing lot throws on the next line, and the exception message is returned.
                BidSectionVM sectionVM = secitonBLL.GetVM(Guid.Parse(dto.bidid));

                // A lot with EvalState 0 is treated as paused and blocks finishing.
                if (sectionVM.EvalState == 0)
                {
                    return "项目已经暂停，无法继续操作！";
                }
                expertNodeVM.EvalState = (int)EvalState.已完成;
                ExpertEvalNodeBLL expertEvalNodeBLL = new ExpertEvalNodeBLL();
                // This expert's row is saved as 已完成 before the other experts are checked.
                expertEvalNodeBLL.Update(expertNodeVM);

                //然后在另外个环境下判定当前环节的专家是否全部完成
                bool isallfinish = true;
          
                var expertEvalNodeLst = expertEvalNodeBLL.GetListByNodeID(expertNodeVM.EvalNodeID);

                foreach (ExpertEvalNodeVM expert in expertEvalNodeLst)
                {
                    // The expert's own row is skipped because it was just updated, so only the
                    // other experts decide whether the node is complete.
                    if (expert.ID == expertNodeVM.ID) continue;

                    if (expert.EvalState != (int)EvalState.已完成) 
                        isallfinish = false;
                }

                if (isallfinish)
                {
                    //设定为环节开始

                    if (node.SortNum != 0)
                    {
                        // A finished node at SortNum 0 opens nothing here. Otherwise the node at
                        // SortNum + 1 and all its expert rows move to 待确认. For example, finishing
                        // node 2 moves node 3 to 待确认. A missing next node throws, after this
                        // expert's row is already saved.
                        EvalNodeDto dtos = new EvalNodeDto
                        {
                            bidid = node.BidSectionID,
                            sortnum = node.SortNum.Value + 1
                        };

                        EvalNodeVM query_node = GetVMBySortNum(dtos);
                        List<ExpertEvalNodeVM> lstExpertEvalNode = expertEvalNodeBLL.GetListByNodeID(query_node.ID) as List<ExpertEvalNodeVM>;
                        
                        foreach (ExpertEvalNodeVM model in lstExpertEvalNode)
                        {
                            model.EvalState = (int)EvalState.待确认;
                        
                        }
                        // All rows of the next node are saved together, before the node itself.
                        expertEvalNodeBLL.UpdateList(lstExpertEvalNode);
                        query_node.EvalState = (int)EvalState.待确认;
                        this.Update(query_node);

                    }

                }

                return  "Y";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

       /// <summary>
       /// 发起设定为环节不可修改
       /// </summary>
        /// <param name="bidsectionID"></param>
       /// <returns></returns>
        public bool SetEvalNodeFreee(string bidsectionID)
        { 
            // Passes the lot ID straight to the data layer and returns its boolean.
            return dal.SetEvalNodeFreee(bidsectionID);
        }


        public EvalNodeVM GetCurrentNode(string bidsectionID)
        {
            // This overload takes only the lot. The overload with an expert is used in
            // GetNextPageName.
            return dal.GetCurrentNode(bidsectionID);
        }

        /// <summary>
        /// 同步第三方系统的数据
        /// </summary>
        /// <param name="lstScore"></param>
        /// <returns></returns>
        public bool ImportEvalItemBidderScore(List<SyncEvalItemScore> lstScore)
        {
            // The list is passed unchanged to the data layer, which does the import.
            return dal.ImportEvalItemBidderScore(lstScore);
        }

        public bool SyncEvalItemBidderScore(SyncBidderScoreModel model)
        {
            // The model is passed unchanged to the data layer, and its boolean is returned.
            return dal.SyncEvalItemBidderScore(model);
        }



    }
}
