/*
 * Business layer for the node tree of a bid section. BatchInsert builds a fixed default tree of
 * eight top-level nodes, each with its own child list, and hands the whole set to the data layer
 * in one batch insert. Every other method passes its argument straight to IBidNodeDAL and returns
 * the result unchanged. The data layer is fixed at construction, either injected or a new
 * BidNodeDAL, and it is the only state. BatchInsert reads just two DTO members: bidsectionid,
 * which is copied to every node and child, and sourceid, whose presence picks the initial NodeSate
 * values.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class BidNodeBLL : IBidNodeBLL
    {
        /// <summary>
        /// Set only by the constructors and read by every method. No method checks it for null, so
        /// an injected null throws on first use.
        /// </summary>
        private readonly IBidNodeDAL dal;

        /// <summary>
        /// Takes the data layer from the caller, so any IBidNodeDAL can be supplied in place of the
        /// default.
        /// </summary>
        public BidNodeBLL(IBidNodeDAL _dal)
        {
            this.dal = _dal;
        }

        /// <summary>
        /// Default wiring creates its own BidNodeDAL, so each instance built this way has a
        /// separate data-layer object.
        /// </summary>
        public BidNodeBLL()
        {
            this.dal = new BidNodeDAL();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidNodeControlVM GetBidNode(BidNodeControlVM vm)
        {
           return dal.GetBidNode(vm);
        }
        /// <summary>
        /// 是否存在该节点信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool IsHaveNode(BidNodeControlVM vm)
        {
            return dal.IsHaveNode(vm);
        }

        /// <summary>
        /// 批量插入(数据集)
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool BatchInsert(BidNodeDto dto)
        {
            // Builds the default tree in display order: top-level NodeSortID runs 1 to 8, and each
            // child list restarts at 1. EvalNodeType does not follow the sort order everywhere:
            // the node sorted 4 has type 4 and the node sorted 5 has type 3. Each state that
            // depends on dto.sourceid uses string.IsNullOrEmpty, so null and an empty string give
            // the same tree. For example, with sourceid null PROJECTINFO starts at 1 and
            // BIDDERMANAGE at 0, while with any non-empty sourceid both start at 3.
            List<BidNodeControlVM> list = new List<BidNodeControlVM>() {
             new BidNodeControlVM{ 
               // Every node and child gets a new Guid string. BatchInsert does not call
               // IsHaveNode, so repeated calls for one section each build a fresh set with new
               // IDs. These IDs are what the loop below copies into the children's ParentNodeID.
               ID=Guid.NewGuid().ToString(),
                BidSectionID=dto.bidsectionid,
              NodeName="HomePage",
              NodeSate=2,
              NodeSortID=1,
              NodeChinese="首页",
              EvalNodeType=0,
              NodeChildrenList=new List<BidNodeChildrenVM>()
              
            },
              new BidNodeControlVM{ 
               ID=Guid.NewGuid().ToString(),
               NodeSortID=2,
              BidSectionID=dto.bidsectionid,
              NodeName="BIDOPENPREPARE",
              EvalNodeType=1,
              NodeSate= string.IsNullOrEmpty(dto.sourceid)==true?1:3,
              NodeChinese="开标准备",
               NodeChildrenList=new List<BidNodeChildrenVM>()
              {
                  new BidNodeChildrenVM
                  { 
                    // Children are created without ParentNodeID or BidSectionID. Both are filled
                    // in after the list is complete, because a parent's ID cannot be referenced
                    // inside its own object initializer.
                    ID=Guid.NewGuid().ToString(),
                    NodeSortID=1,
                    NodeName="PROJECTINFO",
                   NodeSate= string.IsNullOrEmpty(dto.sourceid)==true?1:3,
                     NodeChinese="项目基本信息"
                  },
                  new BidNodeChildrenVM
                  {  
                     ID=Guid.NewGuid().ToString(),
                       NodeSortID=2,
                        NodeName="BIDDERMANAGE",
                   NodeSate= string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                        NodeChinese="投标人管理"
                  },
                   new BidNodeChildrenVM
                  {  
                     ID=Guid.NewGuid().ToString(),
                      NodeSortID=3,  
                      NodeName="BuildEvaler".ToUpper(),
                 NodeSate= string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                      NodeChinese="组建评标委员会"
                  },
       
                  
                  
              }
            },
                  new BidNodeControlVM{ 
                   ID=Guid.NewGuid().ToString(),
                       BidSectionID=dto.bidsectionid,
                      NodeSortID=3,
                      NodeName="STEPBIDOPENSET".ToUpper(),
                      EvalNodeType=2,
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                      NodeChinese="开标设置",
                      NodeChildrenList=new List<BidNodeChildrenVM>()
                      {
                           new BidNodeChildrenVM
                     { 
                       // STEPBIDOPENSET has a single child, and its state follows the parent's: 0
                       // without a sourceid and 3 with one.
                       ID=Guid.NewGuid().ToString(),
                             NodeSortID=1,
                         NodeName="OpenList".ToUpper(),
                           NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                         NodeChinese="开标一览表"
                     },
                        }
                  },
                   new BidNodeControlVM{ 
                     ID=Guid.NewGuid().ToString(),
                      BidSectionID=dto.bidsectionid,
                      NodeSortID=4,
                      NodeName="STEPBIDEVALSET".ToUpper(),
                      EvalNodeType=4,
                      NodeSate= string.IsNullOrEmpty(dto.sourceid)==true?0:1,
                      NodeChinese="评标设置",
                        NodeChildrenList=new List<BidNodeChildrenVM>()
                      {
                                new BidNodeChildrenVM{
                               // Under STEPBIDEVALSET only this first child changes with sourceid,
                               // taking 0 or 1 to match the parent. The other two children start
                               // at 0 either way.
                               ID=Guid.NewGuid().ToString(),
                               NodeSortID=1,
                                NodeName="BidEvalMethodSet".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:1,
                 NodeChinese="评标办法设置",
                 },
                                   new BidNodeChildrenVM{
                                  ID=Guid.NewGuid().ToString(),
                               NodeSortID=2,
                 NodeName="BidEvalItemSet".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:0,
                  NodeChinese="评审项设置"
                  },
                                      new BidNodeChildrenVM{
                                     ID=Guid.NewGuid().ToString(),
                               NodeSortID=3,
                 NodeName="BidEvalStepManage".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:0,
                  NodeChinese="评标步骤管理"
                  },
                      }
                  },
                      new BidNodeControlVM{
                     ID=Guid.NewGuid().ToString(),
                      NodeSortID=5,
                      BidSectionID=dto.bidsectionid,
                      NodeName="STEPBIDOPEN",
                      EvalNodeType=3,
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                     NodeChinese="开标",
                       NodeChildrenList=new List<BidNodeChildrenVM>()
                      {
                                 new BidNodeChildrenVM{
                                 // Under STEPBIDOPEN the agenda child differs from its siblings:
                                 // without a sourceid it starts at 2 rather than 0. With a
                                 // sourceid all three children start at 3.
                                 ID=Guid.NewGuid().ToString(),
                                   NodeSortID=1,
                 NodeName="BIdderSign".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                  NodeChinese="投标人签到",
                  },
                      new BidNodeChildrenVM{
                       ID=Guid.NewGuid().ToString(),
                 NodeSortID=2,
                 NodeName="agenda".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?2:3,
                  NodeChinese="开标议程",
                  },
                       new BidNodeChildrenVM{
                       ID=Guid.NewGuid().ToString(),
                   NodeSortID=3,
                 NodeName="BidPublish".ToUpper(),
                      NodeSate=string.IsNullOrEmpty(dto.sourceid)==true?0:3,
                  NodeChinese="唱标",
                  },
                      }
                  },
                     new BidNodeControlVM{
                     ID=Guid.NewGuid().ToString(),
                     NodeSortID=6,
                     BidSectionID=dto.bidsectionid,
                      NodeName="STEPBIDEVAL".ToUpper(),
                      NodeSate=0,
                     NodeChinese="评标",
                      EvalNodeType=5,
                      NodeChildrenList=new List<BidNodeChildrenVM>()
                      {
                                 new BidNodeChildrenVM{
                                 // From STEPBIDEVAL onward every node and child state is fixed at
                                 // 0 and ignores sourceid, just as HomePage is fixed at 2.
                                 ID=Guid.NewGuid().ToString(),
                                   NodeSortID=1,
                 NodeName="ExpertEvalSchedule".ToUpper(),
                      NodeSate=0,
                  NodeChinese="专家评审进度",
                  },
                      new BidNodeChildrenVM{
                       ID=Guid.NewGuid().ToString(),
                 NodeSortID=2,
                 NodeName="ExpertEvalResult".ToUpper(),
                      NodeSate=0,
                  NodeChinese="专家评审结果",
                  }
                      }
                  },
                      new BidNodeControlVM{
                     ID=Guid.NewGuid().ToString(),
                     NodeSortID=7,
                     BidSectionID=dto.bidsectionid,
                      NodeName="STEPBIDREPORT".ToUpper(),
                      NodeSate=0,
                     NodeChinese="评标报告",
                      EvalNodeType=6,
                     NodeChildrenList=new List<BidNodeChildrenVM>()
                      {
                        new BidNodeChildrenVM{
                       ID=Guid.NewGuid().ToString(),
                       NodeSortID=1,
                 NodeName="UploadREPORT".ToUpper(),
                      NodeSate=0,
                  NodeChinese="生成并上传评标报告",
                  }
                      }
                  },
                         new BidNodeControlVM{ 
                     ID=Guid.NewGuid().ToString(),
                       BidSectionID=dto.bidsectionid,
                      NodeSortID=8,
                      NodeName="STEPFILE".ToUpper(),
                      NodeSate=0,
                      NodeChinese="归档",
                       EvalNodeType=7,
                       NodeChildrenList=new List<BidNodeChildrenVM>()
                }
             
          
         };
            // This second pass links each child to its parent by copying the parent's generated ID
            // and section ID onto every child. STEPFILE has an empty child list, so the inner loop
            // does nothing for it. NodeChildrenList is never null here, because every node in the
            // list initializes it.
            foreach (BidNodeControlVM node in list)
            {
                foreach (BidNodeChildrenVM child in node.NodeChildrenList)
                {
                    child.ParentNodeID = node.ID;
                    // Children take the section from their parent, so they always match it even
                    // though the initializers set BidSectionID only on top-level nodes.
                    child.BidSectionID = node.BidSectionID;
                }
            }
            // The whole tree, eight parents with their children attached, is passed in one call.
            // The DAL's boolean result is returned unchanged.
            return dal.BatchInsert(list);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateNode(BidNodeControlVM vm)
        {
          return dal.UpdateNode(vm);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <returns></returns>
        public List<BidNodeControlVM> GetList(string sectionID)
        {
            // sectionID is passed through as given; null or empty is not rejected here.
            return dal.GetList(sectionID);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidNodeChildrenVM GetModel(BidNodeChildrenVM vm)
        {
            return dal.GetModel(vm);
        }

        /// <summary>
        /// 查询节点下子节点对象列表
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<BidNodeChildrenVM> GetBidNodeChildrenList(string parentId)
        {
            return dal.GetBidNodeChildrenList(parentId);
        }

        /// <summary>
        /// pc端获取当前节点信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidNodeChildrenVM GetNodeChildrenByID(BidNodeChildrenVM vm)
        {
            return dal.GetNodeChildrenByID(vm);
        }

        /// <summary>
        /// 通过ID删除动态节点
        /// </summary>
        /// <returns></returns>
        public bool DeleteByDynamicIDs(string[] ids)
        {
            // The ids array goes to the DAL unchanged; a null or empty array is not checked here.
            return dal.DeleteByDynamicIDs(ids);
        }
    }
}
