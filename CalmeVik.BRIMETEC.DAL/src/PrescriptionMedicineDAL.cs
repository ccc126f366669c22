/*
 * Stores the medicine lines of prescriptions in PrescriptionMedicine, grouped by PrescriptionID,
 * through SQLHelper. Lines are inserted one Medicine at a time, and they are read or deleted per
 * prescription or for the whole table. No update query is present, so a prescription's lines are
 * rewritten by deleting them by PrescriptionID and inserting each line again.
 */
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class PrescriptionMedicineDAL
    {
        private const string SQL_INSERT = @"INSERT INTO PrescriptionMedicine(Name ,Standards ,[Count] ,Unit ,UseWay ,ID,PrescriptionID )
                                                                VALUES(@Name ,@Standards ,@Count ,@Unit ,@UseWay  ,@ID,@PrescriptionID)";
        private const string SQL_SELECT_ID = "select * from PrescriptionMedicine where PrescriptionID=@PrescriptionID order by id desc ";
        private const string SQL_DELETE_ID = "Delete from PrescriptionMedicine where PrescriptionID=@PrescriptionID ";
        /// <summary>
        /// No WHERE clause, so the parameterless Delete removes every prescription line.
        /// </summary>
        private const string SQL_DELETE = "delete from  PrescriptionMedicine";
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// Maps Medicine fields to columns: DrugName to Name, Usage to UseWay, RelationID to the
        /// row's ID and Medicine.ID to PrescriptionID.
        /// </summary>
        private SqlParameter[] GetParamArr(Medicine prescriptionMedicine)
        {
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            paramName.Value = prescriptionMedicine.DrugName;

            SqlParameter paramStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 30);
            paramStandards.Value = prescriptionMedicine.Standards;

            SqlParameter paramCount = new SqlParameter("@Count", SqlDbType.Float);
            paramCount.Value = prescriptionMedicine.Count;

            SqlParameter paramUnit = new SqlParameter("@Unit", SqlDbType.VarChar, 10);
            paramUnit.Value = prescriptionMedicine.Unit;

            SqlParameter paramUseWay = new SqlParameter("@UseWay", SqlDbType.VarChar, 50);
            paramUseWay.Value = prescriptionMedicine.Usage;

            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            // The line's own key comes from RelationID, not from Medicine.ID.
            paramID.Value = prescriptionMedicine.RelationID;

            SqlParameter parmPrescriptionID = new SqlParameter("@PrescriptionID", SqlDbType.VarChar, 20);
            // Medicine.ID names the owning prescription, which GetPrescriptionMedicineByID and
            // Delete(string) later filter on.
            parmPrescriptionID.Value = prescriptionMedicine.ID;

            SqlParameter[] param ={paramName,paramStandards,paramCount,paramUnit,paramUseWay,paramID,
                                 parmPrescriptionID};
            return param;
        }

        /// <summary>
        /// Returns every line of the prescription, ordered by line ID descending; a null id becomes
        /// an empty string.
        /// </summary>
        public DataTable GetPrescriptionMedicineByID(string prescriptionId)
        {
            SqlParameter parmPrescriptionID = new SqlParameter("@PrescriptionID", SqlDbType.VarChar);
            parmPrescriptionID.Value = prescriptionId ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, new SqlParameter[] { parmPrescriptionID });
        }

        /// <summary>
        /// Removes all lines of one prescription at once; a null id becomes an empty string and
        /// matches only lines with an empty PrescriptionID.
        /// </summary>
        public int Delete(string prescriptionId)
        {
            SqlParameter parmPrescriptionID = new SqlParameter("@PrescriptionID", SqlDbType.VarChar);
            parmPrescriptionID.Value = prescriptionId ?? string.Empty;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, new SqlParameter[] { parmPrescriptionID });
        }

        /// <summary>
        /// Inserts a single line; Count is sent as a float, and the string values are limited by
        /// the parameter sizes set in GetParamArr.
        /// </summary>
        public int Insert(Medicine prescriptionMedicine)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(prescriptionMedicine));
        }
    }
}
