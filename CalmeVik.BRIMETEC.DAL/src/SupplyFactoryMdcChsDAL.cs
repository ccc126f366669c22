/*
 * Maintains SupplyFactoryMdcChs detail rows, keyed by SupplyFactoryCode, through SQLHelper. Insert
 * and Update write only Telephone, ContactPerson and Memo, using GetParamArr. InsertALL and
 * UpdateALL also write the unit, licence, registration, GSP and management fields, using
 * GetParamArrALL. Reads resolve the supplier name from BaseInfo rows with MdsType 'Z' and NodeType
 * 'GY'. The Delete and Select overloads that take a string paste it into the statement through
 * {0}, so callers must pass the whole clause, including the WHERE keyword.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class SupplyFactoryMdcChsDAL
    {

        #region SQL脚本
        #region Insert
        /// <summary>
        /// 数据插入的脚本
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO SupplyFactoryMdcChs(Telephone,ContactPerson,[Memo],SupplyFactoryCode)
                                                                VALUES(@Telephone,@ContactPerson,@Memo,@SupplyFactoryCode)";
        #endregion
        #region Delete
        /// <summary>
        /// 数据删除的脚本
        /// </summary>
        private const string SQL_DELETE = "delete  from  SupplyFactoryMdcChs {0}";
        #endregion
        #region Select
        /// <summary>
        /// 数据查询的脚本
        /// </summary>
        private const string SQL_SELECT = @"SELECT   (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory,SupplyFactoryMdcChs.* from SupplyFactoryMdcChs {0}";
        #endregion
        #region Update
        /// <summary>
        /// 数据更新的脚本
        /// </summary>
        private const string SQL_UPDATE = "UPDATE  SupplyFactoryMdcChs SET [Telephone]=@Telephone, [ContactPerson]=@ContactPerson,[Memo]=@Memo WHERE  SupplyFactoryCode=@SupplyFactoryCode";
        #endregion
        #region View
        /// <summary>
        /// 数据查看的脚本
        /// </summary>
        private const string SQL_VIEW = "SELECT    SupplyFactoryTemp.Name as SupplyFactory,SupplyFactoryMdcChs.* from SupplyFactoryMdcChs right join (select * from BaseInfo Where MdsType='Z' and NodeType='GY' ) as SupplyFactoryTemp  on SupplyFactoryMdcChs.SupplyFactoryCode= SupplyFactoryTemp.Code";
        #endregion

        /// <summary>
        /// 新增数据的脚本
        /// </summary>
        private const string SQL_INSERT_ALL = @"INSERT INTO SupplyFactoryMdcChs(Telephone,ContactPerson,[Memo],UnitName ,Address ,LicenceEnableDate,LicenceName ,LicenceID , LicenceSendDate ,RegisterNo ,RegisterCash ,RegisterPerson ,RegisterDate ,GSPNo ,GSPEnableDate,ManageRange,FirstManageDate
,SupplyFactoryCode)
                                                                VALUES(@Telephone,@ContactPerson,@Memo,@UnitName ,@Address ,@LicenceEnableDate,@LicenceName ,@LicenceID , @LicenceSendDate ,@RegisterNo ,@RegisterCash ,@RegisterPerson ,@RegisterDate ,@GSPNo ,@GSPEnableDate,@ManageRange,@FirstManageDate
,@SupplyFactoryCode)";
        /// <summary>
        /// 更新数据的脚本
        /// </summary>
        private const string SQL_UPDATE_ALL = "UPDATE  SupplyFactoryMdcChs SET [Telephone]=@Telephone, [ContactPerson]=@ContactPerson,[Memo]=@Memo,UnitName=@UnitName ,Address=@Address ,LicenceEnableDate=@LicenceEnableDate,LicenceName =@LicenceName,LicenceID =@LicenceID, LicenceSendDate =@LicenceSendDate,RegisterNo=@RegisterNo ,RegisterCash=@RegisterCash ,RegisterPerson =@RegisterPerson,RegisterDate=@RegisterDate ,GSPNo=@GSPNo ,GSPEnableDate=@GSPEnableDate,ManageRange=@ManageRange,FirstManageDate=@FirstManageDate\r\n WHERE  SupplyFactoryCode=@SupplyFactoryCode";
        #endregion

        
        /// <summary>
        /// Builds one parameter for each column of SQL_INSERT_ALL and SQL_UPDATE_ALL, so the same
        /// set serves both statements. SupplyFactoryCode is a value column on insert and the row
        /// key on update.
        /// </summary>
        private SqlParameter[] GetParamArrALL(SupplyFactoryMdc sfMdc)
        {
            // The VarChar sizes (16, 20, 200 and so on) cap how many characters of each string are
            // sent to the server.
            SqlParameter paramTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);
            paramTelephone.Value = sfMdc.Telephone;

            SqlParameter paramContactPerson = new SqlParameter("@ContactPerson", SqlDbType.VarChar, 20);
            paramContactPerson.Value = sfMdc.ContactPerson;

            SqlParameter paramMemo = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
            paramMemo.Value = sfMdc.Memo;

           
            SqlParameter paramUnitName = new SqlParameter("@UnitName", SqlDbType.VarChar, 40);
            paramUnitName.Value = sfMdc.UnitName;

            SqlParameter paramAddress = new SqlParameter("@Address", SqlDbType.VarChar, 50);
            paramAddress.Value = sfMdc.Address;

            // The date fields are bound as DateTime directly from the model's properties, with no
            // conversion here.
            SqlParameter paramLicenceEnableDate = new SqlParameter("@LicenceEnableDate", SqlDbType.DateTime);
            paramLicenceEnableDate.Value = sfMdc.LicenceEnableDate;

            SqlParameter paramLicenceName = new SqlParameter("@LicenceName", SqlDbType.VarChar, 40);
            paramLicenceName.Value = sfMdc.LicenceName;

            SqlParameter paramLicenceID = new SqlParameter("@LicenceID", SqlDbType.VarChar, 40);
            paramLicenceID.Value = sfMdc.LicenceID;

            SqlParameter paramLicenceSendDate = new SqlParameter("@LicenceSendDate ", SqlDbType.DateTime);
            paramLicenceSendDate.Value = sfMdc.LicenceSendDate;

            SqlParameter paramRegisterNo = new SqlParameter("@RegisterNo", SqlDbType.VarChar, 30);
            paramRegisterNo.Value = sfMdc.RegisterNo;

            SqlParameter paramRegisterCash = new SqlParameter("@RegisterCash", SqlDbType.VarChar, 30);
            paramRegisterCash.Value = sfMdc.RegisterCash;

            SqlParameter paramRegisterPerson = new SqlParameter("@RegisterPerson", SqlDbType.VarChar, 20);
            paramRegisterPerson.Value = sfMdc.RegisterPerson;


            SqlParameter paramRegisterDate = new SqlParameter("@RegisterDate", SqlDbType.DateTime);
            paramRegisterDate.Value = sfMdc.RegisterDate;

            SqlParameter paramGSPNo = new SqlParameter("@GSPNo", SqlDbType.VarChar, 30);
            paramGSPNo.Value = sfMdc.GSPNo;

            SqlParameter paramGSPEnableDate = new SqlParameter("@GSPEnableDate", SqlDbType.DateTime);
            paramGSPEnableDate.Value = sfMdc.GSPEnableDate;
           
            SqlParameter paramManageRange = new SqlParameter("@ManageRange", SqlDbType.VarChar, 255);
            paramManageRange.Value = sfMdc.ManageRange;
           
            SqlParameter paramFirstManageDate = new SqlParameter("@FirstManageDate", SqlDbType.DateTime);
            paramFirstManageDate.Value = sfMdc.FirstManageDate;
            // An 8-character VarChar. It is the only value SQL_UPDATE_ALL uses to find the row to
            // change.
            SqlParameter paramSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            paramSupplyFactoryCode.Value = sfMdc.SupplyFactoryCode;


            
           
            // SqlClient matches text-command parameters by name, so this order need not follow the
            // column order in the SQL.
            SqlParameter[] sqlParams = new SqlParameter[]{
                paramTelephone,paramContactPerson,paramMemo,paramUnitName
                ,paramAddress,paramLicenceEnableDate,paramLicenceName,paramLicenceID
                , paramLicenceSendDate ,paramRegisterNo ,paramRegisterCash ,paramRegisterPerson
                ,paramRegisterDate ,paramGSPNo ,paramGSPEnableDate,paramManageRange ,paramFirstManageDate
                ,paramSupplyFactoryCode
            };

            return sqlParams;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sfMdc">药厂</param>
        /// <returns>影响行数</returns>
        public int InsertALL(SupplyFactoryMdc sfMdc)
        {

            // Inserts a full row with all eighteen columns filled from sfMdc.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT_ALL, this.GetParamArrALL(sfMdc));
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sfMdc">药厂</param>
        /// <returns>影响行数</returns>
        public int UpdateALL(SupplyFactoryMdc sfMdc)
        {
            // Overwrites every detail column of the row with this SupplyFactoryCode. If no row has
            // that code, the UPDATE matches nothing and nothing is changed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE_ALL, this.GetParamArrALL(sfMdc));
        }


        /// <summary>
        /// Supplies only the four parameters that SQL_INSERT and SQL_UPDATE name. On insert, the
        /// other columns are left to the table's defaults; on update, they keep their values.
        /// </summary>
        private SqlParameter[] GetParamArr(SupplyFactoryMdc sfMdc)
        {
            SqlParameter paramTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);
            paramTelephone.Value = sfMdc.Telephone;

            SqlParameter paramContactPerson = new SqlParameter("@ContactPerson", SqlDbType.VarChar, 20);
            paramContactPerson.Value = sfMdc.ContactPerson;

            SqlParameter paramMemo = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
            paramMemo.Value = sfMdc.Memo;

            SqlParameter paramSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            paramSupplyFactoryCode.Value = sfMdc.SupplyFactoryCode;

            SqlParameter[] sqlParams = new SqlParameter[]{
                paramTelephone,paramContactPerson,paramMemo,paramSupplyFactoryCode
                                                         
            };

            return sqlParams;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sfMdc">药厂</param>
        /// <returns>影响行数</returns>
        public int Insert(SupplyFactoryMdc sfMdc)
        {
           
            // Inserts a row with only contact details and the supplier code.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, this.GetParamArr(sfMdc));
        }
       
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sfMdc">药厂</param>
        /// <returns>影响行数</returns>
        public int Update(SupplyFactoryMdc sfMdc)
        {
            // Changes Telephone, ContactPerson and Memo for the matching code. Licence,
            // registration and GSP columns are left as they were.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, this.GetParamArr(sfMdc));
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public int Delete()
        {
            // Formatting {0} with an empty string leaves a bare DELETE, which removes every row of
            // the table.
            return SQLHelper.ExecuteNonQuery(CommandType.Text,string.Format(SQL_DELETE,""),null);
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public int Delete(string strSqlWhere)
        {
            // The clause is pasted in as given. A null or empty string formats as nothing, which
            // removes every row, just as Delete() does.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE,strSqlWhere), null);
        }
        /// <summary>
        /// 查询全部子表
        /// </summary>
        public DataTable Select() 
        {
            // SQL_VIEW right-joins onto the GY suppliers in BaseInfo, so every such supplier
            // appears. A supplier with no detail row shows its name and NULLs in the
            // SupplyFactoryMdcChs columns.
            return SQLHelper.ExecuteDataTable(SQL_VIEW,null);
        }
        /// <summary>
        /// 查询子表
        /// </summary>
        public DataTable Select(string strSqlWhere)
        {
            // Unlike Select(), this reads only existing SupplyFactoryMdcChs rows, and a code
            // missing from BaseInfo gives a NULL SupplyFactory. A null or empty clause returns
            // every row.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT,strSqlWhere), null);
        }

      

    }
}
