/*
 * Attachment business logic sits over an IAttachmentDAL. Inserts, updates and single reads convert
 * between AttachmentVM and AttachmentModel with the ToModel extension. Most query and batch-update
 * calls pass view models straight to the DAL and return what it gives. The DAL is either injected
 * or created as AttachmentDAL by the parameterless constructor, and it is the only state the
 * object keeps between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 附件
    /// </summary>
    public class AttachmentBLL : IAttachmentBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IAttachmentDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public AttachmentBLL(IAttachmentDAL _dal)
        {
            // The injected DAL is stored as given and a null argument is not rejected here, so a
            // null DAL only fails with a NullReferenceException on the first method call.
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttachmentBLL()
        {
            dal = new AttachmentDAL();
        }

        public bool Insert(AttachmentVM viewModel)
        {
            // Insert and Update both map the view model to AttachmentModel first, because the
            // DAL's Insert and Update take models rather than view models.
            Model.AttachmentModel model = viewModel.ToModel<ViewModel.AttachmentVM, AttachmentModel>();
            return dal.Insert(model);
        }

        public bool Update(AttachmentVM viewModel)
        {
            Model.AttachmentModel model = viewModel.ToModel<ViewModel.AttachmentVM, AttachmentModel>();
            return dal.Update(model);
        }

        public bool UpdateAttachment(AttachmentVM attachmentVM)
        {
            return dal.UpdateAttachment(attachmentVM);
        }

        public bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM)
        {
            return dal.BatchUpdateAttachment(lstattachmentVM);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public ViewModel.AttachmentVM GetVM(Guid id)
        {
            AttachmentModel model = dal.GetModel(id);
            // When the DAL finds no row it returns null, and that null is passed back instead of
            // being mapped, so callers must null-check the result.
            if (model != null)
                return model.ToModel<Model.AttachmentModel, AttachmentVM>();
            return null;
        }

        public ViewModel.AttachmentVM GetVMByRelaID(Guid RelaID)
        {
            AttachmentModel model = dal.GetVMByRelaID(RelaID);
            if (model != null)
                return model.ToModel<Model.AttachmentModel, AttachmentVM>();
            return null;
        }

        public AttachmentVM GetBidderAttach(AttachDto dto)
        {
            // The dto's section source id, bidder id and file type are passed positionally, and a
            // null dto throws here before the DAL is reached.
            return dal.GetBidderAttach(dto.SectionSourceID, dto.bidderID, dto.AttFileType);
        }

        public AttachmentVM GetAttachByBidder(AttachDto dto)
        {
            return dal.GetAttachByBidder(dto.SectionSourceID, dto.bidderID, dto.AttFileType);
        }

        public IEnumerable<AttachmentVM> PageList(AttachmentVM vm, ref int total)
        {
            // The DAL fills total through the ref parameter. A null list from the DAL becomes an
            // empty list, so this overload never returns null.
            IEnumerable<AttachmentModel> modelList = dal.PageList(vm, ref total);
            List<AttachmentVM> vmList = new List<AttachmentVM>();
            if (modelList != null)
            {
                foreach (var model in modelList)
                {
                    vmList.Add(model.ToModel<Model.AttachmentModel, AttachmentVM>());
                }
            }
            return vmList;
        }

        public IEnumerable<AttachmentVM> PageList(AttachmentVM vm)
        {
            // Unlike the ref overload, this one returns the DAL's sequence as it is, without
            // mapping it or guarding against null.
            return dal.PageList(vm);
        }

        /// <summary>
        /// 获取附件列表
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetList(string bidID)
        {
            return dal.GetList(bidID);
        }

        /// <summary>
        /// 根据附件对象及标段数组获取pdfAttach列表
        /// </summary>
        /// <param name="attachmentVM"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM)
        {
            return dal.GetpdfAttachList(attachmentVM);
        }
    }
}
