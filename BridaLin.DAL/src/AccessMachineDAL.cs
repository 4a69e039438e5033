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
    /// 数据访问类:AccessMachineDAL
    /// </summary>
    public class AccessMachineDAL : IAccessMachineDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（Delete）
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_AccessMachine WHERE ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { id });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetList）
        /// </summary>
        public List<AccessMachineModel> GetList(AccessMachineDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_AccessMachine");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AccessMachineModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public AccessMachineModel GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_AccessMachine WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AccessMachineModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(AccessMachineModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_AccessMachine (`ID`,`HostName`,`SortNumber`,`CPUID`,`HardDisk`,`Mac`,`IntranetIpAddr`,`InternetIpAddr`,`IsEnable`,`RegisterTime`) VALUES (@ID,@HostName,@SortNumber,@CPUID,@HardDisk,@Mac,@IntranetIpAddr,@InternetIpAddr,@IsEnable,@RegisterTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(AccessMachineModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_AccessMachine SET `HostName`=@HostName,`SortNumber`=@SortNumber,`CPUID`=@CPUID,`HardDisk`=@HardDisk,`Mac`=@Mac,`IntranetIpAddr`=@IntranetIpAddr,`InternetIpAddr`=@InternetIpAddr,`IsEnable`=@IsEnable,`RegisterTime`=@RegisterTime WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
