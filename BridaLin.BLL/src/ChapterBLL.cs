/*
 * Business-layer service for chapters that maps ChapterVM to ChapterModel with ToModel for
 * single-record writes and reads, and passes everything else to an IChapterDAL, set once at
 * construction.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class ChapterBLL : IChapterBLL
    {
        private readonly IChapterDAL dal;
        /// <summary>
        /// Uses the supplied IChapterDAL so storage can be swapped.
        /// </summary>
        public ChapterBLL(IChapterDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Creates a ChapterDAL when no data layer is supplied.
        /// </summary>
        public ChapterBLL()
        {
            this.dal = new ChapterDAL();
        }

        public bool Insert(ChapterVM viewModel)
        {
            ChapterModel model =viewModel.ToModel<ChapterVM,ChapterModel>();
            return this.dal.Insert(model);
        }

        public bool Update(ChapterVM viewModel)
        {
             ChapterModel model =viewModel.ToModel<ChapterVM,ChapterModel>();
             return this.dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }

        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }

        public ChapterVM GetVM(Guid id)
        {
            ChapterModel model = this.dal.GetModel(id);
            // A null model from the DAL is returned as null without mapping.
            if (model != null)
                return model.ToModel<ChapterModel, ChapterVM>();
            else
                return null;
        }

        public IEnumerable<ChapterVM> PageList(ChapterVM vm)
        {
            // Returns the DAL's view models directly, with no conversion and no total.
            return this.dal.PageList(vm);
        }


        public bool SaveChapterList(ChapterDto dto)
        {

            // The chapter list and the record list travel together in one DAL call, so both come
            // from the same dto; a null dto throws NullReferenceException.
            return this.dal.SaveChapterList(dto.lstChapter, dto.lstRecord);
        }
    }
    
}
