using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;

namespace CalmeVik.BRIMETEC.Windows.POS.Print
{
    /// <summary>
    /// 小票打印机：按行排版，经 System.Drawing.Printing 打印
    /// </summary>
    public class POSPrinter : PrintTicketBase
    {
        /// <summary>
        /// 钱箱弹开指令 ESC p 0 25 250
        /// </summary>
        private static readonly byte[] CASHBOX_KICK = { 0x1B, 0x70, 0x00, 0x19, 0xFA };
        private string printerName;
        private List<string> lines = new List<string>();

        /// <param name="printerName">打印机名称，空为默认打印机</param>
        public POSPrinter(string printerName)
        {
            this.printerName = printerName;
        }

        public override void OpenCashBox(int boxType, string boxPort)
        {
            try
            {
                if (boxType == 1)
                {
                    // 网口钱箱：主机:端口
                    string[] address = boxPort.Split(':');
                    using (TcpClient client = new TcpClient(address[0], address.Length > 1 ? int.Parse(address[1]) : 9100))
                    {
                        client.GetStream().Write(CASHBOX_KICK, 0, CASHBOX_KICK.Length);
                    }
                }
                else if (boxPort.StartsWith("COM", StringComparison.OrdinalIgnoreCase) || boxPort.StartsWith("/dev/tty"))
                {
                    using (SerialPort port = new SerialPort(boxPort))
                    {
                        port.Open();
                        port.Write(CASHBOX_KICK, 0, CASHBOX_KICK.Length);
                    }
                }
                else
                {
                    // 接在打印机上的钱箱：向打印机端口写入指令
                    using (FileStream stream = new FileStream(boxPort, FileMode.Open, FileAccess.Write))
                    {
                        stream.Write(CASHBOX_KICK, 0, CASHBOX_KICK.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // 钱箱未连接：只作提示，不中断结帐
                MessageBox.Show("钱箱未能打开：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override void TestPrint(string txtPrint)
        {
            lines = new List<string>(txtPrint.Replace("\r", "").Split('\n'));
            NewDocument().Print();
        }

        /// <summary>
        /// 最后一次打印的内容
        /// </summary>
        public override string GetPrintTXT()
        {
            return string.Join(Environment.NewLine, lines.ToArray());
        }

        public override void Print(Ticket ticket)
        {
            TestPrint(ticket).Print();
        }

        public override PrintDocument TestPrint(Ticket ticket)
        {
            lines = new List<string>();
            if (ticket.Head.Length > 0) lines.Add(ticket.Head);
            lines.Add(ticket.Title);
            lines.Add("时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            lines.Add("收银员:" + ticket.LoginID);
            if (ticket.MemberName.Length > 0) lines.Add("顾客:" + ticket.MemberName);
            AddData(ticket.MdcData, "SellCount");
            AddData(ticket.MdcChsData, "SellCount");
            lines.Add("--------------------------------");
            lines.Add("应付:" + ticket.Pay + "  实付:" + ticket.RealPay);
            lines.Add("找零:" + ticket.Givesmall + "  " + ticket.PayWay);
            if (ticket.Fraction != "0" && ticket.Fraction != "0.00")
                lines.Add("本次积分:" + ticket.Fraction + "  总积分:" + ticket.SumFraction);
            if (ticket.Address.Length > 0) lines.Add(ticket.Address);
            if (ticket.Telephone.Length > 0) lines.Add(ticket.Telephone);
            lines.Add(ticket.Root1);
            for (int i = 0; i < ticket.PosEndBlank; i++) lines.Add("");
            return NewDocument();
        }

        private void AddData(TicketData data, string countColumn)
        {
            if (data == null || data.Data == null) return;
            lines.Add("单号:" + data.ConsumptionID);
            lines.Add("品名        数量   单价    金额");
            foreach (DataGridViewRow row in data.Data.Rows)
            {
                lines.Add(Convert.ToString(row.Cells["Name"].Value));
                lines.Add(string.Format("            {0,-6} {1,-7:0.00} {2:0.00}",
                    row.Cells[countColumn].Value, Convert.ToDecimal(row.Cells["OutPrice"].Value), Convert.ToDecimal(row.Cells["SUM"].Value)));
            }
            lines.Add("小计:" + data.Sum);
        }

        public override void Print(WorkTicket ticket)
        {
            PrintDocument document = new PrintDocument();
            if (printerName.Length > 0) document.PrinterSettings.PrinterName = printerName;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e) { PrintOverHand(sender, e, ticket); };
            document.Print();
        }

        public override void PrintOverHand(object sender, PrintPageEventArgs e, WorkTicket ticket)
        {
            lines = new List<string>();
            lines.Add(ticket.Title);
            lines.Add("时间:" + ticket.Time);
            lines.Add("交班:" + ticket.WorkOver);
            lines.Add("接班:" + ticket.WorkHand);
            foreach (KeyValuePair<string, decimal> pay in ticket.EndPay)
            {
                lines.Add(string.Format("{0}:{1:0.00}", pay.Key, pay.Value));
            }
            lines.Add(string.Format("合计:{0:0.00}", ticket.Sum));
            DrawLines(e);
        }

        private PrintDocument NewDocument()
        {
            PrintDocument document = new PrintDocument();
            if (printerName.Length > 0) document.PrinterSettings.PrinterName = printerName;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e) { DrawLines(e); };
            return document;
        }

        private void DrawLines(PrintPageEventArgs e)
        {
            using (Font font = new Font("宋体", 9f))
            {
                float y = 0;
                foreach (string line in lines)
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, 0, y);
                    y += font.GetHeight(e.Graphics);
                }
            }
            e.HasMorePages = false;
        }
    }
}
