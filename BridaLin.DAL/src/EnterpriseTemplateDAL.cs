using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:EnterpriseTemplateDAL
    /// </summary>
    public class EnterpriseTemplateDAL : IEnterpriseTemplateDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（Delete）
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_EnterpriseTemplate WHERE ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { id });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public EnterpriseTemplateModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_EnterpriseTemplate WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EnterpriseTemplateModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(EnterpriseTemplateModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_EnterpriseTemplate (`ID`,`ProjectName`,`ProjectNumber`,`BidSectionNum`,`BidSectionID`,`SectionSourceID`,`TendProjectID`,`AttPath`,`EnterpriseID`,`Creator`,`CreateTime`) VALUES (@ID,@ProjectName,@ProjectNumber,@BidSectionNum,@BidSectionID,@SectionSourceID,@TendProjectID,@AttPath,@EnterpriseID,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 批量删除数据（MultiDelete）
        /// </summary>
        public bool MultiDelete(string[] id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_EnterpriseTemplate WHERE ID IN @id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { id });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 分页查询数据（PageList）
        /// </summary>
        public IEnumerable<EnterpriseTemplateVM> PageList(EnterpriseTemplateVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_EnterpriseTemplate WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID) AND (@TendProjectID IS NULL OR TendProjectID=@TendProjectID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EnterpriseTemplateVM>(strSql.ToString(), model);
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(EnterpriseTemplateModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_EnterpriseTemplate SET `ProjectName`=@ProjectName,`ProjectNumber`=@ProjectNumber,`BidSectionNum`=@BidSectionNum,`BidSectionID`=@BidSectionID,`SectionSourceID`=@SectionSourceID,`TendProjectID`=@TendProjectID,`AttPath`=@AttPath,`EnterpriseID`=@EnterpriseID,`Creator`=@Creator,`CreateTime`=@CreateTime WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
