/*
 * Builds and shows a sales summary for one medicine category over a chosen date range. The
 * constructor builds a parameter box through GetParametTypeDate with dates defaulting to the past
 * month, and it forwards ReportBase progress through Completing. Show loads
 * MdcSellTypeSumReport.rpt, applies the printer settings and sets the title and date parameters.
 * It then runs MdcSellTypeSumReport with the dates, the selected category code and the
 * OutStorageSellReport flag. Finally it binds the result and calls ShowReport, raising progress
 * from 0 to 100.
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
	/// <summary>
	/// 医药分类销售统计报表，按药品类别查询销售情况
	/// </summary>
	public class MdcSellTypeReport : ReportBase
	{
		#region 变量声明

		/// <summary>
		/// Receives handlers through the Completed accessors and is invoked without a check, so a
		/// subscriber must exist before Show is called.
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
		/// 药品分类销售报表构造函数
		/// </summary>
		public MdcSellTypeReport()
		{
			strTitle = "药品分类销售报表";
			// Show expects this box to hold DateTimePickers named dtpStart and dtpEnd and a
			// ComboBox named cboType whose items are Bind objects.
			paramGPBControl = base.GetParametTypeDate(DateTime.Now.AddMonths(-1), DateTime.Now, true);
			
			// Progress that ReportBase raises on its own event is passed on to this class's
			// subscribers.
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
			get { return ReportType.售物统计报表_药品分类统计; }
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

			CurReportDocument.Load(GetReportPath(Report_PaperSize.Report_A4横向) + @"MdcSellTypeSumReport.rpt");

			CurReportViewer.ShowGroupTreeButton = false;
			CurReportViewer.DisplayGroupTree = false;
			// ParameterFieldInfo is read after ReportSource is assigned, so it lists the
			// parameters of the template just loaded.
			CurReportViewer.ReportSource = CurReportDocument;
			completed(20);

			ParameterFields fields = CurReportViewer.ParameterFieldInfo;

			base.ConnectReports(CurReportDocument);

			//执行该语句是为了解决客户端打印机名乱码问题
			if (SysDispositionFCD.ReportPrinter != "默认打印机")
			{
				CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
			}
			//执行该语句是为了解决客户端打印纸型不能生效问题
			if (SysDispositionFCD.A4_RawKind > -1)
				CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

			completed(30);

			#region 参数赋值

			ParameterValues currentValues = new ParameterValues();
			ParameterDiscreteValue paramValue = new ParameterDiscreteValue();

			paramValue.Value = Title;
			ParameterDiscreteValue paramValue1 = new ParameterDiscreteValue();
			DateTime dtStart = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
			paramValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
			ParameterDiscreteValue paramValue2 = new ParameterDiscreteValue();
			DateTime dtEnd = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
			paramValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");

			completed(40);
			ParameterDiscreteValue paramValue3 = new ParameterDiscreteValue();
			// The as cast yields null when nothing is selected or the item is not a Bind. In that
			// case reading Code on the next line throws.
			Bind bind = ((ComboBox)paramGPBControl.Controls["cboType"]).SelectedItem as Bind;
			paramValue3.Value = bind.Code;

			completed(50);
			// Only the title and the two date parameters are filled for this template, and the
			// selected category is passed to the query instead.
			fields["ReportTitle"].CurrentValues.Add(paramValue);
			fields["@StartDate"].CurrentValues.Add(paramValue1);
			fields["@EndDate"].CurrentValues.Add(paramValue2);

			completed(65);

			#endregion

			#region 实始化数据源,并将报表对应到数据源
			SqlParameter paraStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
			paraStart.Value = dtStart.Date.ToString("yyyy年MM月dd日");
			SqlParameter paraEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
			paraEnd.Value = dtEnd.Date.ToString("yyyy年MM月dd日");
			// The category code is declared as VarChar of length 8, so codes are expected to fit
			// in eight characters.
			SqlParameter typeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
			typeCode.Value = bind.Code;
			SqlParameter IsContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
			// The flag is read from SysDispositionFCD on every Show, so a changed setting takes
			// effect on the next run.
			IsContanOut.Value =SysDispositionFCD.OutStorageSellReport ;
			SqlParameter[] paramVal =new SqlParameter[4];
			paramVal[0] = paraStart;
			paramVal[1] = paraEnd;
			paramVal[2] = typeCode;
			paramVal[3] = IsContanOut;
			DataTable dt = SQLHelper.ExecuteDataTable("MdcSellTypeSumReport", true, paramVal);
			CurReportDocument.SetDataSource(dt);
			completed(75);
			#endregion

			// ShowReport runs after SetDataSource, and 100 is raised only once it returns.
			base.ShowReport();

			completed(100);
		}

		#endregion
	}
}
