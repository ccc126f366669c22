using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeTra.BRIMETEC.PayBase
{
    /// <summary>
    /// Base for card payment adapters. Every overridable step returns a fresh ResponsePay with
    /// State -1 until a subclass overrides it.
    /// </summary>
    public abstract class IPay
    {
        /// <summary>
        /// 支付方式名称常量,在配置支付方式时，必须指明这个类型
        /// </summary>
        public const string PayNameSet = "医保卡";

        /// <summary>
        /// 用于默认的对象拷贝处理,包含数据库连接
        /// </summary>
        public static string ConnectionStringLocalTransaction = "";

        /// <summary>
        /// HIS的版本
        /// </summary>
        public static string HisVersion = "";

        /// <summary>
        /// HIS的支付代码
        /// </summary>
        public static string PayCode = "";

        /// <summary>
        /// 当前用户登录名
        /// </summary>
        public static string CurrentLoginName = "";

        /// <summary>
        /// 医保是否支持全额退款接口
        /// </summary>
        public bool IsAllowReturn = false;

        /// <summary>
        /// HIS系统所有支付方式，存在于代理接口程序静态区
        /// </summary>
        public static Dictionary<string, string> SystemPayWay = new Dictionary<string, string>();

        /// <summary>
        /// 支付方式名称，用于代理接口内部区分是哪个支付方式，必须与数据库中"支付方式设置"中设定的方法一致
        /// </summary>
        public string PayName = "";

        /// <summary>
        /// Override to report the adapter's own version; the base value is a fixed string.
        /// </summary>
        public virtual string ProxyDllVersion
        {
            get
            {
                return "重庆_东软|1.0";
            }
        }


        /// <summary>
        /// 加载发布到HIS服务器的所有支付方式列表.
        /// </summary>
        /// <param name="payWayList"> </param>
        public void SetSystemPayWay(Dictionary<string, string> payWayList)
        {
            // Replaces the shared static dictionary for every adapter instance, not just this one.
            // The list is stored by reference, not copied.
            SystemPayWay = payWayList;
        }


        /// <summary>
        /// 设置支付方式代码
        /// </summary>
        /// <param name="payCode"> </param>
        public void SetPayWayCode(string payCode)
        {
            // PayCode is static, so the last call on any instance sets the code seen by all of
            // them.
            PayCode = payCode;
        }

        /// <summary>
        /// 是否只支持全额退款
        /// 默认：true;暂时没用，全能支付全额退款
        /// </summary>
        public bool IsSupportAllReturn = true;

        /// <summary>
        /// Protected so only subclasses can create an instance.
        /// </summary>
        protected IPay()
        {
        }

        /// <summary>
        /// 设置数据库访问连接
        /// </summary>
        /// <param name="strConn"> </param>
        public void SetConnectionString(string strConn)
        {
            // Also static: the connection string applies to every adapter in the process.
            ConnectionStringLocalTransaction = strConn;
        }


        #region 代理内部事件外部引用过程



        /// <summary>
        /// 事件名:读卡事件
        /// </summary>
        /// <param name="cardInfo">读卡信息结构体</param>
        public delegate void ReadCardInfoHandle(MedicareCardInfo cardInfo);

        /// <summary>
        /// Raised through ActiveReadCardInfo when a subclass reads a card.
        /// </summary>
        public event ReadCardInfoHandle ReadCardInfoEvent;

        protected void ActiveReadCardInfo(MedicareCardInfo cardInfo)
        {
            // With no subscribers the read is silently dropped and raises no exception.
            if (ReadCardInfoEvent != null)
            {
                ReadCardInfoEvent(cardInfo);
            }
        }

        #endregion

        #region 界面



        /// <summary>
        /// 得到医保控件相关的菜单列表
        /// </summary>
        /// <returns></returns>
        public virtual ToolStripMenuItem CardMenus()
        {
            // Null means the adapter adds no menu; callers must check for it.
            return null;
        }

        /// <summary>
        /// 医保人员基本信息Tab
        /// </summary>
        public virtual TabControl CardTabControl
        {
            get
            {
                // Each get builds a new, empty TabControl, so two reads never return the same
                // control.
                return new TabControl();
            }

        }

        /// <summary>
        /// 清除医保人员基本信息Tab
        /// </summary>
        public virtual void CardTabInfoClear()
        {

        }

        #endregion
        #region  通用处理过程

        /// <summary>
        /// 接口应用开始运行事件（完成一些注册工作）
        /// </summary>
        /// <param name="userName">当前用户登录名</param>
        /// <param name="userID">当前用户ID</param>
        /// <returns></returns>
        public virtual ResponsePay Application_Start(string userName, int userID)
        {
            // Start, End and Init all return an unset response (State -1) unless overridden.
            return new ResponsePay();
        }

        /// <summary>
        /// 接口应用结束运行事件
        /// </summary>
        /// <param name="userName">当前用户登录名</param>
        /// <param name="userID">当前用户ID</param>
        /// <returns></returns>
        public virtual ResponsePay Application_End(string userName, int userID)
        {
            return new ResponsePay();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public virtual ResponsePay Init(string hisVersion)
        {
            return new ResponsePay();
        }

        #endregion
        #region 签名过程

        /// <summary>
        /// 读卡处理过程，插入IC卡后，带出医保卡信息
        /// 双方业务流程：
        /// 需要考虑的问题：
        ///     提前注册确定这个方法提供方
        ///     注销时自动加载回原来的HIS中的方法（未知）
        /// 1、实体类：读卡返回信息
        ///     MedicalCarfInfo：读卡返回的信息
        /// 2、方法组（6）：插卡通知,带出医保卡基本信息
        ///                         人员基本信息
        ///                         选择的费用项目信息
        ///                         自费费用项目信息
        ///                         返回插卡的信息
        /// </summary>
        /// <returns></returns>
        public virtual ResponsePay GetCardPersonInfoXml()
        {
            return new ResponsePay();
        }

        /// <summary>
        /// 医保支付处理
        /// 1、实体类：ticket支付信息体；ticket支付返回信息体
        /// 2、方法组（2）：医保支付/ 医保支付结果保存
        ///  解释：三步支付流程仅仅是有医保卡支付情况下的操作，
        ///     其中包含了签名验证，再就是支付的过程
        /// </summary>
        /// <param name="ticketXML">医保费用处理基本信息</param>
        /// <returns></returns>
        public virtual ResponsePay Paying(string ticketXML)
        {
            return new ResponsePay();
        }

        /// <summary>
        /// 交易退款（一次全部退款）
        /// 1、实体类：无
        /// 2、方法组（3）：医保退款/ 医保支付结果保存/认证结果验证
        /// 3、辅助过程：
        /// 解释：退款支付仅仅是由医保卡支付部分处理，
        ///       双方的支付是2步：退款处理/退款处理结果保存
        /// </summary>
        /// <param name="ticket">待退款的医保支付票据</param>
        /// <returns></returns>
        public virtual ResponsePay Return(string ticket)
        {
            return new ResponsePay();
        }

        #endregion

        /// <summary>
        /// 对象使用完后，必须调用该过程，释放资源
        /// </summary>
        public virtual void Dispose()
        {

        }

        #region 辅助

        /// <summary>
        /// 封装函数：
        ///     返回PayResponse的值
        /// </summary>
        /// <param name="state">操作状态</param>
        /// <param name="keyData">关键数据：如ticke</param>
        /// <param name="message">返回的信息</param>
        /// <returns></returns>
        public ResponsePay ResponsePayed(int state, string keyData, string message)
        {
            // CardInfo keeps the defaults from the constructor; only state, key data and message
            // are set here.
            ResponsePay res = new ResponsePay();
            res.State = state;
            res.KeyData = keyData;
            res.Message = message;
            return res;
        }

        #endregion
    }
}
