/*
 * Business layer for per-chapter file scoring records. It converts between view objects and models
 * around an IFileChapterRecordDAL and adds a lookup of all scores for one bid section. Unlike the
 * other classes, it has no paged list that reports a total.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
	/// <summary>
	/// 文件章节评分表业务逻辑实现
	/// </summary>
    public class FileChapterRecordBLL : IFileChapterRecordBLL
    {
        /// <summary>
        /// Fixed at construction; every method forwards to it.
        /// </summary>
        private readonly IFileChapterRecordDAL dal;
        public FileChapterRecordBLL(IFileChapterRecordDAL _dal)
        {
            dal = _dal;
        }
        public FileChapterRecordBLL()
        {
            dal = new DAL.FileChapterRecordDAL();
        }

        public bool Insert(FileChapterRecordVM viewModel)
        {
            // Mapping happens before the call, so the data-access object receives a
            // FileChapterRecordModel.
            FileChapterRecordModel model = ModelToVMHelpers.ToModel<FileChapterRecordVM, FileChapterRecordModel>(viewModel);

            return dal.Insert(model);
        }

        public bool Update(FileChapterRecordVM viewModel)
        {
            FileChapterRecordModel model = ModelToVMHelpers.ToModel<FileChapterRecordVM, FileChapterRecordModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public FileChapterRecordVM GetVM(Guid id)
        {
            FileChapterRecordModel model = dal.GetModel(id);
            // No record yields null, not an empty view object.
            if (model != null)
                return ModelToVMHelpers.ToModel<FileChapterRecordModel, FileChapterRecordVM>(model);
            return null;
        }

        public IEnumerable<FileChapterRecordVM> PageList(FileChapterRecordVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 文件章节评分
        /// </summary>
        /// <param name="bidsectionID">标段ID</param>
        /// <returns></returns>
        public List<FileChapterRecordVM> GetList(string bidsectionID)
        {
            // The section id goes through as given, and the result list comes from the data-access
            // object already in view-object form.
            return dal.GetList(bidsectionID);
        }
    }
}
