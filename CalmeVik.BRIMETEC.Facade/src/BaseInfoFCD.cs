using System.Data;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 基础信息业务层
    /// </summary>
    public class BaseInfoFCD
    {
        private BaseInfoDal baseInfoDal = new BaseInfoDal();

        /// <summary>
        /// 根据名称取得基础信息编码；名称不存在时按最后编码加一新增
        /// </summary>
        /// <param name="mdsType">事物类型(X西药,Z中药)</param>
        /// <param name="nodeType">基础信息类型(DW,JX,SC,GY,FL)</param>
        /// <param name="name">名称</param>
        /// <returns>编码，名称为空时返回""</returns>
        public string GetDictionaryCode(char mdsType, string nodeType, string name)
        {
            if (name == null || name.Trim() == "") return "";
            DataTable dt = baseInfoDal.GetBaseInfo(mdsType, nodeType, name);
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["Code"].ToString();

            dt = baseInfoDal.GetLastCode(mdsType, nodeType);
            int no = dt.Rows.Count > 0 ? int.Parse(dt.Rows[0]["Code"].ToString()) : 0;
            BaseInfo baseInfo = new BaseInfo();
            baseInfo.Code = (no + 1).ToString("000000");
            baseInfo.MdsType = mdsType.ToString();
            baseInfo.NodeType = nodeType;
            baseInfo.ChsCode = Tool.ToChsCode(name);
            baseInfo.Name = name;
            baseInfoDal.Insert(baseInfo);
            return baseInfo.Code;
        }

        public DataTable GetBaseInfos(char mdsType, string nodeType) { return baseInfoDal.GetBaseInfos(mdsType, nodeType); }
        public int UpdateBaseInfo(BaseInfo baseInfo) { return baseInfoDal.Update(baseInfo); }
        public int DeleteBaseInfo(BaseInfo baseInfo) { return baseInfoDal.Delete(baseInfo); }
    }
}
