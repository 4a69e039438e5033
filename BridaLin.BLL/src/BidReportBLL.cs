/*
 * Handles bid evaluation reports. Most methods hand their arguments to one data-access object and
 * return its result, mapping between view models and storage models where the data layer works in
 * models. Two export paths do more. The open-result export pivots flat bidder/field rows into a
 * DataTable. The evaluation-result export first fills pass/fail text for pass-type steps, then
 * pivots per-bidder step rows into a table with bid amount, per-step cells, a recomputed total and
 * the ranking. The data-access object, injected or built by the parameterless constructor, is the
 * only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// Description：BidReport逻辑实现
    /// Create date：2018-04-17 17:07:50
    /// </summary>
    public class BidReportBLL : IBidReportBLL
    {
        /// <summary>
        /// Single data source for every method; it is set once in a constructor and never replaced
        /// afterwards.
        /// </summary>
        private readonly IBidReportDAL dal;

        public BidReportBLL(IBidReportDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Creates the concrete BidReportDAL when no implementation is injected.
        /// </summary>
        public BidReportBLL()
        {
            this.dal = new BidReportDAL();
        }

        public bool Insert(BidReportVM viewModel)
        {
            // The view model is mapped to the storage model with ToModel before insert; Update
            // below follows the same pattern.
            BidReportModel model = viewModel.ToModel<BidReportVM, BidReportModel>();
            return dal.Insert(model);
        }

        public bool MultiInsertReportConfig(List<BidReportConfigVM> listConfigVM)
        {
            return dal.MultiInsertReportConfig(listConfigVM);
        }
        public List<BidSectionVM> GetEvalFinishBid(string bidSectionIDList)
        {
            List<BidSectionVM> bidSectionVMList = new List<BidSectionVM>();
            List<BidSectionModel> bidSectionModelList = dal.GetEvalFinishBid(bidSectionIDList);
            // Each model is converted to a view model, and entries whose conversion yields null
            // are dropped, so the result can be shorter than the data-layer list; the returned
            // list is always newly built here.
            foreach (var item in bidSectionModelList)
            {
                var temp = item.ToModel<BidSectionModel, BidSectionVM>();
                if (temp != null)
                {
                    bidSectionVMList.Add(temp);
                }
            }
            return bidSectionVMList;
        }
        public bool InsertReportConfig(BidReportConfigVM vm)
        {
            return dal.InsertReportConfig(vm);
        }

        public bool UpdateReportConfig(BidReportConfigVM vm)
        {
            return dal.UpdateReportConfig(vm);
        }

        public bool Update(BidReportVM viewModel)
        {
            BidReportModel model = viewModel.ToModel<BidReportVM, BidReportModel>();

            return dal.Update(model);

        }

        /// <summary>
        /// 删除表记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public bool MultiDeleteReportConfigVM(List<BidReportConfigVM> listConfig)
        {
            return dal.MultiDeleteReportConfigVM(listConfig);
        }


        /// <summary>
        /// 返回某一记录对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BidReportVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);

            // When no record matches the id, null is returned instead of mapping a null model.
            if (model != null)
                return model.ToModel<BidReportModel, BidReportVM>();
            else
                return null;
        }

        public BidReportConfigVM GetBidReportConfigVM(BidReportConfigVM bidReportConfigVM)
        {
            return dal.GetBidReportConfigVM(bidReportConfigVM);
        }
        public List<BidReportConfigVM> GetBidReportConfigList(string bidSectionid)
        {
            return dal.GetBidReportConfigList(bidSectionid);
        }
        /// <summary>
        /// 获取报表数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidReportConfigVM> GetBidReportConfigListByReportType(BidReportConfigVM vm)
        {
            return dal.GetBidReportConfigListByReportType(vm);
        }

        public System.Collections.Generic.IEnumerable<BidReportVM> PageList(BidReportVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 导出投标人名单
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetBidderCollection(string bidSectionId)
        {
            return dal.GetBidderCollection(bidSectionId);
        }


        /// <summary>
        /// 导出开标结果表
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetBidOpenResultCollection(string bidSectionId)
        {
            // Flat rows with one entry per bidder and field value; GetTable pivots them into a
            // grid.
            var lst = dal.GetOpenResultListExport(bidSectionId);

            return GetTable(lst);
        }

        public DataTable GetBidResult(BidReportDto dto)
        {
            // The section id and stage number from the DTO select the evaluation result rows.
            var lst = dal.GetBidResultList(dto.sectionId, dto.stagenum);
            // A null list is passed on to GetBidResultTable, which then returns null; an empty
            // list returns null here directly.
            if(lst!=null)
            {
                if (lst.Count <=0)
                {
                    return null;
                }
                try
                {
                    #region 处理评标意见
                    foreach (var item in lst)
                    {
                        // StepType 1 marks pass/fail steps, which get text; other steps carry
                        // numeric scores that the table sums.
                        if (item.StepType == 1)
                        {
                            var meetType = (MeetType)item.MeetType;
                            // The MeetType description holds the pass text and the fail text
                            // separated by '/'. For example, "Yes/No" gives "Yes" for a pass and
                            // "No" for a fail. A description without '/' is used whole for a pass,
                            // and a fail then falls back to 不通过.
                            var meetDesc = EnumModel.GetDescription(meetType);
                            var meetDescArr = meetDesc.Split('/');
                            // An IsPass value of zero or below counts as a fail.
                            if (item.IsPass <= 0)
                            {
                                if (meetDescArr.Length > 1) item.IsPassText = meetDescArr[1];
                                else item.IsPassText = "不通过";
                            }
                            else
                            {
                                if (meetDescArr.Length > 0) item.IsPassText = meetDescArr[0];
                                else item.IsPassText = "通过";
                            }
                        }
                    }
                    #endregion
                }
                catch
                {
                    throw;
                }
            }
            return GetBidResultTable(lst);
        }

        #region 处理DataTable
        /// <summary>
        ///  开标结果表
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private DataTable GetTable(List<OpenListResultExport> lst)
        {
            // Rows are grouped twice, by FieldID and by BidderID, so each distinct field and each
            // distinct bidder yields exactly one column or one row; a null list gives null.
            if (lst != null)
            {
                Dictionary<string, List<OpenListResultExport>> dic1 = new Dictionary<string, List<OpenListResultExport>>();
                Dictionary<string, List<OpenListResultExport>> dic2 = new Dictionary<string, List<OpenListResultExport>>();

                foreach (var item in lst)
                {
                    if (!dic1.Keys.Contains(item.FieldID))
                    {
                        dic1.Add(item.FieldID, new List<OpenListResultExport>());
                    }
                    dic1[item.FieldID].Add(item);

                    if (!dic2.Keys.Contains(item.BidderID))
                    {
                        dic2.Add(item.BidderID, new List<OpenListResultExport>());
                    }
                    dic2[item.BidderID].Add(item);
                }

                DataTable dt = new DataTable();
                dt.Columns.Clear();
                // Orientation depends on bidder count. With more than four distinct bidders, each
                // bidder is a row and each field a column; otherwise fields are rows and bidders
                // are columns. For example, 3 bidders and 5 fields give a first column 投标字段 plus 3
                // bidder-name columns, and 5 rows.
                if (dic2.Count > 4)
                {
                    dt.Columns.Add("投标人");

                    foreach (var item in dic1.ToArray())
                    {
                        DataColumn dc = new DataColumn();
                        // Each group holds only rows with its own FieldID, so this reads the first
                        // row's FieldName. Field names become column names and must be distinct,
                        // since a DataTable rejects a duplicate column name.
                        var temp = item.Value.Where(a => a.FieldID == item.Key);
                        dc.ColumnName = temp.ToList()[0].FieldName;
                        dt.Columns.Add(dc);
                    }

                    foreach (var item in dic2.ToArray())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (i == 0)
                            {
                                // Column 0 holds the bidder name, taken from the first row for
                                // that BidderID.
                                dr["投标人"] = lst.Where(a => a.BidderID == item.Key).ToList()[0].BidderName;
                            }
                            else
                            {
                                // Cells are matched by field name, the column header, not by
                                // FieldID; a bidder with no value for a field leaves that cell
                                // empty (DBNull).
                                var temp = lst.Where(a => a.BidderID == item.Key && a.FieldName == dt.Columns[i].ColumnName).ToList();
                                if (temp.Count > 0)
                                {
                                    dr[dt.Columns[i].ColumnName] = temp[0].Value;
                                }
                            }
                        }
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    dt.Columns.Add("投标字段");

                    foreach (var item in dic2.ToArray())
                    {
                        DataColumn dc = new DataColumn();
                        var temp = item.Value.Where(a => a.BidderID == item.Key);
                        // Bidder names become column names here, so two bidders sharing one name
                        // would collide when the column is added.
                        dc.ColumnName = temp.ToList()[0].BidderName;
                        dt.Columns.Add(dc);
                    }

                    foreach (var item in dic1.ToArray())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (i == 0)
                            {
                                // Column 0 holds the field name, taken from the first row with
                                // that FieldID.
                                dr["投标字段"] = lst.Where(a => a.FieldID == item.Key).ToList()[0].FieldName;
                            }
                            else
                            {
                                // Here cells are matched by bidder name against the column header
                                // rather than by BidderID.
                                var temp = lst.Where(a => a.FieldID == item.Key && a.BidderName == dt.Columns[i].ColumnName).ToList();
                                if (temp.Count > 0)
                                {
                                    dr[dt.Columns[i].ColumnName] = temp[0].Value;
                                }
                            }
                        }
                        dt.Rows.Add(dr);
                    }
                }

                return dt;
            }
            else
                return null;
           
        }

        /// <summary>
        /// 评标结果表
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private DataTable GetBidResultTable(List<EvalBidResultVM> lst)
        {
            if (lst!=null)
            {
                // Rows are grouped by StepID to make one column per step, and by BidderID to make
                // one table row per bidder.
                Dictionary<string, List<EvalBidResultVM>> dic1 = new Dictionary<string, List<EvalBidResultVM>>();
                Dictionary<string, List<EvalBidResultVM>> dic2 = new Dictionary<string, List<EvalBidResultVM>>();

                foreach (var item in lst)
                {
                    if (!dic1.Keys.Contains(item.StepID))
                    {
                        dic1.Add(item.StepID, new List<EvalBidResultVM>());
                    }
                    dic1[item.StepID].Add(item);

                    if (!dic2.Keys.Contains(item.BidderID))
                    {
                        dic2.Add(item.BidderID, new List<EvalBidResultVM>());
                    }
                    dic2[item.BidderID].Add(item);
                }

                DataTable dt = new DataTable();
                dt.Columns.Clear();

                // Fixed columns come first (bidder, bid amount), then one column per step named by
                // StepName, then total and ranking. A step name equal to one of these, or to
                // another step's name, would be rejected as a duplicate column.
                dt.Columns.Add("投标人");
                dt.Columns.Add("报价");

                foreach (var item in dic1.ToArray())
                {
                    DataColumn dc = new DataColumn();
                    var temp = item.Value.Where(a => a.StepID == item.Key);
                    dc.ColumnName = temp.ToList()[0].StepName;
                    dt.Columns.Add(dc);
                }

                dt.Columns.Add("总分");
                dt.Columns.Add("排名");

                foreach (var item in dic2.ToArray())
                {
                    DataRow dr = dt.NewRow();

                    // Running total of numeric step scores for this bidder; pass/fail steps add
                    // nothing to it.
                    decimal sumScore = 0;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // All rows for this bidder; the first of them supplies the name, bid
                        // amount, ranking and the SumScore written into the total column.
                        var temp=lst.Where(a => a.BidderID == item.Key).ToList(); 
                        if(lst==null || lst.Count<=0)                                    
                        {
                            break;
                        }
                        if (i == 0)
                        {
                            dr["投标人"] = temp[0].BidderName;
                        }
                        else
                        {
                            if (dt.Columns[i].ColumnName == "总分")
                            {
                                dr[dt.Columns[i].ColumnName] =temp[0].SumScore;
                            }
                            else if (dt.Columns[i].ColumnName == "排名")
                            {
                               
                                dr[dt.Columns[i].ColumnName] =temp[0].Ranking;
                            }
                            else if (dt.Columns[i].ColumnName == "报价")
                            {
                                
                                dr[dt.Columns[i].ColumnName] =temp[0].BidAmount;
                            }
                            else
                            {
                                var temp2 = lst.Where(a => a.BidderID == item.Key && a.StepName == dt.Columns[i].ColumnName).ToList();
                                if (temp2.Count > 0)
                                {
                                    // Pass/fail steps show the text set in GetBidResult; other
                                    // steps show their score and add it to the running total.
                                    if (temp2[0].StepType== 1)
                                    {
                                        dr[dt.Columns[i].ColumnName] = temp2[0].IsPassText;
                                    }
                                    else
                                    {
                                        dr[dt.Columns[i].ColumnName] = temp2[0].Score;
                                        sumScore += Convert.ToDecimal(temp2[0].Score);
                                    }
                                }

                            }
                        }
                    }
                    // Overwrites the SumScore written in the loop with the sum of the shown step
                    // scores, rounded to two places by decimal.Round's default to-even rounding.
                    // For example, scores 30.125 and 40.2 give 70.325, which is stored as 70.32.
                    dr["总分"] = decimal.Round(sumScore, 2);
                    dt.Rows.Add(dr);
                }

                return dt;
            }
            else
                return null;
        }
        #endregion

        /// <summary>
        /// 导出专家名单
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public DataTable GetExpertListReport(string sectionId)
        {
            return dal.GetExpertListReport(sectionId);
        }

        public List<BidReportTemplateVM> GetBidReportTemplateList(string  EnterpriseID)
        {
           var list= dal.GetBidReportTemplateList(EnterpriseID);
            // A null result from the data layer becomes an empty list, so callers always receive a
            // list.
            if (list == null) list=new List<BidReportTemplateVM>();
            foreach (var item in list)
            {
                // A numeric Selected value of 1 is mirrored into the boolean IsSelected; any other
                // value leaves IsSelected as it was.
                if (item.Selected==1)
                {
                    item.IsSelected = true;
                }
            }

            return list;
         
        }


        /// <summary>
        /// 根据标段获取报告信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public BidReportVM GetBidReportBySectionID(string sectionId)
        {
            return dal.GetBidReportBySectionID(sectionId);
        }

        public bool DeleteElectronicSignature(ElectronicSignatureVM electronicSignatureVM)
        {
            return dal.DeleteElectronicSignature(electronicSignatureVM);
        }
    }
}
