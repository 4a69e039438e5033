/*
 * Stores identity card data in tb_IdentityCard, keyed by a string ID: holder name, nation, sex,
 * birthday, address, ID code, picture, issuing department, validity dates and SAMID. Each method
 * opens its own Local_SqlServer connection and returns a bool or a single model.
 */
using System.Data;
using System.Linq;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.IDAL;

namespace BridaLin.DAL
{
    public class IdentityCardDAL : IIdentityCardDAL
    {
       

        public IdentityCardDAL()
        { }
        /// <summary>
        /// Holds no connection; each call opens and disposes its own.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  ExtensionMethod

        public bool Insert(Model.IdentityCardModel model)
        {
            // Every column, including ID, Creator and CreateTime, comes from the model.
            string insertSql = "insert into [tb_IdentityCard](ID,PeopleName,PeopleNation,PeopleSex,PeopleBirthday,PeopleAddress,PeopleIDCode,Picuture,Department,StartDate,EndDate,ValidDate,SAMID,Creator,CreateTime) values (@ID,@PeopleName,@PeopleNation,@PeopleSex,@PeopleBirthday,@PeopleAddress,@PeopleIDCode,@Picuture,@Department,@StartDate,@EndDate,@ValidDate,@SAMID,@Creator,@CreateTime)";

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(insertSql.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Update(Model.IdentityCardModel model)
        {
            // ID only locates the row. Creator and CreateTime are overwritten with the model's
            // values along with the card fields.
            string updateSql = "update [tb_IdentityCard] set PeopleName=@PeopleName,PeopleNation=@PeopleNation,PeopleSex=@PeopleSex,PeopleBirthday=@PeopleBirthday,PeopleAddress=@PeopleAddress,PeopleIDCode=@PeopleIDCode,Picuture=@Picuture,Department=@Department,StartDate=@StartDate,EndDate=@EndDate,ValidDate=@ValidDate,SAMID=@SAMID,Creator=@Creator,CreateTime=@CreateTime where id=@id";

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(updateSql.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(string id)
        {
            string deleteSql = "delete from [tb_IdentityCard]  where id =@id";

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // True when a row was removed; an unknown ID affects nothing and gives false.
                return conn.Execute(deleteSql.ToString(), new { id = id }) > 0 ? true : false;
            }
        }
        public Model.IdentityCardModel GetModel(string id)
        {
            string selSql = "select * from [tb_IdentityCard]  where id =@id";
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // select * maps columns to properties by name. The result is null when no row
                // matches.
                return conn.Query<Model.IdentityCardModel>(selSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion  ExtensionMethod
    }
}
