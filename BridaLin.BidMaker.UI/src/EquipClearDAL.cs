/*
 * Reads and writes one bid section's bid-checking data in a local SQLite database, using
 * BidSectionID, IsPrePart and StepID as the main keys. AlterColumn and AlterColumnByEC add columns
 * that later statements name, so on an older database they must run before AddECResult or
 * InsertClearStep write those columns. InsertClearStep replaces a section's whole step set in one
 * transaction. GetECEntity reads that set back, using each step's StepType to load either field
 * definitions with results or response-table rows. The other methods read, delete, insert or
 * update single result rows and response rows. The class has no fields, and every method opens its
 * own connection from config.DataSource, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Each public method is a self-contained unit of work on a fresh connection. Instances hold
    /// nothing and can be created wherever a call is needed.
    /// </summary>
    public class EquipClearDAL
    {
        /// <summary>
        /// AlterColumn
        /// </summary>
        public void AlterColumn()
        {
            // Because of DEFAULT 0, rows already in the table read back StateCode 0 once SQLite
            // adds the column.
            string sql = "ALTER TABLE tb_ECFieldResult ADD COLUMN StateCode INTEGER DEFAULT 0;";
            // UserAddRowIndex and RelationListID have no default, so rows already in the table
            // hold NULL in both after the change.
            string sql1 = "ALTER TABLE tb_ECFieldResult ADD COLUMN UserAddRowIndex INTEGER;";

            string sql2 = "ALTER TABLE tb_ECFieldResult ADD COLUMN RelationListID TEXT;";

            // Each column is added only when the table's definition does not already name it, so
            // later calls leave an upgraded table unchanged; the boolean results are ignored here.
            AddField("tb_ECFieldResult", "StateCode", sql);
            AddField("tb_ECFieldResult", "UserAddRowIndex", sql1);
            AddField("tb_ECFieldResult", "RelationListID", sql2);

        }

        /// <summary>
        /// 设备材料添加新字段 TemplateType
        /// </summary>
        public void AlterColumnByEC()
        {
            // Existing steps get TemplateType 0. InsertClearStep writes this column, so this
            // method has to run before steps are saved into an older database.
            string sql = "alter table tb_ECClearStep add COLUMN TemplateType INTEGER DEFAULT 0;";
            AddField("tb_ECClearStep", "TemplateType", sql);
        }

        /// <summary>
        /// Adds one column only when the table's stored CREATE statement does not already contain
        /// fieldName. The stored text is read from sqlite_master and tested with a plain substring
        /// search, and the ALTER statement in sql runs only when that search fails. The table must
        /// exist: with no sqlite_master row the check stays false, the ALTER runs against a missing
        /// table, SQLite raises an exception, and that exception is not caught here.
        /// </summary>
        private bool AddField(string tableName, string fieldName, string sql)
        {
            bool flag = false;
            // SQLite rewrites the stored CREATE text when ALTER TABLE ADD COLUMN succeeds, so
            // columns added by earlier runs are found by this lookup too.
            string fieldSql = "select sql from sqlite_master where type = 'table' and name = @name";

            // The connection lives only for this check and the possible ALTER, and the using block
            // closes it on both the normal and the exception path.
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(fieldSql, conn))
                {
                    cmd.Parameters.AddWithValue("name", tableName);
                    SQLiteDataReader sr = cmd.ExecuteReader();
                    bool isExistField = false;
                    // A table name matches at most one sqlite_master row of type table, so the
                    // loop reads that single row, or none, and then stops.
                    while (sr.Read())
                    {
                        isExistField = sr["sql"].ToString().Contains(fieldName);
                        break;
                    }
                    sr.Close();
                    if (!isExistField)
                    {
                        cmd.CommandText = sql;
                        cmd.Connection = conn;
                        int result = cmd.ExecuteNonQuery();
                        // The result is true only when the ALTER reports a positive affected-row
                        // count, and stays false when the column already exists.
                        flag = result > 0 ? true : false;
                    }
                    return flag;
                }
            }

        }


        /// <summary>
        /// 保存一个清标步骤对象到数据库
        /// </summary>
        /// <param name="Entity">ECEntityModel</param>
        /// <returns>是否成功</returns>
        public bool InsertClearStep(BridaLin.Model.ECEntityModel Entity)
        {
            //本方法传入的对象是传入整个ECStepSet对象
            bool flag = false;
            // Saves the section's full step set by deleting and then inserting. Inside one
            // transaction it removes every step of the section and part, reinserts each step from
            // Entity.lstECStep, and rebuilds the child rows owned by that step's StepType. The
            // method returns true once the transaction commits, and false after a rollback on any
            // exception. The flag values set along the way do not affect the result.
            string deleteECFieldInfoSql = "delete from tb_ECFieldInfo where StepID=@StepID;";
            string EQFieldInfoSql = @"insert into tb_ECFieldInfo(ID,FieldID,FieldName,SortNumber,ClearStageType,FieldType,IsShow,IsMust, IsEdit, IsRelation, Algorithm, BidSectionID,CreateTime,Creator, StepID, IsPrePart)
                            values (@ID,@FieldID,@FieldName,@SortNumber,@ClearStageType,@FieldType,@IsShow,@IsMust, @IsEdit, @IsRelation, @Algorithm, @BidSectionID, @CreateTime,@Creator, @StepID, @IsPrePart);";
            // Only result rows with RoleType 2 are cleared, so result rows with other role types
            // for the same step survive a save.
            string deleteECResultInfoSql = "delete from tb_ECFieldResult where StepID=@StepID and RoleType = 2;";
            string ECResultInfoSql = @"insert into tb_ECFieldResult(ID,ListID,FieldID,RowIndex,ColIndex,Value,BidSectionID,IsPrePart,StepID,BidderID,BidderName,RoleType,CreateTime,Creator)
                            values (@ID,@ListID,@FieldID,@RowIndex,@ColIndex,@Value,@BidSectionID,@IsPrePart,@StepID,@BidderID,@BidderName,@RoleType,@CreateTime,@Creator);";
            //清标响应文件表
            string deleteResponseTableSql = " delete from tb_ECResponseTable where StepID=@StepID;";
            // Response rows carry BidderID, BidderName and Value as well as the item layout, so
            // re-saving a step rewrites these values with whatever the models hold.
            string insertResponseTableSql = @" insert into tb_ECResponseTable(ID,ItemName,ItemParentID,StepID,BidSectionID,IsPrePart,SortNumber,MaxLength,Remark,IsCatalog,Level,Creator,CreateTime,Updator,UpdateTime,BidderID,BidderName,Value)
                                          values(@ID,@ItemName,@ItemParentID,@StepID,@BidSectionID,@IsPrePart,@SortNumber,@MaxLength,@Remark,@IsCatalog,@Level,@Creator,@CreateTime,@Updator,@UpdateTime,@BidderID,@BidderName,@Value);";

            //清标步骤的批量保存删除不需要删除步骤本身，直接先删除原有数据再进行批量保存操作
            string deleteECStepInfoSql = "delete from tb_ECClearStep where BidSectionID = @BidSectionID and IsPrePart=@IsPrePart;";

            // TemplateType is part of this insert, so tb_ECClearStep needs the column that
            // AlterColumnByEC adds.
            string ECStepInfoSql = @"insert into tb_ECClearStep(StepID, StepName, StepType, BidSectionID, IsPrePart, SortNumber,Creator, CreateTime, Remark, TemplateType)
                            values (@StepID, @StepName, @StepType, @BidSectionID, @IsPrePart, @SortNumber, @Creator, @CreateTime, @Remark, @TemplateType);";
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    // SQLite transactions span the whole connection, so every delete and insert
                    // below is covered. A failure part way leaves the previously stored step set
                    // in place instead of a half-written one.
                    System.Data.Common.DbTransaction myTarn = conn.BeginTransaction();

                    //清空用户编辑过的和原始数据中不一样的数据
                    try
                    {
                        // Clears every step of this bid section and part before any insert, which
                        // is how steps the user removed disappear from the table. Field, result
                        // and response rows are deleted further down, per step, using the StepIDs
                        // that are present in Entity.lstECStep.
                        cmd.CommandText = deleteECStepInfoSql;
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("BidSectionID", Entity.ECBidSection.BidSectionID);
                        cmd.Parameters.AddWithValue("IsPrePart", Entity.ECBidSection.IsPrePart);
                        var resu = cmd.ExecuteNonQuery();
                        flag = resu > 0 ? true : false;

                        //遍历步骤实体
                        foreach (BridaLin.Model.ECClearStepModel item in Entity.lstECStep)
                        {
                            cmd.CommandText = ECStepInfoSql;
                            cmd.Connection = conn;
                            cmd.Parameters.AddWithValue("StepID", item.StepID);
                            cmd.Parameters.AddWithValue("StepName", item.StepName);
                            cmd.Parameters.AddWithValue("StepType", item.StepType);
                            cmd.Parameters.AddWithValue("BidSectionID", item.BidSectionID);
                            cmd.Parameters.AddWithValue("IsPrePart", item.IsPrePart);
                            cmd.Parameters.AddWithValue("SortNumber", item.SortNumber);
                            cmd.Parameters.AddWithValue("Creator", item.Creator);
                            // Each save stamps the step's CreateTime with the current local time.
                            // The child rows keep the CreateTime carried by their own models.
                            cmd.Parameters.AddWithValue("CreateTime", DateTime.Now);
                            cmd.Parameters.AddWithValue("Remark", item.Remark);
                            cmd.Parameters.AddWithValue("TemplateType", item.TemplateType);
                            var result = cmd.ExecuteNonQuery();
                            // EquipmentClear steps own field definitions and result rows, and
                            // CommentTable steps own response-table rows. Any other StepType saves
                            // only the step row itself.
                            if (item.StepType == (int)EnumClearStepType.EquipmentClear)
                            {
                                // Field definitions are replaced wholesale per StepID, so a field
                                // dropped from lstECFieldInfo is gone from the table after the
                                // save.
                                cmd.CommandText = deleteECFieldInfoSql;
                                cmd.Connection = conn;
                                cmd.Parameters.AddWithValue("StepID", item.StepID);
                                result = cmd.ExecuteNonQuery();
                                flag = result > 0 ? true : false;

                                // The insert text is set once before the loop; each pass binds one
                                // field's values and runs the same statement again.
                                cmd.CommandText = EQFieldInfoSql;
                                cmd.Connection = conn;
                                foreach (BridaLin.Model.ECFieldInfoModel ecField in item.lstECFieldInfo)
                                {
                                    cmd.Parameters.AddWithValue("ID", ecField.ID);
                                    cmd.Parameters.AddWithValue("FieldID", ecField.FieldID);
                                    cmd.Parameters.AddWithValue("FieldName", ecField.FieldName);
                                    cmd.Parameters.AddWithValue("SortNumber", ecField.SortNumber);
                                    cmd.Parameters.AddWithValue("ClearStageType", ecField.ClearStageType);
                                    cmd.Parameters.AddWithValue("FieldType", ecField.FieldType);
                                    cmd.Parameters.AddWithValue("IsShow", ecField.IsShow);
                                    cmd.Parameters.AddWithValue("IsMust", ecField.IsMust);
                                    cmd.Parameters.AddWithValue("IsEdit", ecField.IsEdit);
                                    cmd.Parameters.AddWithValue("IsRelation", ecField.IsRelation);
                                    cmd.Parameters.AddWithValue("Algorithm", ecField.Algorithm);
                                    cmd.Parameters.AddWithValue("BidSectionID", ecField.BidSectionID);
                                    cmd.Parameters.AddWithValue("CreateTime", ecField.CreateTime);
                                    cmd.Parameters.AddWithValue("Creator", ecField.Creator);
                                    cmd.Parameters.AddWithValue("IsPrePart", ecField.IsPrePart);
                                    cmd.Parameters.AddWithValue("StepID", ecField.StepID);
                                    result = cmd.ExecuteNonQuery();
                                }

                                // Result rows are cleared per step only after that step's field
                                // definitions have been rewritten.
                                cmd.CommandText = deleteECResultInfoSql;
                                cmd.Connection = conn;
                                cmd.Parameters.AddWithValue("StepID", item.StepID);
                                result = cmd.ExecuteNonQuery();
                                flag = result > 0 ? true : false;

                                cmd.CommandText = ECResultInfoSql;
                                cmd.Connection = conn;
                                foreach (BridaLin.Model.ECFieldResultModel ecResult in item.lstECFieldResult)
                                {
                                    cmd.Parameters.AddWithValue("ID", ecResult.ID);
                                    cmd.Parameters.AddWithValue("ListID", ecResult.ListID);
                                    cmd.Parameters.AddWithValue("FieldID", ecResult.FieldID);
                                    cmd.Parameters.AddWithValue("RowIndex", ecResult.RowIndex);
                                    cmd.Parameters.AddWithValue("ColIndex", ecResult.ColIndex);
                                    cmd.Parameters.AddWithValue("Value", ecResult.Value);
                                    cmd.Parameters.AddWithValue("BidSectionID", ecResult.BidSectionID);
                                    cmd.Parameters.AddWithValue("IsPrePart", ecResult.IsPrePart);
                                    cmd.Parameters.AddWithValue("StepID", ecResult.StepID);
                                    cmd.Parameters.AddWithValue("BidderID", ecResult.BidderID);
                                    cmd.Parameters.AddWithValue("BidderName", ecResult.BidderName);
                                    // Every result row written here gets RoleType Standrad from
                                    // EnumStandardSampleOrResponseFile, whatever RoleType its
                                    // model carries.
                                    cmd.Parameters.AddWithValue("RoleType", (int)EnumStandardSampleOrResponseFile.Standrad);
                                    cmd.Parameters.AddWithValue("CreateTime", ecResult.CreateTime);
                                    cmd.Parameters.AddWithValue("Creator", ecResult.Creator);
                                    result = cmd.ExecuteNonQuery();
                                }
                            }
                            else if (item.StepType == (int)EnumClearStepType.CommentTable)
                            {
                                // Response rows are deleted by StepID alone, so the rows of every
                                // bidder for this step go before ClearResponseTableList is
                                // inserted.
                                cmd.CommandText = deleteResponseTableSql;
                                cmd.Connection = conn;
                                cmd.Parameters.AddWithValue("StepID", item.StepID);
                                result = cmd.ExecuteNonQuery();
                                flag = result > 0 ? true : false;

                                cmd.CommandText = insertResponseTableSql;
                                cmd.Connection = conn;
                                // Each response row is written with its own StepID and
                                // BidSectionID from the model, not with the enclosing step's
                                // values.
                                foreach (ClearResponseTableModel model in item.ClearResponseTableList)
                                {
                                    cmd.Parameters.AddWithValue("ID", model.ID);
                                    cmd.Parameters.AddWithValue("ItemName", model.ItemName);
                                    cmd.Parameters.AddWithValue("ItemParentID", model.ItemParentID);
                                    cmd.Parameters.AddWithValue("StepID", model.StepID);
                                    cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                                    cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                                    cmd.Parameters.AddWithValue("SortNumber", model.SortNumber);
                                    cmd.Parameters.AddWithValue("MaxLength", model.MaxLength);
                                    cmd.Parameters.AddWithValue("Remark", model.Remark);
                                    cmd.Parameters.AddWithValue("IsCatalog", model.IsCatalog);
                                    cmd.Parameters.AddWithValue("Level", model.Level);
                                    cmd.Parameters.AddWithValue("CreateTime", model.CreateTime);
                                    cmd.Parameters.AddWithValue("Creator", model.Creator);
                                    cmd.Parameters.AddWithValue("Updator", model.Updator);
                                    cmd.Parameters.AddWithValue("UpdateTime", model.UpdateTime);
                                    cmd.Parameters.AddWithValue("BidderID", model.BidderID);
                                    cmd.Parameters.AddWithValue("BidderName", model.BidderName);
                                    cmd.Parameters.AddWithValue("Value", model.Value);
                                    result = cmd.ExecuteNonQuery();
                                }
                            }
                        }

                        // The commit comes only after every step and its child rows have been
                        // written. The using block would also close the connection after the
                        // explicit Close.
                        myTarn.Commit();
                        conn.Close();

                        return true;
                    }
                    catch (Exception)
                    {
                        // On any failure every delete and insert in this call is undone. The
                        // caller only sees false, because the exception is discarded.
                        myTarn.Rollback();
                        return false;
                    }

                }
            }

        }

        /// <summary>
        /// 获取ECStepSet设备清标定义 列表
        /// </summary>
        /// <param name="model">model</param>
        /// <returns></returns>
        public ECClearStepModel GetECStep(ECClearStepModel model)
        {
            //获取评标定义
            string EQFieldInfoSql = " select * from tb_ECFieldInfo where StepID = @StepID and BidSectionID = @BidSectionID and IsPrePart = @IsPrePart;";
            // The join adds FieldName to each result row. t2 is limited to the same StepID, so
            // definitions of the same FieldID in other steps do not pull in extra rows.
            string ECResultInfoSql = "select t1.*,t2.FieldName  from tb_ECFieldResult t1 inner join tb_ECFieldInfo t2 on t1.FieldID = t2.FieldID and t2.StepID=@StepID where t1.StepID = @StepID and t1.BidSectionID = @BidSectionID and t1.IsPrePart = @IsPrePart;";

            // A fresh model is returned that holds only the two lists; step-level values such as
            // StepName are not copied from the argument.
            ECClearStepModel ECStepModel = new ECClearStepModel();

            // One DataTable serves both queries; dt.Clear removes the first query's rows before
            // the second Fill.
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();

                    //获取清标定义条目
                    cmd.Connection = conn;
                    // Field definitions are filtered by step, bid section and part together, so
                    // the same StepID under another section or part is not read.
                    cmd.CommandText = EQFieldInfoSql;
                    cmd.Parameters.AddWithValue("StepID", model.StepID);
                    cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                    cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dt);
                    List<ECFieldInfoModel> lstECFieldInfoModel = ModelConvertHelper<ECFieldInfoModel>.ConvertToModel(dt);

                    ECStepModel.lstECFieldInfo = lstECFieldInfoModel;

                    dt.Clear();

                    //获取清标结果
                    cmd.Connection = conn;
                    // The second query reuses the same command, so the parameters bound for the
                    // first query stay in its collection.
                    cmd.CommandText = ECResultInfoSql;
                    cmd.Parameters.AddWithValue("t1.StepID", model.StepID);
                    cmd.Parameters.AddWithValue("t1.BidSectionID", model.BidSectionID);
                    cmd.Parameters.AddWithValue("t1.IsPrePart", model.IsPrePart);
                    adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dt);
                    List<ECFieldResultModel> lstECFieldResultModel = ModelConvertHelper<ECFieldResultModel>.ConvertToModel(dt);

                    ECStepModel.lstECFieldResult = lstECFieldResultModel;

                    conn.Close();

                }

            }

            return ECStepModel;
        }

        #region 根据ListID删除清标结果表

        /// <summary>
        /// Deletes every result row of one ListID within a step, bid section and part. Returns true
        /// when at least one row was removed. Returns false both when nothing matched and when the
        /// delete threw, in which case it first rolls back.
        /// </summary>
        public bool RemoveECResultByListID(ECFieldResultModel ECFieldResultInfo)
        {
            bool flag = false;
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                // All four keys must match, so rows with the same ListID in another step or
                // section are left alone.
                string sql = "delete from tb_ECFieldResult where BidSectionID =@BidSectionID and IsPrePart=@IsPrePart and ListID =@ListID and StepID = @StepID;";

                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    System.Data.Common.DbTransaction myTarn = conn.BeginTransaction();
                    try
                    {
                        cmd.CommandText = sql;
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("BidSectionID", ECFieldResultInfo.BidSectionID);
                        cmd.Parameters.AddWithValue("IsPrePart", ECFieldResultInfo.IsPrePart);
                        cmd.Parameters.AddWithValue("ListID", ECFieldResultInfo.ListID);
                        cmd.Parameters.AddWithValue("StepID", ECFieldResultInfo.StepID);
                        var result = cmd.ExecuteNonQuery();
                        // A result of 0 affected rows still commits; it only turns the return
                        // value to false.
                        flag = result > 0 ? true : false;

                        myTarn.Commit();

                        return flag;
                    }
                    catch (Exception)
                    {
                        myTarn.Rollback();
                        return false;
                    }

                }
            }
        }
        #endregion


        #region 插入标准样本清标结果表
        /// <summary>
        /// Inserts the given result rows in one transaction, including StateCode, UserAddRowIndex
        /// and RelationListID, which exist only after AlterColumn has run. The returned flag
        /// reflects the last insert only. An empty list commits nothing and returns false, and any
        /// exception returns false before the commit is reached.
        /// </summary>
        public bool AddECResult(List<ECFieldResultModel> lstECFieldResultInfo)
        {
            bool flag = false;

            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                // Unlike the other inserts in this class, this statement keeps each row's own
                // RoleType and writes the three user-row columns.
                string sql = @"   insert into tb_ECFieldResult(ID, ListID, FieldID, RowIndex,ColIndex, Value, BidSectionID, BidderID, BidderName, RoleType, CreateTime, Creator, StepID, IsPrePart, StateCode, UserAddRowIndex,RelationListID)
                                    values(@ID, @ListID, @FieldID, @RowIndex, @ColIndex, @Value, @BidSectionID, @BidderID, @BidderName, @RoleType, @CreateTime, @Creator, @StepID, @IsPrePart, @StateCode, @UserAddRowIndex, @RelationListID); ";

                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    System.Data.Common.DbTransaction myTarn = conn.BeginTransaction();

                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = sql;
                        // Every row in the list goes through the same statement. A duplicate ID
                        // that breaks a table constraint would throw, so nothing is committed for
                        // the batch.
                        foreach (ECFieldResultModel Result in lstECFieldResultInfo)
                        {
                            cmd.Parameters.AddWithValue("ID", Result.ID);
                            cmd.Parameters.AddWithValue("ListID", Result.ListID);
                            cmd.Parameters.AddWithValue("FieldID", Result.FieldID);
                            cmd.Parameters.AddWithValue("RowIndex", Result.RowIndex);
                            cmd.Parameters.AddWithValue("ColIndex", Result.ColIndex);
                            cmd.Parameters.AddWithValue("Value", Result.Value);
                            cmd.Parameters.AddWithValue("BidSectionID", Result.BidSectionID);
                            cmd.Parameters.AddWithValue("BidderID", Result.BidderID);
                            cmd.Parameters.AddWithValue("BidderName", Result.BidderName);
                            cmd.Parameters.AddWithValue("RoleType", Result.RoleType);
                            cmd.Parameters.AddWithValue("CreateTime", Result.CreateTime);
                            cmd.Parameters.AddWithValue("Creator", Result.Creator);
                            cmd.Parameters.AddWithValue("StepID", Result.StepID);
                            cmd.Parameters.AddWithValue("IsPrePart", Result.IsPrePart);
                            cmd.Parameters.AddWithValue("StateCode", Result.StateCode);
                            cmd.Parameters.AddWithValue("UserAddRowIndex", Result.UserAddRowIndex);
                            cmd.Parameters.AddWithValue("RelationListID", Result.RelationListID);
                            var findResult = cmd.ExecuteNonQuery();
                            flag = findResult > 0 ? true : false;
                        }
                        myTarn.Commit();
                        return flag;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }
        #endregion


        #region 获取和新增修改用户行状态的值

        /// <summary>
        /// 获取清标结果表中所有用户新增或删除的行数据
        /// </summary>
        /// <param name="model">model</param>
        /// <returns></returns>
        public List<ECFieldResultModel> GetFieldResultUserRows(ECFieldResultModel model)
        {
            // Starting with an empty list means a failed query returns an empty list to the caller
            // instead of throwing.
            List<ECFieldResultModel> lstData = new List<ECFieldResultModel>();

            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                // A row matches only when StateCode and RelationListID both equal the model's
                // values, along with the section, part and step.
                string sql = "select * from tb_ECFieldResult where BidSectionID =@BidSectionID and IsPrePart=@IsPrePart and StepID = @StepID and StateCode=@StateCode and RelationListID=@RelationListID; ";

                DataTable dataset = new DataTable();

                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    // The read runs inside a transaction that is committed right after Fill,
                    // before the rows are converted.
                    System.Data.Common.DbTransaction myTarn = conn.BeginTransaction();

                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("StepID", model.StepID);
                        cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                        cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                        cmd.Parameters.AddWithValue("StateCode", model.StateCode);
                        cmd.Parameters.AddWithValue("RelationListID", model.RelationListID);
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        adapter.Fill(dataset);
                        myTarn.Commit();

                        // The rows are converted to models only after the commit, and an exception
                        // during conversion is also answered with the empty list.
                        lstData = ModelConvertHelper<ECFieldResultModel>.ConvertToModel(dataset);
                        return lstData;
                    }
                    catch (Exception)
                    {
                        return lstData;
                    }

                }
            }
        }

        #endregion

        #region 更新一条清标结果表数据
        /// <summary>
        /// 更新一条清标结果表数据
        /// </summary>
        /// <param name="model">清标结果结构体</param>
        /// <returns>是否更新成功</returns>
        public bool UpdateFieldResult(ECFieldResultModel model)
        {
            bool flag = false;
            // This lookup identifies a result cell by FieldID, StepID, RowIndex and ListID;
            // BidSectionID and IsPrePart are not part of it.
            string sqlFind = "select * from tb_ECFieldResult where FieldID = @FieldID and StepID = @StepID and RowIndex = @RowIndex and ListID=@ListID ;";
            // The update finds its row by model.ID, not by the lookup keys, and always sets
            // RoleType to 2. ColIndex, BidSectionID, CreateTime, Creator and IsPrePart are bound
            // but never written.
            string sql = "   update tb_ECFieldResult set FieldID = @FieldID, StepID = @StepID, RowIndex = @RowIndex, ListID=@ListID, Value = @Value, BidderID = @BidderID, BidderName = @BidderName, RoleType = 2 where ID = @ID; ";
            string sqlInsert = "   insert into tb_ECFieldResult(ID, ListID, FieldID, RowIndex,ColIndex, Value, BidSectionID, BidderID, BidderName, RoleType, CreateTime, Creator, StepID, IsPrePart)\r\n                                    values(@ID, @ListID, @FieldID, @RowIndex, @ColIndex, @Value, @BidSectionID, @BidderID, @BidderName, @RoleType, @CreateTime, @Creator, @StepID, @IsPrePart); ";

            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                DataTable dataset = new DataTable();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    // This method uses no transaction, so the lookup and the following write are
                    // two separate statements on the same connection.
                    cmd.CommandText = sqlFind;
                    cmd.Parameters.AddWithValue("StepID", model.StepID);
                    cmd.Parameters.AddWithValue("RowIndex", model.RowIndex);
                    cmd.Parameters.AddWithValue("FieldID", model.FieldID);
                    cmd.Parameters.AddWithValue("ListID", model.ListID);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dataset);
                    List<ECFieldResultModel> list = ModelConvertHelper<ECFieldResultModel>.ConvertToModel(dataset);
                    // The update branch runs whenever ConvertToModel returns a non-null list; only
                    // a null return leads to the insert below.
                    if (list != null)
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("ID", model.ID);
                        cmd.Parameters.AddWithValue("ListID", model.ListID);
                        cmd.Parameters.AddWithValue("FieldID", model.FieldID);
                        cmd.Parameters.AddWithValue("RowIndex", model.RowIndex);
                        cmd.Parameters.AddWithValue("ColIndex", model.ColIndex);
                        cmd.Parameters.AddWithValue("Value", model.Value);
                        cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                        cmd.Parameters.AddWithValue("BidderID", model.BidderID);
                        cmd.Parameters.AddWithValue("BidderName", model.BidderName);
                        cmd.Parameters.AddWithValue("RoleType", model.RoleType);
                        cmd.Parameters.AddWithValue("CreateTime", model.CreateTime);
                        cmd.Parameters.AddWithValue("Creator", model.Creator);
                        cmd.Parameters.AddWithValue("StepID", model.StepID);
                        cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                        var result = cmd.ExecuteNonQuery();
                        flag = result > 0 ? true : false;
                    }
                    else
                    {
                        // Inserts a new cell with the model's own RoleType. StateCode is not
                        // listed, so it takes its column default 0, and UserAddRowIndex and
                        // RelationListID stay NULL.
                        cmd.Connection = conn;
                        cmd.CommandText = sqlInsert;
                        cmd.Parameters.AddWithValue("ID", model.ID);
                        cmd.Parameters.AddWithValue("ListID", model.ListID);
                        cmd.Parameters.AddWithValue("FieldID", model.FieldID);
                        cmd.Parameters.AddWithValue("RowIndex", model.RowIndex);
                        cmd.Parameters.AddWithValue("ColIndex", model.ColIndex);
                        cmd.Parameters.AddWithValue("Value", model.Value);
                        cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                        cmd.Parameters.AddWithValue("BidderID", model.BidderID);
                        cmd.Parameters.AddWithValue("BidderName", model.BidderName);
                        cmd.Parameters.AddWithValue("RoleType", model.RoleType);
                        cmd.Parameters.AddWithValue("CreateTime", model.CreateTime);
                        cmd.Parameters.AddWithValue("Creator", model.Creator);
                        cmd.Parameters.AddWithValue("StepID", model.StepID);
                        cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                        var result = cmd.ExecuteNonQuery();
                        flag = result > 0 ? true : false;
                    }
                    conn.Close();
                }
            }

            // True when the update or insert that ran changed at least one row; for the update
            // this means a row with model.ID exists.
            return flag;
        }
        #endregion

        #region 更新清标结果表多条记录
        /// <summary>
        /// 更新清标结果表多条记录
        /// </summary>
        /// <param name="lstResult">ECFieldResultModel</param>
        /// <returns>是否更新成功</returns>
        public bool BatchUpdateListFieldResult(List<ECFieldResultModel> lstResult)
        {
            bool flag = false;
            string sqlFind = "select * from tb_ECFieldResult where FieldID = @FieldID and StepID = @StepID and RowIndex = @RowIndex and ListID=@ListID ;";
            // This update changes only Value and also requires BidderID to match, so a cell of
            // another bidder at the same position is not overwritten. The other bound parameters
            // are not used by this statement.
            string sql = "   update tb_ECFieldResult set Value = @Value where BidderID = @BidderID and FieldID = @FieldID and StepID = @StepID and RowIndex = @RowIndex and ListID=@ListID; ";
            string sqlInsert = "   insert into tb_ECFieldResult(ID, ListID, FieldID, RowIndex,ColIndex, Value, BidSectionID, BidderID, BidderName, RoleType, CreateTime, Creator, StepID, IsPrePart)\r\n                                    values(@ID, @ListID, @FieldID, @RowIndex, @ColIndex, @Value, @BidSectionID, @BidderID, @BidderName, @RoleType, @CreateTime, @Creator, @StepID, @IsPrePart); ";

            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                DataTable dataset = new DataTable();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    // All lookups, updates and inserts share this transaction. If a statement
                    // throws, the using block disposes the transaction uncommitted, the batch is
                    // rolled back, and the exception reaches the caller.
                    using (SQLiteTransaction sqlTrans = conn.BeginTransaction())
                    {
                        cmd.Connection = conn;
                        foreach (ECFieldResultModel result in lstResult)
                        {
                            cmd.CommandText = sqlFind;
                            dataset.Clear();
                            cmd.Parameters.AddWithValue("StepID", result.StepID);
                            cmd.Parameters.AddWithValue("RowIndex", result.RowIndex);
                            cmd.Parameters.AddWithValue("FieldID", result.FieldID);
                            cmd.Parameters.AddWithValue("ListID", result.ListID);
                            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                            adapter.Fill(dataset);
                            List<ECFieldResultModel> list = ModelConvertHelper<ECFieldResultModel>.ConvertToModel(dataset);
                            if (list != null)
                            {
                                cmd.Connection = conn;
                                cmd.CommandText = sql;
                                cmd.Parameters.AddWithValue("ID", result.ID);
                                cmd.Parameters.AddWithValue("ListID", result.ListID);
                                cmd.Parameters.AddWithValue("FieldID", result.FieldID);
                                cmd.Parameters.AddWithValue("RowIndex", result.RowIndex);
                                cmd.Parameters.AddWithValue("ColIndex", result.ColIndex);
                                cmd.Parameters.AddWithValue("Value", result.Value);
                                cmd.Parameters.AddWithValue("BidSectionID", result.BidSectionID);
                                cmd.Parameters.AddWithValue("BidderID", result.BidderID);
                                cmd.Parameters.AddWithValue("BidderName", result.BidderName);
                                cmd.Parameters.AddWithValue("RoleType", result.RoleType);
                                cmd.Parameters.AddWithValue("CreateTime", result.CreateTime);
                                cmd.Parameters.AddWithValue("Creator", result.Creator);
                                cmd.Parameters.AddWithValue("StepID", result.StepID);
                                cmd.Parameters.AddWithValue("IsPrePart", result.IsPrePart);
                                var temp = cmd.ExecuteNonQuery();
                                flag = temp > 0 ? true : false;
                            }
                            else
                            {
                                cmd.Connection = conn;
                                // Cells inserted here take the model's RoleType, and their
                                // StateCode defaults to 0 as in UpdateFieldResult.
                                cmd.CommandText = sqlInsert;
                                cmd.Parameters.AddWithValue("ID", result.ID);
                                cmd.Parameters.AddWithValue("ListID", result.ListID);
                                cmd.Parameters.AddWithValue("FieldID", result.FieldID);
                                cmd.Parameters.AddWithValue("RowIndex", result.RowIndex);
                                cmd.Parameters.AddWithValue("ColIndex", result.ColIndex);
                                cmd.Parameters.AddWithValue("Value", result.Value);
                                cmd.Parameters.AddWithValue("BidSectionID", result.BidSectionID);
                                cmd.Parameters.AddWithValue("BidderID", result.BidderID);
                                cmd.Parameters.AddWithValue("BidderName", result.BidderName);
                                cmd.Parameters.AddWithValue("RoleType", result.RoleType);
                                cmd.Parameters.AddWithValue("CreateTime", result.CreateTime);
                                cmd.Parameters.AddWithValue("Creator", result.Creator);
                                cmd.Parameters.AddWithValue("StepID", result.StepID);
                                cmd.Parameters.AddWithValue("IsPrePart", result.IsPrePart);
                                var temp = cmd.ExecuteNonQuery();
                                flag = temp > 0 ? true : false;
                            }
                        }

                        sqlTrans.Commit();
                        conn.Close();
                    }
                }
            }
            // The result reflects only the last statement executed in the loop; an empty list
            // returns false.
            return flag;
        }
        #endregion

        #region 获取设备材料清标定义
        /// <summary>
        /// Rebuilds one bid section and part into an ECEntityModel, the same shape InsertClearStep
        /// takes. One query reads the steps. Each EquipmentClear step then gets its field
        /// definitions and results, and each CommentTable step gets its response-table rows. Steps
        /// of any other type are read but not added to lstECStep.
        /// </summary>
        public ECEntityModel GetECEntity(ECBidSectionInfoModel model)
        {
            ECEntityModel ECEntity = new ECEntityModel();
            // The section model passed in is stored as is, so the caller's object becomes part of
            // the returned entity.
            ECEntity.ECBidSection = model;
            string ECClearStepSql = "select * from tb_ECClearStep where BidSectionID=@BidSectionID and IsPrePart=@IsPrePart;";
            string EQFieldInfoSql = "select * from tb_ECFieldInfo where StepID = @StepID and BidSectionID = @BidSectionID and IsPrePart = @IsPrePart;";
            // This join matches on FieldID alone. A result row is repeated once for each
            // tb_ECFieldInfo row that shares its FieldID, for example when two steps define the
            // same FieldID; the GroupBy on ID below turns those repeats back into one row.
            string ECResultInfoSql = "select t1.*,t2.FieldName  from tb_ECFieldResult t1 inner join tb_ECFieldInfo t2 on t1.FieldID = t2.FieldID where t1.StepID = @StepID and t1.BidSectionID = @BidSectionID and t1.IsPrePart = @IsPrePart;";
            string ResponseTableSql = " select * from tb_ECResponseTable where StepID=@StepID;";
            DataTable dt = new DataTable();

            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();


                    cmd.Connection = conn;
                    cmd.CommandText = ECClearStepSql;
                    cmd.Parameters.AddWithValue("BidSectionID", model.BidSectionID);
                    cmd.Parameters.AddWithValue("IsPrePart", model.IsPrePart);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dt);
                    // The step list is taken out of dt before the loop, so clearing and refilling
                    // dt for each step does not disturb the iteration.
                    List<ECClearStepModel> lstECStepModel = ModelConvertHelper<ECClearStepModel>.ConvertToModel(dt);

                    foreach (ECClearStepModel step in lstECStepModel)
                    {
                        ECClearStepModel ECClearStepModel = new ECClearStepModel();

                        //设备材料清标步骤
                        if (step.StepType == (int)EnumClearStepType.EquipmentClear)
                        {
                            ECClearStepModel = step;
                            //获取评标定义
                            dt.Clear();
                            cmd.Connection = conn;
                            cmd.CommandText = EQFieldInfoSql;
                            cmd.Parameters.AddWithValue("StepID", step.StepID);
                            cmd.Parameters.AddWithValue("BidSectionID", step.BidSectionID);
                            cmd.Parameters.AddWithValue("IsPrePart", step.IsPrePart);
                            adapter = new SQLiteDataAdapter(cmd);
                            adapter.Fill(dt);
                            List<ECFieldInfoModel> lstECFieldInfoModel = ModelConvertHelper<ECFieldInfoModel>.ConvertToModel(dt);

                            ECClearStepModel.lstECFieldInfo = lstECFieldInfoModel;

                            dt.Clear();
                            //获取清标结果
                            cmd.Connection = conn;
                            cmd.CommandText = ECResultInfoSql;
                            cmd.Parameters.AddWithValue("t1.StepID", step.StepID);
                            cmd.Parameters.AddWithValue("t1.BidSectionID", step.BidSectionID);
                            cmd.Parameters.AddWithValue("t1.IsPrePart", step.IsPrePart);
                            adapter = new SQLiteDataAdapter(cmd);
                            adapter.Fill(dt);
                            List<ECFieldResultModel> lstECFieldResultModel = ModelConvertHelper<ECFieldResultModel>.ConvertToModel(dt);

                            // Keeps the first row for each ID, e.g. two joined copies of a result
                            // with ID A become one; the order otherwise follows the query output.
                            lstECFieldResultModel = lstECFieldResultModel.GroupBy(x => x.ID).Select(y => y.First()).ToList();

                            ECClearStepModel.lstECFieldResult = lstECFieldResultModel;

                            ECEntity.lstECStep.Add(ECClearStepModel);
                        }
                        else if (step.StepType == (int)EnumClearStepType.CommentTable)
                        {
                            ECClearStepModel = step;
                            dt.Clear();
                            //获取响应文件
                            cmd.Connection = conn;
                            cmd.CommandText = ResponseTableSql;
                            // Response rows are selected by StepID only, without the bid section
                            // or part filters used for field definitions.
                            cmd.Parameters.AddWithValue("StepID", step.StepID);
                            adapter = new SQLiteDataAdapter(cmd);
                            adapter.Fill(dt);
                            List<ClearResponseTableModel> ClearResponseTableList = ModelConvertHelper<ClearResponseTableModel>.ConvertToModel(dt);

                            // The same first-per-ID reduction leaves one response row for each ID
                            // in ClearResponseTableList.
                            ClearResponseTableList = ClearResponseTableList.GroupBy(x => x.ID).Select(y => y.First()).ToList();

                            ECClearStepModel.ClearResponseTableList = ClearResponseTableList;

                            ECEntity.lstECStep.Add(ECClearStepModel);
                        }
                    }
                    conn.Close();
                }
            }

            return ECEntity;
        }
        #endregion

        #region 获取响应文件
        /// <summary>
        /// Returns every response-table row stored for stepId. Unlike GetECEntity it does not
        /// reduce rows by ID, and it does not filter by bidder, section or part.
        /// </summary>
        public List<BridaLin.Model.ClearResponseTableModel> GetResponseList(string stepId)
        {
            DataTable dt = new DataTable();
            string ResponseTableSql = "select * from tb_ECResponseTable where StepID=@StepID;";
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    //获取响应文件
                    cmd.Connection = conn;
                    cmd.CommandText = ResponseTableSql;
                    cmd.Parameters.AddWithValue("StepID", stepId);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dt);
                    List<ClearResponseTableModel> ClearResponseTableList = ModelConvertHelper<ClearResponseTableModel>.ConvertToModel(dt);

                    return ClearResponseTableList;

                }
            }
        }
        #endregion

        #region 更新响应文件
        /// <summary>
        /// Updates one response row by ID with the bidder, value and updater fields. Returns true
        /// when a row with that ID exists and false when none matches.
        /// </summary>
        public bool UpdateResponse(ClearResponseTableModel mod)
        {
            bool flag = false;
            // ItemName, ItemParentID, SortNumber and the other layout columns are not in the SET
            // list, so this call cannot move, rename or reorder an item.
            string updateResponseTableSql = " update tb_ECResponseTable set BidderID=@BidderID,BidderName=@BidderName,Value=@Value,Updator=@Updator,UpdateTime=@UpdateTime\r\n                                  where ID=@ID;";
            using (SQLiteConnection conn = new SQLiteConnection(config.DataSource))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandText = updateResponseTableSql;
                    cmd.Parameters.AddWithValue("ID", mod.ID);
                    cmd.Parameters.AddWithValue("BidderID", mod.BidderID);
                    cmd.Parameters.AddWithValue("BidderName", mod.BidderName);
                    cmd.Parameters.AddWithValue("Value", mod.Value);
                    cmd.Parameters.AddWithValue("Updator", mod.Updator);
                    cmd.Parameters.AddWithValue("UpdateTime", mod.UpdateTime);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

                    // Runs as a single statement without a transaction; an exception is not caught
                    // and reaches the caller.
                    var result = cmd.ExecuteNonQuery();
                    flag = result > 0 ? true : false;
                    return flag;
                }
            }
        }
        #endregion
    }
}
