/*
 * Builds the near-expiry drug report from stocked batches whose effective date falls between today
 * and a chosen number of days ahead. The constructor creates a day-count input box from the
 * configured effective-day setting. It also chains the base class's progress event into this
 * class's own Completed event. Show loads the A4 Crystal Reports layout, applies the configured
 * printer, and fills the title and day parameters. It then binds one query result to the report
 * and raises Completed with rising percentages from 10 to 100.
 */
using System;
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
    /// 近效期药品表
    /// </summary>
    public class EffectingReport : ReportBase
    {
        #region //事件
        /// <summary>
        /// Backing delegate for Completed. Show and Completing invoke it without a null check, so a
        /// handler has to be attached before either runs.
        /// </summary>
        private CompleteHandler completedEvent;           //完成事件
        public override event CompleteHandler Completed   //重写继承类的Completed的成员的add和remove方法,对应变量Completed,完成事件
        {
            add
            {
                // Lock-free subscribe: read the current delegate, build a new combined one, and
                // store it only if the field still holds what was read. If another thread changed
                // the field in between, CompareExchange returns that newer value and the loop
                // retries with it.
                CompleteHandler completedEvent2 = this.completedEvent;
                CompleteHandler completedEvent3;
                do
                {
                    completedEvent3 = completedEvent2;
                    CompleteHandler value2 = (CompleteHandler)Delegate.Combine(completedEvent3, value);
                    completedEvent2 = System.Threading.Interlocked.CompareExchange<CompleteHandler>(ref this.completedEvent, value2, completedEvent3);
                }
                while (completedEvent2 != completedEvent3);
            }
            remove
            {
                // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler
                // that is not attached leaves the delegate unchanged, and the loop ends after one
                // pass.
                CompleteHandler completedEvent2 = this.completedEvent;
                CompleteHandler completedEvent3;
                do
                {
                    completedEvent3 = completedEvent2;
                    CompleteHandler value2 = (CompleteHandler)Delegate.Remove(completedEvent3, value);
                    completedEvent2 = System.Threading.Interlocked.CompareExchange<CompleteHandler>(ref this.completedEvent, value2, completedEvent3);
                }
                while (completedEvent2 != completedEvent3);
            }
        }
        #endregion

        #region 继承类的成员
        private string strTitle = "近效期药品表";
        private GroupBox paramGPBControl;

        /// <summary>
        /// Builds the parameter box first, then subscribes Completing to the base event, so
        /// progress the base class reports reaches this class's subscribers.
        /// </summary>
        public EffectingReport()
            : base()
        {
            paramGPBControl = GetParametDay(SysDispositionFCD.EffectiveDay);
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return strTitle; }//标题
        }
        /// <summary>
        /// Show looks up a NumericUpDown named numDay inside whatever box is held here, so a
        /// replacement assigned through this setter must contain one or Show fails.
        /// </summary>
        public override GroupBox ParametControl //显示报表的格式控件
        {
            get { return paramGPBControl; }//GetParametDay实现的方法
            set { paramGPBControl = value; }
        }
        public override ReportType Type
        {
            get { return ReportType.Effecting; }
        }
        /// <summary>
        /// Forwards a base-class progress percentage unchanged to this class's Completed
        /// subscribers.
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
            // A fresh viewer and document are created on each call and replace whatever the base
            // properties held from an earlier Show.
            CurReportDocument = new ReportDocument();//报表

            ///更改进度条
            completedEvent.Invoke(20);
            #endregion

            #region     装载报表
            /// 装载报表
            CurReportDocument.Load(@GetReportPath(Report_PaperSize.A4) + "MdcEffectingReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;//报表导航菜单
            CurReportViewer.DisplayGroupTree = false;
            // ReportSource is assigned before ParameterFieldInfo is read below, so the parameter
            // collection comes from the loaded layout.
            CurReportViewer.ReportSource = CurReportDocument;

            ///更改进度条
            completedEvent.Invoke(30);
            #endregion

            #region     链接数据库到报表并关联相关数据表
            //链接数据库到报表并关联相关数据表
            ConnectReports(CurReportDocument);

            // 设置页面大小要在GetParametDate后面，有用子类方法如果在别的地方会改变页面大小
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A negative A4_RawKind keeps the layout's own paper size. Zero or above is cast
            // straight to a PaperSize value.
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            ParameterFields fs = CurReportViewer.ParameterFieldInfo;
            ///更改进度条
            completedEvent.Invoke(40);
            #endregion

            #region    初始化报表的参数并传入相关的数据
            //初始化报表的参数并传入相关的数据
            ParameterValues paras = new ParameterValues();
            ParameterDiscreteValue title = new ParameterDiscreteValue();
            title.Value = this.Title;//标题
            ParameterDiscreteValue numDay = new ParameterDiscreteValue();

            ///更改进度条
            completedEvent.Invoke(50);
            #endregion

            #region    天数
            //天数
            NumericUpDown n = (NumericUpDown)paramGPBControl.Controls["numDay"];
            // The report's @Day display parameter gets the control's decimal as is, while the
            // query bound below converts it with Convert.ToInt32.
            numDay.Value = n.Value;
            // Parameter names such as ReportTitle and @Day must match fields defined in the loaded
            // .rpt layout.
            fs["ReportTitle"].CurrentValues.Add(title);//定义的标题
            fs["@Day"].CurrentValues.Add(numDay);
            #endregion

            ///更改进度条
            completedEvent.Invoke(55);

            #region    连接数据库， 生成查询数据集
            //连接数据库， 生成查询数据集
            string strEffectingDate = DateTime.Now.Date.AddDays(Convert.ToInt32(n.Value)).ToString("yyyy-MM-dd");
            // Both bounds are midnight dates passed as yyyy-MM-dd strings, so batches expiring
            // from today through today plus the day count are kept, inclusive, if Count is above
            // zero. For example, on the 10th of a 31-day month with 30 days chosen, the upper
            // bound is the 9th of the next month. Each BaseInfo subquery turns a code into its
            // name for one NodeType and yields null when no row matches. The 1753-01-01 value, SQL
            // Server's smallest datetime, shows as an empty string; other dates are built without
            // zero padding, so month 3 day 5 becomes -3-5.
            this.CurReportDocument.SetDataSource(
                                                    SQLHelper.ExecuteDataTable(
                                                 @" select (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode) ) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm, 
                                                  ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                   InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                  LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards ,BatchNumber,[Count]
                                           from MdcRoom,MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and   EffectiveDate <=@EffectingDate and EffectiveDate>=@Today  and Count>0 ",
                                                         new SqlParameter[] { new SqlParameter("@Today", DateTime.Now.ToString("yyyy-MM-dd")), new SqlParameter("@EffectingDate", strEffectingDate) }
                                                    ));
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
