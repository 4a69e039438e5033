/*
 * Reads and writes bid-opening data through Dapper: the per-enterprise default field templates,
 * the saved opening templates, the field layout of a section's opening list, and the per-bidder
 * field values in tb_OpenListResult. Each method opens its own connection from DBHelper and
 * releases it when the using block ends, so calls share only the DBHelper instance and its
 * database type. Multi-row writes run in one transaction and commit only when the summed
 * affected-row count equals the number of rows meant to be written. InsertTemplate calls
 * GetModelByBidID, which opens a separate connection, to resolve list IDs before it copies fields.
 */
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data;
using System.Text;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.DB.Utility;
using BridaLin.QueryDTO;
using BridaLin.IDAL;
using BridaLin.Log.Utility;

namespace BridaLin.DAL
{
    public class BidOpenSetDAL : IBidOpenSetDAL
    {
        /// <summary>
        /// One per DAL instance; it supplies every connection below and the dbType that
        /// InsertTemplate uses to pick the database's GUID function.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// Returns the template row matching field name, project type, value type and enterprise;
        /// FirstOrDefault gives null when nothing matches and the first row when several do.
        /// </summary>
        public OpenListTemplateModel GetOpenTemplateVM(OpenListTemplateVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *  from tb_OpenListTemplate ");
            // @FieldType is bound from vm.ValueType and @ID from vm.EnterpriseID through the
            // anonymous object below, not from properties of those names.
            strSql.Append(" where TemplateFieldName=@FieldName and ProjectType=@ProjectType and ValueType=@FieldType and EnterpriseID=@ID");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                var model= Conn.Query<OpenListTemplateModel>(strSql.ToString(),
                    new
                        {
                            FieldName=vm.TemplateFieldName, ProjectType = vm.ProjectType, FieldType = vm.ValueType, ID=vm.EnterpriseID
                        }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 获取评标的默认模板
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<OpenListTemplateVM> GetList(int type, string EnterpriseID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every template row for the project type and enterprise, or an empty list
            // when none match.
            strSql.Append("select * from tb_OpenListTemplate where ProjectType=@type and EnterpriseID=@EnterpriseID;");

            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                var result = Conn.Query<OpenListTemplateVM>(strSql.ToString(),
                                               new { type = type, EnterpriseID = EnterpriseID }).ToList();
                return result;
            }
        }

        /// <summary>
        /// 保存评标结果
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool AddOpenResult(List<OpenListResultExport> lst,string sectionId,int StageNum=0)
        {
            // Saves only entries that differ from what is stored, updating or inserting one row
            // per section, field and bidder. For example, with stored (F1, B1, "100") and input
            // (F1, B1, "100") and (F1, B1, "120"), only the second entry is written, as an UPDATE.
            // Returns true only after a commit.
            bool result = false;
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = Conn.BeginTransaction())
                {
                    try
                    {
                        //查询已存的数据
                        string strSelect = "select * from tb_openlistresult where BidSectionID=@BidSectionID  ";
                        // Loads all stored results of the section once, inside the transaction, so
                        // the duplicate check below runs in memory.
                        var sectionResult = Conn.Query<OpenListResultVM>(strSelect, new
                            {
                                BidSectionID = sectionId
                            }, transaction: tran).ToList();
                        List<OpenListResultExport> lstNew = new List<OpenListResultExport>();
                        foreach (var resultExport in lst)
                        {
                            // An entry is skipped only when one stored row matches it on all three
                            // of FieldID, BidderID and Value.
                            OpenListResultVM isExist = sectionResult.Where(a => a.FieldID == resultExport.FieldID && a.BidderID == resultExport.BidderID && a.Value == resultExport.Value).FirstOrDefault();
                            if (isExist == null)
                            {
                                lstNew.Add(resultExport);
                            }

                        }
                        string strSelectField = "select * from tb_openlistresult where BidSectionID=@BidSectionID and FieldID=@FieldID and BidderID=@BidderID";
                        int iNum = 0;
                        foreach (var re in lstNew)
                        {
                            decimal val = 0;
                            // A field whose FieldType is not 1 and whose Value parses as a decimal
                            // also sets the bidder's BidderAmount. For example, "1500.5" on a
                            // type-2 field updates it, but "abc", an empty value or any type-1
                            // field does not. Passing re binds @Value, @BidSectionID and @BidderID
                            // from its properties.
                            if (re.FieldType != 1 && !string.IsNullOrEmpty(re.Value) && decimal.TryParse(re.Value, out val))
                            {
                                string str = "UPDATE tb_bidderrecord set BidderAmount=@Value where BidSectionID=@BidSectionID and BidderID=@BidderID ;";
                                Conn.Execute(str.ToString(), re, transaction: tran);
                            }

                            string findstr = string.Empty;
                            // Runs inside the transaction, so rows inserted earlier in this loop
                            // are counted. A count above zero selects UPDATE, otherwise INSERT.
                            int count = Conn.Query(strSelectField, new
                                {
                                    BidSectionID = sectionId,
                                    FieldID = re.FieldID,
                                    BidderID = re.BidderID
                                }, transaction: tran).Count();

                            if (count > 0)
                            {
                                //更新
                                findstr = "UPDATE tb_OpenListResult set Value=@Value where FieldID= @FieldID and BidderID=@BidderID and BidSectionID=@BidSectionID;";
                            }
                            else
                            {
                                findstr = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,Remark,Creator,CreateTime) VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@Remark,@Creator,@CreateTime);";
                            }
                            
                            // Only these writes are summed; the BidderAmount updates above are not
                            // counted. An UPDATE that hits several stored rows for one key adds
                            // more than one.
                            iNum = iNum + Conn.Execute(findstr.ToString(), re, transaction: tran);

                        }
                        // Commits only when the writes add up to the number of new entries. An
                        // empty lstNew gives 0 == 0, so it commits and returns true; a mismatch
                        // returns false without calling Commit.
                        result = iNum == lstNew.Count;
                        if (result)
                        {
                            tran.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error undoes every write of this call, is logged, and leaves result
                        // false.
                        tran.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 切换评标模板
        /// </summary>
        /// <param name="tempBidID"></param>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public bool InsertTemplate(string bidID, string tempBidID,int stageNum,int tempStageNum,int isDelete)
        {
            // Copies the field layout of the list for tempBidID and tempStageNum into the list for
            // bidID and stageNum, first deleting the target's current fields when isDelete is 1.
            // Nothing below sets result to false, so every path that returns a value returns true.
            bool result= true;//原样式的删除失败也返回成功。
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = Conn.BeginTransaction())
                {
                    if (isDelete == 1)
                    {
                        //删除原来的样式
                        StringBuilder strSql1 = new StringBuilder();
                        // The subquery on tb_openlist selects every list of this section and
                        // stage, so all of their fields are removed.
                        strSql1.Append("delete from tb_openlistfield where ListID in (select ListID from tb_openlist where BidSectionID=@BidSectionID and StageNum=@StageNum)");
                        Conn.Execute(strSql1.ToString(), new { BidSectionID = bidID,StageNum= stageNum }, transaction: tran);
                    }

                    //需要复制过去的模板结构
                    OpenListModel openListModel = GetModelByBidID(bidID, stageNum);
                    OpenListModel tempListModel = GetModelByBidID(tempBidID, tempStageNum);
                    // With no source list, the method returns true without calling Commit, so a
                    // deletion made above is not committed.
                    if (tempListModel == null)
                        return true;
                    string str = string.Empty;
                    // Each copied row gets a new FieldID from the database's own GUID function:
                    // UUID() on MySQL and newid() on SQL Server. ListID and BidSectionID come from
                    // the parameters, and the other columns are copied from the source rows.
                    if(dbHelper.dbType==DBType.Mysql)
                    str = " INSERT INTO tb_openlistfield(FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,IsBiderField,Remark) \r\n                                          (SELECT UUID(),@ListID,@bidID,FieldName,SortNumber,FieldType,Creator,CreateTime,IsBiderField,Remark\r\n                                            from tb_openlistfield where ListID=@tempListID) ";
                    else if(dbHelper.dbType==DBType.SqlServer)
                    str = " INSERT INTO tb_openlistfield(FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,IsBiderField,Remark) \r\n                                          (SELECT newid(),@ListID,@bidID,FieldName,SortNumber,FieldType,Creator,CreateTime,IsBiderField,Remark\r\n                                            from tb_openlistfield where ListID=@tempListID) ";
                    
                    // openListModel is dereferenced here, so the target section and stage must
                    // already have a tb_OpenList row.
                    Conn.Execute(str, new { bidID, listID = openListModel.ListID, tempListID = tempListModel.ListID }, transaction: tran);
                    tran.Commit();
                }
                Conn.Close();
                return result;
            }
        }

