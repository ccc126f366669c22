using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药字典BLL
    /// </summary>
    public class DictionaryMdcBLL
    {
        private DictionaryMdcDAL dictionaryMdcDAL = new DictionaryMdcDAL();

        public DataTable GetDictionaryMdcByChsCode(string chsCode)
        {
            return dictionaryMdcDAL.GetDictionaryMdcByChsCode(chsCode);
        }
    }
}
