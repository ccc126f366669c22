namespace CalmeVik.BRIMETEC {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PermissionConst {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PermissionConst() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeVik.BRIMETEC.PermissionConst", typeof(PermissionConst).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   针对所有资源查找使用此强类型资源类的当前线程 CurrentUICulture 属性，
        ///   重写该属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 BaseInfo 的本地化字符串。
        /// </summary>
        internal static string BaseInfo {
            get {
                return ResourceManager.GetString("BaseInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 BaseInfo_Add 的本地化字符串。
        /// </summary>
        internal static string BaseInfo_Add {
            get {
                return ResourceManager.GetString("BaseInfo_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 BaseInfo_Delete 的本地化字符串。
        /// </summary>
        internal static string BaseInfo_Delete {
            get {
                return ResourceManager.GetString("BaseInfo_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 BaseInfo_Edit 的本地化字符串。
        /// </summary>
        internal static string BaseInfo_Edit {
            get {
                return ResourceManager.GetString("BaseInfo_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 BaseInfo_View 的本地化字符串。
        /// </summary>
        internal static string BaseInfo_View {
            get {
                return ResourceManager.GetString("BaseInfo_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CheckStorage 的本地化字符串。
        /// </summary>
        internal static string CheckStorage {
            get {
                return ResourceManager.GetString("CheckStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CheckStorage_Check 的本地化字符串。
        /// </summary>
        internal static string CheckStorage_Check {
            get {
                return ResourceManager.GetString("CheckStorage_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CheckStorage_Excel 的本地化字符串。
        /// </summary>
        internal static string CheckStorage_Excel {
            get {
                return ResourceManager.GetString("CheckStorage_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CheckStorage_Find 的本地化字符串。
        /// </summary>
        internal static string CheckStorage_Find {
            get {
                return ResourceManager.GetString("CheckStorage_Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage 的本地化字符串。
        /// </summary>
        internal static string InStorage {
            get {
                return ResourceManager.GetString("InStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Add 的本地化字符串。
        /// </summary>
        internal static string InStorage_Add {
            get {
                return ResourceManager.GetString("InStorage_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_CreateDB 的本地化字符串。
        /// </summary>
        internal static string InStorage_CreateDB {
            get {
                return ResourceManager.GetString("InStorage_CreateDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Delete 的本地化字符串。
        /// </summary>
        internal static string InStorage_Delete {
            get {
                return ResourceManager.GetString("InStorage_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Edit 的本地化字符串。
        /// </summary>
        internal static string InStorage_Edit {
            get {
                return ResourceManager.GetString("InStorage_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Excel 的本地化字符串。
        /// </summary>
        internal static string InStorage_Excel {
            get {
                return ResourceManager.GetString("InStorage_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Item 的本地化字符串。
        /// </summary>
        internal static string InStorage_Item {
            get {
                return ResourceManager.GetString("InStorage_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_Load 的本地化字符串。
        /// </summary>
        internal static string InStorage_Load {
            get {
                return ResourceManager.GetString("InStorage_Load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InStorage_View 的本地化字符串。
        /// </summary>
        internal static string InStorage_View {
            get {
                return ResourceManager.GetString("InStorage_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan 的本地化字符串。
        /// </summary>
        internal static string InterPlan {
            get {
                return ResourceManager.GetString("InterPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Add 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Add {
            get {
                return ResourceManager.GetString("InterPlan_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Delete 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Delete {
            get {
                return ResourceManager.GetString("InterPlan_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Edit 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Edit {
            get {
                return ResourceManager.GetString("InterPlan_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Excel 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Excel {
            get {
                return ResourceManager.GetString("InterPlan_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Report 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Report {
            get {
                return ResourceManager.GetString("InterPlan_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_Sys 的本地化字符串。
        /// </summary>
        internal static string InterPlan_Sys {
            get {
                return ResourceManager.GetString("InterPlan_Sys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 InterPlan_View 的本地化字符串。
        /// </summary>
        internal static string InterPlan_View {
            get {
                return ResourceManager.GetString("InterPlan_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Maintenance 的本地化字符串。
        /// </summary>
        internal static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom 的本地化字符串。
        /// </summary>
        internal static string MdcRoom {
            get {
                return ResourceManager.GetString("MdcRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_Add 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_Add {
            get {
                return ResourceManager.GetString("MdcRoom_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_Delete 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_Delete {
            get {
                return ResourceManager.GetString("MdcRoom_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_Edit 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_Edit {
            get {
                return ResourceManager.GetString("MdcRoom_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_Excel 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_Excel {
            get {
                return ResourceManager.GetString("MdcRoom_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_Report 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_Report {
            get {
                return ResourceManager.GetString("MdcRoom_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MdcRoom_View 的本地化字符串。
        /// </summary>
        internal static string MdcRoom_View {
            get {
                return ResourceManager.GetString("MdcRoom_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member 的本地化字符串。
        /// </summary>
        internal static string Member {
            get {
                return ResourceManager.GetString("Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Delete 的本地化字符串。
        /// </summary>
        internal static string Member_Delete {
            get {
                return ResourceManager.GetString("Member_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Edit 的本地化字符串。
        /// </summary>
        internal static string Member_Edit {
            get {
                return ResourceManager.GetString("Member_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Effective 的本地化字符串。
        /// </summary>
        internal static string Member_Effective {
            get {
                return ResourceManager.GetString("Member_Effective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Fill 的本地化字符串。
        /// </summary>
        internal static string Member_Fill {
            get {
                return ResourceManager.GetString("Member_Fill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Login 的本地化字符串。
        /// </summary>
        internal static string Member_Login {
            get {
                return ResourceManager.GetString("Member_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Logout 的本地化字符串。
        /// </summary>
        internal static string Member_Logout {
            get {
                return ResourceManager.GetString("Member_Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_Lost 的本地化字符串。
        /// </summary>
        internal static string Member_Lost {
            get {
                return ResourceManager.GetString("Member_Lost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_ReturnMoney 的本地化字符串。
        /// </summary>
        internal static string Member_ReturnMoney {
            get {
                return ResourceManager.GetString("Member_ReturnMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Member_View 的本地化字符串。
        /// </summary>
        internal static string Member_View {
            get {
                return ResourceManager.GetString("Member_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OutStorage 的本地化字符串。
        /// </summary>
        internal static string OutStorage {
            get {
                return ResourceManager.GetString("OutStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OutStorage_Find 的本地化字符串。
        /// </summary>
        internal static string OutStorage_Find {
            get {
                return ResourceManager.GetString("OutStorage_Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OutStorage_Out 的本地化字符串。
        /// </summary>
        internal static string OutStorage_Out {
            get {
                return ResourceManager.GetString("OutStorage_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Report 的本地化字符串。
        /// </summary>
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Report_Common 的本地化字符串。
        /// </summary>
        internal static string Report_Common {
            get {
                return ResourceManager.GetString("Report_Common", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Report_GSP 的本地化字符串。
        /// </summary>
        internal static string Report_GSP {
            get {
                return ResourceManager.GetString("Report_GSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Report_Hospital 的本地化字符串。
        /// </summary>
        internal static string Report_Hospital {
            get {
                return ResourceManager.GetString("Report_Hospital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Report_View 的本地化字符串。
        /// </summary>
        internal static string Report_View {
            get {
                return ResourceManager.GetString("Report_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SellOut 的本地化字符串。
        /// </summary>
        internal static string SellOut {
            get {
                return ResourceManager.GetString("SellOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SellOut_Return 的本地化字符串。
        /// </summary>
        internal static string SellOut_Return {
            get {
                return ResourceManager.GetString("SellOut_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage 的本地化字符串。
        /// </summary>
        internal static string SysManage {
            get {
                return ResourceManager.GetString("SysManage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_Adjust 的本地化字符串。
        /// </summary>
        internal static string SysManage_Adjust {
            get {
                return ResourceManager.GetString("SysManage_Adjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_BackUp 的本地化字符串。
        /// </summary>
        internal static string SysManage_BackUp {
            get {
                return ResourceManager.GetString("SysManage_BackUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_Clear 的本地化字符串。
        /// </summary>
        internal static string SysManage_Clear {
            get {
                return ResourceManager.GetString("SysManage_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_Init 的本地化字符串。
        /// </summary>
        internal static string SysManage_Init {
            get {
                return ResourceManager.GetString("SysManage_Init", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_Optimize 的本地化字符串。
        /// </summary>
        internal static string SysManage_Optimize {
            get {
                return ResourceManager.GetString("SysManage_Optimize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SysManage_Restore 的本地化字符串。
        /// </summary>
        internal static string SysManage_Restore {
            get {
                return ResourceManager.GetString("SysManage_Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Take 的本地化字符串。
        /// </summary>
        internal static string Take {
            get {
                return ResourceManager.GetString("Take", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 TakeMdc 的本地化字符串。
        /// </summary>
        internal static string TakeMdc {
            get {
                return ResourceManager.GetString("TakeMdc", resourceCulture);
            }
        }
    }
}
