namespace CalmeVik.BRIMETEC.Windows.Member {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeVik.BRIMETEC.Windows.Member.PermissionConst", typeof(PermissionConst).Assembly);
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
        ///   查找类似 Member_ToExcel 的本地化字符串。
        /// </summary>
        internal static string Member_ToExcel {
            get {
                return ResourceManager.GetString("Member_ToExcel", resourceCulture);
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
    }
}
