/*
 * Forwards each operation of the IEquipClearBLL contract to a remote web API rather than doing the
 * work locally. The operations cover bid sections, field definitions, clear steps, response
 * tables, bidders, medical codes and brand classification. Each method appends a fixed route under
 * /api/equipclear/ to one shared base address and hands its argument to HttpClientHelper.Get along
 * with that URI. It then returns the helper's result, typed as the method's own return type. The
 * read-only base address is the only state, so the methods depend on nothing else held here, and
 * any ordering between operations rests with the remote service.
 */
using System.Collections.Generic;
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Implements IEquipClearBLL so that callers written against that interface can use this
    /// remote-calling class. Every member is a single pass-through call with no local logic.
    /// </summary>
    public class EquipClearService : IEquipClearBLL
    {
        /// <summary>
        /// Field initializers run at construction, so each instance copies
        /// ServiceConfig.ToolAzureAddr once and keeps that value even if the config value later
        /// changes. Routes are concatenated directly onto it, so a base ending in a slash would
        /// produce a doubled slash before api.
        /// </summary>
        readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// The URI is the base address followed by /api/equipclear/addbidsection/, and the whole
        /// model is sent. The bool is whatever the helper yields for the remote add.
        /// </summary>
        public bool AddBidSection(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/addbidsection/";
            bool returnValue = HttpClientHelper.Get<bool, ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// The bid section model is the query input. How its values narrow the returned list is
        /// decided by the remote endpoint.
        /// </summary>
        public List<ECBidSectionInfoModel> GetList(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getlist/";
            List<ECBidSectionInfoModel> returnValue = HttpClientHelper.Get<List<ECBidSectionInfoModel>,
                ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Delete and update by ID both send the full model rather than a bare identifier, so the
        /// ID travels inside the model.
        /// </summary>
        public bool DeleteBidSectionByID(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/deletebidsectionbyid/";
            bool returnValue = HttpClientHelper.Get<bool, ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        public bool UpdateBidSectionByID(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/updatebidsectionbyid/";
            bool returnValue = HttpClientHelper.Get<bool, ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// AddFieldInfo, UpdateListFieldInfo and DelFieldInfoList each send an entire list in one
        /// call and get back one bool for the batch. A false result therefore cannot say which
        /// entries were affected.
        /// </summary>
        public bool AddFieldInfo(List<ECFieldInfoModel> lstFieldModel)
        {
            string requestUri = _serviceAddr + "/api/equipclear/addfieldinfo/";
            bool returnValue = HttpClientHelper.Get<bool, List<ECFieldInfoModel>>(requestUri, lstFieldModel);
            return returnValue;
        }

        public bool UpdateListFieldInfo(List<ECFieldInfoModel> lstFieldModel)
        {
            string requestUri = _serviceAddr + "/api/equipclear/UpdateListFieldInfo/";
            bool returnValue = HttpClientHelper.Get<bool, List<ECFieldInfoModel>>(requestUri, lstFieldModel);
            return returnValue;
        }

        public bool DelFieldInfoList(List<ECFieldInfoModel> lstFieldModel)
        {
            string requestUri = _serviceAddr + "/api/equipclear/DelFieldInfoList/";
            bool returnValue = HttpClientHelper.Get<bool, List<ECFieldInfoModel>>(requestUri, lstFieldModel);
            return returnValue;
        }

        /// <summary>
        /// Sends a bidder result DTO instead of a model type and returns the helper's bool.
        /// </summary>
        public bool AddFieldResultInfo(ECBidderResultDto dto)
        {
            string requestUri = _serviceAddr + "/api/equipclear/addfieldresultinfo/";
            bool returnValue = HttpClientHelper.Get<bool, ECBidderResultDto>(requestUri, dto);
            return returnValue;
        }

        /// <summary>
        /// This method, GetEquipClearDataSourceEx and GetBrandRating all take a clear step model
        /// and return the same comparison DTO type. They differ only by route, so which data comes
        /// back depends on the endpoint.
        /// </summary>
        public ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getequipcleardatasource/";
            var returnValue = HttpClientHelper.Get<ECBidderCompareDto, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        public ECBidderCompareDto GetEquipClearDataSourceEx(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getequipcleardatasourceex/";
            var returnValue = HttpClientHelper.Get<ECBidderCompareDto, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        public ECBidderCompareDto GetBrandRating(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetBrandRating/";
            var returnValue = HttpClientHelper.Get<ECBidderCompareDto, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Returns the field definitions for the step carried in the model. UpdateFieldShowStatus
        /// below sends a single field of the same type back.
        /// </summary>
        public List<ECFieldInfoModel> GetFieldInfoByStepID(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getfieldinfobystepid/";
            var returnValue = HttpClientHelper.Get<List<ECFieldInfoModel>, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        public bool UpdateFieldShowStatus(ECFieldInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/updatefieldshowstatus/";
            bool returnValue = HttpClientHelper.Get<bool, ECFieldInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// This is the only method that passes a third argument, 60, to the helper; every other
        /// method uses the two-argument form. It also takes an ECClearFieldDto rather than a step
        /// model.
        /// </summary>
        public ECBidderCompareDto GetDataSourceByClearRole(ECClearFieldDto clearDto)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getdatasourcebyclearrole/";
            var returnValue = HttpClientHelper.Get<ECBidderCompareDto, ECClearFieldDto>(requestUri, clearDto, 60);
            return returnValue;
        }

        /// <summary>
        /// Reads the bidders for the bid section given in the model. UpdateBidderShowStatus sends
        /// one ECBidderModel back.
        /// </summary>
        public List<ECBidderModel> GetBidderByBidSection(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getbidderbybidsection/";
            var returnValue = HttpClientHelper.Get<List<ECBidderModel>, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        public bool UpdateBidderShowStatus(ECBidderModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/updatebiddershowstatus/";
            bool returnValue = HttpClientHelper.Get<bool, ECBidderModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// AddClearStep and UpdateClearStep send the full step model, while DeleteClearStep sends
        /// only the step ID.
        /// </summary>
        public bool AddClearStep(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/addclearstep/";
            bool returnValue = HttpClientHelper.Get<bool, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        public bool UpdateClearStep(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/updateclearstep/";
            bool returnValue = HttpClientHelper.Get<bool, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// The payload type is string, so the helper receives a bare identifier rather than a
        /// model.
        /// </summary>
        public bool DeleteClearStep(string StepID)
        {
            string requestUri = _serviceAddr + "/api/equipclear/deleteclearstep/";
            bool returnValue = HttpClientHelper.Get<bool, string>(requestUri, StepID);
            return returnValue;
        }

        /// <summary>
        /// Uses the step model as the query input and returns every step the remote side matches.
        /// </summary>
        public List<ECClearStepModel> QueryClearStep(ECClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/queryclearstep/";
            var returnValue = HttpClientHelper.Get<List<ECClearStepModel>, ECClearStepModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Two overloads share this name but call different routes: this string version calls
        /// getresponsetablelist, and the model version calls getresponsetablelists. C# overload
        /// resolution picks by argument type, so passing a string selects this route.
        /// </summary>
        public List<ClearResponseTableModel> GetResponseTableList(string stepId)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getresponsetablelist/";
            var returnValue = HttpClientHelper.Get<List<ClearResponseTableModel>, string>(requestUri, stepId);
            return returnValue;
        }

        /// <summary>
        /// Model-based lookup that goes to the route with the trailing s.
        /// </summary>
        public List<ClearResponseTableModel> GetResponseTableList(ClearResponseTableModel mod)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getresponsetablelists/";
            var returnValue = HttpClientHelper.Get<List<ClearResponseTableModel>, ClearResponseTableModel>(requestUri, mod);
            return returnValue;
        }

        /// <summary>
        /// Single-row insert. The List overload further down calls InsertResponseTables instead.
        /// </summary>
        public bool InsertResponseTable(ClearResponseTableModel dto)
        {
            string requestUri = _serviceAddr + "/api/equipclear/insertresponsetable/";
            bool returnValue = HttpClientHelper.Get<bool, ClearResponseTableModel>(requestUri, dto);
            return returnValue;
        }

        public bool UpdateResponseTable(ClearResponseTableModel dto)
        {
            string requestUri = _serviceAddr + "/api/equipclear/updateresponsetable/";
            bool returnValue = HttpClientHelper.Get<bool, ClearResponseTableModel>(requestUri, dto);
            return returnValue;
        }

        /// <summary>
        /// Removes one row by its ID. DeleteAllResponseTable below takes a step ID and clears that
        /// step's rows in one call.
        /// </summary>
        public bool DeleteResponseTable(string id)
        {
            string requestUri = _serviceAddr + "/api/equipclear/deleteresponsetable/";
            bool returnValue = HttpClientHelper.Get<bool, string>(requestUri, id);
            return returnValue;
        }

        public bool DeleteAllResponseTable(string stepID)
        {
            string requestUri = _serviceAddr + "/api/equipclear/deleteallresponsetable/";
            bool returnValue = HttpClientHelper.Get<bool, string>(requestUri, stepID);
            return returnValue;
        }

        /// <summary>
        /// Wraps the two IDs in an anonymous object with members id1 and id2 and passes it typed as
        /// object, because an anonymous type cannot be written as a generic argument. Which record
        /// ends up with which sort number is decided remotely.
        /// </summary>
        public bool ChangeSortNumber(string id1, string id2)
        {
            var dto = new { id1 = id1, id2 = id2 };
            string requestUri = _serviceAddr + "/api/equipclear/changesortnumber/";
            bool returnValue = HttpClientHelper.Get<bool, object>(requestUri, dto);
            return returnValue;
        }

        /// <summary>
        /// C# selects this overload when the argument is a List&lt;ClearResponseTableModel&gt;. It
        /// sends the whole list in one call and returns one bool for the batch.
        /// </summary>
        public bool InsertResponseTable(List<ClearResponseTableModel> lst)
        {
            string requestUri = _serviceAddr + "/api/equipclear/InsertResponseTables/";
            bool returnValue = HttpClientHelper.Get<bool, List<ClearResponseTableModel>>(requestUri, lst);
            return returnValue;
        }

        /// <summary>
        /// The value model acts as the query input, and a list of matching values is returned.
        /// </summary>
        public List<ClearResponseTableValueModel> GetResponseTableValue(ClearResponseTableValueModel dto)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetResponseTableValue/";
            var returnValue = HttpClientHelper.Get<List<ClearResponseTableValueModel>, ClearResponseTableValueModel>(requestUri, dto);
            return returnValue;
        }

        /// <summary>
        /// Returns an ECEntityModel, the same type ImportBidderECEntity takes, so the result can be
        /// passed straight to it.
        /// </summary>
        public ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetClearEvalStepByBidSection/";
            var returnValue = HttpClientHelper.Get<ECEntityModel, ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Takes a bid section model and returns the clear steps that belong to it.
        /// </summary>
        public List<ECClearStepModel> GetECStepByBidSectionID(ECBidSectionInfoModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetECStepByBidSectionID/";
            var returnValue = HttpClientHelper.Get<List<ECClearStepModel>, ECBidSectionInfoModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Sends an ECSyncClearStepModel, which is a separate type from the step model used
        /// elsewhere. The result is a single success flag.
        /// </summary>
        public bool SyncClearEvalStepByBidSection(ECSyncClearStepModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/SyncClearEvalStepByBidSection/";
            bool returnValue = HttpClientHelper.Get<bool, ECSyncClearStepModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Sends the entity model whole. This is the counterpart of GetClearEvalStepByBidSection,
        /// whose result has this argument's type.
        /// </summary>
        public bool ImportBidderECEntity(ECEntityModel EntityModel)
        {
            string requestUri = _serviceAddr + "/api/equipclear/ImportBidderECEntity/";
            bool returnValue = HttpClientHelper.Get<bool, ECEntityModel>(requestUri, EntityModel);
            return returnValue;
        }

        /// <summary>
        /// Returns child medical code nodes for the node described by the model. Walking a tree
        /// means repeating the call with each child.
        /// </summary>
        public List<MedicalCodeModel> GetChildNodeMedicalCode(MedicalCodeModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/getchildnodemedicalcode/";
            var returnValue = HttpClientHelper.Get<List<MedicalCodeModel>, MedicalCodeModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Uses MedicalCodeLevel both as the query input and as the element type of the result.
        /// </summary>
        public List<MedicalCodeLevel> GetMedicalCodeLevel(MedicalCodeLevel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetMedicalCodeLevel/";
            var returnValue = HttpClientHelper.Get<List<MedicalCodeLevel>, MedicalCodeLevel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Inserts one brand classification. UpdateListBrandClassify below updates many in a single
        /// call.
        /// </summary>
        public bool InsertBrandClassify(BrandClassifyModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/InsertBrandClassify/";
            bool returnValue = HttpClientHelper.Get<bool, BrandClassifyModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// The whole list goes in one request and yields one bool, so partial success is not
        /// visible here.
        /// </summary>
        public bool UpdateListBrandClassify(List<BrandClassifyModel> lstBrandClassify)
        {
            string requestUri = _serviceAddr + "/api/equipclear/UpdateListBrandClassify/";
            bool returnValue = HttpClientHelper.Get<bool, List<BrandClassifyModel>>(requestUri, lstBrandClassify);
            return returnValue;
        }

        /// <summary>
        /// Takes a BrandClassifyModel, the same type the brand classification methods above use.
        /// </summary>
        public bool SyncTechnologyScore(BrandClassifyModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/SyncTechnologyScore/";
            bool returnValue = HttpClientHelper.Get<bool, BrandClassifyModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Updates one field result record and returns the helper's bool.
        /// </summary>
        public bool UpdateECFieldResult(ECFieldResultModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/UpdateECFieldResult/";
            bool returnValue = HttpClientHelper.Get<bool, ECFieldResultModel>(requestUri, model);
            return returnValue;
        }

        /// <summary>
        /// Uses the report model as the query input and returns a list of the same type.
        /// </summary>
        public List<ECExperterReportModel> GetECExperterList(ECExperterReportModel model)
        {
            string requestUri = _serviceAddr + "/api/equipclear/GetECExperterList/";
            var returnValue = HttpClientHelper.Get<List<ECExperterReportModel>, ECExperterReportModel>(requestUri, model);
            return returnValue;
        }

    }
}
