namespace CalmeVik.BRIMETEC.Windows.POS {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PermissionConst {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PermissionConst() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeVik.BRIMETEC.Windows.POS.PermissionConst", typeof(PermissionConst).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 1401 的本地化字符串。
        /// </summary>
        internal static string SellOut_Return {
            get {
                return ResourceManager.GetString("SellOut_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1402 的本地化字符串。
        /// </summary>
        internal static string Sell_Find {
            get {
                return ResourceManager.GetString("Sell_Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1403 的本地化字符串。
        /// </summary>
        internal static string Sell_EditPrice {
            get {
                return ResourceManager.GetString("Sell_EditPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1404 的本地化字符串。
        /// </summary>
        internal static string Sell_EditFraction {
            get {
                return ResourceManager.GetString("Sell_EditFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1405 的本地化字符串。
        /// </summary>
        internal static string Sell_Scarps {
            get {
                return ResourceManager.GetString("Sell_Scarps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1406 的本地化字符串。
        /// </summary>
        internal static string Sell_Discount {
            get {
                return ResourceManager.GetString("Sell_Discount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0204 的本地化字符串。
        /// </summary>
        internal static string Member_Effective {
            get {
                return ResourceManager.GetString("Member_Effective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0205 的本地化字符串。
        /// </summary>
        internal static string Member_Fill {
            get {
                return ResourceManager.GetString("Member_Fill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0206 的本地化字符串。
        /// </summary>
        internal static string Member_Login {
            get {
                return ResourceManager.GetString("Member_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0207 的本地化字符串。
        /// </summary>
        internal static string Member_Logout {
            get {
                return ResourceManager.GetString("Member_Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0208 的本地化字符串。
        /// </summary>
        internal static string Member_Lost {
            get {
                return ResourceManager.GetString("Member_Lost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 0209 的本地化字符串。
        /// </summary>
        internal static string Member_ReturnMoney {
            get {
                return ResourceManager.GetString("Member_ReturnMoney", resourceCulture);
            }
        }
    }
}
