namespace CalmeVik.BRIMETEC.Windows.Report
{
    /// <summary>
    /// 报表纸张尺寸（ReportTemplate.GetReportPath 按它选报表文件夹）
    /// </summary>
    public enum BRIMETEC_PaperSize
    {
        A4,
        A4横向,
        A4_Short
    }
}
