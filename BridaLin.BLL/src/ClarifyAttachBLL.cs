/*
 * Business-layer service for clarification attachments that maps ClarifyAttachVM to
 * ClarifyAttachModel with ToModel for writes and single reads, and forwards queries to an
 * IClarifyAttachDAL. List lookups by clarification id, by several ids or by section and bidder
 * return the DAL's view models directly. BatchInsert maps a whole list first and sends it to the
 * DAL in one call. The DAL is fixed at construction and is the only shared state.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class ClarifyAttachBLL : IClarifyAttachBLL
    {
        private readonly IClarifyAttachDAL dal;
        /// <summary>
        /// Accepts an injected IClarifyAttachDAL so the data layer can be replaced.
        /// </summary>
        public ClarifyAttachBLL(IClarifyAttachDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// The parameterless form builds a ClarifyAttachDAL directly.
        /// </summary>
        public ClarifyAttachBLL()
        {
            this.dal = new ClarifyAttachDAL();
        }

        /// <summary>
        /// 添加清标附件
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Insert(ClarifyAttachVM viewModel)
        {
            // Mapping runs before the DAL call; the boolean result is the DAL's own.
            ClarifyAttachModel model =viewModel.ToModel<ClarifyAttachVM,ClarifyAttachModel>();
            return this.dal.Insert(model);
        }

        /// <summary>
        /// 更新清标附件
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Update(ClarifyAttachVM viewModel)
        {
             ClarifyAttachModel model =viewModel.ToModel<ClarifyAttachVM,ClarifyAttachModel>();
             return this.dal.Update(model);
        }

        /// <summary>
        /// 根据id删除清标附件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }

        public bool MultiDelete(string[] ids)
        {
            // The id strings go to the DAL as they are; this layer neither parses nor checks them.
            return this.dal.MultiDelete(ids);
        }

        /// <summary>
        /// 根据id获取清标附件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ClarifyAttachVM GetVM(Guid id)
        {
            ClarifyAttachModel model = this.dal.GetModel(id);
            // The DAL's null for a missing attachment is passed back as null.
            if (model != null)
                return model.ToModel<ClarifyAttachModel, ClarifyAttachVM>();
            else
                return null;
        }

        /// <summary>
        /// 获取分页后的清标附件列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm)
        {
            return this.dal.PageList(vm);
        }

        /// <summary>
        /// 根据清标id获取附件信息
        /// </summary>
        /// <param name="clarifyID"></param>
        /// <returns></returns>
        public List<ClarifyAttachVM> GetList(string clarifyID)
        {
            // The DAL already returns view models, so no mapping is done here.
            List<ClarifyAttachVM> lst = this.dal.GetList(clarifyID);
            return lst;
        }

        /// <summary>
        /// 根据List<清标id>批量获取附件信息
        /// </summary>
        /// <param name="clarifyID"></param>
        /// <returns></returns>
        public List<ClarifyAttachVM> GetLists(List<string> clarifyID)
        {
            List<ClarifyAttachVM> lst = this.dal.GetLists(clarifyID);
            return lst;
        }

        /// <summary>
        /// 根据项目的sectionID和投标人列表获取对应的质疑附件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<ClarifyAttachVM> GetListByBidder(AttachDto dto)
        {
            // Only the section source id and bidder name are read from the dto; a null dto throws
            // NullReferenceException.
            List<ClarifyAttachVM> lst = this.dal.GetListByBidder(dto.SectionSourceID, dto.bidderName);
            return lst;
        }

        /// <summary>
        /// 批量添加清标附件
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchInsert(List<ClarifyAttachVM> lst)
        {
            // Models are collected first so the DAL receives one list and one insert call; a null
            // lst throws NullReferenceException in the loop.
            List<ClarifyAttachModel> lstModel = new List<ClarifyAttachModel>();
            foreach (ClarifyAttachVM item in lst)
            {
                ClarifyAttachModel model = item.ToModel<ClarifyAttachVM, ClarifyAttachModel>();
                // Items whose mapping yields null are skipped, so the DAL can receive fewer models
                // than lst had items, or none at all.
                if (model != null)
                {
                    lstModel.Add(model);
                }
            }
            return this.dal.BatchInsert(lstModel);
        }
    }
    
}
