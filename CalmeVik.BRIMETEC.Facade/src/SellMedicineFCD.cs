/*
 * A sales-counter facade that turns database tables into display lists, generates serial numbers
 * and posts sales for Western and Chinese medicine. It also reads and updates prescription,
 * patient, fee, member card and payment records. Every method either forwards to one of the BLL
 * objects held in fields, or reshapes a DataTable into an array of Bind items whose text is padded
 * into fixed-width columns for a list control. Serial numbers are a prefix of a letter, six date
 * digits and the logged-in user's ID, followed by a five-digit counter taken from the current
 * maximum. SellOut and SellChsOut convert each grid row into a retail record and pass it, with its
 * quantity, to the batch BLL's OutSell.
 */
using System;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.BLL;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using System.Data;
using System.Data.SqlClient;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 药品零售业务层
    /// </summary>
    public class SellMedicineFCD
    {
        //基础数据对象
        private BaseInfoBLL baseInfoBLL = new BaseInfoBLL();

        //药品库存对象
        private MdcRoomBLL mdcRoomBLL = new MdcRoomBLL();
        //中药库存对象
        private MdcChsRoomBLL mdcChsRoomBLL = new MdcChsRoomBLL();

        //药品批次对象
        private MdcBatchBLL mdcBatchBLL = new MdcBatchBLL();

        //中药批次对象
        private MdcChsBatchBLL mdcChsBatchBLL = new MdcChsBatchBLL();

        //零售对象
        private ConsumptionBLL consumptionBLL = new ConsumptionBLL();

        //药品零售
        private RetailBLL retailBLL = new RetailBLL();

        //中药零售
        private RetailChsBLL retailChsBLL = new RetailChsBLL();

        //会员卡对象
        private MemberCardBLL memberCardBLL = new MemberCardBLL();

        //零售付款表对象
        private ConsumptionPayBLL consumptionPayBLL = new ConsumptionPayBLL();

        //处方表BLL
        private PrescriptionInfoBLL prescriptionInfoBLL = new PrescriptionInfoBLL();
        //处方药品表BLL
        private PrescriptionMedicineBLL prescriptionMedicineBLL = new PrescriptionMedicineBLL();

        //处方中药表BLL
        private PrescriptionChineseMedicineBLL prescriptionChineseMedicineBLL = new PrescriptionChineseMedicineBLL();

        //病患表BLL
        private PatientInfoBLL patientInfoBLL = new PatientInfoBLL();

        /// <summary>
        /// 病患收费表BLL
        /// </summary>
        private OutPatientsFeesBLL outPatientsFeesBLL = new OutPatientsFeesBLL();

        /// <summary>
        /// 病患收费表BLL
        /// </summary>
        private ItemFeesBLL itemFeesBLL = new ItemFeesBLL();

        ///<summary>
        /// 病患零售药品BLL
        /// </summary>
        private RetailFeesBLL retailFeesBLL = new RetailFeesBLL();

        /// <summary>
        /// 病患就诊记录表BLL
        /// </summary>
        private PatientInfoMedicalBLL patientInfoMedicalBLL = new PatientInfoMedicalBLL();

        /// <summary>
        /// 药品退回BLL
        /// </summary>
        private ReturnedMedicineBLL returnedMedicineBLL = new ReturnedMedicineBLL();

        /// <summary>
        /// 库存不足！异常信息
        /// </summary>
        private const string UNNEED = "库存数量不足！";
        /// <summary>
        /// 会员卡1
        /// </summary>
        private const string MEMBERCARD = "会员卡";
        /// <summary>
        /// 未指定消费的会员！异常信息
        /// </summary>
        private const string NO_MEMBER = "未指定消费的会员！";


        #region 药品退换货

        /// <summary>
        /// 取得退换药品金额之和
        /// </summary>
        /// <returns></returns>
        public decimal GetMdcReturnSum(string userName)
        {
            // Forwards the user name unchanged, so the sum covers whatever returns the BLL records
            // for that user.
            return returnedMedicineBLL.GetReturnMdcSum(userName);
        }

        /// <summary>
        /// 取得退换中药金额之和
        /// </summary>
        /// <returns></returns>
        public decimal GetMdcChsReturnSum(string userName)
        {
            // This is the Chinese-medicine counterpart of GetMdcReturnSum and uses the same BLL
            // object.
            return returnedMedicineBLL.GetReturnMdcChsSum(userName);
        }

        #endregion

        #region 药品批次

        /// <summary>
        /// 药品ToString对象的方法
        /// </summary>
        /// <param name="batch">批号</param>
        /// <param name="effctiveDate">有效日期</param>
        /// <param name="productionDate">生产日期</param>
        /// <param name="price">批发价</param>
        /// <param name="count">批次库存数量</param>
        /// <returns>药品批次格式化后的字符串</returns>
        public string ToMdcBatchString(string batch, string effctiveDate,
            string productionDate, string count, string price)
        {
            // Builds one fixed-width line in the order batch, production date, effective date,
            // price, count. Text columns are right-padded and numbers left-padded, so they line up
            // in a monospaced list. The price string is parsed as float and shown with two
            // decimals after a yuan sign: "12.5" becomes "￥12.50", then is left-padded to 16. An
            // empty or non-numeric price throws FormatException.
            return Tool.PadRightFaxed(batch, 14, ' ') + " |" +
                Tool.PadRightFaxed(productionDate, 10, ' ') + " |" +
                Tool.PadRightFaxed(effctiveDate, 10, ' ') + " |" +
                Tool.PadLeftFaxed("￥" + float.Parse(price).ToString("0.00"), 16, ' ')
                + " |" + Tool.PadLeftFaxed(count, 8, ' ');
        }

        /// <summary>
        /// 根据药品条码取得相应的药品批次列表
        /// </summary>
        /// <param name="barCode">药品条码</param>
        /// <returns>药品批次列表</returns>
        public Bind[] GetMdcBatchList(string barCode)
        {
            // Gets one row per stock batch of this bar code. The array below is sized to the row
            // count, so an unknown bar code gives an empty array rather than null.
            DataTable dt = mdcBatchBLL.GetMdcBatch(barCode);
            Bind[] binding = new Bind[dt.Rows.Count];
            foreach (DataRow dr in dt.Rows)
            {
                // The row's position in the table is used as the array slot, so the Bind items
                // keep the order the BLL returned.
                int i = dt.Rows.IndexOf(dr);

                // Arguments are passed in the parameter order of ToMdcBatchString, which then
                // prints production date before effective date. The price column uses the OutPrice
                // field.
                string text = ToMdcBatchString(dr["BatchNumber"].ToString(),
                    dr["EffectiveDate"].ToString(), dr["ProductionDate"].ToString(),
                    dr["Count"].ToString(), dr["OutPrice"].ToString());
                // The Bind's value is the in-storage date as a short date string, and the whole
                // DataRow travels with it. This lets the caller later match a batch by date, for
                // example through GetBatchSell.
                binding[i] = new Bind(text,
                    Convert.ToDateTime(dr["InStorageDate"]).ToShortDateString(), dr);
            }

            return binding;
        }

        #endregion

        #region 药品/中药价格

        /// <summary>
        /// 根据药品条码和所需价格种类取得药品价格
        /// </summary>
        /// <param name="barCode">药品条码</param>
        /// <param name="value">所需价格种类</param>
        /// <returns>药品指定价格</returns>
        public float GetMdcPrice(string barCode, string value)
        {
            // A new MdcPriceBLL is created on each call, rather than kept in a field like the
            // other BLL objects.
            MdcPriceBLL bllMP = new MdcPriceBLL();
            return bllMP.GetMdcPrice(barCode, value);
        }

        /// <summary>
        /// 根据中药ID和所需价格种类取得药品价格
        /// </summary>
        /// <param name="id">中药流水号</param>
        /// <param name="value">所需价格种类</param>
        /// <returns>药品指定价格</returns>
        public float GetMdcChsPrice(string id, string value)
        {
            MdcChsPriceBLL bllMP = new MdcChsPriceBLL();
            // The price id is the Chinese-medicine serial number, not a bar code. Otherwise this
            // mirrors GetMdcPrice.
            return bllMP.GetMdcChsPrice(id, value);
        }

        /// <summary>
        /// 转化药品价格展示对象
        /// </summary>
        /// <param name="name">药品名称</param>
        /// <param name="price">药品价格</param>
        /// <returns>药品价格展示对象</returns>
        public string ToPriceShowString(string name, string price)
        {
            // Name is right-padded to 14 and the price left-padded to 16, matching the first and
            // price columns of ToMdcBatchString.
            return Tool.PadRightFaxed(name, 14, ' ') + " |" +
                Tool.PadLeftFaxed(price, 16, ' ');
        }

        /// <summary>
        /// 药品的价格列表
        /// </summary>
        /// <param name="barCode">药品条码</param>
        /// <returns>药品的价格列表</returns>
        public Bind[] GetMdcPriceList(string barCode)
        {
            // The list of price kinds comes from base info, and each kind becomes one entry. A
            // drug with three price kinds therefore triggers three separate GetMdcPrice calls in
            // the loop.
            DataTable dt = baseInfoBLL.GetBaseInfoJG();
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            MdcPrice mdcPrice;
            string text;

            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);

                mdcPrice = new MdcPrice();
                // The MdcPrice carries the price kind's Name in BarCode and its Code in PriceCode.
                // The bar code argument is used only to look up the value.
                mdcPrice.BarCode = dr["Name"].ToString();
                mdcPrice.PriceCode = dr["Code"].ToString();
                mdcPrice.PriceValue = GetMdcPrice(barCode, dr["Code"].ToString());

                // Western-medicine prices are shown with two decimals, for example 3.5 becomes
                // "3.50".
                text = ToPriceShowString(dr["Name"].ToString(),
                    mdcPrice.PriceValue.ToString("0.00"));

                binding[i] = new Bind(text, dr["Code"].ToString(), mdcPrice);
            }

            return binding;
        }

        /// <summary>
        /// 中药的价格列表
        /// </summary>
        /// <param name="id">中药流水号</param>
        /// <returns>中药的价格列表</returns>
        public Bind[] GetMdcChsPriceList(string id)
        {
            // This is the same loop as GetMdcPriceList, except each price is looked up by
            // Chinese-medicine ID.
            DataTable dt = baseInfoBLL.GetBaseInfoJG();
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            MdcPrice mdcPrice;
            string text;

            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);

                mdcPrice = new MdcPrice();
                mdcPrice.BarCode = dr["Name"].ToString();
                mdcPrice.PriceCode = dr["Code"].ToString();
                mdcPrice.PriceValue = GetMdcChsPrice(id, dr["Code"].ToString());
                // Chinese-medicine prices are shown with four decimals, for example 0.125 becomes
                // "0.1250", unlike the two decimals used for Western medicine.
                text = ToPriceShowString(dr["Name"].ToString(),
                     mdcPrice.PriceValue.ToString("0.0000"));

                binding[i] = new Bind(text, dr["Code"].ToString(), mdcPrice);
            }

            return binding;
        }

        #endregion


        /// <summary>
        /// 根据ID获取零售费用
        /// </summary>
        public DataTable GetRetailFeesByMdc(string conID)
        {
            // The conID is passed straight through, and the shape of the table depends entirely on
            // RetailFeesBLL.
            return retailFeesBLL.GetRetailFeesByMdc(conID);
        }

        /// <summary>
        /// 根据收费流水号取得零售费用
        /// </summary>
        /// <param name="feesID"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetRetailFeesTakeByFeesID(string feesID, DateTime date)
        {
            return retailFeesBLL.GetRetailFeesTakeByFeesID(feesID, date);
        }

        /// <summary>
        /// 根据流水号获取药品零售信息
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <returns></returns>
        public DataTable GetRetailList(string consumptionID)
        {
            return retailBLL.GetRetailList(consumptionID);
        }

        /// <summary>
        /// 根据流水号获取中药零售信息
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <returns></returns>
        public DataTable GetRetailChsList(string consumptionID)
        {
            return retailChsBLL.GetRetailChsList(consumptionID);
        }

        /// <summary>
        /// 更新零售费用
        /// </summary>
        public int UpdateRetailFeesState(string itemID, int state)
        {
            // Returns the affected row count from the BLL, so 0 means no fee row matched itemID.
            return retailFeesBLL.UpdateState(itemID, state);
        }

        /// <summary>
        /// 取得零售费用
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetRetailFeesTake(string pid, DateTime date)
        {
            return retailFeesBLL.GetRetailFeesTake(pid, date);
        }

        /// <summary>
        /// 根据名称取得会员卡列表
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>会员卡列表</returns>
        public Bind[] GetMemberCardByDrugName(string name)
        {
            // Each member card becomes a Bind whose text shows name, sex and birthday. Its value
            // is the identity card number, which is the key a caller can later pass to
            // GetMemberCardByIdentity.
            DataTable dt = memberCardBLL.GetMemberCardByDrugName(name);
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            string text, value;

            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                // Columns are separated by "|" without the leading space used in the drug lists.
                // The birthday is appended unpadded, so it is always last.
                text = Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 10, ' ') + "|" +
                    Tool.PadRightFaxed(dt.Rows[i]["Sex"].ToString(), 2, ' ') + "|" +
                     dt.Rows[i]["Birthday"].ToString();
                value = dr["IdentityCard"].ToString();
                binding[i] = new Bind(text, value);
            }

            return binding;
        }

        /// <summary>
        /// 更改处方信息以获取或取消
        /// </summary>
        /// <param name="id">处方ID</param>
        /// <param name="state">状态</param>
        /// <returns>影响行数</returns>
        public int UpdatePrescriptionInfoState(string id, Int32 state)
        {
            // This returns the BLL's affected-row count without checking it.
            return prescriptionInfoBLL.UpdatePrescriptionInfoState(id, state);
        }

        /// <summary>
        /// 根据状态取得病患信息
        /// </summary>
        /// <param name="state"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetPatientInfoTake(Int32 state, DateTime date)
        {
            // The state filter and date are passed through, and their meaning comes from
            // PatientInfoBLL.
            return patientInfoBLL.GetPatientInfoTake(state, date);
        }


        /// <summary>
        /// 判断某病患是否是会员
        /// </summary>
        /// <param name="pid">病患身份证</param>
        /// <param name="date">登记日期</param>
        /// <param name="patientID">病患ID</param>
        /// <param name="loginDate">病患登记日期</param>
        public bool IsPatientInfoMember(string pid, DateTime date,
            out string patientID, out DateTime loginDate)
        {
            // Both out values are set before the lookup so that callers get defined values on the
            // false path. patientID is set to "", and loginDate to a fixed placeholder date parsed
            // from a literal.
            patientID = "";
            loginDate = DateTime.Parse("2000-01-01");
            DataTable dt = patientInfoBLL.GetPatientInfoMember(pid, date);
            // Only the first matching row is read. Any further matches for the same identity and
            // date are ignored.
            if (dt.Rows.Count > 0)
            {
                patientID = dt.Rows[0]["ID"].ToString();
                // LoginDate is round-tripped through a string and parsed again. A DBNull field
                // becomes "", which makes DateTime.Parse throw FormatException.
                loginDate = DateTime.Parse(dt.Rows[0]["LoginDate"].ToString());
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 更新病患信息
        /// </summary>
        /// <param name="perID">病患身份证</param>
        /// <param name="state">状态</param>
        /// <param name="date">登陆日期</param>
        /// <returns>影响的行数</returns>
        public int UpdatePatientInfoState(string perID, int state, DateTime date)
        {
            // This is the three-argument overload, which narrows the update to the given date. The
            // two-argument overload further down omits the date.
            return patientInfoBLL.UpdateState(perID, state, date);
        }

        /// <summary>
        /// 更改处方信息以获取或取消
        /// </summary>
        /// <param name="oldID">旧ID</param>
        /// <param name="newID">新ID</param>
        /// <returns>影响行数</returns>
        public int UpdatePrescriptionInfoPay(string oldID, string newID)
        {
            // Moves the payment link of prescriptions from oldID to newID, returning the
            // affected-row count.
            return prescriptionInfoBLL.UpdatePrescriptionInfoPay(oldID, newID);
        }


        /// <summary>
        /// 根据状态更新病人表
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int UpdatePatientInfoState(string pID, Int32 state)
        {
            // Unlike the overload with a date, this passes no date to the BLL, so its scope is
            // whatever PatientInfoBLL.UpdateState(string, int) covers.
            return patientInfoBLL.UpdateState(pID, state);
        }

        /// <summary>
        /// 根据时间取得病患信息
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetCurPatientInfo(DateTime date)
        {
            return patientInfoBLL.GetCurPatientInfo(date);
        }

        /// <summary>
        /// 根据中药编码取病患信息
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public Bind[] GetPatientInfoByChsCode(string chsCode)
        {
            // This overload always filters on today's date, with the time cut off. The overload
            // below lets the caller pick the date.
            DataTable dt = patientInfoBLL.GetPatientInfoByChsCode(DateTime.Now.Date, chsCode);
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            string text, value;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                // Age and AgeUnit are joined with no separator, so age 5 with unit "Y" shows as "5
                // Y" inside the padded columns. State is appended last without padding.
                text = Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 20, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["Sex"].ToString(), 3, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["Age"].ToString(), 3, ' ') +
                    Tool.PadRightFaxed(dt.Rows[i]["AgeUnit"].ToString(), 1, ' ') +
                    " |" + Tool.PadLeftFaxed(dt.Rows[i]["FeesType"].ToString(), 10,
                    ' ') + " |" + dt.Rows[i]["State"].ToString();
                // The Bind value is the PatientID column, not the identity card used elsewhere in
                // this class.
                value = dr["PatientID"].ToString();
                binding[i] = new Bind(text, value);
            }
            return binding;
        }

        /// <summary>
        /// 根据中药编码取病患信息
        /// </summary>
        /// <param name="date"></param>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public DataTable GetPatientInfoByChsCode(DateTime date, string chsCode)
        {
            return patientInfoBLL.GetPatientInfoByChsCode(date, chsCode);
        }

        /// <summary>
        /// 插入病患与就诊记录关系
        /// </summary>
        /// <param name="pInfoM"></param>
        /// <returns></returns>
        public int Insert(PatientInfoMedical pInfoM)
        {
            return patientInfoMedicalBLL.Insert(pInfoM);
        }

        /// <summary>
        /// 挂号获取病患流水号
        /// </summary>
        /// <returns>病患流水号</returns>
        public string GetPatientInfoNewID()
        {
            // Adding the int 0 to the date string appends the character "0", giving six date
            // digits plus "0". Two user digits are added below, making a 9-character prefix for
            // GetNewID.
            string idPrps = DateTime.Now.ToString("yyMMdd") + 0;
            // A UserID of -1 or lower, taken here as no logged-in user, yields "00" so the prefix
            // keeps its width. IDs above 99 format as three digits and lengthen the prefix.
            if (UserLogin.UserID > -1)
            {
                idPrps += UserLogin.UserID.ToString("00");
            }
            else
            {
                idPrps += "00";
            }
            return patientInfoBLL.GetNewID(idPrps);
        }

        /// <summary>
        /// 主键是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns>主键不是否存在</returns>
        public bool IsExitsPatientInfo(string id)
        {
            // Both IsExitsPatientInfo and IsExitsPatientInfo1 call the same BLL method. They
            // differ only in the parameter name.
            return patientInfoBLL.IsExitsPatientInfo(id);
        }

        /// <summary>
        /// 主键是否存在
        /// </summary>
        /// <param name="pid"></param>
        /// <returns>主键不是否存在</returns>
        public bool IsExitsPatientInfo1(string pid)
        {
            return patientInfoBLL.IsExitsPatientInfo(pid);
        }

        /// <summary>
        /// 根据编码取病患信息
        /// </summary>
        /// <param name="healthyID"></param>
        /// <returns></returns>
        public DataTable GetPatientInfo(string healthyID)
        {
            return patientInfoBLL.GetPatientInfo(healthyID);
        }

        /// <summary>
        /// 插入病患信息
        /// </summary>
        /// <param name="patientInfo"></param>
        /// <returns></returns>
        public int InsertPatientInfo(PatientInfoG patientInfo)
        {
            return patientInfoBLL.Insert(patientInfo);
        }

        /// <summary>
        /// 获取收费金额
        /// </summary>
        /// <returns></returns>
        public DataTable GetItemFeesPaySum()
        {
            // Single quotes in the user name are doubled so that it stays inside the SQL string
            // literal. A null name becomes an empty string. The date is formatted by the current
            // culture's default DateTime format, time part included.
            string where = string.Format(" where worker='{0}' and  PayDate='{1}' ", (UserLogin.UserName ?? "").Replace("'", "''"), DateTime.Now.Date);
            return itemFeesBLL.GetItemFeesPaySum(where);
        }

        /// <summary>
        /// 清空临时表
        /// </summary>
        /// <returns></returns>
        public int DeleteRetailFees()
        {
            // Calls the BLL's parameterless Delete, which the summary describes as clearing the
            // temporary retail-fee table.
            return retailFeesBLL.Delete();
        }

        /// <summary>
        /// 插入零售费用
        /// </summary>
        /// <param name="retailFees"></param>
        /// <returns></returns>
        public int InsertRetailFees(RetailFees retailFees)
        {
            return retailFeesBLL.Insert(retailFees);
        }

        /// <summary>
        /// 获取收费流水号--过号
        /// </summary>
        /// <param name="subPreID">流水号前缀</param>
        /// <returns></returns>
        public string GetItemFeesNewID(string subPreID)
        {
            // The counter starts at 0, so a prefix with no existing record gives 00001.
            int num = 0;
            DataTable table = itemFeesBLL.GetMaxID(subPreID);
            if (table.Rows.Count > 0)
            {
                string maxID = table.Rows[0]["MaxID"].ToString();
                if (maxID != "")
                {
                    // Reads the five counter digits at index 9, right after a 9-character prefix.
                    // For example, "M" plus six date digits, "07" and "00012" gives 12, and the
                    // method returns the prefix plus "00013". A MaxID shorter than 14 characters
                    // throws ArgumentOutOfRangeException.
                    num = int.Parse(maxID.Substring(9, 5));
                }
            }
            num++;
            // The counter is zero-padded to five digits. Past 99999 the ToString("00000") output
            // grows to six digits.
            return subPreID + num.ToString("00000");
        }

        /// <summary>
        /// 获取收费流水号-挂号
        /// </summary>
        /// <returns></returns>
        public string GetItemFeesNewID()
        {
            // Builds the same 9-character prefix shape as the overload above, with "M", yyMMdd and
            // a two-digit user ID. The counter logic that follows is identical.
            string subPreID = "M" + DateTime.Now.ToString("yyMMdd") + UserLogin.UserID.ToString("00");
            int num = 0;
            DataTable table = itemFeesBLL.GetMaxID(subPreID);
            if (table.Rows.Count > 0)
            {
                string maxID = table.Rows[0]["MaxID"].ToString();
                if (maxID != "")
                {
                    num = int.Parse(maxID.Substring(9, 5));
                }
            }
            num++;
            return subPreID + num.ToString("00000");
        }

        /// <summary>
        /// 主键是否存在
        /// </summary>
        /// <param name="subPreID"></param>
        /// <returns>主键不是否存在</returns>
        public bool IsExitsItemFeesID(string subPreID)
        {
            // A non-empty MaxID means at least one fee ID already starts with this prefix. An
            // empty table or an empty MaxID both give false.
            DataTable table = itemFeesBLL.GetMaxID(subPreID);
            if (table.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(table.Rows[0]["MaxID"].ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 插入收费记录
        /// </summary>
        /// <param name="itemFees"></param>
        /// <returns></returns>
        public int InsertItemFees(ItemFees itemFees)
        {
            return itemFeesBLL.Insert(itemFees);
        }

        /// <summary>
        /// 根据编码取病患收费表信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetOutPatientsFeesByCode(string code)
        {
            return outPatientsFeesBLL.GetOutPatientsFeesByCode(code);
        }


        /// <summary>
        /// 根据常用码取病患收费表信息
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public Bind[] GetOutPatientsFeesByChsCode(string chsCode)
        {
            // Each fee item line shows name, unit, price and the SubjectStudio column. Its Bind
            // value is the fee Code, the key that GetOutPatientsFeesByCode accepts.
            DataTable dt = outPatientsFeesBLL.GetOutPatientsFeesByChs(chsCode);
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            string text, value;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                // The Name column is widened to 40 characters. Price is left-aligned in 9
                // characters as it comes from the table, without reformatting.
                text = Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 40, ' ') + " |" +
                            Tool.PadRightFaxed(dt.Rows[i]["Unit"].ToString(), 8, ' ') +
                            " |" + Tool.PadLeftFaxed(dt.Rows[i]["Price"].ToString(), 9,
                            ' ') + " |" + dt.Rows[i]["SubjectStudio"].ToString();
                value = dr["Code"].ToString();
                binding[i] = new Bind(text, value);
            }
            return binding;
        }

        #region 会员码操作

        /// <summary>
        /// 插入会员卡充值记录
        /// </summary>
        /// <param name="memberFillCash">充值对象</param>
        /// <returns>是否成功</returns>
        public int InsertMemberFillCash(MemberFillCash memberFillCash)
        {
            // Returns the BLL's result directly, although the summary describes it as success.
            return memberCardBLL.InsertMemberFillCash(memberFillCash);
        }
        #endregion


        #region outPatients Fees

        /// <summary>
        /// 验证流水号是否已经存在
        /// </summary>
        /// <param name="id">流水号</param>
        /// <returns>是否存在</returns>
        public bool IsExitsConsumptionID(string id)
        {
            // This checks the consumption table only, not the item fee table used by
            // IsExitsItemFeesID.
            return consumptionBLL.IsExitsID(id);
        }

        /// <summary>
        /// 取得流水号
        /// </summary>
        /// <param name="id">不分类流水号</param>
        /// <returns>当前流水号</returns>
        public string GetConsumptionNewID(string id)
        {
            // Keeps the letter, date and user part, which is the first 9 characters, and replaces
            // the counter with the next free one. An id shorter than 9 characters throws
            // ArgumentOutOfRangeException.
            string usrID = id.Substring(0, 9);
            // Uses the BLL's Chinese-medicine counter lookup whatever letter the id starts with. A
            // maximum of 41 yields the prefix plus "00042".
            int maxID = consumptionBLL.GetNewMdcChsConsumptionID(usrID);
            maxID++;
            return usrID + maxID.ToString("00000");
        }

        /// <summary>
        /// 删除历史处方记录
        /// </summary>
        public void DeletePrescriptionHistory()
        {
            //检查当天是否有处方信息，有的话，删除昨天的处方信息
            DataTable dt;
            // patientID and mdcConID are reassigned for each history row in the loop below.
            string patientID;
            string mdcConID;
            // The cleanup has two branches. If any prescription exists for today, only records up
            // to yesterday are removed one prescription at a time. If none exists, the four tables
            // are emptied in bulk.
            dt = prescriptionInfoBLL.GetPrescriptionInfoToday(DateTime.Now.Date);
            if (dt.Rows.Count > 0)
            {

                // Uses a far-past start date and yesterday's date as the range, so every
                // prescription before today is returned. The empty first argument is passed
                // unchanged to the BLL.
                DataTable dt1 = prescriptionInfoBLL.GetPrescriptionInfoHistory("", "1573-01-01", DateTime.Now.Date.AddDays(-1).ToString("yyyy-MM-dd"));
                foreach (DataRow dr in dt1.Rows)
                {
                    //处方就诊ID
                    patientID = dr["PatientID"].ToString();
                    //处方流水号
                    mdcConID = dr["ID"].ToString();

                    //删除历史处方中药信息
                    this.DeletePrescriptionChineseMedicine(mdcConID);

                    //删除历史处方药品信息
                    this.DeletePrescriptionMedicine(mdcConID);

                    //删除处方处方信息
                    this.DeletePatientInfo(patientID);
                    // Detail rows for Chinese and Western medicine are removed first, then the
                    // patient linked to this prescription, then the prescription header itself.
                    this.DeletePrescriptionInfo(mdcConID);
                }
            }
            else
            {
                //清空所有今天之前的数据  历史数据清理

                prescriptionChineseMedicineBLL.Delete();
                // The parameterless Delete overloads empty each table in the same order as the
                // per-row branch: details, then prescription headers, then patients.
                prescriptionMedicineBLL.Delete();
                prescriptionInfoBLL.Delete();
                patientInfoBLL.Delete();
            }
        }

        /// <summary>
        /// 删除处方中药信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeletePrescriptionChineseMedicine(string id)
        {
            // The id is a prescription serial number, so all Chinese-medicine lines of that
            // prescription are targeted.
            return prescriptionChineseMedicineBLL.Delete(id);
        }

        /// <summary>
        /// 删除处方药品信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeletePrescriptionMedicine(string id)
        {
            return prescriptionMedicineBLL.Delete(id);
        }

        /// <summary>
        /// 删除处方信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeletePrescriptionInfo(string id)
        {
            return prescriptionInfoBLL.Delete(id);
        }

        /// <summary>
        /// 删除病人信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeletePatientInfo(string id)
        {
            // Called from DeletePrescriptionHistory with the prescription's PatientID, not with an
            // identity card number.
            return patientInfoBLL.Delete(id);
        }

        /// <summary>
        /// 获取处方中药信息
        /// </summary>
        /// <param name="prescriptionId"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionChsMedicineByID(string prescriptionId)
        {
            return prescriptionChineseMedicineBLL.GetPrescriptionMedicineByID(prescriptionId);
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByPID(string id)
        {
            // This and GetPrescriptionInfoByPIDPay take the same argument but call different BLL
            // queries.
            return prescriptionInfoBLL.GetPrescriptionInfoByPID(id);
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByPIDPay(string id)
        {
            return prescriptionInfoBLL.GetPrescriptionInfoByPIDPay(id);
        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public DataTable GetPatientInfoByID(string patientID)
        {
            return patientInfoBLL.GetPatientInfoByID(patientID);
        }

        /// <summary>
        /// 获取处方西药信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionMedicineByID(string id)
        {
            return prescriptionMedicineBLL.GetPrescriptionMedicineByID(id);
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByID(string id)
        {
            return prescriptionInfoBLL.GetPrescriptionInfoByID(id);
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoToday(DateTime date)
        {
            return prescriptionInfoBLL.GetPrescriptionInfoToday(date);
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="date"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoToday(DateTime date, string id)
        {
            // This overload adds an id filter to the date lookup used by
            // DeletePrescriptionHistory.
            return prescriptionInfoBLL.GetPrescriptionInfoToday(date, id);
        }
        #endregion


        #region 会员码操作

        /// <summary>
        /// 根据电话号码取得会员卡信息
        /// </summary>
        /// <param name="phone">电话号码</param>
        /// <returns>会员卡表信息</returns>
        public DataTable GetMemberCardByPhone(string phone)
        {
            return memberCardBLL.GetMemberCardByPhone(phone);
        }


        /// <summary>
        /// 获取会员卡充值记录表
        /// </summary>
        /// <param name="userid">ID</param>
        /// <param name="date">当天日期</param>
        /// <returns>会员卡充值记录表</returns>
        public DataTable GetUserFillMemberCash(string userid, DateTime date)
        {
            return memberCardBLL.GetUserFillMemberCash(userid, date);
        }

        /// <summary>
        /// 获取会员卡充值合计
        /// </summary>
        /// <param name="userid">ID</param>
        /// <param name="date">当天日期</param>
        /// <returns>会员卡充值合计</returns>
        public decimal GetUserMemberFillCashSum(string userid, DateTime date)
        {
            // The sum stays 0 when the query returns no rows.
            decimal sum = 0;
            DataTable memberFillCashCountDt = memberCardBLL.GetUserMemberFillCash(userid, date);
            if (memberFillCashCountDt.Rows.Count > 0)
            {
                // Reads the first cell of the first row as the total. A DBNull there makes
                // Convert.ToDecimal throw InvalidCastException.
                sum = Convert.ToDecimal(memberFillCashCountDt.Rows[0][0]);
            }

            return sum;
        }

        #endregion


        /// <summary>
        /// 取得药品剂型列表
        /// </summary>
        /// <returns>药品剂型列表</returns>
        public Bind[] GetMdsJS()
        {
            // Requests the base-info dosage-form list with type 'C'. Each Bind shows the Name and
            // carries the Code.
            DataTable dt = baseInfoBLL.GetBaseInfoJS('C');
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                binding[i] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            }
            return binding;
        }

        /// <summary>
        /// 取得中药剂型列表
        /// </summary>
        /// <returns>中药剂型列表</returns>
        public Bind[] GetMdsChsJS()
        {
            // Queries the same base-info type 'C' as GetMdsJS, so both methods build the same
            // list.
            DataTable dt = baseInfoBLL.GetBaseInfoJS('C');
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                binding[i] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            }
            return binding;
        }

        /// <summary>
        /// 取得库存列表
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <returns>库存列表</returns>
        public DataTable GetSell(string barCode)
        {
            return mdcRoomBLL.GetSell(barCode);
        }

        /// <summary>
        /// 取得库存列表
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <param name="inDate">入库日期</param>
        /// <returns>库存列表</returns>
        public DataTable GetBatchSell(string barCode, DateTime inDate)
        {
            // Narrows the stock lookup to the batch that entered storage on inDate. This is the
            // date GetMdcBatchList puts in each Bind's value.
            return mdcRoomBLL.GetBatchSell(barCode, inDate);
        }

        /// <summary>
        /// 将一个数据行构造成一个药品零售类
        /// </summary>
        /// <param name="curRow">数据行</param>
        /// <param name="id">消费流水号</param>
        /// <returns>药品零售类</returns>
        public Retail ToRetail(DataGridViewRow curRow, string id)
        {
            Retail retail = new Retail();

            // Every cell read here must be non-null. A missing cell value throws
            // NullReferenceException from ToString.
            retail.BarCode = curRow.Cells["BarCode"].Value.ToString();
            retail.ConsumptionID = id;
            // SellCount, the three prices and the discount must parse. An empty cell throws
            // FormatException or NullReferenceException, which SellOut passes on to its caller.
            retail.Count = int.Parse(curRow.Cells["SellCount"].Value.ToString());
            retail.Discount = float.Parse(curRow.Cells["Discount"].Value.ToString());
            retail.InPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            retail.OutPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            // The retail date is today with the time cut off, not the grid's time.
            retail.RetailDate = DateTime.Now.Date;
            retail.UnitCode = curRow.Cells["UnitCode"].Value.ToString();
            // InStorageDate identifies which batch the row was sold from. It is parsed from the
            // cell's string form, so it depends on the current culture.
            retail.InStorageDate = DateTime.Parse(curRow.Cells["InStorageDate"].Value.ToString());
            retail.PriceCode = curRow.Cells["PriceCode"].Value.ToString();
            // The grid's ID cell goes into SNO. ToRetailChs has no matching assignment.
            retail.SNO = curRow.Cells["ID"].Value.ToString();
            return retail;
        }

        /// <summary>
        /// 将一个数据行构造成一个中药零售类
        /// </summary>
        /// <param name="curRow">数据行</param>
        /// <param name="id">消费流水号</param>
        /// <returns>中药零售类</returns>
        public RetailChs ToRetailChs(DataGridViewRow curRow, string id)
        {
            RetailChs retail = new RetailChs();

            retail.ChsMdcID = curRow.Cells["ChsMdcID"].Value.ToString();
            retail.ConsumptionID = id;
            // The stored count is the quantity per dose multiplied by the number of doses. For
            // example, SellCount 3 and Amount 7 give 21. SellChsOut passes the same product to
            // OutSell.
            retail.Count = int.Parse(curRow.Cells["SellCount"].Value.ToString())
                * int.Parse(curRow.Cells["Amount"].Value.ToString());
            retail.Discount = float.Parse(curRow.Cells["Discount"].Value.ToString());
            retail.InPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            retail.OutPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            retail.RetailDate = DateTime.Now.Date;
            retail.UnitCode = curRow.Cells["UnitCode"].Value.ToString();
            retail.InStorageDate = DateTime.Parse(curRow.Cells["InStorageDate"].Value.ToString());
            retail.PriceCode = curRow.Cells["PriceCode"].Value.ToString();
            return retail;
        }

        /// <summary>
        /// 结算--药品消费记录
        /// </summary>
        /// <param name="id">消费流水号</param>
        /// <param name="consump">消费金额</param>
        /// <param name="payCode">支付方式</param>
        public void SaveConsmPayWay(string id, float consump, string payCode)
        {
            // Creates its own ConsumptionPayBLL instead of using the consumptionPayBLL field. The
            // insert's return value is discarded.
            ConsumptionPayBLL consmPayBLL = new ConsumptionPayBLL();
            ConsumptionPay cp = new ConsumptionPay();
            cp.ConsumptionID = id;
            cp.Pay = consump;
            cp.PayWay = payCode;
            consmPayBLL.Insert(cp);
        }

        /// <summary>
        /// 卖出
        /// </summary>
        /// <param name="dataGrid">药品列表</param>
        /// <param name="consumpID">消费流水号</param>
        public void SellOut(DataGridView dataGrid, string consumpID)
        {
            foreach (DataGridViewRow curRow in dataGrid.Rows)
            {
                // Uses return, not continue, so the first row with an empty price ends the whole
                // loop. Rows already passed have been sent to OutSell, and nothing here undoes
                // them.
                if (curRow.Cells["OutPrice"].Value == null) return;
                string barCode = curRow.Cells["BarCode"].Value.ToString();
                // SellCount is parsed here and again inside ToRetail. Both parses must succeed
                // before OutSell is called.
                int sellCount = int.Parse(curRow.Cells["SellCount"].Value.ToString());
                // Each row becomes one OutSell call with the bar code, the quantity and a Retail
                // record stamped with consumpID. Grouping sales under one consumption depends on
                // that shared ID.
                mdcBatchBLL.OutSell(barCode, sellCount, ToRetail(curRow, consumpID));
            }
        }

        /// <summary>
        /// 中药卖出
        /// </summary>
        /// <param name="dataGrid">药品列表</param>
        /// <param name="consumpID">消费流水号</param>
        public void SellChsOut(DataGridView dataGrid, string consumpID)
        {
            foreach (DataGridViewRow curRow in dataGrid.Rows)
            {
                // The grid's blank entry row is skipped before any of its cells are read.
                if (curRow.IsNewRow) continue;
                string barCode = curRow.Cells["ChsMdcID"].Value.ToString();
                int sellCount = int.Parse(curRow.Cells["SellCount"].Value.ToString());
                // Rows with no Amount are skipped, unlike SellOut, which stops at the first
                // missing price. Note that SellCount is parsed before this check, so an empty
                // SellCount throws first.
                if (curRow.Cells["Amount"].Value == null)
                {
                    continue;
                }
                int amount = int.Parse(curRow.Cells["Amount"].Value.ToString());
                // The quantity taken from stock is SellCount times Amount, the same product that
                // ToRetailChs stores in Count.
                mdcChsBatchBLL.OutSell(barCode, sellCount * amount, ToRetailChs(curRow, consumpID));
            }
        }

        /// <summary>
        /// 取得新的西药零售流水号
        /// </summary>
        /// <returns>当前药品零售流水号</returns>
        public string GetNewMdcConsumptionID()
        {
            string userCode = UserLogin.UserID.ToString("00");
            // The prefix is "X", six date digits and a two-digit user ID, 9 characters for IDs up
            // to 99. For example, user 5 gets "X" plus the date plus "05".
            string newConsumptionID = "X" + DateTime.Now.ToString("yyMMdd") + userCode;
            int maxID = consumptionBLL.GetMaxID(newConsumptionID);
            // GetMaxID returns the highest existing counter for this prefix. For example, 41 gives
            // "00042", and with no sales yet the first ID ends in "00001".
            maxID++;
            return newConsumptionID + maxID.ToString("00000");
        }

        /// <summary>
        /// 取得新的中药零售流水号
        /// </summary>
        /// <returns>中药零售流水号</returns>
        public string GetNewMdcChsConsumptionID()
        {

            string userCode = UserLogin.UserID.ToString("00");
            // Same scheme as GetNewMdcConsumptionID, with the letter "Z" instead of "X", so
            // Western and Chinese sales on the same day keep separate counters.
            string newConsumptionID = "Z" + DateTime.Now.ToString("yyMMdd") + userCode;
            int maxID = consumptionBLL.GetMaxID(newConsumptionID);
            maxID++;
            return newConsumptionID + maxID.ToString("00000");
        }

        /// <summary>
        /// 添加会员消费记录
        /// </summary>
        /// <param name="memberConsumption">会员消费记录</param>
        /// <returns>影响的行数</returns>
        public int InsertMemberConsumption(MemberConsumption memberConsumption)
        {
            return memberCardBLL.Insert(memberConsumption);
        }

        /// <summary>
        /// 更新会员卡信息
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="identityCard">身份证号</param>
        /// <param name="cash">消费金额</param>
        /// <param name="fraction">消费增加的分数</param>
        public int UpdateMemberCard(String id, String identityCard, float cash, float fraction)
        {
            // Passes the spend amount and points increase as floats. How they change the card's
            // balance is decided by MemberCardBLL.Update.
            return memberCardBLL.Update(id, identityCard, cash, fraction);
        }

        /// <summary>
        /// 新增消费记录
        /// </summary>
        /// <param name="consumption">消费记录</param>
        public int InsertConsumption(Consumption consumption)
        {
            return consumptionBLL.Insert(consumption);
        }

        /// <summary>
        /// 根据中药编码取药品信息
        /// </summary>
        /// <param name="strValue">中药编码</param>
        /// <returns></returns>
        public Bind[] GetMdcRoomByChsCode(string strValue)
        {
            // When the system setting ChsCodeLike is on, the search text gets a leading "%" before
            // it reaches the BLL. Otherwise it is passed unchanged.
            if (SysDispositionFCD.ChsCodeLike)
                strValue = "%" + strValue;

            DataTable dt = mdcRoomBLL.GetMdcRoomByChsCode(strValue, "");
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            string text, value;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                text = Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 30, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionFactory"].ToString(), 34, ' ') +
                     " |" + Tool.PadRightFaxed(dt.Rows[i]["Standards"].ToString(), 16, ' ')
                    + " |" + Tool.PadRightFaxed(dt.Rows[i]["Unit"].ToString(), 2, ' ')
                    + " |" + dt.Rows[i]["Count"].ToString();
                value = dr["BarCode"].ToString();
                // IndexOf greater than 0 means a '*' somewhere after the first character of the
                // bar code. A '*' in first position does not trigger the marker.
                if (value.IndexOf('*') > 0)
                {
                    // Marked rows start with "*" and the Name column shrinks from 30 to 29
                    // characters, so 1 + 29 keeps every later column aligned with unmarked rows.
                    text = "*" +
                    Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 29, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionFactory"].ToString(), 34, ' ') +
                     " |" + Tool.PadRightFaxed(dt.Rows[i]["Standards"].ToString(), 16, ' ')
                    + " |" + Tool.PadRightFaxed(dt.Rows[i]["Unit"].ToString(), 2, ' ')
                    + " |" + dt.Rows[i]["Count"].ToString();
                }
                binding[i] = new Bind(text, value);
            }
            return binding;
        }

        /// <summary>
        /// 根据中药编码取中药信息
        /// </summary>
        /// <param name="strValue">中药编码</param>
        /// <returns></returns>
        public Bind[] GetMdcChsRoomByChsCode(string strValue)
        {
            if (SysDispositionFCD.ChsCodeLike)
                strValue = "%" + strValue;

            // The Chinese-medicine lookup takes only the code, while the Western one above also
            // passes an empty second argument.
            DataTable dt = mdcChsRoomBLL.GetMdcChsRoomByChsCode(strValue);
            Bind[] binding = new Bind[dt.Rows.Count];
            int i;
            string text, value;
            foreach (DataRow dr in dt.Rows)
            {
                i = dt.Rows.IndexOf(dr);
                text = Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 22, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionArea"].ToString(), 6, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionFactory"].ToString(), 40, ' ') +
                     " |" + Tool.PadRightFaxed(dt.Rows[i]["Standards"].ToString(), 10, ' ')
                    + " |" + Tool.PadRightFaxed(dt.Rows[i]["Unit"].ToString(), 4, ' ')
                    + " |" + dt.Rows[i]["Count"].ToString();
                // The Bind value is the Chinese-medicine ID, the key expected by GetSellMdcChsRoom
                // and GetMdcChsPriceList.
                value = dr["ID"].ToString();
                if (value.IndexOf('*') > 0)
                {
                    // Name shrinks from 22 to 21 characters to make room for the leading "*",
                    // keeping the later columns aligned.
                    text = "*" +
                    Tool.PadRightFaxed(dt.Rows[i]["Name"].ToString(), 21, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionArea"].ToString(), 6, ' ') + " |" +
                    Tool.PadRightFaxed(dt.Rows[i]["ProductionFactory"].ToString(), 40, ' ') +
                     " |" + Tool.PadRightFaxed(dt.Rows[i]["Standards"].ToString(), 10, ' ')
                    + " |" + Tool.PadRightFaxed(dt.Rows[i]["Unit"].ToString(), 4, ' ')
                    + " |" + dt.Rows[i]["Count"].ToString();
                }
                binding[i] = new Bind(text, value);
            }
            return binding;
        }

        /// <summary>
        /// 根据ID取药品信息
        /// </summary>
        /// <param name="barCode">主键</param>
        /// <returns></returns>
        public DataTable GetSellMdcRoom(string barCode)
        {
            // Calls the same mdcRoomBLL.GetSell as GetSell above and returns the same table.
            return mdcRoomBLL.GetSell(barCode);
        }

        /// <summary>
        /// 根据ID取中药信息
        /// </summary>
        /// <param name="id">中药流水号</param>
        /// <returns></returns>
        public DataTable GetSellMdcChsRoom(string id)
        {
            return mdcChsRoomBLL.GetSell(id);
        }

        /// <summary>
        /// 根据ID取中药信息
        /// </summary>
        /// <param name="id">中药流水号</param>
        /// <param name="inDate">入库日期</param>
        /// <returns>库存列表</returns>
        public DataTable GetSellMdcChsRoom(string id, DateTime inDate)
        {
            return mdcChsRoomBLL.GetBatchSell(id, inDate);
        }

        /// <summary>
        /// 根据身份证取得会员卡信息
        /// </summary>
        /// <param name="identity">身份证号</param>
        /// <returns>会员卡表信息</returns>
        public DataTable GetMemberCardByIdentity(string identity)
        {
            return memberCardBLL.GetMemberCardByIdentity(identity);
        }

        /// <summary>
        /// 根据会员卡表ID取得会员卡信息
        /// </summary>
        /// <param name="id">会员卡表ID</param>
        /// <returns>会员卡表信息</returns>
        public DataTable GetMemberCardByID(string id)
        {
            return memberCardBLL.GetMemberCardByID(id);
        }

        /// <summary>
        /// 取得药品收支统计
        /// </summary>
        /// <param name="payDate">付款时间</param>
        /// <param name="worker">操作人员</param>
        /// <returns>收支统计</returns>
        public DataTable GetMdcPaySum(DateTime payDate, string worker)
        {
            // Western and Chinese payment totals come from separate BLL queries, GetPayMdc and
            // GetPayChsMdc, with the same date and worker filters.
            return consumptionPayBLL.GetPayMdc(payDate, worker);
        }

        /// <summary>
        /// 取得中药收支统计
        /// </summary>
        /// <param name="payDate">付款时间</param>
        /// <param name="worker">操作人员</param>
        /// <returns>收支统计</returns>
        public DataTable GetMdcChsPaySum(DateTime payDate, string worker)
        {
            return consumptionPayBLL.GetPayChsMdc(payDate, worker);
        }

        /// <summary>
        /// 增加导购员信息
        /// </summary>
        /// <param name="ConsumptionID">药品消费流水号</param>
        /// <param name="guider">导购员ID</param>
        /// <returns>更新的条数</returns>
        public int InsertGuideRecord(string ConsumptionID, int guider)
        {
            // Links the guide's ID to the consumption serial number, returning the number of rows
            // written.
            return consumptionBLL.InsertGuideRecord(ConsumptionID, guider);
        }

        /// <summary>
        /// 清除药品消费表中脏数据
        /// </summary>
        /// <returns></returns>
        public int DeleteGuideRecord()
        {
            // Takes no filter, so which rows count as stray guide records is decided by
            // ConsumptionBLL.DeleteGuideRecord.
            return consumptionBLL.DeleteGuideRecord();
        }

    }
}
