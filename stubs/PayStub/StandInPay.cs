// Stands in for a payment plug-in (IPay): a card/billing provider's adapter. It reaches no provider and answers
// every payment and refund as not paid, so the POS leaves the bill open.
using NormeTra.BRIMETEC.PayBase;

namespace PayStub
{
    public class StandInPay : IPay
    {
        public StandInPay()
        {
            PayName = "银行卡";
            IsAllowReturn = true;
        }

        public override string ProxyDllVersion
        {
            get { return "stand-in|1.0"; }
        }

        public override ResponsePay Init(string hisVersion)
        {
            return ResponsePayed(0, "", "");
        }

        public override ResponsePay Paying(string ticketXML)
        {
            return ResponsePayed(1, "", "支付平台未连接，未支付。");
        }

        public override ResponsePay Return(string ticket)
        {
            return ResponsePayed(1, "", "支付平台未连接，未退款。");
        }
    }
}
