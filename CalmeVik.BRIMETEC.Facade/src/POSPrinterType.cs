using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;
using System.Net.Sockets;
using System.IO;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// POS机打印方式
    /// </summary>
    public enum POSPrinterType
    {
        /// <summary>
        /// 文件
        /// </summary>
        File,
        /// <summary>
        /// 报表
        /// </summary>
        NetReport,
        /// <summary>
        /// 水晶报表
        /// </summary>
        CrystalReport,
        /// <summary>
        /// This value has no summary; it is any printing method other than file, report or Crystal
        /// report.
        /// </summary>
        OtherReport
    }
}
