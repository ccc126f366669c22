using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.POS.PrintBase
{
    /// <summary>
    /// 票据类
    /// </summary>
    public abstract class PrintTicketBase
    {

        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="boxType">钱箱连接类型 0 本机钱箱 1普通网口钱箱</param>
        /// <param name="boxPort">钱箱所在端口号</param>
        public virtual void OpenCashBox(int boxType, string boxPort)
        {
        }

        /// <summary>
        /// 测试打印
        /// </summary>
        /// <param name="txtPrint">打印内容</param>
        public virtual void TestPrint(string txtPrint)
        {
        }
        /// <summary>
        /// 测试打印设备（驱动）连接情况
        /// </summary>
        /// <returns>如果为null 代表没有出现编码错误</returns>
        public virtual string GetPrintTXT() {

            // Returns an empty string, not null, so a caller that treats null as "no encoding
            // error" gets a non-null value from this default.
            return "";
        }
        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="ticket">票据打印内容</param>
        public virtual void Print(Ticket ticket)
        {
        }

        /// <summary>
        /// 打印交接班小票
        /// </summary>
        /// <param name="ticket">交接班票据打印内容</param>
        public virtual void Print(WorkTicket ticket)
        {
        }

        /// <summary>
        /// 打印交接班小票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="ticket"></param>
        public virtual void PrintOverHand(object sender, PrintPageEventArgs e, WorkTicket ticket)
        {
        }

        /// <summary>
        /// 打印机状态判断使用的虚拟打印
        /// </summary>
        /// <param name="ticket">票据打印内容</param>
        /// <returns>虚拟打印打印文档</returns>
        public virtual PrintDocument TestPrint(Ticket ticket)
        {
            // The default returns a new, empty document, never null, so callers can use the result
            // even when a subclass does not override this.
            return new PrintDocument();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected PrintTicketBase()
        {
        }
    }

    /// <summary>
    /// 小票类
    /// </summary>
    public class Ticket
    {
        /// <summary>
        /// Shared is the default category; which of MdcData and MdcChsData a printer reads follows
        /// from this value.
        /// </summary>
        public MdcType MDCType = MdcType.Shared;//药品类别
        /// <summary>
        /// Stays null until set, so a printer must check it before reading Data, Sum or
        /// ConsumptionID.
        /// </summary>
        public TicketData MdcData = null;//西药相关信息
        public TicketData MdcChsData = null;//中草药相关信息
        public bool IsChsDetail = true;//是否明细方式
        public string Head = "";//小票标题
        public string Title = "消费单";//小票标签
        /// <summary>
        /// Paper width is kept as text, such as "58mm", rather than as a number.
        /// </summary>
        public string PaperSize = "58mm";//打印类别
        public string LoginID = "0";//操作员标识
        /// <summary>
        /// Amounts are kept as preformatted strings and printed as given, so no arithmetic is done
        /// on them here.
        /// </summary>
        public string Pay = "0.00";//应付款
        public string RealPay = "0.00";//实付款
        public string Givesmall = "0.00";//找零款
        public string PayWay = "现金";//支付方式
        public string SumFraction = "0.00";//总积分
        public string Address = "";//所在区域
        public string Telephone = "";//所在区域联系电话
        /// <summary>
        /// Root1 to Root3 all start with the same closing line, and each can be replaced
        /// separately.
        /// </summary>
        public string Root1 = "谢谢惠顾！祝您健康！";//最后一行打印语句
        public string Root2 = "谢谢惠顾！祝您健康！";//最后一行打印语句
        public string Root3 = "谢谢惠顾！祝您健康！";//最后一行打印语句
        /// <summary>
        /// Number of blank lines fed after the slip; the default is 3.
        /// </summary>
        public int PosEndBlank = 3;//打印单据结尾空行数
        public string Fraction = "0.00";//本次积分
        public string MemberName = ""; // 会员姓名
        public string Favourable = "0.00";//本次优惠
    }
    /// <summary>
    /// 小票类型
    /// </summary>
    public enum MdcType
    {
        /// <summary>
        /// 西药
        /// </summary>
        Medicine,
        /// <summary>
        /// 中成药
        /// </summary>
        ChsMedicine,
        /// <summary>
        /// 共用
        /// </summary>
        Shared
    }
    /// <summary>
    /// 小票主要数据
    /// </summary>
    public class TicketData
    {
        /// <summary>
        /// 打印样式（0为基本样式）
        /// </summary>
        public int Style = 0;
        /// <summary>
        /// 消费记录单号
        /// </summary>
        public string ConsumptionID = "";
        /// <summary>
        /// 药品消费记录
        /// </summary>
        public DataGridView Data = null;
        /// <summary>
        /// 总积分
        /// </summary>
        public string Fraction = "0.00";
        /// <summary>
        /// 应付款
        /// </summary>
        public string Sum = "0.00";
    }
    /// <summary>
    /// Data for a shift-handover slip, printed by Print(WorkTicket) or PrintOverHand.
    /// </summary>
    public class WorkTicket
    {
        /// <summary>
        /// Unlike Ticket, the totals here are decimals, so they must be formatted when printed.
        /// </summary>
        public string Title = "交接单";
        /// <summary>
        /// Time is free text and is printed without parsing.
        /// </summary>
        public string Time = "";
        /// <summary>
        /// 上班收银员
        /// </summary>
        public string WorkOver = "";
        /// <summary>
        /// 下班收银员
        /// </summary>
        public string WorkHand = "";
        /// <summary>
        /// 收款总额
        /// </summary>
        public decimal Sum = 0;
        /// <summary>
        /// 支付方式金额 键-支付方式名称，值－收款总额
        /// </summary>
        public Dictionary<string, decimal> EndPay = new Dictionary<string, decimal>();
    }
}
