/*
 * Stores and reads the medicine lines of a prescription in PrescriptionChineseMedicine, grouped by
 * PrescriptionID. Insert adds one ChineseMedicine per call, GetPrescriptionMedicineByID reads a
 * prescription's lines back in ID order, and the two Delete overloads clear one prescription or
 * the whole table. Each call runs a single statement through SQLHelper.
 */
using System.Data.SqlClient;
using System.Data;

using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no state; each method runs one statement through the SQLHelper type.
    /// </summary>
    public class PrescriptionChineseMedicineDAL
    {
        #region SQL 语句
        //中药处方附属表SQL语句

        private const string SQL_INSERT = @"INSERT INTO PrescriptionChineseMedicine(Name ,[Count] ,Unit ,UseWay ,ID,PrescriptionID )
                                                                VALUES(@Name ,@Count ,@Unit ,@UseWay  ,@ID,@PrescriptionID)";

        /// <summary>
        /// Sorts by the row ID as text.
        /// </summary>
        private const string SQL_SELECT_ID = "select * from PrescriptionChineseMedicine where PrescriptionID=@PrescriptionID order by ID ";

        /// <summary>
        /// Removes every line belonging to one prescription.
        /// </summary>
        private const string SQL_DELETE_ID = "Delete from PrescriptionChineseMedicine where PrescriptionID=@PrescriptionID ";

        /// <summary>
        /// Has no WHERE clause, so every line of every prescription is removed.
        /// </summary>
        private const string SQL_DELETE = "Delete from PrescriptionChineseMedicine ";


        #endregion

        /// <summary>
        /// 清空所有记录
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// 获取参数数组
        /// </summary>
        /// <param name="prescriptionMedicine"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(ChineseMedicine prescriptionMedicine)
        {
            // DrugName fills the Name column, and Usage further down fills UseWay.
            SqlParameter prmName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            prmName.Value = prescriptionMedicine.DrugName;

            SqlParameter prmCount = new SqlParameter("@Count", SqlDbType.Float);
            prmCount.Value = prescriptionMedicine.Count;

            SqlParameter prmUnit = new SqlParameter("@Unit", SqlDbType.VarChar, 10);
            prmUnit.Value = prescriptionMedicine.Unit;

            SqlParameter prmUseWay = new SqlParameter("@UseWay", SqlDbType.VarChar, 50);
            prmUseWay.Value = prescriptionMedicine.Usage;

            // The names cross here: RelationID fills the row's ID column, while the object's ID
            // fills PrescriptionID. The caller must therefore put the owning prescription's number
            // in ID.
            SqlParameter prmID = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            prmID.Value = prescriptionMedicine.RelationID;

            SqlParameter prmPrescriptionID = new SqlParameter("@PrescriptionID", SqlDbType.VarChar, 20);
            prmPrescriptionID.Value = prescriptionMedicine.ID;


            // None of these values gets a DBNull fallback; each is passed as it stands.
            SqlParameter[] parameters = { prmName, prmCount, prmUnit, prmUseWay, prmID,prmPrescriptionID};
            return parameters;
        }

        /// <summary>
        /// 获取处方编号参数
        /// </summary>
        /// <param name="prescriptionId">处方编号</param>
        /// <returns></returns>
        private SqlParameter[] GetPrescriptionIdParamArr(string prescriptionId)
        {
            SqlParameter prmPrescriptionID = new SqlParameter("@PrescriptionID", SqlDbType.VarChar);
            // A null becomes an empty string, so it matches only lines whose PrescriptionID is
            // empty.
            prmPrescriptionID.Value = prescriptionId ?? string.Empty;

            SqlParameter[] parameters = { prmPrescriptionID };
            return parameters;
        }

        /// <summary>
        /// 根据处方ID，获取处方附属中药明细；
        /// </summary>
        /// <param name="prescriptionId">PrescriptionID</param>
        /// <returns>datatable:  ChineseMedicineList </returns>
        public DataTable GetPrescriptionMedicineByID(string prescriptionId)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, GetPrescriptionIdParamArr(prescriptionId));
        }

        /// <summary>
        /// 删除与处方相关记录
        /// </summary>
        /// <param name="prescriptionId">处方编号</param>
        /// <returns></returns>
        public int Delete(string prescriptionId)
        {
            // Returns how many lines were removed, or 0 when the prescription has none.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, GetPrescriptionIdParamArr(prescriptionId));
        }

        /// <summary>
        /// 类型ChineseMedicine的处方药品信息
        /// </summary>
        /// <param name="prescriptionMedicine">ChineseMedicine</param>
        /// <returns></returns>
        public int Insert(ChineseMedicine prescriptionMedicine)
        {
            // Writes one line per call, so a prescription with several medicines needs one Insert
            // for each.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(prescriptionMedicine));
        }

    }
}
