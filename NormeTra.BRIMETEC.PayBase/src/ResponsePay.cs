using System;

namespace NormeTra.BRIMETEC.PayBase
{
    /// <summary>
    /// 签名类封装医保接口相应的结果
    /// （目前HIS方只有支付和退款接口的处理返回）
    /// </summary>
    public class ResponsePay
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public int State;
        /// <summary>
        /// 返回的关键数据
        /// </summary>
        public String KeyData;
        /// <summary>
        /// 返回的客户信息（成功则返回成功信息，失败则返回失败原因）
        /// </summary>
        public String Message;

        /// <summary>
        /// Holds the cardholder details that go with this result; a step that reads no card leaves
        /// it at its defaults.
        /// </summary>
        public MedicareCardInfo CardInfo;

        public ResponsePay()
        {
            // State starts at -1, so a step that never sets it reads as not succeeded rather than
            // as a success code.
            State = -1;
            // KeyData starts empty rather than null, so callers can read it without a null check.
            KeyData = "";
            // This default message stays if an adapter returns the response without handling the
            // step.
            Message = "未做操作";
            // CardInfo is never null on a new response, even when no card was read.
            CardInfo = new MedicareCardInfo();
        }
    }
    /// <summary>
    /// 读卡返回的信息
    /// </summary>
    public class MedicareCardInfo
    {
        /// <summary>
        /// 事件类型：默认0代表刷卡，
        /// 1代表IC卡插入，2代表IC卡拔出
        /// </summary>
        public int EventType;
        /// <summary>
        /// 医保卡号
        /// </summary>
        public String CardID;
        /// <summary>
        /// 姓名
        /// </summary>
        public String Name;
        /// <summary>
        /// 性别
        /// </summary>
        public String Sex;
        /// <summary>
        /// 年龄
        /// </summary>
        public String Age;
        /// <summary>
        /// 身份证号
        /// </summary>
        public String PersonID;
        /// <summary>
        /// 名族
        /// </summary>
        public String Nation;
        /// <summary>
        /// 住址
        /// </summary>
        public String Address;
        /// <summary>
        /// 医保卡人员类别
        /// </summary>
        public String PayName;
        /// <summary>
        /// 医保卡人员账户
        /// </summary>
        public String CardAccount;

        /// <summary>
        /// 就诊号
        /// </summary>
        public String MedicalNoParameter { get; set; }

        /// <summary>
        /// 科室代码
        /// </summary>
        public String SubjectNoParameter { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        public String SubjectNameParameter { get; set; }

        /// <summary>
        /// 医生代码
        /// </summary>
        public String DoctorNoParameter { get; set; }

        /// <summary>
        /// 医生名称
        /// </summary>
        public String DoctorNameParameter { get; set; }


        /// <summary>
        /// Only the five visit parameters start empty; the card fields and both item arrays stay
        /// null until an adapter fills them.
        /// </summary>
        public MedicareCardInfo()
        {
            MedicalNoParameter = "";
            SubjectNoParameter = "";
            SubjectNameParameter = "";
            DoctorNameParameter = "";
            DoctorNoParameter = "";
        }

        /// <summary>
        /// 支付项目名称列表
        /// </summary>
        public String[] CardPayItems;
        /// <summary>
        /// 自费支付项目名称列表
        /// </summary>
        public String[] CardCashPayItems;
    }
}
