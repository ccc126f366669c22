using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// SupplyFactoryMdc 的摘要说明
    /// </summary>
    public class SupplyFactoryMdc
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Telephone;

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson;

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo;

        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName = "";

        /// <summary>
        /// 单位地址
        /// </summary>
        public string Address = "";

        /// <summary>
        /// 许可证有效期
        /// </summary>
        public System.DateTime LicenceEnableDate = DateTime.Parse("1573-1-1");

        /// <summary>
        /// 许可证名称
        /// </summary>
        public string LicenceName = "";

        /// <summary>
        /// 许可证编号
        /// </summary>
        public string LicenceID = "";

        /// <summary>
        /// 许可证发证日期
        /// </summary>
        public System.DateTime LicenceSendDate = DateTime.Parse("1573-1-1");

        /// <summary>
        /// 企业营业执照注册号
        /// </summary>
        public string RegisterNo = "";

        /// <summary>
        /// 注册资本
        /// </summary>
        public string RegisterCash = "";

        /// <summary>
        /// 法定代表人
        /// </summary>
        public string RegisterPerson = "";

        /// <summary>
        /// 成立日期
        /// </summary>
        public System.DateTime RegisterDate = DateTime.Parse("1573-1-1");

        /// <summary>
        /// GSP证编号
        /// </summary>
        public string GSPNo = "";

        /// <summary>
        /// GSP认证有效期        
        /// </summary>
        public System.DateTime GSPEnableDate = DateTime.Parse("1573-1-1");

        /// <summary>
        /// 经营范围
        /// </summary>
        public string ManageRange = "";

        /// <summary>
        /// 首营日期
        /// </summary>
        public System.DateTime FirstManageDate = DateTime.Parse("1753-1-1");
    }

    /// <summary>
    /// SupplyFactoryMdcView 的摘要说明
    /// </summary>
    public class SupplyFactoryMdcView : SupplyFactoryMdc
    {
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplyFactory;
    }
}
