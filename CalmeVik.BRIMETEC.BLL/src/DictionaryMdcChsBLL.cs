using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药字典BLL
    /// </summary>
    public class DictionaryMdcChsBLL
    {
        private DictionaryMdcChsDAL dictionaryMdcChsDAL = new DictionaryMdcChsDAL();

        public DataTable GetGetDictionaryMdcChsByChsCode(string chsCode)
        {
            return dictionaryMdcChsDAL.GetGetDictionaryMdcChsByChsCode(chsCode);
        }
    }
}
