namespace CalmeVik.BRIMETEC.StatisticalReport.Common
{
    /// <summary>
    /// 报表进度（0-100）
    /// </summary>
    public delegate void CompleteHandler(int present);

    /// <summary>
    /// 报表分类（报表中心按它分组列出报表）
    /// </summary>
    public enum ReportType
    {
        All,
        Chs,
        Chinese,
        DateControlReport,
        DayConsumptionPersons,
        Effecting,
        FeesStatistical,
        Fgroup,
        Mdc,
        MdcChsPriceTypeReport,
        MdcPriceTypeReport,
        Mds,
        MdsChs,
        Registered,
        RegisterPrescribeReport,
        ReturnMdc,
        ReturnMdcChs,
        SellStatistical,
        UserPayWayReport,
        WorkedMoney,
        WX_MdcGuiderRetailReport,
        ZY_MdcGuiderRetailReport,
        中药材报表,
        售物统计报表_中药分类统计,
        售物统计报表_全部,
        售物统计报表_药品分类统计,
        药剂科库中药报表,
        药剂科库药库报表,
        西药土报表
    }

    /// <summary>
    /// 报表纸张（GetReportPath 按它选报表文件夹）
    /// </summary>
    public enum Report_PaperSize
    {
        A4,
        A4portrait,
        SizeA4,
        A4_Horizontal,
        Report_A4横向,
        BRIMETEC
    }
}
