/*
 * Bidder–attachment link records are handled by delegating to an IBidderAttachDAL, which maps
 * BidderAttachVM to and from BidderAttachModel for insert, update and single lookup. Deletes go
 * straight through, either by link id or, in MultiDeleteByAttachmentID, by the ids of the
 * attachments the links refer to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 投标人附件关系
    /// </summary>
    public class BidderAttachBLL : IBidderAttachBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IBidderAttachDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public BidderAttachBLL(IBidderAttachDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BidderAttachBLL()
        {
            dal = new BidderAttachDAL();
        }

        public bool Insert(BidderAttachVM viewModel)
        {
            Model.BidderAttachModel model = viewModel.ToModel<ViewModel.BidderAttachVM, BidderAttachModel>();
            return dal.Insert(model);
        }

        public bool Update(BidderAttachVM viewModel)
        {
            Model.BidderAttachModel model = viewModel.ToModel<ViewModel.BidderAttachVM, BidderAttachModel>();
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public bool MultiDeleteByAttachmentID(string[] ids)
        {
            // The ids here name attachments, not the link records that MultiDelete takes.
            return dal.MultiDeleteByAttachmentID(ids);
        }

        public BidderAttachVM GetVM(Guid id)
        {
            BidderAttachModel model = dal.GetModel(id);
            // Returns null when the DAL finds no link for the id.
            if (model != null)
                return model.ToModel<Model.BidderAttachModel, BidderAttachVM>();
            return null;
        }


        /// <summary>
        /// 获取投标附件
        /// </summary>
        /// <param name="dto">标段ID、投标人ID及文件类型</param>
        /// <returns></returns>
        public List<BidderAttachVM> GetBidderAttachDtoByBidID(AttachmentDto dto)
        {
            // ToList copies the DAL's sequence into a new list. If the DAL returned null, ToList
            // would throw ArgumentNullException rather than return an empty list.
            return dal.GetBidderAttachList(dto.SectionSourceID, dto.BidderID, dto.FileType).ToList();
        }
    }
}
