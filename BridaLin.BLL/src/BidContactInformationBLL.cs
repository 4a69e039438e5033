/*
 * Business layer for bid contact information that takes view models from callers, converts them to
 * BidContactInformationModel with the ToModel extension, and hands the models to an
 * IBidContactInformationDAL. Reads go the other way: GetVM maps the fetched model back into a view
 * model, while GetVMList and PageList return view models that the DAL already produces. The DAL is
 * injected or defaults to BidContactInformationDAL.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.IBLL;


namespace BridaLin.BLL
{
    /// <summary>
    /// BLL实现
    /// </summary>
    public class BidContactInformationBLL : IBidContactInformationBLL
    {
        private readonly IBidContactInformationDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BidContactInformationBLL(IBidContactInformationDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public BidContactInformationBLL()
        {
            this.dal = new BidContactInformationDAL();
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="viewModel">VM对象</param>
        public bool Insert(BidContactInformationVM viewModel)
        {
            // Mapping comes before the DAL call so the data layer only sees the model type; Update
            // and Delete repeat the same conversion.
            BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="viewModel">VM对象</param>
        public bool Update(BidContactInformationVM viewModel)
        {
            BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
            return dal.Update(model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="viewModel">VM对象</param>
        public bool Delete(BidContactInformationVM viewModel)
        {
            BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
            return dal.Delete(model);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="viewModelList"></param>
        /// <returns></returns>
        public bool MultiDelete(List<BidContactInformationVM> viewModelList)
        {
            // Each view model is mapped one at a time and the whole list goes to the DAL in a
            // single MultiDelete call; an empty input still calls the DAL with an empty list.
            List<BidContactInformationModel> modelList = new List<BidContactInformationModel>();

            foreach (var viewModel in viewModelList)
            {
                BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
                modelList.Add(model);
            }

            return dal.MultiDelete(modelList);
        }

        /// <summary>
        /// 查询单条数据
        /// </summary>
        public BidContactInformationVM GetVM(BidContactInformationVM viewModel)
        {
            // The view model acts as the lookup key: it is mapped to a model, the DAL finds the
            // matching record, and a found record is mapped back to a view model, otherwise null
            // is returned.
            BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
            BidContactInformationModel m = dal.GetModel(model);
            if (m != null)
                return m.ToModel<BidContactInformationModel, BidContactInformationVM>();
            else
                return null;

        }

        /// <summary>
        /// 获取实体集合
        /// </summary>
        public List<BidContactInformationVM> GetVMList(BidContactInformationVM viewModel)
        {
            BidContactInformationModel model = viewModel.ToModel<BidContactInformationVM, BidContactInformationModel>();
            // Unlike GetVM, the DAL hands back view models here, so no reverse mapping is needed;
            // a null list from the DAL reaches the caller as null.
            List<BidContactInformationVM> vmList = dal.GetModelList(model);

            if (vmList != null)
                return vmList;
            else
                return null;
        }

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public  IEnumerable<BidContactInformationVM> PageList(BidContactInformationVM vm)
        {
            // Paging and filter values travel inside the view model, which is passed to the DAL
            // without conversion.
            return dal.PageList(vm);
        }
    }
}
