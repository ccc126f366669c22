/*
 * Turns XML replies from the medicine cloud into local data. Find parses matching drugs into a
 * DataTable with the columns from GetDictionaryMdcTable. InputMdcChsAll pages through the cloud
 * dictionary and rewrites the local one row by row. Both map names such as unit, drug form and
 * producer to base-info codes through GetBaseInfoCode, which stores any name it does not yet know.
 * GetText reads missing or empty XML elements as "".
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Common;
using System.Xml;
using System.Windows.Forms;

namespace NormeTra.MIRIVEX.MedicineCloud
{
    public class MedicineCloundDB
    {
        #region 私有属性
        /// <summary>
        /// Replaced with a new instance on every GetBaseInfoCode call.
        /// </summary>
        private static BaseInfoDal baseInfoDal;
        #endregion

        #region 私有方法

        /// <summary>
        /// 检索列名定义
        /// </summary>
        /// <returns></returns>
           private static DataTable GetDictionaryMdcTable()
        {
            // Find fills these columns by name from each Row element; the three code columns stay
            // empty when IsFind is false.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("CloudID", typeof(string));       //云端编码
            tbl.Columns.Add("BarCode", typeof(string));       //条码
            tbl.Columns.Add("SupervisionCode", typeof(string));       //监管码
            tbl.Columns.Add("Name", typeof(string));          //通用名
            tbl.Columns.Add("ChsCode", typeof(string));       //拼音首字
            tbl.Columns.Add("UnitCode", typeof(string));      //制剂单位码
            tbl.Columns.Add("Unit", typeof(string));          //制剂单位
            tbl.Columns.Add("LicenseTitle", typeof(string));  //批件
            tbl.Columns.Add("Standards", typeof(string));     //规格
            tbl.Columns.Add("ProductionFactoryCode", typeof(string));  //生产商
            tbl.Columns.Add("ProductionFactory", typeof(string));      //生产商
            tbl.Columns.Add("DrugFormCode", typeof(string));           //剂型
            tbl.Columns.Add("DrugForm", typeof(string));                //剂型
            tbl.Columns.Add("UseWay",typeof(string));           //使用方式
            tbl.Columns.Add("MedicalInsuranceID", typeof(string));      //医保流水号
            return tbl;
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// With IsFind false no base-info lookups run, so a search then creates no new codes.
        /// </summary>
        public static DataTable Find(string barCodeOrLicenseTitle, bool IsFind=true)
        {
            DataTable tbl = GetDictionaryMdcTable();
            if (string.IsNullOrEmpty(barCodeOrLicenseTitle)) { return tbl; }
            string strCloudDrugs = MedicineCloudClient.Find(barCodeOrLicenseTitle);

            // Unlike the other early returns, this table has no columns; it comes back when the
            // cloud is unreachable or replies with nothing.
            if (string.IsNullOrEmpty(strCloudDrugs)) { return new DataTable(); }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strCloudDrugs);
            XmlNode nodeResult = xmlDoc.SelectSingleNode("Response/Result");
            // A Result other than "0" yields the empty column set rather than an error.
            if (nodeResult.InnerText!="0") return tbl;


            XmlNodeList nodeList= xmlDoc.SelectNodes("Response/List/Row");
            foreach (XmlNode nodeRow in nodeList)
            {
                DataRow dr = tbl.NewRow();
                dr["CloudID"] = GetText(nodeRow.SelectSingleNode("ID"))??"";
                dr["BarCode"] = GetText(nodeRow.SelectSingleNode("BarCode"));
                dr["SupervisionCode"] = GetText(nodeRow.SelectSingleNode("SupervisionCode"));
                dr["Name"] = GetText(nodeRow.SelectSingleNode("Name"));
                // ChsCode is always derived here from Name, whereas InsertMdcChs prefers the
                // ChsCode sent in the reply.
                dr["ChsCode"] = Tool.ToChsCode(dr["Name"].ToString());
                dr["LicenseTitle"] = GetText(nodeRow.SelectSingleNode("LicenseTitle"));
                dr["Standards"] = GetText(nodeRow.SelectSingleNode("Standards"));
                dr["Unit"] = GetText(nodeRow.SelectSingleNode("Unit"));
                dr["DrugForm"] = GetText(nodeRow.SelectSingleNode("DrugForm"));
                dr["MedicalInsuranceID"] = GetText(nodeRow.SelectSingleNode("YBLSH"));
                dr["UseWay"] = GetText(nodeRow.SelectSingleNode("UseWay"));
                dr["ProductionFactory"] = GetText(nodeRow.SelectSingleNode("ProductionFactory"));
                if (IsFind)
                {
                    // Under type 'X', node types JX, DW and SC give the codes for DrugForm, Unit
                    // and ProductionFactory; an unknown name is added to base info, so a search
                    // can write data.
                    dr["DrugFormCode"] = GetBaseInfoCode('X', "JX", dr["DrugForm"].ToString());
                    dr["UnitCode"] = GetBaseInfoCode('X', "DW", dr["Unit"].ToString());
                    dr["ProductionFactoryCode"] = GetBaseInfoCode('X', "SC", dr["ProductionFactory"].ToString());
                }
                tbl.Rows.Add(dr);
            }
            return tbl;
        }

        private static string GetText(XmlNode node)
        {
            // A missing node and an empty element both give "", so the row fields filled from it
            // are never null.
            if (node == null || string.IsNullOrEmpty(node.InnerText)) return "";
            else return node.InnerText;
        }
        /// <summary>
        /// 根据文本查找编码
        /// </summary>
        /// <param name="mdsType">字典类型</param>
        /// <param name="nodeType">节点类型</param>
        /// <param name="name">名称</param>
        /// <returns>编码</returns>
        private static string GetBaseInfoCode(char mdsType, string nodeType, string name)
        {
            baseInfoDal = new BaseInfoDal();
            string code = "000001";
            // A blank or whitespace name gets "" and is not stored; name must not be null since
            // Trim is called on it.
            if (String.IsNullOrEmpty(name.Trim())) return "";
            DataTable dt = baseInfoDal.GetBaseInfo(mdsType, nodeType, name);
            if (dt.Rows.Count > 0)
            {
                // On a match the first row's Code is returned and nothing is inserted.
                return dt.Rows[0]["Code"].ToString();
            }
            // A name not yet in base info gets the last code plus one, zero-padded to six digits:
            // "000041" becomes "000042" (the first of its type 000001), and the new entry is stored.
            dt = baseInfoDal.GetLastCode(mdsType, nodeType);
            if(dt.Rows.Count>0)

            {
                int No = Converter.StrToInt(dt.Rows[0]["Code"].ToString());
                No = No + 1;
                code = No.ToString("000000");

            }
            BaseInfo bi = new BaseInfo();
            bi.Code = code;
            bi.MdsType = mdsType.ToString();
            bi.NodeType = nodeType;
            bi.ChsCode = Tool.ToChsCode(name);
            bi.Name = name;

            baseInfoDal.Insert(bi);

            return code;

        }


        /// <summary>
        /// 指定数据是保存还是更新数据
        /// </summary>
        /// <returns>True:保存   False:更新</returns>
        private static bool IsUpdate(string barCode,string licenseTitle, string standards, out string cloudID)
        {
            cloudID = "";
  
            // Looks up by license title only, with IsFind false so no codes are created; an
            // unreachable cloud gives an empty table and so true.
            DataTable dtCloud = Find(licenseTitle, false);
            if (dtCloud.Rows.Count == 0) return true;
            // Quotes are doubled so a barcode containing ' still forms a valid Select filter; a
            // null barcode matches rows whose BarCode is "".
            DataRow[] drs = dtCloud.Select("BarCode='" + (barCode ?? "").Replace("'", "''") + "'");
            if (drs == null || drs.Length == 0)
            {
                // With no barcode match, a row of the same standards still gives false, but
                // cloudID then stays "".
                if (dtCloud.Select("Standards='" + (standards ?? "").Replace("'", "''") + "'").Length > 0) return false;

                return true;
            }
            else
            {
                cloudID = drs[0]["CloudID"].ToString();
               
                return false;
            }
        }
        #endregion
        #region 药品字典库
        /// <summary>
        /// Pages through the cloud dictionary 20 rows at a time, passing the ID of the last row
        /// received as lastNo. A full page asks for another, so pages of 20, 20 and 7 rows make
        /// three requests and stop. Returns 0 on cancel or an empty reply, otherwise the last ID
        /// read.
        /// </summary>
        public static int InputMdcChsAll()
        {
            if (MessageBox.Show("同步云端数据前，需删除本地数据，确定删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return 0;
            }
            DictionaryMdcChsDAL dal = new DictionaryMdcChsDAL();
            bool isDeleted = false;
            int lastNo =0;
            int recordCount = 20;
            int pageSize = 20;
            do
            {

             string strCloudDrugs = MedicineCloudClient.GetMdcChs(lastNo, pageSize);
            // An empty reply ends the sync with 0 even after earlier pages were already written.
            if (string.IsNullOrEmpty(strCloudDrugs)) { return 0; }
          
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strCloudDrugs);

            XmlNodeList nodeList = xmlDoc.SelectNodes("Response/List/Row");
            recordCount = nodeList.Count;
            // A page with no rows ends the loop; if it is the first page, the local data is kept
            // and 0 is returned.
            if (recordCount == 0) break;
            // The local dictionary is deleted only once the first page has arrived, so an offline
            // download keeps it.
            if (!isDeleted) { dal.Delete(); isDeleted = true; }
            // The last row's ID must parse as an integer; it is read before the page's rows are
            // inserted.
            lastNo = int.Parse(nodeList[nodeList.Count-1].SelectSingleNode("ID").InnerText);
            foreach (XmlNode nodeRow in nodeList)
            {

                // A failing row is reported and skipped so the rest of the page still loads.
                try
                {
                    InsertMdcChs(nodeRow);
                }
                catch(Exception ee) {
                    MessageBox.Show("写入错误：" + GetText(nodeRow.SelectSingleNode("Name"))+ "_" + ee.Message);
                }
            }
            }
            while (recordCount==pageSize);
            return lastNo;
        }


        private static int InsertMdcChs(XmlNode nodeRow)
        {
            DictionaryMdcChs mdc = new DictionaryMdcChs();
            DictionaryMdcChsDAL dal=new DictionaryMdcChsDAL ();


            mdc.CloundID = GetText(nodeRow.SelectSingleNode("ID"));
            // The local number is the cloud ID offset by 500000, e.g. cloud ID 123 becomes 500123.
            mdc.No = 500000+Converter.StrToInt(mdc.CloundID);
            mdc.Name = GetText(nodeRow.SelectSingleNode("Name"));
            mdc.MedicalInsuranceID = GetText(nodeRow.SelectSingleNode("YBLSH"));
            string chsCode = GetText(nodeRow.SelectSingleNode("ChsCode"));
            // The reply's ChsCode is used when present; otherwise it is derived from Name.
            mdc.ChsCode = string.IsNullOrEmpty(chsCode) ?Tool.ToChsCode(mdc.Name):chsCode;
            mdc.Standards = GetText(nodeRow.SelectSingleNode("Standards"));
            // Units go under base-info type 'Z' here, not 'X' as in Find, so the two keep separate
            // code series.
            mdc.UnitCode = GetBaseInfoCode('Z', "DW", GetText(nodeRow.SelectSingleNode("Unit")));
            mdc.ProductionAreaCode = "";
            // Rows with a blank name return 0 unsaved, but only after the unit lookup above may
            // have stored a new base-info entry.
            if (string.IsNullOrEmpty(mdc.Name.Trim())) return 0;
            return dal.Insert(mdc);
      
        }
        #endregion
    }
}
