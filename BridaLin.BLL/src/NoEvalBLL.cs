using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 不评审环节、不评审结果及招标文件附件BLL层实现
    /// </summary>
    public class NoEvalBLL : BridaLin.IBLL.INoEvalBLL
    {
        private readonly INoEvalDAL dal;

        /// <summary>
        /// 构造函数（注入数据层）
        /// </summary>
        public NoEvalBLL(INoEvalDAL _dal)
        {
            this.dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NoEvalBLL()
        {
            this.dal = new NoEvalDAL();
        }

        /// <summary>
        /// 批量删除不评审环节
        /// </summary>
        public bool MultiStepDelete(string[] ids)
        {
            return dal.MultiStepDelete(ids);
        }

        /// <summary>
        /// 获取一个不评审环节
        /// </summary>
        public NoevalStepVM GetVM(Guid id)
        {
            NoevalStepModel model = dal.GetModel(id);
            if (model != null)
            {
                return model.ToModel<NoevalStepModel, NoevalStepVM>();
            }
            return null;
        }

        /// <summary>
        /// 获取企业的不评审环节列表
        /// </summary>
        public List<NoevalStepVM> GetList(string id)
        {
            return dal.GetList(id);
        }

        /// <summary>
        /// 清除专家的不评审结果
        /// </summary>
        public bool ClearByExperter(string experter)
        {
            return dal.ClearByExperter(experter);
        }

        /// <summary>
        /// 获取一条不评审结果
        /// </summary>
        public NoevalresultVM Get(Guid id)
        {
            NoevalresultModel model = dal.Get(id);
            if (model != null)
            {
                return model.ToModel<NoevalresultModel, NoevalresultVM>();
            }
            return null;
        }

        /// <summary>
        /// 按条件获取不评审结果
        /// </summary>
        public List<NoevalresultModel> GetNoevalresult(string sql)
        {
            return dal.GetNoevalresult(sql);
        }

        /// <summary>
        /// 获取评标节点的不评审结果（含投标人、专家、节点名称）
        /// </summary>
        public List<NoevalresultVM> GetNoevalresultList(string nodeId)
        {
            return dal.GetNoevalresultList(nodeId);
        }

        /// <summary>
        /// 获取评标节点的不评审结果（表格形式）
        /// </summary>
        public DataTable GetNoevalresultByNodeD(string nodeId)
        {
            return ModelToVMHelpers.ConvertToDataTable(dal.GetNoevalresultList(nodeId));
        }

        /// <summary>
        /// 获取标段招标文件中的附件（未删除的，新上传的在前）
        /// </summary>
        public List<AttachmentVM> GetTemplateAttachmentList(AttachDto dto)
        {
            return dal.GetTemplateAttachmentList(dto.SectionSourceID, dto.AttFileType);
        }

        /// <summary>
        /// 新增招标文件附件
        /// </summary>
        public bool InsertTemplateAttachment(TendFileAttachDto dto)
        {
            return dal.InsertTemplateAttachment(dto);
        }

        /// <summary>
        /// 删除招标文件附件（标记删除）
        /// </summary>
        public bool DelTemplateAttach(string id)
        {
            return dal.DelTemplateAttach(id);
        }

        /// <summary>
        /// 按招标项目、标段、文件类型、投标人获取附件
        /// </summary>
        public List<AttachmentVM> GetAttachmentListByDto(AttachDto dto)
        {
            return dal.GetAttachmentListByDto(dto.TenderProjectID, dto.SectionSourceID, dto.AttFileType, dto.bidderID);
        }

        /// <summary>
        /// 批量保存投标人的评标办法响应
        /// </summary>
        public bool BatchInsertResponse(List<MethodResponseVM> lst)
        {
            return dal.BatchInsertResponse(lst);
        }

        /// <summary>
        /// 投标人标书入库
        /// </summary>
        public bool AddBidderAtt(BidderAttachVM bidderAtt)
        {
            return dal.AddBidderAtt(bidderAtt);
        }
    }
}