        /// <summary>
        /// 插入一条评标结果
        /// </summary>
        /// <param name="openResult"></param>
        /// <returns></returns>
        public bool InsertOpenResult(OpenListResultExport openResult)
        {
            // Replaces the result for one section, field and bidder. Any existing rows for that
            // key are deleted, then openResult is inserted, and the transaction commits only if
            // the insert affected a row.
            bool result = false;
            string findstr = "delete from tb_openlistresult where BidSectionID=@BidSectionID and FieldID=@FieldID and BidderID=@BidderID ";
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = Conn.BeginTransaction())
                {
                    Conn.Execute(findstr.ToString(), new { BidSectionID = openResult.BidSectionID, FieldID = openResult.FieldID, BidderID = openResult.BidderID }, transaction: tran);

                    findstr = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,Remark,Creator,CreateTime) VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@Remark,@Creator,@CreateTime);";

                    result = Conn.Execute(findstr.ToString(), openResult, transaction: tran) > 0;
                    if (result)
                        tran.Commit();
                    else
                        tran.Rollback();
                }
                Conn.Close();
                return result;
            }
        }

        /// <summary>
        /// 批量保存开标记录结果
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchIntertOpenListResult(List<OpenListResultVM> lst)
        {
            // Replaces each entry's stored row by deleting on bidder, section and field, then
            // inserting all columns, including IsSubmit and Updator. Entries with an empty ID or
            // BidSectionID are skipped and counted in del. Exceptions are not caught here and
            // reach the caller.
            bool result = false;
            StringBuilder strSql = new StringBuilder();
            int iNum = 0;
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = Conn.BeginTransaction())
                {
                    strSql.Append(" INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime)\r\n                                VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime);");

                    string delsql = " Delete from tb_OpenListResult where BidderID=@BidderID and BidSectionID=@BidSectionID and FieldID=@FieldID ;";
                    int del = 0;
                    foreach (OpenListResultVM model in lst)
                    {
                        if (string.IsNullOrEmpty(model.ID) || string.IsNullOrEmpty(model.BidSectionID))
                        {
                            del = del + 1;
                            continue;//忽视跳过ID或BidSectionID为空的项
                        }
                        // The delete count is not checked; zero rows deleted just means the entry
                        // had no stored row.
                        int bidDel = Conn.Execute(delsql, model, transaction: tran);
                        #region 插入结果
                        iNum = iNum + Conn.Execute(strSql.ToString(), model, transaction: tran);
                        #endregion
                    }
                    // The expected insert count excludes skipped entries. For example, five
                    // entries with one skipped commit only if four inserts succeed. An empty list
                    // gives 0 == 0 and commits.
                    result = iNum == lst.Count-del;
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// 删除开标记录详细
        /// </summary>
        /// <param name="lstDto"></param>
        /// <returns></returns>
        public bool DeleteOpenListResult(List<AttachmentDto>  lstDto)
        {
            // For each dto, deletes all results of its bidder in its section, with @BidSectionID
            // and @BidderID read from the dto's properties. Commits once after the loop, so one
            // failure undoes every deletion, is logged, and returns false. An empty list commits
            // and returns true.
            string findstr = string.Format("delete from tb_openlistresult where BidSectionID=@BidSectionID  and BidderID=@BidderID ");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = Conn.BeginTransaction())
                {
                    try {
                    foreach (var dto in lstDto)
                    {
                        Conn.Execute(findstr.ToString(), dto, transaction: tran);
                    }
                    tran.Commit();
                    return true;
                    }
                    catch(Exception ex)
                    {
                        tran.Rollback();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }
            }
        }

       

        /// <summary>
        /// Returns the opening-list header for the section and stage, or null when none exists;
        /// StageNum defaults to 0. InsertTemplate uses it to resolve ListIDs.
        /// </summary>
        public OpenListModel GetModelByBidID(string BidSectionID,int StageNum=0)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ListID,BidSectionID,IsSubmit,StageNum,Remark,Creator,CreateTime,Updator,UpdateTime from tb_OpenList ");
            strSql.Append(" where BidSectionID=@id and StageNum=@Num");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                var model = Conn.Query<OpenListModel>(strSql.ToString(), new { id = BidSectionID,Num=StageNum }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 批量更新提交结果标识
        /// </summary>
        /// <returns></returns>
        public bool SubmitDataBySectionId(string sectionId)
        {
            // Marks every opening list of the section as submitted, across all stages. The
            // transaction rolls back and false is returned when the update reports no affected
            // rows.
            string sql = "update tb_openlist set IsSubmit=1 where BidSectionID=@sectionId ; ";
            bool IsSuccess = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    IsSuccess = conn.Execute(sql,  new { sectionId = sectionId},transaction:tran)>0;
                    if (IsSuccess)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                conn.Close();
            }
            return IsSuccess;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteOpenSetTemplate(string id)
        {
            // Returns true only if a row with this ID was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_opensettemplate where ID=@id");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                return Conn.Execute(strSql.ToString(), new { id = id }) > 0;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateOpenSetTemplate(OpenSetTemplateVM vm)
        {
            // Overwrites every column of the row with the same ID, including Creator and
            // CreateTime, so vm must carry their original values. Returns false when no row has
            // that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_opensettemplate set ");
            strSql.Append("ID=@ID,");
            strSql.Append("TemplateName=@TemplateName,");
            strSql.Append("ListID=@ListID,");
            strSql.Append("EnterpriseID=@EnterpriseID,");
            strSql.Append("projectType=@projectType,");
            strSql.Append("usetimes=@usetimes,");
            strSql.Append("Creator=@Creator,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("Updator=@Updator,");
            strSql.Append("UpdateTime=@UpdateTime");
            strSql.Append(" where ID=@ID");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                return Conn.Execute(strSql.ToString(), vm) > 0;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool InsertOpenSetTemplate(OpenSetTemplateVM openSetTemplateVM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_opensettemplate (");
            strSql.Append("ID,TemplateName,ListID,EnterpriseID,projectType,usetimes,Creator,CreateTime,Updator,UpdateTime)");
            strSql.Append(" VALUES (");
            strSql.Append("@ID,@TemplateName,@ListID,@EnterpriseID,@ProjectType,@UseTimes,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                return Conn.Execute(strSql.ToString(), openSetTemplateVM) > 0;//返回受影响的行数>0  true
            }
        }

        /// <summary>
        /// 查询模板名称是否存在
        /// </summary>
        /// <param name="templateName"></param>
        /// <returns></returns>
        public OpenSetTemplateVM GetVMByName(string templateName,string EnterpriseID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the first template with this name in the enterprise, or null when the name
            // is free.
            strSql.Append("select * from tb_opensettemplate where TemplateName=@templateName and EnterpriseID=@EnterpriseID");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                var result = Conn.Query<OpenSetTemplateVM>(strSql.ToString(), new { templateName = templateName, EnterpriseID = EnterpriseID }).FirstOrDefault();
                return result;
            }
        }

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <returns></returns>
        public List<OpenSetTemplateVM> GetOpenSetTemplateList(UserInfoVM user)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_opensettemplate where EnterpriseID=@EnterpriseID");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                // Bidder managers get the templates whose Creator name matches any manager in a
                // department that a manager with their user name belongs to, newest first.
                // DISTINCT removes repeats when several managers share the creator's name. All
                // other users get every template of their enterprise, in database order.
                if (user.UserGroup== (int)UserTypeEnum.BidderManager)
                {
                    string findstr = "SELECT DISTINCT a.* FROM tb_opensettemplate a,tb_manager b WHERE a.Creator=b.Name\r\n                                           and b.DepartmentID  in (SELECT DepartmentID FROM tb_manager WHERE Name=@Name) order by a.CreateTime desc";
                    var result = Conn.Query<OpenSetTemplateVM>(findstr.ToString(), new { Name=user.UserName,EnterpriseID=user.EnterpriseID}).ToList();
                    return result;
                }
                else
                {
                    var result = Conn.Query<OpenSetTemplateVM>(strSql.ToString(), new { EnterpriseID = user.EnterpriseID }).ToList();
                    return result;
                }
            }
        }

        /// <summary>
        /// 根据模板ID获取模板内容
        /// </summary>
        /// <param name="listID"></param>
        /// <returns></returns>
        public List<OpenListFieldVM> GetListOpenListField(string listID)
        {
            StringBuilder strSql = new StringBuilder();
            // Ordered by SortNumber so callers receive fields in their configured order.
            strSql.Append("select * from tb_OpenListField where ListID=@ID order by SortNumber asc ");
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
                var result =Conn.Query<OpenListFieldVM>(strSql.ToString(),new { ID=listID}).ToList();
                return result;
            }
        }

        public InsertLocalDto GetAPIOpenData(string bidSectionid)
        {
            // Collects all opening results and bidder records of the section into one
            // InsertLocalDto, the shape that InsertAPIOpenDataToLocal consumes.
            InsertLocalDto result = new InsertLocalDto();
            using (IDbConnection Conn = dbHelper.OpenConnection())
            {
               string strSql = "select * from tb_openlistresult where BidSectionID=@BidSectionID";
                result.lsResult = Conn.Query<OpenListResultVM>(strSql, new { BidSectionID = bidSectionid }).ToList();
                strSql = "select * from tb_bidderRecord where BidSectionID=@BidSectionID";
                result.lstBidderRecordVM = Conn.Query<BidderRecordVM>(strSql, new { BidSectionID = bidSectionid }).ToList();
            }
            return result;
        }

        public bool InsertAPIOpenDataToLocal(InsertLocalDto dto)
        {
            
            // Applies an InsertLocalDto in one transaction. First it updates each bidder record by
            // RecordID with all its columns. Only if the update counts add up to the record count
            // does it delete the section's results and insert dto.lsResult. For example, 3 records
            // and 10 results need 3 updated rows and 10 inserted rows before it commits. A record
            // with no local row updates nothing, so the whole call returns false.
            bool result = false;
           
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                    using (IDbTransaction tran = Conn.BeginTransaction())
                    {
                        try
                        {
                            string updatestr = "UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking Where RecordID=@RecordID";
                            string deleteStr = "delete from tb_openlistresult where BidSectionID=@BidSectionID";
                            string insertStr = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,Remark,Creator,CreateTime) values (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@Remark,@Creator,@CreateTime);";

                            int updateINum = 0;
                            foreach (BidderRecordVM model in dto.lstBidderRecordVM)
                            {
                                updateINum = updateINum + Conn.Execute(updatestr, model, transaction: tran);
                            }
                            result = updateINum == dto.lstBidderRecordVM.Count();
                            updateINum = 0;
                            if (result)
                            {
                                // The delete is keyed by dto.bidsectionid, while each inserted row
                                // carries its own BidSectionID.
                                Conn.Execute(deleteStr,new {BidSectionID=dto.bidsectionid}, transaction: tran);
                                foreach (var model in dto.lsResult)
                                {
                                    updateINum = updateINum + Conn.Execute(insertStr, model, transaction: tran);
                                }
                            }
                            // When the update step fails, the insert loop is skipped and result
                            // stays false.
                            result = result && updateINum == dto.lsResult.Count();
                            if (result)
                            {
                                tran.Commit();
                            }
                            else
                            {
                                tran.Rollback();
                            }
                            Conn.Close();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
                            // Errors roll back both steps, are logged, and return false.
                            LogHelper.WriteException(ex);
                            return false;
                        }
                    }
                }
            
        }
    }
}
