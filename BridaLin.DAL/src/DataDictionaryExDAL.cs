/*
 * Stores and reads per-enterprise dictionary entries in tb_datadictionary, where each row carries
 * both a current DataValue and a DefaultValue. Every method opens its own connection from the
 * shared DBHelper and disposes it before returning, so calls share no state and can run in any
 * order. Dapper binds the SQL parameters by name, either from the view model's properties or from
 * a small anonymous object. RecoveryDefaultValue is the one bulk operation: it overwrites every
 * current value of an enterprise with that row's stored default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Dapper;
using Maticsoft.DBUtility;
using BridaLin.DB.Common.Utility;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
    /// 系统数据字典设置
    /// </summary>
    public class DataDictionaryExDAL: IDataDictionaryExDAL
    {
        /// <summary>
        /// Only connection factory for the class; no connection is kept between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// Every @ name in the statement must match a property on the view model, because Dapper
        /// takes the parameter values from the view model's properties.
        /// </summary>
        public bool Insert(DataDictionaryVM vm)
        {
            var updateSql = @"INSERT INTO tb_datadictionary(ID,DataValue,DefaultValue,EnterpriseID,DataType,Remark) values(
                                @ID,@DataValue,@DefaultValue,@EnterpriseID,@DataType,@Remark)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(updateSql, vm) > 0 ? true : false;
            }
        }

        /// <summary>
        /// EnterpriseID is not in the SET list, so an update can never move an entry to another
        /// enterprise.
        /// </summary>
        public bool Update(DataDictionaryVM vm)
        {
            var updateSql = @" Update tb_datadictionary set DataValue=@DataValue,DefaultValue=@DefaultValue,DataType=@DataType,Remark=@Remark where ID=@ID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(updateSql, vm) > 0 ? true : false;
            }
        }

        /// <summary>
        /// Returns false, without throwing, when no row has the given ID.
        /// </summary>
        public bool Delete(string ID)
        {
            var delSql = @" delete from tb_datadictionary where ID=@ID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(delSql, new { ID = ID }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// Resets all rows of one enterprise in a single statement; returns false when the
        /// enterprise has no rows, e.g. an empty dictionary.
        /// </summary>
        public bool RecoveryDefaultValue(string EnterpriseID)
        {
            var sql = @"Update tb_datadictionary set DataValue=DefaultValue where EnterpriseID=@ID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql, new { ID = EnterpriseID }) > 0 ? true : false;
            }
        }

        public List<DataDictionaryVM> GetDataDictionaryListByID(string EnterpriseID)
        {
            var sql = @"SELECT a.* from tb_datadictionary a  WHERE a.EnterpriseID=@ID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataDictionaryVM>(sql.ToString(), new { ID = EnterpriseID }).ToList();
            }
        }

        /// <summary>
        /// Filters by both enterprise and DataType; the DataType value is passed under the
        /// parameter name group.
        /// </summary>
        public List<DataDictionaryVM> GetDataDictionaryList(DataDictionaryVM vm)
        {
            var sql = @"SELECT a.* from tb_datadictionary a  WHERE a.EnterpriseID=@ID and DataType=@group";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataDictionaryVM>(sql.ToString(), new { ID = vm.EnterpriseID,group=vm.DataType }).ToList();
            }
        }

        /// <summary>
        /// FirstOrDefault yields null when no row has this ID.
        /// </summary>
        public DataDictionaryVM GetDataDictionary(string ID)
        {
            var sql = @"SELECT a.* from tb_datadictionary a WHERE a.ID=@ID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataDictionaryVM>(sql.ToString(), new { ID = ID }).FirstOrDefault();
            }
        }
    }
}
