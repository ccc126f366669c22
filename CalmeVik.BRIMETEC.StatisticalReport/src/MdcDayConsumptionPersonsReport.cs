/*
 * Produces a daily visit-count report for consumption records whose ID starts with X, over a range
 * chosen in a start/end picker box. The constructor builds that box with a default range from one
 * month ago to now. It also forwards base progress into this class's Completed event. Show loads
 * the shared ConsumptionPersonsReport layout, applies printer settings, and passes the title,
 * formatted dates and company name as report parameters. It then binds a per-day count query and
 * raises progress from 10 to 100. Subscribers must be attached before Show, because the delegate
 * is invoked directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using System.Data.SqlClient;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;


namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 西药学消费人数日流量统计表
    /// </summary>
    public class MdcDayConsumptionPersonsReport : ReportBase
    {
        #region//事件
        /// <summary>
        /// Backing delegate for Completed, called without a null check by Show and Completing.
        /// </summary>
        private CompleteHandler completedEvent;//完成事件
        public override event CompleteHandler Completed//重写继承类的Completed的成员的add和remove方法,对应变量Completed,完成事件
        {
            add
            {
                // Lock-free add: combine into the delegate that was read, and publish it only if
                // the field still holds that delegate. Any concurrent change makes CompareExchange
                // return the newer value, and the loop retries with it.
                CompleteHandler handler = this.completedEvent;
                CompleteHandler handler2;
                do
                {
                    handler2 = handler;
                    CompleteHandler handler3 = (CompleteHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<CompleteHandler>(ref this.completedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                // Remove uses the same loop with Delegate.Remove. For a handler that is not
                // attached, the result equals the current delegate and the loop ends at once.
                CompleteHandler handler = this.completedEvent;
                CompleteHandler handler2;
                do
                {
                    handler2 = handler;
                    CompleteHandler handler3 = (CompleteHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<CompleteHandler>(ref this.completedEvent, handler3, handler2);
                }
                while (handler != handler2);
            } 
        }
        #endregion

        #region 继承的成员
        private string strTitle = "药品消费人员流量统计日报表";
        private GroupBox paramGPBControl;

        /// <summary>
        /// The default range runs from one month ago to now. The base Completed event is chained
        /// after the box is built, so the base class's progress flows through Completing.
        /// </summary>
        public MdcDayConsumptionPersonsReport()
            : base()
        {
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return strTitle; }//标题
        }
        /// <summary>
        /// Show requires DateTimePicker controls named dtpStart and dtpEnd in this box, so a box
        /// set here must keep those names and types.
        /// </summary>
        public override GroupBox ParametControl//显示报表的格式控件
        {
            set { paramGPBControl = value; }
            get { return paramGPBControl; }//实现的GetParametDate
        }
        public override ReportType Type
        {
            get { return ReportType.DayConsumptionPersons; }
        }
        /// <summary>
        /// Forwards a progress value from the base event to this class's subscribers unchanged.
        /// </summary>
        private void Completing(int present)
        {
            completedEvent(present);
        }
        /// <summary>
        /// 重写抽象方法show，显示报表
        /// </summary>
        public override void Show()
        {
            #region     显示进度条
            ///更改进度条
            completedEvent.Invoke(10);
            #endregion

            #region    定义报表的查看对象，和设置一些属性
            /// 定义报表的查看对象，和设置一些属性
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();//对象
            // New viewer and document objects are created on every Show, replacing any earlier
            // report held by the base properties.
            CurReportDocument = new ReportDocument();//报表

            ///更改进度条
            completedEvent.Invoke(20);
            #endregion

            #region     装载报表
            /// 装载报表
            CurReportDocument.Load(@GetReportPath(Report_PaperSize.A4) + "ConsumptionPersonsReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;//报表导航菜单
            CurReportViewer.DisplayGroupTree = false;
            // The viewer's source is set before its ParameterFieldInfo is read, so the parameter
            // fields come from the loaded layout.
            CurReportViewer.ReportSource = CurReportDocument;

            ///更改进度条
            completedEvent.Invoke(30);
            #endregion

            #region     连接数据库到报表并关联相关数据表
            //链接数据库到报表并关联相关数据表
            ConnectReports(CurReportDocument);

            // 设置页面大小要在GetParametDate后面，有用子类方法如果在别的地方会改变页面大小
            ParameterFields fs = CurReportViewer.ParameterFieldInfo;
            // The printer and paper kind are applied only when a printer other than the
            // default-printer literal is configured; otherwise the layout keeps its own settings.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            }
            ///更改进度条
            completedEvent.Invoke(40);
            #endregion

            #region    初始化报表的参数并传入相关的数据
            //初始化报表的参数并传入相关的数据
            ParameterValues paras = new ParameterValues();
            ParameterDiscreteValue title = new ParameterDiscreteValue();
            title.Value = this.Title;//标题
            ParameterDiscreteValue begin = new ParameterDiscreteValue();

            ///更改进度条
            completedEvent.Invoke(50);
            #endregion

            #region  设置起始和结束时间
            //设置起始和结束时间
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The header shows dates in a year-month-day format with Chinese unit characters. For
            // example, the 5th of March displays with a zero-padded 03 and 05, unlike the query
            // parameters, which stay DateTime values.
            begin.Value = start.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue end = new ParameterDiscreteValue();
            DateTime enden = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            end.Value = enden.Date.ToString("yyyy年MM月dd日");
            ///设置报表参数值
            fs["ReportTitle"].CurrentValues.Add(title);//定义的标题
            // These names must match parameters defined in the ConsumptionPersonsReport layout,
            // which the day and month reports share.
            fs["@StartDate"].CurrentValues.Add(begin);
            fs["@EndDate"].CurrentValues.Add(end);

            ///更改进度条
            completedEvent.Invoke(55);
            #endregion

            #region  工作单位
            //工作单位
            ParameterDiscreteValue CompanyValue = new ParameterDiscreteValue();
            // Company is filled from the base class's CompanyName.
            CompanyValue.Value = this.CompanyName;
            fs["Company"].CurrentValues.Add(CompanyValue);
            #endregion

            #region  连接数据库，生成查询数据集
            // count(ID) counts every visit; count(ConsumptionID) counts only rows with a member
            // match, since the outer join leaves it null otherwise. IDs starting with X select
            // Western-medicine visits. Grouping is by the raw PayDate value, so one row per day
            // only if PayDate carries no time part; the end bound is the next day's midnight, so
            // visits at any time on the end date are included.
            this.CurReportDocument.SetDataSource(
                                                    SQLHelper.ExecuteDataTable(@"select count(ID) as PersonTimes,count(ConsumptionID ) as MemberTimes  ,PayDate as [Date] from Consumption  left  OUTER JOIN MemberConsumption on Consumption.ID=MemberConsumption.ConsumptionID  
                                    where(PayDate>=@StartDate and PayDate<@EndDate and ID like 'X%')  group by PayDate order by PayDate ",
                                                        new SqlParameter[] { new SqlParameter("@StartDate", start.Date), new SqlParameter("@EndDate", enden.Date.AddDays(1)) })
                                                 );
            #endregion

            ///更改进度条
            completedEvent.Invoke(70);

            #region   显示报表到窗体
            //显示报表到窗体 
            ShowReport();
            #endregion

            //报表加载完成
            completedEvent.Invoke(100);
        }
        #endregion
    }
}
