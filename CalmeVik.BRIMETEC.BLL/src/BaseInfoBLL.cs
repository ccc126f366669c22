using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 基础信息BLL
    /// </summary>
    public class BaseInfoBLL
    {
        private BaseInfoDal baseInfoDal = new BaseInfoDal();

        public DataTable GetBaseInfos(char mdsType, string nodeType, string chsCode)
        {
            return baseInfoDal.GetBaseInfos(mdsType, nodeType, chsCode);
        }

        public DataTable GetBaseInfoJS(char mdsType)
        {
            return baseInfoDal.GetBaseInfoJS(mdsType);
        }

        /// <summary>
        /// 价格种类
        /// </summary>
        public DataTable GetBaseInfoJG()
        {
            return baseInfoDal.GetBaseInfoJG('C');
        }

        /// <summary>
        /// 西药类别
        /// </summary>
        public DataTable GetMdsType()
        {
            return baseInfoDal.GetBaseInfoFL('X');
        }

        /// <summary>
        /// 中药类别
        /// </summary>
        public DataTable GetChsMdsType()
        {
            return baseInfoDal.GetBaseInfoFL('Z');
        }
    }
}
