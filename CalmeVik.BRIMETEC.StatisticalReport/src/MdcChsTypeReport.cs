/*
 * Builds and shows the Chinese-medicine category statistics report in a Crystal Reports viewer for
 * a date range the user picks. The constructor creates a parameter box whose start and end pickers
 * default to the past month, and it routes ReportBase's Completed event into this class's own
 * handler list. Show loads TypeChsInComeReport.rpt and applies the configured printer settings. It
 * then fills the title, date and company parameters from that box, runs MdcChsByTypeReport, binds
 * the returned table and calls ShowReport. Along the way it raises progress values from 0 up to
 * 100.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
	public class MdcChsTypeReport : ReportBase
	{
		#region 变量声明

		/// <summary>
		/// Holds the handlers added through the overridden Completed event. Show and Completing
		/// invoke it directly, so at least one handler must be attached before Show runs.
		/// </summary>
		private CompleteHandler completed;

		private string strTitle;

		/// <summary>
		/// 参数组容器
		/// </summary>
		private GroupBox paramGPBControl;

		#endregion

		#region 事件注册

		public override event CompleteHandler Completed
		{
			add { completed += value; }
			remove { completed -= value; }
		}

		#endregion

		#region 报表构造函数

		/// <summary>
		/// 中药类别统计报表构造函数
		/// </summary>
		public MdcChsTypeReport()
		{
			strTitle = "中药分类统计报表";
			// The default range runs from one month before now to now. Show later casts the
			// controls named dtpStart and dtpEnd in this box to DateTimePicker, so a replacement
			// box set through ParametControl must keep them.
			paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);

			// Progress raised by ReportBase through its own Completed event reaches this class's
			// subscribers by way of Completing.
			base.Completed += new CompleteHandler(Completing);
		}

		#endregion

		#region 报表属性

		/// <summary>
		/// 标题信息
		/// </summary>
		public override string Title
		{
			get { return strTitle; }
		}

		/// <summary>
		/// 参数控件
		/// </summary>
		public override GroupBox ParametControl
		{
			get { return paramGPBControl; }
			set { paramGPBControl = value; }
		}

		/// <summary>
		/// 报表类型
		/// </summary>
		public override ReportType Type
		{
			get { return ReportType.售物统计报表_中药分类统计; }
		}

		#endregion

		#region 报表方法

		private void Completing(int present)
		{
			completed(present);
		}

		/// <summary>
		/// 显示报表
		/// </summary>
		public override void Show()
		{
			completed(0);

			CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			CurReportDocument = new ReportDocument();
			completed(10);

			CurReportDocument.Load(GetReportPath(Report_PaperSize.Report_A4横向) + @"TypeChsInComeReport.rpt");

			CurReportViewer.ShowGroupTreeButton = false;
			CurReportViewer.DisplayGroupTree = false;
			completed(20);

			CurReportViewer.ReportSource = CurReportDocument;
			ParameterFields fields = CurReportViewer.ParameterFieldInfo;
			completed(30);

			base.ConnectReports(CurReportDocument);

			//执行该语句是为了解决客户端打印机名乱码问题
			if (SysDispositionFCD.ReportPrinter != "默认打印机")
			{
				// The setting value 默认打印机 means the default printer and leaves the template's
				// printer alone; any other value becomes the printer name. In the same way, an
				// A4_RawKind below zero keeps the template's paper size, and any other value is
				// cast directly to PaperSize.
				CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
			}
			//执行该语句是为了解决客户端打印纸型不能生效问题
			if (SysDispositionFCD.A4_RawKind > -1)
				CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

			completed(40);

			#region 参数赋值

			ParameterValues currentValues = new ParameterValues();
			ParameterDiscreteValue paramValue = new ParameterDiscreteValue();

			paramValue.Value = Title;
			ParameterDiscreteValue paramValue1 = new ParameterDiscreteValue();
			DateTime dtStart = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
			// .Date drops the time of day, and the pattern produces a four-digit year and
			// two-digit month and day joined by 年, 月 and 日. This text is for display only.
			paramValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
			ParameterDiscreteValue paramValue2 = new ParameterDiscreteValue();
			DateTime dtEnd = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
			paramValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");

			completed(50);

			fields["ReportTitle"].CurrentValues.Add(paramValue);
			fields["@StartDate"].CurrentValues.Add(paramValue1);
			fields["@EndDate"].CurrentValues.Add(paramValue2);

			completed(60);

			ParameterDiscreteValue paramValue3 = new ParameterDiscreteValue();
			paramValue3.Value = base.CompanyName;

			fields["Company"].CurrentValues.Add(paramValue3);

			#endregion
			completed(65);

			#region 实始化数据源,并将报表对应到数据源
			SqlParameter paraStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
			// The query parameters carry the full picker values, time of day included, unlike the
			// display strings above.
			paraStart.Value = dtStart;
			SqlParameter paraEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
			paraEnd.Value = dtEnd;
			SqlParameter IsContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
			IsContanOut.Value =SysDispositionFCD.OutStorageSellReport;
			SqlParameter[] paramVal =new SqlParameter[3];
			paramVal[0] = paraStart;
			paramVal[1] = paraEnd;
			paramVal[2] = IsContanOut;
			DataTable dt = SQLHelper.ExecuteDataTable("MdcChsByTypeReport", true, paramVal);
			CurReportDocument.SetDataSource(dt);
			completed(75);
			#endregion

			// ShowReport runs only after the data is bound. The final 100 is raised only if
			// ShowReport returns without throwing.
			base.ShowReport();

			completed(100);
		}

		#endregion
	}
}
