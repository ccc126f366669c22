/*
 * Builds Crystal Reports documents for the pharmacy's report screens and shows each one in its own
 * maximized window. Every public builder runs the same sequence. It creates a new viewer and
 * document, loads an .rpt template from the Report\P_A4 folder beside the executable, and applies
 * the configured printer and paper size. It then assigns the document to the viewer, fills
 * template parameters by name, binds a DataTable and finally calls Show. Progress goes out through
 * the static Completed event, and any failure closes the current document through Dispose, sends
 * 100 and rethrows. The static reportDocument and CurReportViewer fields are overwritten by each
 * build, so they describe only the most recent report, while each open window keeps its own viewer
 * and document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade; 
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Report
{
    /// <summary>
    /// All members are static, so the class is used without instances and its two mutable fields
    /// are shared by every caller in the process.
    /// </summary>
    public class ReportTemplate
    {

        private const string REPORT_FILE_PATH = @"Report\";
        /// <summary>
        /// This format is used for dates passed to the report as display text.
        /// </summary>
        private const string DATE_FOMAT = "yyyy年MM月dd日";
        /// <summary>
        /// This holds only the most recently built report. Dispose acts on whatever document it
        /// holds at that moment; the form-closed handler closes the document of its own window.
        /// </summary>
        private static ReportDocument reportDocument = null;

        /// <summary>
        /// A new viewer is created for each report. The drill-down handlers read the source of
        /// the viewer that was drilled.
        /// </summary>
        public static CrystalReportViewer CurReportViewer = new CrystalReportViewer();

        // 定义委托和触发函数以达到关闭界面的目的
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// A handler receives the progress value. 100 is sent both at the end of Show and on
        /// failure. With no handler attached the progress goes nowhere.
        /// </summary>
        public static event CompleteHandler Completed = delegate { };

        /// <summary>
        /// 建立进货计划报表
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        public static void InterPlanReport(BRIMETEC_PaperSize paperSize)
        {
            try
            {
                // Progress is reported as a percentage from 0 to 100 through Completed. Show sends
                // 80, 90, 95 and finally 100.
                Completed(0);
                // Only the static reference moves to a new viewer. A window opened by an earlier
                // call keeps its own viewer and document and stays usable.
                CurReportViewer = new CrystalReportViewer();
                string title = "药品进货计划清单";
                // The new document goes into the shared field at once, so the Dispose call in the
                // catch block closes this document and not one that another window is still
                // showing.
                reportDocument = new ReportDocument();
                Completed(5);
                // GetReportPath returns a folder ending in a backslash, so the file name is
                // appended directly. If the file can't be loaded, the exception goes to the catch
                // block with progress at 5.
                reportDocument.Load(GetReportPath(paperSize) + "InterPlanReport.rpt");
                // The next steps only change print settings on the loaded document. They do not
                // touch the viewer.
                Completed(10);

                // The printer is overridden only when the setting differs from the 默认打印机 marker.
                // Otherwise the printer saved in the template is kept.
                if (!(SysDispositionFCD.ReportPrinter=="默认打印机"))
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
              
                   // A value of -1 or lower leaves the paper size stored in the template.
                   // Otherwise the value is cast to the Crystal PaperSize enum.
                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                  

                // Printer and paper size are set before the document reaches the viewer, so the
                // viewer's print button uses these settings.
                Completed(20);
                // The source is assigned before ParameterFieldInfo is read, so the collection
                // lists this template's parameters.
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                // The title is wrapped in its own ParameterValues collection so that it can
                // replace the field's CurrentValues in one assignment. The Company value below is
                // instead appended to the collection the field already has.
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                // Parameter names must match those defined in the .rpt. A name the template lacks
                // raises an exception, which goes to the catch block.
                ParameterField parameterField = parameterFields["ReportTitle"];
                // Assigning CurrentValues replaces whatever the field held, so the title appears
                // exactly once even if the template has a default value.
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                // RegisterInfo.Drugstore is read at build time, so the report shows whatever name
                // is registered when the report is created.
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                // The pharmacy name fills the Company parameter shown on the report.
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                // Parameters are complete at this point. The query below is the only step left
                // that talks to the database.
                Completed(50);
                // The data table is attached after the parameters are set. The report is then
                // shown without the refresh button.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from InterPlanView", null));
                Completed(75);
                // Show sends 80, 90, 95 and 100 on its own, so the caller's progress display
                // reaches 100 once the window is open. Passing true shows the group tree for this
                // list.
                Show(title, true);
            }
            catch (Exception e)
            {
                // On failure the document is closed, 100 is sent so the progress window can close,
                // and the exception is passed on to the caller.
                Dispose();
                Completed(100);
                throw e;
            }
        }


        /// <summary>
        /// 建立进货计划报表
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        public static void InterChsPlanReport(BRIMETEC_PaperSize paperSize)
        {
            // The steps are the same as in InterPlanReport, using the Chinese medicine plan
            // template and InterChsPlanView. Only the intermediate progress values differ.
            try
            {
                Completed(0);
                // The viewer is replaced before the template loads, as in every builder, so a
                // failure later on still leaves CurReportViewer pointing at this unfinished
                // viewer.
                CurReportViewer = new CrystalReportViewer();
                string title = "中药进货计划清单";
                // The document is stored in the shared field before Load, so a failed load is
                // still closed by Dispose in the catch block.
                reportDocument = new ReportDocument();
                Completed(5);
                reportDocument.Load(GetReportPath(paperSize) + "InterChsPlanReport.rpt");
                Completed(10);

            

                if (!(SysDispositionFCD.ReportPrinter == "默认打印机"))
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
              
                // Printer and paper settings are applied before the viewer receives the document,
                // so printing from the window uses them.
                Completed(15);
                // ParameterFieldInfo is read only after this assignment, so the parameters listed
                // are those of InterChsPlanReport.rpt.
                CurReportViewer.ReportSource = reportDocument;
                Completed(25);
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(35);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                Completed(50);
                // The view is read without a filter, so the report lists every row
                // InterChsPlanView returns at this moment.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from InterChsPlanView", null));
                Completed(75);
                // With true the group tree panel and its button are visible in the report window.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立会员购药明细报表
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="name"></param>
        /// <param name="identfy"></param>
        /// <param name="id"></param>
        public static void MemberConsumptionReport(BRIMETEC_PaperSize paperSize, DateTime startDate, DateTime endDate, string name, string identfy, string id)
        {
            // Gathers the member's drug and Chinese medicine purchases in the date range into the
            // MemberConsumptionReport table. It then reads them back with a computed pay amount
            // and payment way, and empties the table again before showing the report.
            try
            {

                // Progress starts inside the try block here, so a failure at any later step still
                // ends with 100 from the catch block.
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "会员消费明细报表";
                // The shared field now holds this document. A failure during the inserts below
                // closes it through Dispose, but rows already inserted stay in the scratch table
                // until the next run deletes them.
                reportDocument = new ReportDocument();
                Completed(5);
                // This template has no Completed call right after loading. The next value the
                // caller sees is 15.
                reportDocument.Load(GetReportPath(paperSize) + "MemberConsumptionReport.rpt");
                
                 if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    // Here the paper size is set only when a specific printer is configured, and
                    // the configured value is applied without checking for -1.
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }
                
                // Two progress values are sent back to back, so the display jumps from 5 through
                // 15 to 20 without work in between.
                Completed(15);
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                // This template names its title parameter Title and not ReportTitle as the other
                // templates do, so renaming it in the .rpt means changing this key.
                ParameterField parameterField = parameterFields["Title"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                // The dates reach the report only as display text in DATE_FOMAT. The filtering
                // below uses the DateTime values with the time part cleared.
                parameterDiscreteValue1.Value = startDate.ToString(DATE_FOMAT);
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                parameterDiscreteValue2.Value = endDate.ToString(DATE_FOMAT);
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                parameterDiscreteValue3.Value = id;
                ParameterDiscreteValue parameterDiscreteValue4 = new ParameterDiscreteValue();
                parameterDiscreteValue4.Value = name;
                // Parameter name gets the name argument and CardID gets id. The identfy argument
                // is never shown on the report and serves only as a query filter.
                parameterFields["start"].CurrentValues.Add(parameterDiscreteValue1);
                parameterFields["end"].CurrentValues.Add(parameterDiscreteValue2);
                // A parameter key the template lacks throws here, after the title has already been
                // set, and the catch block closes the half-built document.
                parameterFields["name"].CurrentValues.Add(parameterDiscreteValue4);
                parameterFields["CardID"].CurrentValues.Add(parameterDiscreteValue3);
                Completed(45);
                // MemberConsumptionReport is a shared scratch table. It is emptied first so rows
                // left by an earlier run do not show up in this report.
                SQLHelper.ExecuteNonQuery(CommandType.Text, "delete from MemberConsumptionReport", null);
                // The drug insert runs before the Chinese medicine insert. Both write the same
                // column list, so a column added to the table needs to be added to both
                // statements.
                Completed(50);
                // This insert adds the drug rows. Only consumption IDs that contain X are taken,
                // and the MdcType column is set to '药品'.
                string sql = @"insert into MemberConsumptionReport(MdcType,ConsumptionID , ID ,RetailDate ,Name  ,ProductionFactoryName ,Unit ,OutPrice ,Discount ,[Count])
                                            select '药品',MemberConsumption.ConsumptionID,BarCode as ID,RetailDate, 
                                            (select Name from MdcRoom where MdcRoom.BarCode= Retail.BarCode) as Name,
                                            (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =(select ProductionFactoryCode from MdcRoom where MdcRoom.BarCode= Retail.BarCode) )) as ProductionFactoryName ,
                                            (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =  UnitCode )) as Unit,
                                              OutPrice,Discount,Count
                                              from MemberConsumption ,Retail where MemberConsumption.ConsumptionID=Retail.ConsumptionID and MemberConsumption.ConsumptionID like '%X%'
                                             and RetailDate>=@StartDate and RetailDate<=@EndDate and IdentityCard =@IdentityCard and CardID=@CardID";

                // A null identity card or card ID is sent as an empty string. The filters use
                // equality, so an empty value matches only rows stored with an empty value.
                SQLHelper.ExecuteNonQuery(CommandType.Text, sql, new SqlParameter("@StartDate", startDate.Date), new SqlParameter("@EndDate", endDate.Date), new SqlParameter("@IdentityCard", identfy ?? string.Empty), new SqlParameter("@CardID", id ?? string.Empty));
                // Both inserts use inclusive bounds on dates with the time cleared. A start of day
                // 3 and an end of day 5 keep RetailDate values from day 3 00:00 through day 5
                // 00:00.
                Completed(55);
                // This insert adds the Chinese medicine rows. Consumption IDs containing Z are
                // matched to RetailChs, and the origin area is stored in the ProductionFactoryName
                // column.
                string sqlChs = @"insert into MemberConsumptionReport(MdcType,ConsumptionID , ID ,RetailDate ,Name  ,ProductionFactoryName ,Unit ,OutPrice ,Discount ,[Count])
                                                select '中药',MemberConsumption.ConsumptionID,ChsMdcID as ID,RetailDate, 
                                                (select Name from MdcChsRoom where MdcChsRoom.ID= RetailChs.ChsMdcID) as Name,
                                                (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code =(select ProductionAreaCode from MdcChsRoom where MdcChsRoom.ID= RetailChs.ChsMdcID) )) as ProductionFactoryName ,
                                                (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code =  UnitCode )) as Unit,
                                                  OutPrice,Discount,Count
                                                  from MemberConsumption ,RetailChs where MemberConsumption.ConsumptionID=RetailChs.ConsumptionID and MemberConsumption.ConsumptionID like '%Z%'and RetailDate>=@StartDate and RetailDate<=@EndDate and IdentityCard =@IdentityCard and CardID=@CardID";
                SQLHelper.ExecuteNonQuery(CommandType.Text, sqlChs, new SqlParameter("@StartDate", startDate.Date), new SqlParameter("@EndDate", endDate.Date), new SqlParameter("@IdentityCard", identfy ?? string.Empty), new SqlParameter("@CardID", id ?? string.Empty));
                // At this point the scratch table holds the rows of both kinds. 药品 and 中药 in
                // MdcType tell them apart in the report.
                Completed(60);
                // RealPay treats Discount as a percentage. For example, Discount 85, Count 2 and
                // OutPrice 10 give 85*2*10/100 = 17. PayWayName takes only the first matching pay
                // line of the consumption, so a split payment shows one way.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select *, Discount*[Count]*OutPrice/100 as RealPay , (select  top 1 Name from BaseInfo, ConsumptionPay where BaseInfo.Code=ConsumptionPay.PayWay and BaseInfo.NodeType = 'JS' and ConsumptionPay.ConsumptionID=MemberConsumptionReport.ConsumptionID) as PayWayName from MemberConsumptionReport ", null));
                // The data has been copied into the DataTable bound to the document, so deleting
                // the table rows next does not empty the report.
                Completed(70);
                // The scratch table is emptied again once the report data has been read, so its
                // rows stay only for the length of this call.
                SQLHelper.ExecuteNonQuery(CommandType.Text, "delete from MemberConsumptionReport", null);
                // If the second delete fails, the catch block runs, and the rows stay until the
                // next run of this report clears them first.
                Completed(75);
                // Passing true shows the group tree in this window.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立药品库存清单
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        public static void MdcRoomReport(BRIMETEC_PaperSize paperSize)
        {
            // Shows the drug stock list from MdcRoomView. Batch rows are not loaded with the
            // report. The viewer's drill-down handler puts them into the subreport only when a
            // user drills into it.
            try
            {
                Completed(0);
                // The handler is attached to this new viewer only. Earlier windows keep the
                // handlers they were built with.
                CurReportViewer = new CrystalReportViewer();
                //增加子报表下延事件处理
                CurReportViewer.DrillDownSubreport += new DrillSubreportEventHandler(MdcRoom_DrillDownSubreport);
                string title = "药品库存清单";
                // The drill-down handler later points this same shared field at whichever document
                // was drilled, so the field may not stay on this report.
                reportDocument = new ReportDocument();
                Completed(5);
                // The subreport is part of MdcRoomReport.rpt. Subreports[0] in the handler refers
                // to its first subreport.
                reportDocument.Load(GetReportPath(paperSize) + "MdcRoomReport.rpt");
                Completed(10);

              


                  if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

                Completed(20);
                // After this assignment the viewer's ParameterFieldInfo lists this template's
                // parameters, including the main report's ReportTitle and Company.
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                Completed(50);

                // Only the main section is bound here. Subreport 0 gets data from MdcBatchView
                // each time the drill-down handler runs.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from MdcRoomView", null));
                Completed(75);
                // The group tree is shown for the stock list because true is passed.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 子报表下延处理事件
        /// </summary> 
        private static void MdcRoom_DrillDownSubreport(object source, DrillSubreportEventArgs e)
        {
            // The query has no filter and no parameters, so the whole batch view is loaded on
            // every drill, whatever item was drilled.
            string sql = @"SELECT * FROM MdcBatchView";
            // This works on the source of the viewer that was drilled, so drilling refreshes
            // subreport 0 of the report in that window. The shared field is pointed at that same
            // document.
            reportDocument = (DrillViewer(source).ReportSource as ReportDocument);

            // Subreport data is loaded from MdcBatchView on every drill-down, not when the report
            // is built.
            reportDocument.Subreports[0].SetDataSource(SQLHelper.ExecuteDataTable(sql, null));
        }


        /// <summary>
        /// The viewer holding the page that raised a drill-down.
        /// </summary>
        private static CrystalReportViewer DrillViewer(object source)
        {
            // The source of a drill-down event can be a control inside the viewer. Walking up
            // Parent links reaches the CrystalReportViewer that holds it. If source is the viewer
            // itself, the loop body never runs.
            Control control = source as Control;
            while (!(control is CrystalReportViewer)) control = control.Parent;
            // The cast cannot fail here, because the loop ends only on a control that is a
            // CrystalReportViewer.
            return (CrystalReportViewer)control;
        }

        /// <summary>
        /// 子报表下延处理事件
        /// </summary> 
        private static void MdcChsRoom_DrillDownSubreport(object source, DrillSubreportEventArgs e)
        {
            // This is the Chinese medicine counterpart of MdcRoom_DrillDownSubreport. The whole
            // MdcChsBatchView is loaded on every drill.
            string sql = @"SELECT   *   FROM MdcChsBatchView";
            // As in the drug handler, the shared field is repointed at the drilled window's
            // document, so a later Dispose closes that document.
            reportDocument = (DrillViewer(source).ReportSource as ReportDocument);

            // Subreport 0 is refilled from MdcChsBatchView on every drill-down.
            reportDocument.Subreports[0].SetDataSource(SQLHelper.ExecuteDataTable(sql));
        }

        /// <summary>
        /// 建立中成药库存清单
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        public static void MdcChsRoomReport(BRIMETEC_PaperSize paperSize)
        {
            // Builds the Chinese medicine stock list. It follows the same steps as MdcRoomReport,
            // with MdcChsRoomView as the source and the Chinese medicine drill-down handler.
            try
            {
                Completed(0);
                // A new viewer is needed here, because the drill-down handler is attached to this
                // instance below.
                CurReportViewer = new CrystalReportViewer();
                // Drill-down on this viewer loads the Chinese medicine batch view into the
                // subreport.
                CurReportViewer.DrillDownSubreport += new DrillSubreportEventHandler(MdcChsRoom_DrillDownSubreport);
                //增加子报表下延事件处理
                string title = "中药库存清单";
                // The document is created after the handler is attached. The handler reads the
                // document from the drilled viewer, not from this local step.
                reportDocument = new ReportDocument();
                Completed(5);
                // After loading, this builder jumps straight from 5 to 15 in its progress.
                reportDocument.Load(GetReportPath(paperSize) + "MdcChsRoomReport.rpt");
                Completed(15);

              
                    if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                Completed(50);
                // The main report gets every row of MdcChsRoomView. Subreport 0 is filled later,
                // on each drill-down.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from MdcChsRoomView", null));
                Completed(75);
                // The group tree is shown for this list.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// With a caller-supplied check table, the plan template is used and filled from that
        /// table. Otherwise the detail template is used and filled from a query.
        /// </summary>
        public static void CheckMdcStorageReport(BRIMETEC_PaperSize paperSize, DateTime start, DateTime end, System.Data.DataTable chkTable)
        {
            // title is set on both branches before any use. The plan variant is chosen only by
            // whether chkTable is null.
            string title;
            try
            {
                // From here on every step is inside the try block, so any failure ends with
                // Dispose and a final 100.
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                title = "药品盘点明细报表";
                // A non-null chkTable switches both the title and the template file to the plan
                // variant.
                if (chkTable != null)
                {
                    title = "药品盘点计划报表";
                }
                // The template is chosen after the shared field is set, so a failed load of either
                // file is still closed in the catch block.
                reportDocument = new ReportDocument();
                Completed(5);
                // A non-null but empty chkTable still selects the plan template. The report then
                // shows no rows.
                if (chkTable != null)
                    reportDocument.Load(GetReportPath(paperSize) + "CheckMdcStoragePlanReport.rpt");
                else
                    reportDocument.Load(GetReportPath(paperSize) + "CheckMdcStorageReport.rpt");

                Completed(10);
               
                   if(SysDispositionFCD.ReportPrinter!="默认打印机")
                 
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
              

                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                // ParameterFieldInfo is read after the viewer has the chosen template, so both
                // variants must define ReportTitle, @StartDate and @EndDate.
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue pDateStart = new ParameterDiscreteValue();
                // The date parameters are passed as DateTime values here, not as formatted text.
                pDateStart.Value = start;
                ParameterDiscreteValue pDateEnd = new ParameterDiscreteValue();
                pDateEnd.Value = end;
                // These parameter names begin with @ in the template itself. Unlike most builders,
                // the values are not cut to the date: the time part the caller passes is kept.
                parameterFields["@StartDate"].CurrentValues.Add(pDateStart);
                parameterFields["@EndDate"].CurrentValues.Add(pDateEnd);

                Completed(50);
                // Typed DateTime SqlParameters carry the same start and end values, with their
                // time parts, to the data call for the detail variant.
                SqlParameter start1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
                start1.Value = start;
                SqlParameter end1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
                end1.Value = end;
                SqlParameter[] param = { start1, end1 };

                // In the plan case, the SqlParameters built above are never used. The dates then
                // appear only as header parameters.
                if (chkTable != null)
                {
                    // The caller's table is bound as it is, so its columns must match the fields
                    // of CheckMdcStoragePlanReport.rpt.
                    reportDocument.SetDataSource(chkTable);
                }
                else
                    reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("CheckMdcStorageReport", true, param));
                // In both variants the data is bound by now. Only the window remains to be built.
                Completed(75);
                // The group tree is shown in both variants.
                Show(title, true);
            }

            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// This behaves like the drug check report, using the Chinese medicine templates.
        /// </summary>
        public static void CheckMdcChsStorageReport(BRIMETEC_PaperSize paperSize, DateTime start, DateTime end, System.Data.DataTable chkTable)
        {
            // Mirrors CheckMdcStorageReport step for step. The titles, the two template files and
            // the data call name are the Chinese medicine ones.
            string title;
            try
            {
                // Progress begins inside the try block, as in the drug check report.
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                title = "中药盘点明细报表";
                // A non-null chkTable picks the plan title, even if the table has no rows.
                if (chkTable != null)
                {
                    title = "中药盘点计划报表";
                }
                reportDocument = new ReportDocument();
                Completed(5);
                // The same null test picks the template file, so title and file always match.
                if (chkTable != null)
                    reportDocument.Load(GetReportPath(paperSize) + "CheckMdcChsStoragePlanReport.rpt");
                else
                    reportDocument.Load(GetReportPath(paperSize) + "CheckMdcChsStorageReport.rpt");

                Completed(15);

                 if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue pDateStart = new ParameterDiscreteValue();
                pDateStart.Value = start;
                ParameterDiscreteValue pDateEnd = new ParameterDiscreteValue();
                pDateEnd.Value = end;
                // The raw start and end DateTime values, time included, go to the @-prefixed
                // template parameters.
                parameterFields["@StartDate"].CurrentValues.Add(pDateStart);
                parameterFields["@EndDate"].CurrentValues.Add(pDateEnd);

                Completed(50);
                SqlParameter start1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
                start1.Value = start;
                SqlParameter end1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
                end1.Value = end;
                SqlParameter[] param = { start1, end1 };
                // The caller's plan table takes the place of the database call. Otherwise
                // CheckMdcChsStorageReport is called with the two typed date parameters.
                if (chkTable != null)
                    reportDocument.SetDataSource(chkTable);
                else
                    reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("CheckMdcChsStorageReport", true, param));
                Completed(75);

                // Grouping is enabled for both variants.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立药品出库报表
        /// </summary>
        /// <param name="id">单据ID</param>
        /// <param name="outType">代销、配送</param>
        /// <param name="shop">相关单位</param>
        public static void OutMdcStorageReport(BRIMETEC_PaperSize paperSize, string id, string outType, string shop)
        {
            // Shows an outbound slip whose header values all come from the caller. The rows are
            // the full OutMdcStorageViewReport view.
            try
            {
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "药品出库报表";
                reportDocument = new ReportDocument();
                Completed(5);
                // The same OutMdcStorageReport.rpt is loaded by the two-argument overload, so both
                // overloads fill the same parameter names.
                reportDocument.Load(GetReportPath(paperSize) + "OutMdcStorageReport.rpt");
                Completed(10);

               
                if(SysDispositionFCD.ReportPrinter!="默认打印机")
                
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(20);
                // Printer and paper settings are already on the document when the viewer receives
                // it.
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                // The title goes in by replacing CurrentValues. The four header values below are
                // appended instead.
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                parameterDiscreteValue2.Value = id;
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                parameterDiscreteValue3.Value = outType;
                ParameterDiscreteValue parameterDiscreteValue4 = new ParameterDiscreteValue();
                parameterDiscreteValue4.Value = shop;
                // The Company value is the registered pharmacy name at build time, as in the other
                // builders.
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                // ID, OutType and ConnectShop are filled from the caller's arguments here, with no
                // lookup.
                parameterFields["ID"].CurrentValues.Add(parameterDiscreteValue2);
                parameterFields["OutType"].CurrentValues.Add(parameterDiscreteValue3);
                parameterFields["ConnectShop"].CurrentValues.Add(parameterDiscreteValue4);
                Completed(50);
                // The view is read without a filter. The id only appears in the header and does
                // not narrow the rows.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from OutMdcStorageViewReport", null));
                Completed(75);
                // Outbound slips are shown without the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立中药出库报表
        /// </summary>
        /// <param name="id">单据ID</param>
        /// <param name="outType">代销、配送</param>
        /// <param name="shop">相关单位</param>
        public static void OutMdcChsStorageReport(BRIMETEC_PaperSize paperSize, string id, string outType, string shop)
        {
            // This is the Chinese medicine counterpart of the four-argument drug slip: it fills
            // the same parameters and reads OutMdcChsStorageViewReport unfiltered.
            try
            {
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "中药出库报表";
                reportDocument = new ReportDocument();
                Completed(5);
                // The template is the same one the two-argument Chinese medicine overload loads.
                reportDocument.Load(GetReportPath(paperSize) + "OutMdcChsStorageReport.rpt");
                Completed(10);
               
                   if(SysDispositionFCD.ReportPrinter!="默认打印机")
                 
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
                if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                parameterDiscreteValue2.Value = id;
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                parameterDiscreteValue3.Value = outType;
                ParameterDiscreteValue parameterDiscreteValue4 = new ParameterDiscreteValue();
                parameterDiscreteValue4.Value = shop;
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                parameterFields["ID"].CurrentValues.Add(parameterDiscreteValue2);
                parameterFields["OutType"].CurrentValues.Add(parameterDiscreteValue3);
                parameterFields["ConnectShop"].CurrentValues.Add(parameterDiscreteValue4);
                Completed(50);
                // The id argument does not filter this query. It is shown in the header only.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable("select * from OutMdcChsStorageViewReport", null));
                Completed(75);
                // Slips are shown without the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立中药出库报表
        /// </summary>
        /// <param name="id">单据ID</param>
        public static void OutMdcChsStorageReport(BRIMETEC_PaperSize paperSize, string id)
        {

            // Slip lines are retail rows of this consumption joined to the inbound history row
            // with the same item and inbound date. Pay is OutPrice times Count, before any
            // discount.
            string sql = @"select  
                                (  SELECT Name   FROM BaseInfo  WHERE   MdsType = 'Z' AND NodeType = 'FL' AND Code = InChsStorageHistory.TypeCode)   AS Type,
                                 (SELECT Name   FROM BaseInfo  WHERE MdsType = 'Z' AND NodeType = 'DW' AND Code = InChsStorageHistory.UnitCode)  AS Unit,
                                 (SELECT Name   FROM BaseInfo  WHERE MdsType = 'Z' AND NodeType = 'SC' AND Code = InChsStorageHistory.ProductionFactoryCode) AS ProductionFactory,
                                 (SELECT Name FROM BaseInfo  WHERE (MdsType = 'Z' AND NodeType = 'CD' AND  Code = ProductionAreaCode)) AS ProductionArea,                                      
                                                                 InPrice,
                                                                   RetailChs.InStorageDate,
                                                                      ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                       EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                                     BatchNumber,
                                 (SELECT Name  FROM BaseInfo  WHERE MdsType = 'Z' AND NodeType = 'GY' AND Code =SupplyFactoryCode) AS SupplyFactory,                                     
                                
                                                                      RetailChs.ChsMdcID as ID, Name, TypeCode, ChsCode, RetailChs.UnitCode,   Standards, ProductionFactoryCode, RetailChs.OutPrice, 
                                                                      RetailChs.Count as SellCount,  (RetailChs.OutPrice * RetailChs.Count) AS Pay
                                 from   RetailChs,InChsStorageHistory where   RetailChs.InStorageDate=InChsStorageHistory.InStorageDate and RetailChs.ChsMdcID=InChsStorageHistory.ChsMdcID and  ConsumptionID=@ID";

            // Finds the contact shop name for the slip in OutContactShop using the Z base-info
            // codes. Only the first row returned is read below.
            string sqlContactShop = 
                                 @" select (SELECT Name    FROM BaseInfo  WHERE MdsType = 'Z' AND NodeType = 'WL' AND Code =ContactShopCode) AS ContactShop  from  OutContactShop WHERE ConsumptionID=@ID";

            // The store code is '0000' followed by characters 3 and 4 of the slip ID, using
            // 1-based SQL substring. An ID of "AB12XYZ" looks up code "000012".
            string sqlOutStorage = @" select Name as OutStorageName from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+substring(@ID,3,2)) ";
            // Unlike the four-argument overload, the OutType and ConnectShop header values here
            // are read from the database by slip id, not passed in by the caller.
            try
            {
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "中药出库报表";
                reportDocument = new ReportDocument();
                Completed(5);
                // It shares OutMdcChsStorageReport.rpt with the four-argument overload, so both
                // must keep the same parameter names.
                reportDocument.Load(GetReportPath(paperSize) + "OutMdcChsStorageReport.rpt");
                Completed(10);

               
                   if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    // The paper size is applied only together with a specific printer, with no -1
                    // check.
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }
                // The paper size is applied only inside the printer branch above. With the 默认打印机
                // marker, the template keeps both its printer and its paper size.
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;

                // Company and ID are known up front. The values for OutType and ConnectShop are
                // created empty and filled from the two lookups that follow.
                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                parameterDiscreteValue2.Value = id;
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                // parameterDiscreteValue3 receives the store name and parameterDiscreteValue4 the
                // contact shop name.
                ParameterDiscreteValue parameterDiscreteValue4 = new ParameterDiscreteValue();

                DataTable dt;

                // A null id is sent as an empty string. It then matches only OutContactShop rows
                // whose ConsumptionID is empty, so the shop falls back to blank.
                dt = SQLHelper.ExecuteDataTable(sqlContactShop, new SqlParameter("@ID", id ?? string.Empty));

                // When there is no ContactShop row, an empty string is used. A database null is
                // not a C# null, so it passes the check and ToString turns it into an empty
                // string.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["ContactShop"] != null)
                    {
                        parameterDiscreteValue4.Value = dt.Rows[0]["ContactShop"].ToString();
                    }
                    else
                    {
                        parameterDiscreteValue4.Value = "";
                    }
                }
                else
                {
                    parameterDiscreteValue4.Value = "";
                }
                // The same id is reused for the store lookup. With an id shorter than four
                // characters, the substring yields fewer than two characters and the code is
                // shorter than six.
                dt = SQLHelper.ExecuteDataTable(sqlOutStorage, new SqlParameter("@ID", id ?? string.Empty));

                // The store name falls back to an empty string in the same way when no row is
                // found.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["OutStorageName"] != null)
                    {
                        parameterDiscreteValue3.Value = dt.Rows[0]["OutStorageName"].ToString();
                    }
                    else
                    {
                        parameterDiscreteValue3.Value = "";
                    }
                }
                else
                {
                    parameterDiscreteValue3.Value = "";
                }



                // All four header values are added after both lookups, so a failed lookup leaves
                // the parameters untouched before the catch block runs.
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                parameterFields["ID"].CurrentValues.Add(parameterDiscreteValue2);
                // OutType here shows the outbound store name found from the code built from the
                // slip id.
                parameterFields["OutType"].CurrentValues.Add(parameterDiscreteValue3);
                parameterFields["ConnectShop"].CurrentValues.Add(parameterDiscreteValue4);
                Completed(50);
                // In these rows ProductionDate and EffectiveDate arrive as text. The SQL Server
                // datetime minimum 1753-01-01 becomes an empty string, and other dates become
                // year-month-day without zero padding, so month 3 day 5 ends in -3-5.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(sql, new SqlParameter("@ID", id ?? string.Empty)));
                Completed(75);
                // Passing false hides the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 建立药品出库报表
        /// </summary>
        /// <param name="id">单据ID</param>
        public static void OutMdcStorageReport(BRIMETEC_PaperSize paperSize, string id)
        {

            // The drug slip also returns DrugForm and LicenseTitle, which the Chinese medicine
            // slip lacks.
            string sql = @" select  
                                (  SELECT Name   FROM BaseInfo  WHERE   MdsType = 'X' AND NodeType = 'FL' AND Code = InStorageHistory.TypeCode)   AS Type,
                                 (SELECT Name   FROM BaseInfo  WHERE MdsType = 'X' AND NodeType = 'DW' AND Code = InStorageHistory.UnitCode)  AS Unit,
                                 (SELECT Name   FROM BaseInfo  WHERE MdsType = 'X' AND NodeType = 'SC' AND Code = InStorageHistory.ProductionFactoryCode) AS ProductionFactory,
                                                                    InPrice,
                                                                   Retail.InStorageDate,
                                                                     ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                                     EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                                     BatchNumber,
                                 (SELECT Name  FROM BaseInfo  WHERE MdsType = 'X' AND NodeType = 'GY' AND Code =SupplyFactoryCode) AS SupplyFactory,                                     
                                (SELECT Name  FROM BaseInfo  WHERE MdsType = 'X' AND NodeType = 'JX' AND   Code = DrugFormCode) AS DrugForm, DrugFormCode, 
                                                                      Retail.BarCode, Name, TypeCode, ChsCode, Retail.UnitCode, LicenseTitle,  Standards, ProductionFactoryCode, Retail.OutPrice, 
                                                                      Retail.Count as SellCount,  (Retail.OutPrice * Retail.Count) AS Pay
                                 from   Retail,InStorageHistory where   Retail.InStorageDate=InStorageHistory.InStorageDate and Retail.BarCode=InStorageHistory.BarCode and ConsumptionID=@ID";


            // This is the drug version of the contact shop lookup. It uses the X base-info codes,
            // with the same single-row read below.
            string sqlContactShop = 
                                 @" select (SELECT Name    FROM BaseInfo  WHERE MdsType = 'X' AND NodeType = 'WL' AND Code =ContactShopCode) AS ContactShop  from  OutContactShop WHERE ConsumptionID=@ID";




            // The store name is derived from characters 3 and 4 of the slip ID, the same way as
            // for the Chinese medicine slip.
            string sqlOutStorage = @" select Name as OutStorageName from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+substring(@ID,3,2)) ";

            // Progress 0 is sent before the try block, so the caller sees it even if creating the
            // viewer fails.
            Completed(0);
            try
            {
                // The steps from here match the Chinese medicine two-argument overload, with drug
                // tables and OutMdcStorageReport.rpt.
                CurReportViewer = new CrystalReportViewer();
                string title = "药品出库报表";
                reportDocument = new ReportDocument();
                Completed(5);
                // This is the same template as the four-argument drug slip, so the header
                // parameters have the same names.
                reportDocument.Load(GetReportPath(paperSize) + "OutMdcStorageReport.rpt");
                Completed(10);
             
                if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                // The title replaces CurrentValues. The remaining headers are appended after the
                // lookups.
                parameterField.CurrentValues = parameterValues;

                ParameterDiscreteValue parameterDiscreteValue1 = new ParameterDiscreteValue();
                parameterDiscreteValue1.Value = RegisterInfo.Drugstore;
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                parameterDiscreteValue2.Value = id;
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                ParameterDiscreteValue parameterDiscreteValue4 = new ParameterDiscreteValue();

                DataTable dt;

                // This lookup and the store lookup below fall back to an empty string when no row
                // comes back. A row whose value is a database null also prints as empty, because
                // ToString on that value yields an empty string.
                dt = SQLHelper.ExecuteDataTable(sqlContactShop, new SqlParameter("@ID", id ?? string.Empty));

                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["ContactShop"] != null)
                    {
                        parameterDiscreteValue4.Value = dt.Rows[0]["ContactShop"].ToString();
                    }
                    else
                    {
                        parameterDiscreteValue4.Value = "";
                    }
                }
                else
                {
                    parameterDiscreteValue4.Value = "";
                }
                // The store code is built from characters 3 and 4 of the id. For example,
                // "XY05..." looks up code 000005.
                dt = SQLHelper.ExecuteDataTable(sqlOutStorage, new SqlParameter("@ID", id ?? string.Empty));

                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["OutStorageName"] != null)
                    {
                        parameterDiscreteValue3.Value = dt.Rows[0]["OutStorageName"].ToString();
                    }
                    else
                    {
                        parameterDiscreteValue3.Value = "";
                    }
                }
                else
                {
                    parameterDiscreteValue3.Value = "";
                }


                // The four headers are filled only now, after both lookups have succeeded.
                parameterFields["Company"].CurrentValues.Add(parameterDiscreteValue1);
                parameterFields["ID"].CurrentValues.Add(parameterDiscreteValue2);
                parameterFields["OutType"].CurrentValues.Add(parameterDiscreteValue3);
                parameterFields["ConnectShop"].CurrentValues.Add(parameterDiscreteValue4);
                Completed(50);
                // Rows are Retail lines of this ConsumptionID joined to InStorageHistory on
                // barcode and inbound date. A retail line with no matching history row is left
                // out.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(sql, new SqlParameter("@ID", id ?? string.Empty)));
                Completed(75);
                // The slip window has no group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 获取报表存放路径
        /// </summary>
        private static string GetReportPath(BRIMETEC_PaperSize paerSize)
        {
            // The path is built from the executable's folder. Every paper size currently resolves
            // to the P_A4 folder.
            string path = Application.StartupPath + @"\Report\";

            // The switch takes BRIMETEC_PaperSize, but A4 and every other value append the same
            // folder name.
            switch (paerSize)
            {
                case BRIMETEC_PaperSize.A4:
                    path = path + @"P_A4\";
                    break;

                default:
                    path = path + @"P_A4\";
                    break;
            }

            // The result always ends in a backslash. For A4 it is the startup folder followed by
            // \Report\P_A4\, to which callers append a file name or PriceTag\ plus a file name.
            return path;
        }

        /// <summary>
        /// 清除当前报表数据
        /// </summary>
        public static void Dispose()
        {
            // Close releases the loaded report. The field is then cleared, so a second call does
            // nothing.
            if (reportDocument != null)
            {
                // This runs only when a document is held. Calling Dispose with nothing loaded is a
                // no-op.
                reportDocument.Close();
            }
            // Clearing the field after Close stops FormClosed and later Dispose calls from acting
            // on a document that is already closed.
            reportDocument = null;
        }

        /// <summary>
        /// 报表窗体关闭时触发事件
        /// </summary>
        private static void FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the report window releases the document that window shows.
            ReportDocument document = ((CrystalReportViewer)((Form)sender).Controls[0]).ReportSource as ReportDocument;
            // The viewer is read from Controls[0] because Show adds it as the form's only control.
            // Close runs on this window's document even when the shared field has moved on to a
            // newer report.
            document.Close();
            // The shared field is cleared only when it still points at this document. Closing an
            // older window leaves the latest report alone.
            if (document == reportDocument) reportDocument = null;
        }

        /// <summary>
        /// 显示报表
        /// </summary>
        /// <param name="title">报表窗体标题</param>
        /// <param name="isGroup">是否分组汇总</param>
        private static void Show(string title, bool isGroup)
        {
            // Show works on whatever CurReportViewer holds. The builders call it only after they
            // have set up that viewer with its source and parameters.
            Completed(80);
            // A new Form is created for each report, so several report windows can be open at
            // once, each with its own viewer.
            Form reportForm = new Form();

            // The form-closed handler is hooked here, so closing the window releases its report.
            reportForm.FormClosed += new FormClosedEventHandler(FormClosed);
            // With Maximized and FixedDialog together, the window opens full size and cannot be
            // resized by dragging its border.
            reportForm.WindowState = FormWindowState.Maximized;
            // FixedDialog also removes the sizing grip. The viewer, docked to fill, takes the
            // whole client area.
            reportForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            reportForm.Text = title;
            // The icon comes from the project's resources and is the same for every report window.
            reportForm.Icon = Properties.Resources.Report_Bound;
            Completed(90);
            // Docking to fill makes the viewer follow the form's size.
            CurReportViewer.Dock = DockStyle.Fill;
            // The refresh button is hidden.
            CurReportViewer.ShowRefreshButton = false;
            // The group tree button and panel are shown only for reports built with grouping.
            CurReportViewer.ShowGroupTreeButton = isGroup;
            CurReportViewer.DisplayGroupTree = isGroup;
            // The viewer is the only control added, which FormClosed relies on when it casts
            // Controls[0].
            reportForm.Controls.Add( CurReportViewer);
            Completed(95);
            // The form is shown without blocking, so this returns as soon as the window opens.
            reportForm.Show();
            // 100 is sent once the window is showing. A builder's catch block can still send 100 a
            // second time if Show itself throws after this point.
            Completed(100);
        }



        /// <summary>
        /// 建立进销存卡
        /// </summary>
        /// <param name="paperSize">打印机尺寸</param>
        /// <param name="barCode">药品ID</param>
        public static void InOutStorageReport(BRIMETEC_PaperSize paperSize, string barCode)
        {
            // Shows the purchase-sale-stock card for one barcode. The data comes from the
            // InOutStorageReport data call, which the template's ReportTitle parameter
            // accompanies.
            try
            {
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "零售经营企业购销存登记卡";
                reportDocument = new ReportDocument();
                Completed(5);
                // The template is loaded from the shared P_A4 folder.
                reportDocument.Load(GetReportPath(paperSize) + "InOutStorageReport.rpt");
                Completed(10);
                 if (!(SysDispositionFCD.ReportPrinter == "默认打印机"))
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
            if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                // Only the title is set as a parameter. The barcode goes to the data call and is
                // not a report parameter.
                Completed(50);
                // The barcode is sent as VarChar(20). A longer value is cut to 20 characters when
                // the command runs.
                System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@BarCode", System.Data.SqlDbType.VarChar, 20);
                param1.Value = barCode;
                System.Data.SqlClient.SqlParameter[] param ={ param1 };
                // Data comes from the InOutStorageReport command using the @BarCode parameter.
                System.Data.DataTable dt = SQLHelper.ExecuteDataTable("InOutStorageReport", true, param);
                // The DataTable is bound as returned. An unknown barcode gives an empty card
                // rather than an error.
                reportDocument.SetDataSource(dt);
                Completed(75);
                // The card window hides the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }

        }

        /// <summary>
        /// 建立药品入库单
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        /// <param name="mdcInVouchersView">入库单据</param>
        public static void InStorageReport(BRIMETEC_PaperSize paperSize, MdcInVouchersView mdcInVouchersView)
        {
            // Drug voucher: isMdc true makes the shared builder use GetInStorage and
            // GetInStorageByID.
            InStorageReport(paperSize, mdcInVouchersView, "药品入库单", "InStorageReport.rpt", true);
        }

        /// <summary>
        /// 建立中药入库单
        /// </summary>
        /// <param name="paperSize">纸张尺寸</param>
        /// <param name="mdcInVouchersView">入库单据</param>
        public static void InChsStorageReport(BRIMETEC_PaperSize paperSize, MdcInVouchersView mdcInVouchersView)
        {
            // Chinese medicine voucher: isMdc false selects GetInChsStorage and
            // GetInChsStorageByID.
            InStorageReport(paperSize, mdcInVouchersView, "中药入库单", "InChsStorageReport.rpt", false);
        }

        /// <summary>
        /// The voucher header goes into the report parameters. The lines are the voucher's
        /// pending in-storage lines, or its posted history lines once it has been stored.
        /// </summary>
        private static void InStorageReport(BRIMETEC_PaperSize paperSize, MdcInVouchersView voucher, string title, string reportFile, bool isMdc)
        {
            // The same try and catch pattern as the other builders. Both public voucher reports
            // end up here with their own title and template.
            try
            {
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                // The document is stored in the shared field before loading, so Dispose can close
                // it if the load fails.
                reportDocument = new ReportDocument();
                Completed(5);
                // reportFile is relative to the P_A4 folder. For example, InChsStorageReport.rpt
                // resolves to ...\Report\P_A4\InChsStorageReport.rpt.
                reportDocument.Load(GetReportPath(paperSize) + reportFile);
                Completed(10);
                if (SysDispositionFCD.ReportPrinter != "默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
                // Paper size follows the same -1 rule as most builders, independent of the printer
                // setting.
                if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                Completed(30);
                // Each row pairs a template parameter name with its value. A new header field
                // needs a row here and a matching parameter in both voucher templates.
                object[,] values = {
                    { "ReportTitle", title }, { "Company", RegisterInfo.Drugstore }, { "ID", voucher.ID },
                    { "VoucherNo", voucher.VoucherNo }, { "InWorker", voucher.InWorker },
                    { "VoucherDate", voucher.VoucherDate.ToString(DATE_FOMAT) }, { "SupplyFactory", voucher.SupplyFactory },
                    { "InStorageType", voucher.InStorageType }, { "Memo", voucher.Memo } };
                // GetLength(0) is the row count, nine pairs here. Every named parameter must exist
                // in the template, or the lookup throws into the catch block.
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                    // A null value becomes an empty string. A voucher without a Memo, for example,
                    // prints a blank instead of leaving the parameter with no value.
                    parameterDiscreteValue.Value = values[i, 1] ?? "";
                    parameterFields[(string)values[i, 0]].CurrentValues.Add(parameterDiscreteValue);
                }
                Completed(50);
                InStorageFCD inStorageFCD = new InStorageFCD();
                // The first query is tried first, and the ByID query is used only when the first
                // returns no rows.
                DataTable dt = isMdc ? inStorageFCD.GetInStorage(voucher.ID) : inStorageFCD.GetInChsStorage(voucher.ID);
                // An empty result from both queries still binds, and the voucher prints with its
                // header and no lines.
                if (dt.Rows.Count == 0)
                    dt = isMdc ? inStorageFCD.GetInStorageByID(voucher.ID) : inStorageFCD.GetInChsStorageByID(voucher.ID);
                // Whichever table was chosen is bound as it is, so both queries must return
                // columns the template can use.
                reportDocument.SetDataSource(dt);
                Completed(75);
                // Voucher windows hide the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 药品交班销售明细报表
        /// </summary>
        /// <param name="worker">换班人(登录ID)</param>
        /// <param name="workDate">换班日期</param>
        public static void WorkOverReport(BRIMETEC_PaperSize paperSize, DateTime workDate, string worker)
        {
            // Builds the shift handover sales report. It empties the WorkOverReport table, inserts
            // the drug and Chinese medicine sales of the worker on that day, reads them with a
            // computed pay amount, then empties the table again.
            try
            {
              Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "交班销售明细报表";
                reportDocument = new ReportDocument();
                Completed(5);
                // After loading, progress jumps from 5 to 15.
                reportDocument.Load(GetReportPath(paperSize) + "WorkOverReport.rpt");
                Completed(15);


               
                   if (SysDispositionFCD.ReportPrinter != "默认打印机")

                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                // The shift date is shown as DATE_FOMAT text. The queries compare against
                // workDate.Date, a DateTime with the time cleared.
                ParameterDiscreteValue parameterDiscreteValue2 = new ParameterDiscreteValue();
                // The shift date and worker are shown on the report. The inserts below filter on
                // the same values.
                parameterDiscreteValue2.Value = workDate.ToString(DATE_FOMAT);
                ParameterDiscreteValue parameterDiscreteValue3 = new ParameterDiscreteValue();
                parameterDiscreteValue3.Value = worker;
                // The Worker parameter shows the worker argument exactly as passed. The query uses
                // an empty string when it is null.
                parameterFields["Worker"].CurrentValues.Add(parameterDiscreteValue3);
                parameterFields["WorkDate"].CurrentValues.Add(parameterDiscreteValue2);
                // The parameters are set. Everything that follows works on the scratch table and
                // the database.
                Completed(45);

                // WorkOverReport is a scratch table that is cleared before filling. Rows from a
                // previous handover would otherwise be added to this one.
                SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  WorkOverReport", null);
                // A failure in either insert goes to the catch block with rows possibly left in
                // WorkOverReport. The delete at the start of the next run clears them.
                Completed(50);
                // This insert adds the drug rows. Consumption IDs start with X, and both PayDate
                // and RetailDate must equal the shift date. The left join keeps a consumption even
                // when it has no matching retail row. Amount is written as the literal 1 for every
                // drug row.
                SQLHelper.ExecuteNonQuery(CommandType.Text,
                                          @"insert INTO WorkOverReport(MdcType,MdcID ,[Count],Discont,OutPrice,Name,Worker,Amount, PayWayName,Standards,Unit,ProductionFactory ) 
                                               SELECT  '药品',  BarCode,TempRetail.[Count],TempRetail.Discount,TempRetail.OutPrice, TempRetail.Name ,Worker,  1, TempRetail.PayWayName ,
                                              TempRetail.Standards ,TempRetail.Unit ,TempRetail.ProductionFactory  from Consumption  
                                              left join  (select distinct  Retail.*, (select top 1 (select Name from BaseInfo Where (MdsType='C' and NodeType='JS'  and Code=PayWay)) from ConsumptionPay where 
                                                       ConsumptionPay.ConsumptionID= Retail.ConsumptionID) as PayWayName ,                                                     
                                                      InStorageHistory.Name, 
                                                     ( SELECT TOP 1 Standards FROM InStorageHistory where InStorageHistory.BarCode=Retail.BarCode  and InStorageHistory.InStorageDate=Retail.InStorageDate ) as Standards ,
                                                     (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =  InStorageHistory.UnitCode )) as Unit,
                                                     (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =ProductionFactoryCode )) as ProductionFactory 
                                                     from Retail,InStorageHistory  where InStorageHistory.BarCode=Retail.BarCode  and InStorageHistory.InStorageDate=Retail.InStorageDate  and RetailDate=@WorkDate) as TempRetail
                                               on Consumption.ID= TempRetail.ConsumptionID where ID like 'X%' and PayDate=@WorkDate and Worker=@Worker order by TempRetail.ConsumptionID ", new SqlParameter("@WorkDate", workDate.Date), new SqlParameter("@Worker", worker ?? string.Empty));
                // At this point WorkOverReport holds only the drug rows of this shift. The Chinese
                // medicine rows are added next.
                Completed(55);
                // This insert adds the Chinese medicine rows. Consumption IDs start with Z, and
                // Amount comes from the row instead of the constant used for drugs.
                SQLHelper.ExecuteNonQuery(CommandType.Text,
                                          @"insert INTO WorkOverReport(MdcType,MdcID ,[Count],Discont,OutPrice,Name,Worker,Amount, PayWayName,Standards,Unit,ProductionFactory ) 
                                                  SELECT  '中药',  ChsMdcID,TempRetail.[Count],TempRetail.Discount,TempRetail.OutPrice, TempRetail.Name ,Worker,  Amount, TempRetail.PayWayName ,
                                                  TempRetail.Standards ,TempRetail.Unit ,TempRetail.ProductionArea  from Consumption   left join 
                                                  (select  RetailChs.*, (select top 1 (select Name from BaseInfo Where (MdsType='C' and NodeType='JS'  and Code=PayWay)) from ConsumptionPay where 
                                                       ConsumptionPay.ConsumptionID=RetailChs.ConsumptionID) as PayWayName ,
                                                      InChsStorageHistory.Name, InChsStorageHistory.Standards ,
                                                     (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code =  InChsStorageHistory.UnitCode )) as Unit,
                                                     (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code =ProductionAreaCode )) as ProductionArea 
                                                    from RetailChs,InChsStorageHistory where  InChsStorageHistory.ChsMdcID=RetailChs.ChsMdcID and RetailChs.InStorageDate=InChsStorageHistory.InStorageDate  and RetailDate=@WorkDate)  as TempRetail 
                                             on Consumption.ID= TempRetail.ConsumptionID  where ID like 'Z%' and PayDate=@WorkDate and Worker=@Worker order by TempRetail.ConsumptionID", new SqlParameter("@WorkDate", workDate.Date), new SqlParameter("@Worker", worker ?? string.Empty));
                // Both inserts have run. For Chinese medicine rows the ProductionFactory column
                // holds the origin area name, and their subquery has no distinct, unlike the drug
                // one.
                Completed(60);
                // Rows of both kinds are read back together. The table's MdcType column lets the
                // grouped report separate them.
                reportDocument.SetDataSource(
                    SQLHelper.ExecuteDataTable(
                        "select *,cast( Discont*Count*OutPrice/100 as decimal(9,2))as RealPay from WorkOverReport", null));
                // The data is now held by the bound DataTable, so the scratch rows can be deleted
                // without affecting the report.
                Completed(70);

                // The scratch rows are removed once the data table has been read, as in the member
                // report.
                SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  WorkOverReport", null);
                Completed(75);
                // Passing true shows the group tree, for example to browse by medicine type.
                Show(title, true);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 处方药登记病历登记报表
        /// </summary>
        /// <param name="barCode">药品ID</param>
        /// <param name="inDate">入库日期</param>
        public static void RegisterMdcBatchPrescribe(BRIMETEC_PaperSize paperSize, string barCode, DateTime inDate)
        {
            // Here progress starts before the try block, so 0 and 5 are sent even if setup later
            // fails.
            Completed(0);
            Completed(5);
            // Everything from viewer creation onward is covered by the catch block.
            try
            {
                // A viewer is created fresh here, as in every builder.
                CurReportViewer = new CrystalReportViewer();
                string title = "处方药登记批次销售报表";
                reportDocument = new ReportDocument();
                // This builder's progress runs 10, 20 and so on up to 70, offset from the others.
                Completed(10);
                reportDocument.Load(GetReportPath(paperSize) + "RegisterMdcBatchPrescribeReport.rpt");
                Completed(20);
              
                    if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }

                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;


                Completed(30);
                CurReportViewer.ReportSource = reportDocument;
                // Only ReportTitle is set. The barcode and inbound date go only to the query.
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(40);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(50);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                Completed(60);
                // Rows are retail lines of this barcode and inbound date that have a
                // RegisterPrescribe record, each joined to its InStorageHistory row for name, unit
                // and maker. Sex 1 prints as 女 and every other value as 男.
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                                                     @"select InStorageHistory.Name as MdcName,BatchNumber,Sex=case Sex when 1 then '女' else '男' end ,                                          
                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =UnitCode)) as Unit ,
                                          (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =ProductionFactoryCode )) as ProductionFactory ,
                             TempRetail.* from InStorageHistory, ( select BarCode,[Count],RetailDate,InStorageDate, RegisterPrescribe.* from   Retail,RegisterPrescribe where Retail.ConsumptionID=RegisterPrescribe.ConsumptionID and BarCode=@BarCode and InStorageDate=@InStorageDate ) as TempRetail where InStorageHistory.BarCode=TempRetail.BarCode and InStorageHistory.InStorageDate=TempRetail.InStorageDate",
                                                     new SqlParameter("@BarCode", barCode ?? string.Empty), new SqlParameter("@InStorageDate", inDate.Date)));
                // 70 is the last value before Show, which then sends 80 through 100.
                Completed(70);
                // The window hides the group tree.
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 卡片操作报表
        /// </summary>
        /// <param name="date">操作日期</param>
        public static void MemberFillCashReport(BRIMETEC_PaperSize paperSize, DateTime date)
        {
            // 0 and 5 are sent before the try block, so they reach the caller even if a later step
            // throws.
            Completed(0);
            Completed(5);
            try
            {
                // A new viewer is created inside the try block, as in the other builders.
                CurReportViewer = new CrystalReportViewer();
                string title = "会员充值还款记录报表";
                reportDocument = new ReportDocument();
                Completed(10);
                reportDocument.Load(GetReportPath(paperSize) + "MemberFillCashReport.rpt");
                Completed(20);
               
                   if(SysDispositionFCD.ReportPrinter!="默认打印机")
                 
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                }
                   if (SysDispositionFCD.A4_RawKind > -1) reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                Completed(30);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(40);
                // This template has no ReportTitle field. Its worker parameter receives the
                // logged-in user name.
                parameterDiscreteValue.Value = UserLogin.UserName;
                parameterValues.Add(parameterDiscreteValue);
                Completed(50);
                // The key is the lower-case worker. A template that names it differently makes
                // this lookup throw.
                ParameterField parameterField = parameterFields["worker"];
                parameterField.CurrentValues = parameterValues;
                // The query below turns codes into text. Sex 0 prints as 女 and anything else as 男.
                // CardState 1 and 2 become 挂失 and 注销, and any other value becomes 正常. Dates equal
                // to the datetime minimum 1753-01-01 become empty strings.
                Completed(60);
                reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                                                 string.Format(@"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     MemberCard.ID,Name,MemberCard.IdentityCard,Telephone,Mobilephone,Address,IsEffective,MemberCard.Cash,Fraction,Discount,Remarks, MemberFillCash.Cash AS FillCash,FillDate
                                            FROM MemberFillCash INNER JOIN      MemberCard ON MemberFillCash.IdentityCard = MemberCard.IdentityCard  
                                            WHERE (MemberFillCash.Worker = @WorkerC or MemberFillCash.Worker = @WorkerH) AND (YEAR(FillDate) ='{0}') AND (MONTH(FillDate) = '{1}') AND  (DAY(FillDate) = '{2}')",
                                                             date.Year, date.Month, date.Day),
                                                 new SqlParameter("@WorkerC", "C" + UserLogin.UserID), new SqlParameter("@WorkerH", "H" + UserLogin.UserID)));
                // FillDate matches on year, month and day, so a time of day does not matter.
                // Worker matches C or H followed by the user ID; an ID of 7 matches C7 or H7.
                Completed(70);
                Show(title, false);
            }
            catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 药品养护记录表
        /// </summary>
        /// <param name="paperSize">打印纸张</param>
        /// <param name="start">开始日期</param>
        /// <param name="end">结束日期</param>
        public static void MdcMaintenanceReport(BRIMETEC_PaperSize paperSize, DateTime start, DateTime end, DataTable tableNotMaintenance)
        {
             // A non-null tableNotMaintenance switches to the plan title and template and binds
             // that table. Otherwise, maintenance records in the date range are queried from the
             // database.
             try
            {
            Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string title = "药品养护记录表";
                // The same null test chooses the template below, so title and file always agree.
                if (tableNotMaintenance != null)
                {
                    title = "药品陈列养护计划表";
                }
                reportDocument = new ReportDocument();
                Completed(5);
                // A non-null table selects MdcMaintenancePlanReport.rpt even when it has no rows.
                if (tableNotMaintenance != null)
                    reportDocument.Load(GetReportPath(paperSize) + "MdcMaintenancePlanReport.rpt");
                else
                    reportDocument.Load(GetReportPath(paperSize) + "MdcMaintenanceReport.rpt");

                // No Completed call follows the load, so progress goes from 5 to 15 and then 20.
                if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }
               
                // 15 and 20 are sent back to back with no work in between.
                Completed(15);
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                // Both templates must define ReportTitle, @StartDate and @EndDate, because the
                // names are looked up before the branch on the data source.
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue pDateStart = new ParameterDiscreteValue();
                // Only the date part is used, formatted as display text for the header.
                pDateStart.Value = start.Date.ToString(DATE_FOMAT);
                ParameterDiscreteValue pDateEnd = new ParameterDiscreteValue();
                pDateEnd.Value = end.Date.ToString(DATE_FOMAT);
                // The parameters are DATE_FOMAT text with the time cut off, unlike the check
                // reports, which pass DateTime values.
                parameterFields["@StartDate"].CurrentValues.Add(pDateStart);
                parameterFields["@EndDate"].CurrentValues.Add(pDateEnd);
                // The bounds are written into the SQL text with DateTime.ToString(), which uses
                // the current culture's format, and both ends are inclusive at midnight. A record
                // with MaintenanceDate later on the end day than 00:00 falls outside.
                Completed(50);
                // Batch columns come from the latest batch by InStorageDate. Count sums every
                // batch of the item and is 0 when there are none. Unsellable items are left out,
                // and so are barcodes ending in '*'.
                if (tableNotMaintenance == null)
                    reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                        string.Format(
                            @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                    
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end     from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count), 0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count] ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode                                                  
                                                        ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) as DrugForm                                                      
                                                        ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber                                                       
                                                        ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo]
                                                    FROM MdcMaintenance LEFT OUTER JOIN
                                               MdcRoom ON  MdcMaintenance.BarCode =  MdcRoom.BarCode where IsUnSell=0 and MdcMaintenance.BarCode not like '%*'  and   MaintenanceDate>='{0}' and MaintenanceDate<='{1}'  order by TypeCode",
                            start.Date.ToString(), end.Date.ToString())));
                else
                {
                    // A plan table from the caller lacks the maintenance columns, so empty ones
                    // are added for the template to bind to. Only MaintenancePerson is checked,
                    // and the caller's table itself is changed.
                    if (!tableNotMaintenance.Columns.Contains("MaintenancePerson"))
                    {
                        // Columns.Add with only a name creates string columns. All existing rows
                        // get no value in them, so those fields print blank on the plan template.
                        tableNotMaintenance.Columns.Add("MaintenancePerson");
                        tableNotMaintenance.Columns.Add("MaintenanceCount");
                        tableNotMaintenance.Columns.Add("MaintenanceDate");
                        tableNotMaintenance.Columns.Add("MaintenanceInfo");
                        tableNotMaintenance.Columns.Add("Memo");
                    }

                    // A table that already has MaintenancePerson is bound unchanged, even if it
                    // lacks the other four columns.
                    reportDocument.SetDataSource(tableNotMaintenance);
                }
                Completed(75);

                // The group tree is hidden for both variants.
                Show(title, false);
            }catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 中药养护记录表
        /// </summary>
        public static void MdcChsMaintenanceReport(BRIMETEC_PaperSize paperSize, DateTime start, DateTime end, DataTable tableNotMaintenance)
        {
        // Only 0 is sent before the try block here. Every later step reports from inside it.
        Completed(0);
              // From here, a failure closes the document through Dispose, sends 100 and rethrows.
              try
              {
              
                CurReportViewer = new CrystalReportViewer();
                string title = "中药养护记录表";
                if (tableNotMaintenance != null)
                {
                    title = "中药养护计划表";
                }
                reportDocument = new ReportDocument();
                Completed(5);
                // A non-null table selects the plan template, whatever its row count.
                if (tableNotMaintenance != null)
                    reportDocument.Load(GetReportPath(paperSize) + "MdcChsMaintenancePlanReport.rpt");
                else
                    reportDocument.Load(GetReportPath(paperSize) + "MdcChsMaintenanceReport.rpt");
                   // The paper size is set only when a specific printer is configured. With the
                   // 默认打印机 marker the template keeps its own.
                   if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }
               
                Completed(15);
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = title;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
                ParameterDiscreteValue pDateStart = new ParameterDiscreteValue();
                pDateStart.Value = start.Date.ToString(DATE_FOMAT);
                ParameterDiscreteValue pDateEnd = new ParameterDiscreteValue();
                pDateEnd.Value = end.Date.ToString(DATE_FOMAT);
                parameterFields["@StartDate"].CurrentValues.Add(pDateStart);
                parameterFields["@EndDate"].CurrentValues.Add(pDateEnd);
                // The parameters are filled. Only the data source remains before Show.
                Completed(50);
                // The record query keeps items with IsUnSell = 0 and leaves out IDs ending in '*'.
                // Price and supplier come from the latest batch by InStorageDate.
                if (tableNotMaintenance == null)
                    reportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                        string.Format(
                            @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count), 0)  from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo]
                                                    FROM MdcChsMaintenance LEFT OUTER JOIN
                                               MdcChsRoom ON  MdcChsMaintenance.ChsMdcID =  MdcChsRoom.ID where IsUnSell=0 and MdcChsMaintenance.ChsMdcID not like '%*'  and   MaintenanceDate>='{0}' and MaintenanceDate<='{1}'  order by TypeCode",
                            start.Date.ToString(), end.Date.ToString())));
                else
                {
                    // Empty maintenance columns are added to the caller's plan table in the same
                    // way as for drugs.
                    if (!tableNotMaintenance.Columns.Contains("MaintenancePerson"))
                    {
                        // As for drugs, the columns are added only when MaintenancePerson is
                        // missing. The other four are assumed to be missing along with it.
                        tableNotMaintenance.Columns.Add("MaintenancePerson");
                        tableNotMaintenance.Columns.Add("MaintenanceCount");
                        tableNotMaintenance.Columns.Add("MaintenanceDate");
                        tableNotMaintenance.Columns.Add("MaintenanceInfo");
                        tableNotMaintenance.Columns.Add("Memo");
                    }

                    // The caller's table, with the added columns, is bound directly.
                    reportDocument.SetDataSource(tableNotMaintenance);
                }
                Completed(75);

                // The plan and record variants both hide the group tree.
                Show(title, false);
            }catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }   
        }

        /// <summary>
        /// 药品价格标签报表
        /// </summary>
        /// <param name="paperSize"></param>
        /// <param name="title"></param>
        /// <param name="style"></param>
        /// <param name="tbl"></param>
        public static void MdcPriceTagReport(BRIMETEC_PaperSize paperSize, string title, string style)
        {
            // 打印已保存的药品价签列表
            MdcPriceTagReport(paperSize, title, style, new StorageManageFCD().GetMdcPriceTag());
        }

        /// <summary>
        /// 药品价格标签报表
        /// </summary>
        public static void MdcPriceTagReport(BRIMETEC_PaperSize paperSize, string title, string style, DataTable tbl)
        {
          
            // The style switch sits inside the try block but before Completed(0). It cannot throw
            // for any string value, including null.
            try
            {
                // This default is also the file for 样式一, so an unrecognized style prints like
                // style one.
                string reportFileName = "MdcPriceTagReport.rpt";
                // An unknown or null style keeps the default file set above. Price tag templates
                // are read from the PriceTag subfolder.
                switch (style)
                {
                    // Each case only picks a file name. The data table and the parameters are the
                    // same for all styles.
                    case "样式一":
                        reportFileName = "MdcPriceTagReport.rpt";
                        break;
                    case "样式二":
                        // The suffix number runs one behind the style: 样式二 gives _1, 样式三 _2 and
                        // 样式四 _3.
                        reportFileName = "MdcPriceTagReport_1.rpt";
                        break;
                    case "样式三":
                        reportFileName = "MdcPriceTagReport_2.rpt";
                        break;
                    case "样式四":
                        reportFileName = "MdcPriceTagReport_3.rpt";
                        break;
                }  

                // Progress starts only after the file name is chosen.
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                // The caller's title is used both for the report parameter and for the window
                // caption.
                string t = title;
                reportDocument = new ReportDocument();
                Completed(5);
                // The template lives in the PriceTag subfolder. For example, 样式三 loads
                // ...\Report\P_A4\PriceTag\MdcPriceTagReport_2.rpt.
                reportDocument.Load(GetReportPath(paperSize) + @"PriceTag\" + reportFileName);
              
                    // The paper size is set only together with a specific printer. The
                    // default-printer case keeps the template's label layout.
                    if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }

                Completed(15);
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                // ReportTitle gets the caller's title, which can be null. No fallback is applied
                // here.
                parameterDiscreteValue.Value = t;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
               
                Completed(50);
              
                    // The caller's table is bound as is. Its columns must match the fields of the
                    // chosen style's template.
                    reportDocument.SetDataSource(tbl);
             
               
                // tbl was bound unchanged just above. A null tbl or mismatched columns throw into
                // the catch block.
                Completed(75);

                Show(t, false);
            }catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }

        /// <summary>
        /// 药品价格标签报表
        /// </summary>
        /// <param name="paperSize"></param>
        /// <param name="title"></param>
        /// <param name="style"></param>
        /// <param name="tbl"></param>
        public static void MdcChsPriceTagReport(BRIMETEC_PaperSize paperSize, string title, string style)
        {
            // 打印已保存的中药价签列表
            MdcChsPriceTagReport(paperSize, title, style, new StorageManageFCD().GetMdcChsPriceTag());
        }

        /// <summary>
        /// 中药价格标签报表
        /// </summary>
        public static void MdcChsPriceTagReport(BRIMETEC_PaperSize paperSize, string title, string style, DataTable tbl)
        {
          
            // This has the same structure as MdcPriceTagReport, with the Chinese medicine price
            // tag templates.
            try
            {
                // An unrecognized or null style keeps this default, which is also style one's
                // file.
                string reportFileName = "MdcChsPriceTagReport.rpt";
                // Style names map to template files as for drugs. Any other value uses
                // MdcChsPriceTagReport.rpt.
                switch (style)
                {
                    // 样式一 names the same file as the default. The other cases add suffixes _1 to
                    // _3.
                    case "样式一":
                        reportFileName = "MdcChsPriceTagReport.rpt";
                        break;
                    case "样式二":
                        reportFileName = "MdcChsPriceTagReport_1.rpt";
                        break;
                    case "样式三":
                        reportFileName = "MdcChsPriceTagReport_2.rpt";
                        break;
                    case "样式四":
                        reportFileName = "MdcChsPriceTagReport_3.rpt";
                        break;
                }  

                // No progress is reported while the file name is chosen.
                Completed(0);
                CurReportViewer = new CrystalReportViewer();
                string t = title;
                reportDocument = new ReportDocument();
                Completed(5);
                // For example, 样式二 loads ...\Report\P_A4\PriceTag\MdcChsPriceTagReport_1.rpt.
                reportDocument.Load(GetReportPath(paperSize) + @"PriceTag\" + reportFileName);
              
                    if(SysDispositionFCD.ReportPrinter!="默认打印机")
                {
                    reportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                    reportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
                }

                Completed(15);
                Completed(20);
                CurReportViewer.ReportSource = reportDocument;
                ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
                ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
                Completed(30);
                parameterDiscreteValue.Value = t;
                parameterValues.Add(parameterDiscreteValue);
                Completed(40);
                ParameterField parameterField = parameterFields["ReportTitle"];
                parameterField.CurrentValues = parameterValues;
               
                Completed(50);
              
                    // The caller's table is bound as it is. Its columns must match the fields in
                    // the chosen style's template.
                    reportDocument.SetDataSource(tbl);
             
               
                Completed(75);

                // The window caption and the ReportTitle parameter both come from the caller's
                // title.
                Show(t, false);
            }catch (Exception e)
            {
                Dispose();
                Completed(100);
                throw e;
            }
        }
    }
}
