/*
 * Forwards purchase-plan, supplier and supply-catalog operations from the UI to BLL objects,
 * mostly in pairs: a plain form and a Chs form, each pair using separate BLL instances. Most
 * methods pass their arguments through and return the BLL's int, bool or DataTable unchanged. The
 * rest do a little work of their own. Chs-code lookups may gain a '%' prefix from
 * SysDispositionFCD.ChsCodeLike, and type lists get a leading entry for binding. DataGridViewRow
 * values become InterPlan or InterChsPlan objects for the insert and update calls, and string IDs
 * are parsed to numbers before going into where-conditions. No method keeps state between calls
 * beyond the BLL fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 计划采购Facde
    /// </summary>
    public class InterPlanFCD
    {
        /// <summary>
        /// 修改采购计划
        /// </summary>
        /// <param name="interPlan"></param>
        /// <param name="barCode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public int UpdateInterPlan(InterPlan interPlan, string barCode, string name)
        {
            // Forwards the plan together with a separate barCode and name pair, the same pair that
            // DeleteInterPlan and IsInterPlanExistName take; the single-argument UpdateInterPlan
            // overload below passes the plan alone.
            return interPlanBLL.Update(interPlan, barCode, name);
        }

        public int UpdateInterChsPlan(InterChsPlan interPlan, string id, string name)
        {
            // Same shape as UpdateInterPlan, but takes an id string where UpdateInterPlan takes a
            // barCode; ToInterChsPlan fills ChsMdcID from the grid's ID column.
            return interChsPlanBLL.Update(interPlan, id, name);
        }

        public DataTable GetInterChsPlanBySFNull()
        {
            // The plan queries come in pairs: a parameterless form and a typeCode form, with type
            // codes of the kind GetAutoChsPlanType lists.
            return interChsPlanBLL.GetInterChsPlanBySFNull();
        }

        public DataTable GetInterChsPlanBySFNull(string typeCode)
        {
            return interChsPlanBLL.GetInterChsPlanBySFNull(typeCode);
        }

        public DataTable GetInterChsPlanBySF(string SupplyFactoryCode)
        {
            // The supplier code is passed unchanged; the two-argument overload takes typeCode
            // first, then the supplier code.
            return interChsPlanBLL.GetInterChsPlanBySF(SupplyFactoryCode);
        }

        public DataTable GetInterChsPlanBySF(string typeCode, string supplyFactoryCode)
        {
            return interChsPlanBLL.GetInterChsPlanBySF(typeCode, supplyFactoryCode);
        }

        /// <summary>
        /// 查询未指定供应商的采购计划
        /// </summary>
        /// <returns></returns>
        public DataTable GetInterPlanBySFNull()
        {
            // Mirrors GetInterChsPlanBySFNull, but for InterPlan rows through interPlanBLL.
            return interPlanBLL.GetInterPlanBySFNull();
        }

        public DataTable GetInterPlanBySFNull(string typeCode)
        {
            return interPlanBLL.GetInterPlanBySFNull(typeCode);
        }

        /// <summary>
        /// 按供应商查询采购计划
        /// </summary>
        /// <param name="supplyFactoryCode"></param>
        /// <returns></returns>
        public DataTable GetInterPlanBySF(string supplyFactoryCode)
        {
            return interPlanBLL.GetInterPlanBySF(supplyFactoryCode);
        }

        public DataTable GetInterPlanBySF(string typeCode, string supplyFactoryCode)
        {
            return interPlanBLL.GetInterPlanBySF(typeCode, supplyFactoryCode);
        }

        /// <summary>
        /// 清空采购计划
        /// </summary>
        /// <returns></returns>
        public int DeleteInterPlan()
        {
            // Takes no filter; the barCode and name overload further down narrows the delete. The
            // BLL's count is returned unchanged.
            return interPlanBLL.Delete();
        }

        public int DeleteInterChsPlan()
        {
            return interChsPlanBLL.Delete();
        }

        /// <summary>
        /// 获取临时采购计划
        /// </summary>
        /// <returns></returns>
        public DataTable GetInterPlan()
        {
            return interPlanBLL.GetInterPlan();
        }

        public DataTable GetInterPlan(string typeCode)
        {
            return interPlanBLL.GetInterPlan(typeCode);
        }

        /// <summary>
        /// 删除采购计划
        /// </summary>
        /// <param name="barCode">贮备药品条码</param>
        /// <param name="name">贮备药品名称</param>
        /// <returns></returns>
        public int DeleteInterPlan(string barCode, string name)
        {
            return interPlanBLL.Delete(barCode, name);
        }

        public DataTable GetInterPlanByChsCode(string chsCode)
        {
            // The flag is read on every call, so changing ChsCodeLike affects the next lookup;
            // when set, 'dsh' is passed on as '%dsh', otherwise the code goes through as typed.
            if (SysDispositionFCD.ChsCodeLike)
                chsCode = "%" + chsCode;
            return interPlanBLL.GetInterPlanByChsCode(chsCode);
        }

        public DataTable GetInterChsPlanByChsCode(string chsCode)
        {
            // Same prefix rule as GetInterPlanByChsCode, applied before the Chs plan lookup.
            if (SysDispositionFCD.ChsCodeLike)
                chsCode = "%" + chsCode;
            return interChsPlanBLL.GetInterChsPlanByChsCode(chsCode);
        }

        public DataTable GetInterChsPlan()
        {
            return interChsPlanBLL.GetInterChsPlan();
        }

        public DataTable GetInterChsPlan(string typeCode)
        {
            return interChsPlanBLL.GetInterChsPlan(typeCode);
        }
        public int DeleteInterChsPlan(string barCode, string name)
        {
            return interChsPlanBLL.Delete(barCode, name);
        }


        /// <summary>
        /// 采购计划名称是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public bool IsInterPlanExistName(string barCode, string name)
        {
            // Arguments reach the BLL in the order barCode, name.
            return interPlanBLL.IsExistName(barCode, name);
        }

        public int UpdateInterPlan(InterPlan interPlan)
        {
            return interPlanBLL.Update(interPlan);
        }

        public int InsertInterPlan(InterPlan interPlan)
        {
            // Plans built by ToInterPlan from a grid row can be passed here or to UpdateInterPlan.
            return interPlanBLL.Insert(interPlan);
        }

        public bool IsInterChsPlanExistName(string barCode, string name)
        {
            return interChsPlanBLL.IsExistName(barCode, name);
        }

        public int UpdateInterChsPlan(InterChsPlan interPlan)
        {
            return interChsPlanBLL.Update(interPlan);
        }

        public int InsertInterChsPlan(InterChsPlan interPlan)
        {
            return interChsPlanBLL.Insert(interPlan);
        }

        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <returns></returns>
        public Bind[] GetAutoPlanType()
        {
            // Builds the list from GetMdsType; GetAutoChsPlanType below does the same from
            // GetChsMdsType.
            DataTable dtMDSType = baseInfoBll.GetMdsType();
            // One slot more than the table has rows, so slot 0 can hold the extra entry; 3 type
            // rows give an array of 4.
            Bind[] ret = new Bind[dtMDSType.Rows.Count + 1];
            // Slot 0 shows '全部' with value '*' ahead of the real types; it is present even when
            // the table is empty, which gives a one-element array.
            ret[0] = new Bind("全部", "*");
            int i;
            foreach (DataRow dr in dtMDSType.Rows)
            {
                // IndexOf gives the row's zero-based position, shifted by one past the slot-0
                // entry: the first row lands at 1 and the third at 3. Rows need Name and Code
                // columns; a DBNull value becomes an empty string through ToString.
                i = dtMDSType.Rows.IndexOf(dr) + 1;
                ret[i] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <returns></returns>
        public Bind[] GetAutoChsPlanType()
        {
            // Same layout as GetAutoPlanType: slot 0 holds '全部' with '*', and rows follow from
            // slot 1.
            DataTable dtMDSType = baseInfoBll.GetChsMdsType();
            Bind[] ret = new Bind[dtMDSType.Rows.Count + 1];
            ret[0] = new Bind("全部", "*");
            int i;
            foreach (DataRow dr in dtMDSType.Rows)
            {
                i = dtMDSType.Rows.IndexOf(dr) + 1;
                ret[i] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取有计划的药房信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetInPlanRoom()
        {
            // Plain and Chs room lookups use separate BLL objects, mdcRoomBLL and mdcChsRoomBLL,
            // and each has a typeCode overload.
            return mdcRoomBLL.GetInPlanRoom();
        }

        public DataTable GetInChsPlanRoom()
        {
            return mdcChsRoomBLL.GetInPlanRoom();
        }

        public DataTable GetInPlanRoom(string typeCode)
        {
            return mdcRoomBLL.GetInPlanRoom(typeCode);
        }

        public DataTable GetInChsPlanRoom(string typeCode)
        {
            return mdcChsRoomBLL.GetInPlanRoom(typeCode);
        }


        //公用方法
        /// <summary>
        /// 将表格行转换为采购计划
        /// </summary>
        /// <returns></returns>
        public InterPlan ToInterPlan(DataGridViewRow dataRow)
        {
            // Every cell lookup is by column name, so the grid must have all of these columns; an
            // unknown name makes the Cells indexer throw ArgumentException.
            InterPlan interPlan = new InterPlan();
            // BarCode is read without a null check, so that cell must hold a value; the other text
            // cells below fall back to an empty string when null.
            interPlan.BarCode = dataRow.Cells["BarCode"].Value.ToString();
            if (dataRow.Cells["ChsCode"].Value == null)
                interPlan.ChsCode = "";
            else
                interPlan.ChsCode = dataRow.Cells["ChsCode"].Value.ToString();
            // When InCount is null, Count is not assigned and keeps whatever the new InterPlan
            // starts with. Otherwise the text must parse as an int, so '2.5' or '' throws
            // FormatException.
            if (dataRow.Cells["InCount"].Value != null)
                interPlan.Count = int.Parse(dataRow.Cells["InCount"].Value.ToString());
            // InDate is today's date at midnight, not a value taken from the row.
            interPlan.InDate = System.DateTime.Now.Date;
            if (dataRow.Cells["LicenseTitle"].Value == null)
                interPlan.LicenseTitle = "";
            else
                interPlan.LicenseTitle = dataRow.Cells["LicenseTitle"].Value.ToString();
            if (dataRow.Cells["Name"].Value == null)
                interPlan.Name = "";
            else
                interPlan.Name = dataRow.Cells["Name"].Value.ToString();
            // InPrice alone also treats an empty string as 0. Other text is parsed as a float in
            // the current culture; '12.50' gives 12.5 where '.' is the decimal separator.
            if (dataRow.Cells["InPrice"].Value == null || dataRow.Cells["InPrice"].Value.ToString() == "")
                interPlan.Price = 0;
            else
                interPlan.Price = float.Parse(dataRow.Cells["InPrice"].Value.ToString());
            if (dataRow.Cells["ProductionFactoryCode"].Value == null)
                interPlan.ProductionFactoryCode = "";
            else
                interPlan.ProductionFactoryCode = dataRow.Cells["ProductionFactoryCode"].Value.ToString();
            if (dataRow.Cells["Standards"].Value == null)
                interPlan.Standards = "";
            else
                interPlan.Standards = dataRow.Cells["Standards"].Value.ToString();
            if (dataRow.Cells["SupplyFactoryCode"].Value == null)
                interPlan.SupplyFactoryCode = "";
            else
                interPlan.SupplyFactoryCode = dataRow.Cells["SupplyFactoryCode"].Value.ToString();
            if (dataRow.Cells["TypeCode"].Value == null)
                interPlan.TypeCode = "";
            else
                interPlan.TypeCode = dataRow.Cells["TypeCode"].Value.ToString();
            if (dataRow.Cells["UnitCode"].Value == null)
                interPlan.UnitCode = "";
            else
                interPlan.UnitCode = dataRow.Cells["UnitCode"].Value.ToString();
            if (dataRow.Cells["DrugFormCode"].Value == null)
                interPlan.DrugFormCode = "";
            else
                interPlan.DrugFormCode = dataRow.Cells["DrugFormCode"].Value.ToString();
            // Worker comes from the logged-in user name, not from the grid row.
            interPlan.Worker = UserLogin.UserName;
            return interPlan;
        }

        /// <summary>
        /// 将表格行转换为中药采购计划
        /// </summary>
        /// <returns></returns>
        public InterChsPlan ToInterChsPlan(DataGridViewRow dataRow)
        {
            // Reads a different column set from ToInterPlan: ChsMdcID comes from the ID cell with
            // no null check, and ProductionAreaCode replaces ProductionFactoryCode. There is no
            // BarCode, LicenseTitle or DrugFormCode.
            InterChsPlan interPlan = new InterChsPlan();
            interPlan.ChsMdcID = dataRow.Cells["ID"].Value.ToString();
            if (dataRow.Cells["ChsCode"].Value == null)
                interPlan.ChsCode = "";
            else
                interPlan.ChsCode = dataRow.Cells["ChsCode"].Value.ToString();
            // Same InCount rule as ToInterPlan: null leaves Count unassigned, and any other text
            // must be an int.
            if (dataRow.Cells["InCount"].Value != null)
                interPlan.Count = int.Parse(dataRow.Cells["InCount"].Value.ToString());
            interPlan.InDate = System.DateTime.Now.Date;
            if (dataRow.Cells["Name"].Value == null)
                interPlan.Name = "";
            else
                interPlan.Name = dataRow.Cells["Name"].Value.ToString();
            // Same InPrice rule as ToInterPlan: null or empty gives 0, and anything else is parsed
            // as a float.
            if (dataRow.Cells["InPrice"].Value == null || dataRow.Cells["InPrice"].Value.ToString() == "")
                interPlan.Price = 0;
            else
                interPlan.Price = float.Parse(dataRow.Cells["InPrice"].Value.ToString());
            if (dataRow.Cells["ProductionAreaCode"].Value == null)
                interPlan.ProductionAreaCode = "";
            else
                interPlan.ProductionAreaCode = dataRow.Cells["ProductionAreaCode"].Value.ToString();
            if (dataRow.Cells["Standards"].Value == null)
                interPlan.Standards = "";
            else
                interPlan.Standards = dataRow.Cells["Standards"].Value.ToString();
            if (dataRow.Cells["SupplyFactoryCode"].Value == null)
                interPlan.SupplyFactoryCode = "";
            else
                interPlan.SupplyFactoryCode = dataRow.Cells["SupplyFactoryCode"].Value.ToString();
            if (dataRow.Cells["TypeCode"].Value == null)
                interPlan.TypeCode = "";
            else
                interPlan.TypeCode = dataRow.Cells["TypeCode"].Value.ToString();
            if (dataRow.Cells["UnitCode"].Value == null)
                interPlan.UnitCode = "";
            else
                interPlan.UnitCode = dataRow.Cells["UnitCode"].Value.ToString();
            // As in ToInterPlan, Worker comes from the session rather than from the row.
            interPlan.Worker = UserLogin.UserName;
            return interPlan;
        }

        #region 药品供应商

        /// <summary>
        /// 插入供应商
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int InsertSupplyFactoryMdc(SupplyFactoryMdc sfMdc)
        {
            // Plain supplier operations go through supplyFactoryMdcBLL; the Chs region below uses
            // supplyFactoryMdcChsBLL but the same SupplyFactoryMdc model type.
            return supplyFactoryMdcBLL.Insert(sfMdc);
        }

        /// <summary>
        /// 更新供应商
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int UpdateSupplyFactoryMdc(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcBLL.Update(sfMdc);
        }

        /// <summary>
        /// 清空供应商
        /// </summary>
        /// <returns></returns>
        public int DeleteSupplyFactoryMdc()
        {
            return supplyFactoryMdcBLL.Delete();
        }

        /// <summary>
        /// 按条件删除供应商
        /// </summary>
        /// <param name="strSqlWhere"></param>
        /// <returns></returns>
        public int DeleteSupplyFactoryMdc(string strSqlWhere)
        {
            // strSqlWhere is forwarded unchanged as condition text; nothing here checks or builds
            // it.
            return supplyFactoryMdcBLL.Delete(strSqlWhere);
        }

        /// <summary>
        /// 获取所有供应商
        /// </summary>
        /// <returns></returns>
        public DataTable GetSupplyFactoryMdc()
        {
            return supplyFactoryMdcBLL.Select();
        }

        /// <summary>
        /// 查看供应商是否存在
        /// </summary>
        /// <param name="supplyFactoryCode"></param>
        /// <returns></returns>
        public bool IsExistSupplyFactory(string supplyFactoryCode)
        {
            return supplyFactoryMdcBLL.IsExistSupplyFactory(supplyFactoryCode);
        }
        #endregion

        #region 中药供应商
        /// <summary>
        /// 插入供应商中药
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int InsertSupplyFactoryMdcChs(SupplyFactoryMdc sfMdc)
        {
            // Takes the same SupplyFactoryMdc type as InsertSupplyFactoryMdc; only the BLL object
            // differs.
            return supplyFactoryMdcChsBLL.Insert(sfMdc);
        }

        /// <summary>
        /// 更新供应商中药
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int UpdateSupplyFactoryMdcChs(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcChsBLL.Update(sfMdc);
        }

        /// <summary>
        /// 清空供应商中药
        /// </summary>
        /// <returns></returns>
        public int DeleteSupplyFactoryMdcChs()
        {
            return supplyFactoryMdcChsBLL.Delete();
        }

        /// <summary>
        /// 按条件删除供应商中药
        /// </summary>
        /// <param name="strSqlWhere"></param>
        /// <returns></returns>
        public int DeleteSupplyFactoryMdcChs(string strSqlWhere)
        {
            // As with DeleteSupplyFactoryMdc, the condition text passes through unchanged.
            return supplyFactoryMdcChsBLL.Delete(strSqlWhere);
        }

        /// <summary>
        /// 获取所有供应商中药
        /// </summary>
        /// <returns></returns>
        public DataTable GetSupplyFactoryMdcChs()
        {
            return supplyFactoryMdcChsBLL.Select();
        }

        /// <summary>
        /// 查看供应商是否存在
        /// </summary>
        /// <param name="supplyFactoryCode"></param>
        /// <returns></returns>
        public bool IsExistSupplyFactoryChs(string supplyFactoryCode)
        {
            return supplyFactoryMdcChsBLL.IsExistSupplyFactory(supplyFactoryCode);
        }
        #endregion

        #region 药品供应目录
        public int InsertSupplyMdc(SupplyMdc supplyMdc)
        {
            // SupplyMdcBLL is a field named like its type; in this class,
            // SupplyMdcBLL.InsertSupplyMdc reaches an instance member through that field.
            return SupplyMdcBLL.InsertSupplyMdc(supplyMdc);
        }

        public int UpdateSupplyMdc(SupplyMdc supplyMdc)
        {
            return SupplyMdcBLL.UpdateSupplyMdc(supplyMdc);
        }

        public DataTable GetSupplyMdc(string strSQLWhere)
        {
            // strSQLWhere is passed through as is; the ByID helpers below show the form it takes,
            // starting with ' where'.
            return SupplyMdcBLL.GetSupplyMdc(strSQLWhere);
        }

        /// <summary>
        /// Calls the same BLL method as GetSupplyMdc with a condition on the numeric ID.
        /// </summary>
        public DataTable GetSupplyMdcByID(string id)
        {
            // int.Parse turns id into a number before it is joined to the condition, so '42' or '
            // 42 ' gives ' where ID=42'. Non-numeric text throws FormatException, and values past
            // int's range throw OverflowException; both happen before the BLL is called.
            return SupplyMdcBLL.GetSupplyMdc(" where ID=" + int.Parse(id));
        }

        public int DeleteSupplyMdc(string strSqlWhere)
        {
            return SupplyMdcBLL.DeleteSupplyMdc(strSqlWhere);
        }

        /// <summary>
        /// Uses the same BLL delete as DeleteSupplyMdc with a condition on the numeric ID.
        /// </summary>
        public int DeleteSupplyMdcByID(string id)
        {
            // Same ID rule as GetSupplyMdcByID, but passed to the delete instead of the query.
            return SupplyMdcBLL.DeleteSupplyMdc(" where ID=" + int.Parse(id));
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxID()
        {
            // GetMaxChsID further down does the same for the Chs catalog through SupplyMdcChsBLL.
            return SupplyMdcBLL.GetMaxID();
        }

        /// <summary>
        /// 按简码查找药品
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public DataTable GetDictionaryMdcByChs(string chsCode)
        {
            // chsCode goes through unchanged; unlike GetInterPlanByChsCode, no '%' prefix is
            // added, whatever ChsCodeLike is set to.
            return dictionaryMdcBLL.GetDictionaryMdcByChsCode(chsCode);
        }
        #endregion

        #region 中药供应目录
        public int InsertSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return SupplyMdcChsBLL.InsertSupplyMdcChs(supplyMdc);
        }

        public int UpdateSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return SupplyMdcChsBLL.UpdateSupplyMdcChs(supplyMdc);
        }

        public DataTable GetSupplyMdcChs(string strSQLWhere)
        {
            return SupplyMdcChsBLL.GetSupplyMdcChs(strSQLWhere);
        }

        /// <summary>
        /// Shares the BLL call with GetSupplyMdcChs, with a condition on the numeric ID.
        /// </summary>
        public DataTable GetSupplyMdcChsByID(string id)
        {
            // Same numeric parsing of id as GetSupplyMdcByID, so non-numeric text throws before
            // the query.
            return SupplyMdcChsBLL.GetSupplyMdcChs(" where ID=" + int.Parse(id));
        }

        public int DeleteSupplyMdcChs(string strSqlWhere)
        {
            return SupplyMdcChsBLL.DeleteSupplyMdcChs(strSqlWhere);
        }

        public int DeleteSupplyMdcChsByID(string id)
        {
            // Same numeric-ID condition, used here for the Chs delete.
            return SupplyMdcChsBLL.DeleteSupplyMdcChs(" where ID=" + int.Parse(id));
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxChsID()
        {
            return SupplyMdcChsBLL.GetMaxID();
        }

        /// <summary>
        /// 按简码查找中药
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public DataTable GetDictionaryMdcChsByChs(string chsCode)
        {
            // Calls the BLL method named GetGetDictionaryMdcChsByChsCode; as in
            // GetDictionaryMdcByChs, chsCode is passed without a prefix.
            return dictionaryMdcChsBLL.GetGetDictionaryMdcChsByChsCode(chsCode);
        }
        #endregion

        /// <summary>
        /// Each facade instance creates its own BLL objects through these initializers, which run
        /// whenever an instance is constructed, so two facades never share these objects.
        /// </summary>
        private BaseInfoBLL baseInfoBll = new BaseInfoBLL();
        private InterPlanBLL interPlanBLL = new InterPlanBLL();
        private InterChsPlanBLL interChsPlanBLL = new InterChsPlanBLL();
        private MdcRoomBLL mdcRoomBLL = new MdcRoomBLL();
        private MdcChsRoomBLL mdcChsRoomBLL = new MdcChsRoomBLL();
        private SupplyFactoryMdcBLL supplyFactoryMdcBLL = new SupplyFactoryMdcBLL();
        private SupplyFactoryMdcChsBLL supplyFactoryMdcChsBLL = new SupplyFactoryMdcChsBLL();
        private SupplyMdcBLL SupplyMdcBLL = new SupplyMdcBLL();
        private DictionaryMdcBLL dictionaryMdcBLL = new DictionaryMdcBLL();
        private SupplyMdcChsBLL SupplyMdcChsBLL = new SupplyMdcChsBLL();
        private DictionaryMdcChsBLL dictionaryMdcChsBLL = new DictionaryMdcChsBLL();
    }
}
