using System.IO.Ports;

namespace CalmeVik.BRIMETEC.Windows.POS.Print
{
    /// <summary>
    /// 客显（串口顾客显示屏），ESC Q A 显示数字，ESC s 选择指示灯（1 单价 2 总计），CLR 清屏
    /// </summary>
    public static class SerialPortOutput
    {
        public static string PortName = "COM1";
        private static SerialPort port;

        public static void Init()
        {
            if (port != null && port.IsOpen) port.Close();
            port = new SerialPort(PortName, 2400, Parity.None, 8, StopBits.One);
            port.Open();
            Clear();
        }

        /// <summary>
        /// 显示单价
        /// </summary>
        public static void UnitPrice(string price)
        {
            Show("1", price);
        }

        /// <summary>
        /// 显示总计
        /// </summary>
        public static void Sum(string sum)
        {
            Show("2", sum);
        }

        public static void Clear()
        {
            Write("\x0C");
        }

        /// <summary>
        /// 关闭显示（全部熄灭）
        /// </summary>
        public static void AllBlack()
        {
            Show("0", "");
            if (port != null) port.Close();
        }

        private static void Show(string light, string text)
        {
            Write("\x1Bs" + light + "\x1BQA" + text + "\r");
        }

        private static void Write(string data)
        {
            if (port != null && port.IsOpen) port.Write(data);
        }
    }
}
