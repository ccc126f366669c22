namespace CalmeVik.BRIMETEC.Windows.StorageManage {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeVik.BRIMETEC.Windows.StorageManage.PermissionConst", typeof(PermissionConst).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentCulture 属性。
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
        
        internal static string BaseInfo {
            get {
                return ResourceManager.GetString("BaseInfo", resourceCulture);
            }
        }
        
        internal static string BaseInfo_Add {
            get {
                return ResourceManager.GetString("BaseInfo_Add", resourceCulture);
            }
        }
        
        internal static string BaseInfo_Delete {
            get {
                return ResourceManager.GetString("BaseInfo_Delete", resourceCulture);
            }
        }
        
        internal static string BaseInfo_Edit {
            get {
                return ResourceManager.GetString("BaseInfo_Edit", resourceCulture);
            }
        }
        
        internal static string BaseInfo_View {
            get {
                return ResourceManager.GetString("BaseInfo_View", resourceCulture);
            }
        }
        
        internal static string InStorage {
            get {
                return ResourceManager.GetString("InStorage", resourceCulture);
            }
        }
        
        internal static string InStorage_Add {
            get {
                return ResourceManager.GetString("InStorage_Add", resourceCulture);
            }
        }
        
        internal static string InStorage_Delete {
            get {
                return ResourceManager.GetString("InStorage_Delete", resourceCulture);
            }
        }
        
        internal static string InStorage_Edit {
            get {
                return ResourceManager.GetString("InStorage_Edit", resourceCulture);
            }
        }
        
        internal static string InStorage_Excel {
            get {
                return ResourceManager.GetString("InStorage_Excel", resourceCulture);
            }
        }
        
        internal static string InStorage_Find {
            get {
                return ResourceManager.GetString("InStorage_Find", resourceCulture);
            }
        }
        
        internal static string InStorage_Item {
            get {
                return ResourceManager.GetString("InStorage_Item", resourceCulture);
            }
        }
        
        internal static string InStorage_Load {
            get {
                return ResourceManager.GetString("InStorage_Load", resourceCulture);
            }
        }
        
        internal static string InStorage_View {
            get {
                return ResourceManager.GetString("InStorage_View", resourceCulture);
            }
        }
        
        internal static string InterPlan {
            get {
                return ResourceManager.GetString("InterPlan", resourceCulture);
            }
        }
        
        internal static string InterPlan_Add {
            get {
                return ResourceManager.GetString("InterPlan_Add", resourceCulture);
            }
        }
        
        internal static string InterPlan_Delete {
            get {
                return ResourceManager.GetString("InterPlan_Delete", resourceCulture);
            }
        }
        
        internal static string InterPlan_Edit {
            get {
                return ResourceManager.GetString("InterPlan_Edit", resourceCulture);
            }
        }
        
        internal static string InterPlan_Excel {
            get {
                return ResourceManager.GetString("InterPlan_Excel", resourceCulture);
            }
        }
        
        internal static string InterPlan_Find {
            get {
                return ResourceManager.GetString("InterPlan_Find", resourceCulture);
            }
        }
        
        internal static string InterPlan_Report {
            get {
                return ResourceManager.GetString("InterPlan_Report", resourceCulture);
            }
        }
        
        internal static string InterPlan_Sys {
            get {
                return ResourceManager.GetString("InterPlan_Sys", resourceCulture);
            }
        }
        
        internal static string InterPlan_View {
            get {
                return ResourceManager.GetString("InterPlan_View", resourceCulture);
            }
        }
        
        internal static string MdcRoom {
            get {
                return ResourceManager.GetString("MdcRoom", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Add {
            get {
                return ResourceManager.GetString("MdcRoom_Add", resourceCulture);
            }
        }
        
        internal static string MdcRoom_BatchMng {
            get {
                return ResourceManager.GetString("MdcRoom_BatchMng", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Check {
            get {
                return ResourceManager.GetString("MdcRoom_Check", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Delete {
            get {
                return ResourceManager.GetString("MdcRoom_Delete", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Edit {
            get {
                return ResourceManager.GetString("MdcRoom_Edit", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Excel {
            get {
                return ResourceManager.GetString("MdcRoom_Excel", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Find {
            get {
                return ResourceManager.GetString("MdcRoom_Find", resourceCulture);
            }
        }
        
        internal static string MdcRoom_InOutCard {
            get {
                return ResourceManager.GetString("MdcRoom_InOutCard", resourceCulture);
            }
        }
        
        internal static string MdcRoom_InPrice {
            get {
                return ResourceManager.GetString("MdcRoom_InPrice", resourceCulture);
            }
        }
        
        internal static string MdcRoom_InStgReport {
            get {
                return ResourceManager.GetString("MdcRoom_InStgReport", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Out {
            get {
                return ResourceManager.GetString("MdcRoom_Out", resourceCulture);
            }
        }
        
        internal static string MdcRoom_OutPrice {
            get {
                return ResourceManager.GetString("MdcRoom_OutPrice", resourceCulture);
            }
        }
        
        internal static string MdcRoom_PriceTag {
            get {
                return ResourceManager.GetString("MdcRoom_PriceTag", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Report {
            get {
                return ResourceManager.GetString("MdcRoom_Report", resourceCulture);
            }
        }
        
        internal static string MdcRoom_Scarps {
            get {
                return ResourceManager.GetString("MdcRoom_Scarps", resourceCulture);
            }
        }
        
        internal static string MdcRoom_View {
            get {
                return ResourceManager.GetString("MdcRoom_View", resourceCulture);
            }
        }
        
        internal static string Member {
            get {
                return ResourceManager.GetString("Member", resourceCulture);
            }
        }
        
        internal static string Member_Delete {
            get {
                return ResourceManager.GetString("Member_Delete", resourceCulture);
            }
        }
        
        internal static string Member_Edit {
            get {
                return ResourceManager.GetString("Member_Edit", resourceCulture);
            }
        }
        
        internal static string Member_Effective {
            get {
                return ResourceManager.GetString("Member_Effective", resourceCulture);
            }
        }
        
        internal static string Member_Fill {
            get {
                return ResourceManager.GetString("Member_Fill", resourceCulture);
            }
        }
        
        internal static string Member_Login {
            get {
                return ResourceManager.GetString("Member_Login", resourceCulture);
            }
        }
        
        internal static string Member_Logout {
            get {
                return ResourceManager.GetString("Member_Logout", resourceCulture);
            }
        }
        
        internal static string Member_Lost {
            get {
                return ResourceManager.GetString("Member_Lost", resourceCulture);
            }
        }
        
        internal static string Member_ReturnMoney {
            get {
                return ResourceManager.GetString("Member_ReturnMoney", resourceCulture);
            }
        }
        
        internal static string Member_View {
            get {
                return ResourceManager.GetString("Member_View", resourceCulture);
            }
        }
        
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        internal static string Report_View {
            get {
                return ResourceManager.GetString("Report_View", resourceCulture);
            }
        }
        
        internal static string Sell {
            get {
                return ResourceManager.GetString("Sell", resourceCulture);
            }
        }
        
        internal static string Sell_Find {
            get {
                return ResourceManager.GetString("Sell_Find", resourceCulture);
            }
        }
        
        internal static string SellOut {
            get {
                return ResourceManager.GetString("SellOut", resourceCulture);
            }
        }
        
        internal static string SellOut_Return {
            get {
                return ResourceManager.GetString("SellOut_Return", resourceCulture);
            }
        }
        
        internal static string SysManage {
            get {
                return ResourceManager.GetString("SysManage", resourceCulture);
            }
        }
        
        internal static string SysManage_Adjust {
            get {
                return ResourceManager.GetString("SysManage_Adjust", resourceCulture);
            }
        }
        
        internal static string SysManage_BackUp {
            get {
                return ResourceManager.GetString("SysManage_BackUp", resourceCulture);
            }
        }
        
        internal static string SysManage_Init {
            get {
                return ResourceManager.GetString("SysManage_Init", resourceCulture);
            }
        }
        
        internal static string SysManage_Optimize {
            get {
                return ResourceManager.GetString("SysManage_Optimize", resourceCulture);
            }
        }
        
        internal static string SysManage_Restore {
            get {
                return ResourceManager.GetString("SysManage_Restore", resourceCulture);
            }
        }
    }
}
