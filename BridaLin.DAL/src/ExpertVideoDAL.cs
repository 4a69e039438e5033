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
    /// 数据访问类:ExpertVideoDAL
    /// </summary>
    public class ExpertVideoDAL : IExpertVideoDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetExpertVideo）
        /// </summary>
        public List<ExpertVideoVM> GetExpertVideo(ExpertVideoVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExpertVideo WHERE (@ID IS NULL OR ID=@ID) AND (@SectionID IS NULL OR SectionID=@SectionID) AND (@ProjectID IS NULL OR ProjectID=@ProjectID) AND (@ExpertID IS NULL OR ExpertID=@ExpertID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExpertVideoVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（InsertExpertVideo）
        /// </summary>
        public bool InsertExpertVideo(List<ExpertVideoVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ExpertVideo (`ID`,`SectionID`,`ProjectID`,`ProjectNumber`,`ExpertID`,`Experter`,`VideoNameUrl`,`VideoName`,`UploadTime`,`UploadStatus`) VALUES (@ID,@SectionID,@ProjectID,@ProjectNumber,@ExpertID,@Experter,@VideoNameUrl,@VideoName,@UploadTime,@UploadStatus)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }
    }
}
