/*
 * Coordinates the shared signing of one file by the experts of a bid section.
 * CreateSignatureRecord stores the file once with a JSON list holding one Waiting entry per
 * expert. StartSignature then checks the file out to one expert at a time, and FinishSignature
 * stores the returned content, clears the checkout and marks that expert finished or waiting
 * again. Records are found by file name and bid section id, and each step reads the record,
 * rewrites its SignatureResult JSON and saves it through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BridaLin.BLL
{
    using IBLL;
    using QueryDTO;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    using Newtonsoft.Json;
    using QueryDTO;
    using Log.Utility;
    public class SignatureRecordBLL : ISignatureRecordBLL
    {
        private readonly ISignatureRecordDAL dal;
        /// <summary>
        /// Static, so it serialises checkouts across every instance of this class in the process,
        /// keeping two experts from both seeing the file free between the read and the save.
        /// </summary>
        private static readonly object checkoutLock = new object();
        public SignatureRecordBLL(ISignatureRecordDAL _dal)
        {
            this.dal = _dal;
        }
        public SignatureRecordBLL()
        {
            this.dal = new SignatureRecordDAL();
        }
        public bool Insert(SignatureRecordVM VM)
        {
            var model = VM.ToModel<SignatureRecordVM, SignatureRecordModel>();
            return this.dal.Insert(model);
        }
        public bool Update(SignatureRecordVM VM)
        {
            var model = VM.ToModel<SignatureRecordVM, SignatureRecordModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        public SignatureRecordVM GetModel(SignatureRecordDto dto)
        {
            SignatureRecordModel model = this.dal.GetModel(dto.FileName, dto.bidsectionID);
            return model.ToModel<SignatureRecordModel, SignatureRecordVM>();
        }

        /// <summary>
        /// Returns null, not an empty list, when the DAL returns null.
        /// </summary>
        public List<SignatureRecordVM> GetList(string bidID)
        {
            var lstModel = this.dal.GetList(bidID);
            if (lstModel == null) { return null; }
            List<SignatureRecordVM> Lst = new List<SignatureRecordVM>();
            foreach (var model in lstModel)
            {
                Lst.Add(model.ToModel<SignatureRecordModel, SignatureRecordVM>());
            }
            return Lst;
        }

        /// <summary>
        /// 签出一个文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public SignatureRecordDto StartSignature(SignatureRecordDto dto)
        {
            lock (checkoutLock)
            try
            {
                dto.result = "Y";
                var vm = this.dal.GetModel(dto.FileName, dto.bidsectionID);
                List<SignatureResultModel> lstResult = JsonConvert.DeserializeObject<List<SignatureResultModel>>(vm.SignatureResult);
                SignatureResultModel modelRet = lstResult.Where(item => item.SignatureState == (int)EnumDef.SignatureState.ExpertChecking && vm.CurrentSignaturer != dto.ExperterID).FirstOrDefault();
                if (modelRet != null)
                {
                    dto.fileContent = null;
                    dto.ExperterName = modelRet.ExporterName;
                    dto.result = "文件已经被签出，请稍等片刻";
                    return dto;
                }
                else
                {
                    dto.fileContent = vm.FileContent;
                    vm.CurrentSignaturer = dto.ExperterID;
                    // Recording the signer here, together with the ExpertChecking state set below,
                    // is what makes later calls by other experts find the file taken.
                    vm.CheckOutTime = DateTime.Now;
                    if (lstResult != null)
                    {
                        foreach (var item in lstResult)
                        {
                            if (item != null && item.ExperterID == dto.ExperterID)
                            {
                                item.SignatureState = (int)EnumDef.SignatureState.ExpertChecking;
                            }
                        }
                    }
                    vm.SignatureResult = JsonConvert.SerializeObject(lstResult);
                    dal.Update(vm);
                    return dto;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteMessage(ex.StackTrace);
                return null;
            }

        }



        /// <summary>
        /// 保存文件内容，释放文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool FinishSignature(SignatureRecordDto dto)
        {
            try
            {
                var model = this.dal.GetModel(dto.FileName, dto.bidsectionID);
                model.FileContent = dto.fileContent;
                model.CheckOutTime = null;
                model.CurrentSignaturer = null;
                List<SignatureResultModel> lstResult = JsonConvert.DeserializeObject<List<SignatureResultModel>>(model.SignatureResult);
                if (lstResult != null)
                {
                    foreach (var item in lstResult)
                    {
                        if (item != null && item.ExperterID == dto.ExperterID)
                        {
                            item.SignatureState = dto.IsSigned ? (int)EnumDef.SignatureState.ExpertFinished : (int)EnumDef.SignatureState.Waiting;
                            item.finishTime = DateTime.Now;
                        }
                    }
                }
                model.SignatureResult = JsonConvert.SerializeObject(lstResult);
                return dal.Update(model);


            }
            catch (Exception ex)
            {
                LogHelper.WriteMessage(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 创建签名记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool CreateSignatureRecord(SignatureRecordDto dto)
        {
            try
            {
                bool result = true;
                var model = this.dal.GetModel(dto.FileName, dto.bidsectionID);
                if (model != null) { return result; }
                model = new SignatureRecordModel();
                RecordBLL recordBLL = new RecordBLL();
                var lstExperter = recordBLL.GetExperterBySectionId(dto.bidsectionID);
                var lstResult = lstExperter.Select(a => new SignatureResultModel { ExperterID = a.ExperterID, ExporterName = a.Name, SignatureState = (int)EnumDef.SignatureState.Waiting, finishTime = null }).ToList();
                model.ID = Guid.NewGuid().ToString();
                model.BidsectionID = dto.bidsectionID;
                model.Creater = dto.Creater;
                model.CreateTime = DateTime.Now;
                model.FileContent = dto.fileContent;
                model.FileName = dto.FileName;
                model.SignatureResult = JsonConvert.SerializeObject(lstResult);

                result = dal.Insert(model);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteMessage(ex.StackTrace);
                return false;
            }


        }

        public bool UpdateList(List<SignatureRecordVM> lstRecord)
        {
            return this.dal.UpdateList(lstRecord);
        }
    }
}
