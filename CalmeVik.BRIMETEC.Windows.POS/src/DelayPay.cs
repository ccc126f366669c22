using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 挂单：暂存的一张未结帐单据
    /// </summary>
    public class DelayPay
    {
        public string Name = "";
        public bool IsMember = false;
        public string Identfy = "";
        public string Time = "";
        public string Doctor = "";
        public string PatientID = "";
        public string State = "";
        public string PayWay = "";
        public DataGridView DataMdc = new DataGridView();
        public DataGridView DataMdcChs = new DataGridView();
        public DataGridView DataFeesInfo = new DataGridView();
    }
}
