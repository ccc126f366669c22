#pragma warning disable 1591

namespace NormeTra.MIRIVEX.MedicineCloud.MedicineService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Credentials : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string accountIDField;
        
        private string pINField;
        
        private string passwordField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
                this.RaisePropertyChanged("AccountID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PIN {
            get {
                return this.pINField;
            }
            set {
                this.pINField = value;
                this.RaisePropertyChanged("PIN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Find", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FindRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string barCodeOrLicenseTitle;
        
        public FindRequest() {
        }
        
        public FindRequest(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, string barCodeOrLicenseTitle) {
            this.Credentials = Credentials;
            this.barCodeOrLicenseTitle = barCodeOrLicenseTitle;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FindResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string FindResult;
        
        public FindResponse() {
        }
        
        public FindResponse(string FindResult) {
            this.FindResult = FindResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMdcChs", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMdcChsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int lastNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int pageSize;
        
        public GetMdcChsRequest() {
        }
        
        public GetMdcChsRequest(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, int lastNo, int pageSize) {
            this.Credentials = Credentials;
            this.lastNo = lastNo;
            this.pageSize = pageSize;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMdcChsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMdcChsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetMdcChsResult;
        
        public GetMdcChsResponse() {
        }
        
        public GetMdcChsResponse(string GetMdcChsResult) {
            this.GetMdcChsResult = GetMdcChsResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Insert", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string barCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string supervisionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string name;
        

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public string standards;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public string drugForm;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 6)]
        public string licenseTitle;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 7)]
        public string productionFactory;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 8)]
        public string unit;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 9)]
        public string YBLSH;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 10)]
        public string useWay;
        
        public InsertRequest() {
        }
        
        public InsertRequest(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, string id, string barCode, string supervisionCode, string name, string standards, string drugForm, string licenseTitle, string productionFactory, string unit, string YBLSH, string useWay) {
            this.Credentials = Credentials;
            this.id = id;
            this.barCode = barCode;
            this.supervisionCode = supervisionCode;
            this.name = name;
            this.standards = standards;
            this.drugForm = drugForm;
            this.licenseTitle = licenseTitle;
            this.productionFactory = productionFactory;
            this.unit = unit;
            this.YBLSH = YBLSH;
            this.useWay = useWay;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int InsertResult;
        
        public InsertResponse() {
        }
        
        public InsertResponse(int InsertResult) {
            this.InsertResult = InsertResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MedicineService.MedicineServiceSoap")]
    public interface MedicineServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Find", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindResponse Find(NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMdcChs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsResponse GetMdcChs(NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Insert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertResponse Insert(NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MedicineServiceSoapClient : System.ServiceModel.ClientBase<NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap>, NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap {
        
        /// <remarks/>
        public MedicineServiceSoapClient() {
        }
        
        /// <remarks/>
        public MedicineServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public MedicineServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public MedicineServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public MedicineServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindResponse NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap.Find(NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindRequest request) {
            return base.Channel.Find(request);
        }
        
        public string Find(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, string barCodeOrLicenseTitle) {
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindRequest inValue = new NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindRequest();
            inValue.Credentials = Credentials;
            inValue.barCodeOrLicenseTitle = barCodeOrLicenseTitle;
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.FindResponse retVal = ((NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap)(this)).Find(inValue);
            return retVal.FindResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsResponse NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap.GetMdcChs(NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsRequest request) {
            return base.Channel.GetMdcChs(request);
        }
        
        public string GetMdcChs(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, int lastNo, int pageSize) {
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsRequest inValue = new NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsRequest();
            inValue.Credentials = Credentials;
            inValue.lastNo = lastNo;
            inValue.pageSize = pageSize;
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.GetMdcChsResponse retVal = ((NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap)(this)).GetMdcChs(inValue);
            return retVal.GetMdcChsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertResponse NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap.Insert(NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertRequest request) {
            return base.Channel.Insert(request);
        }
        
        public int Insert(NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials Credentials, string id, string barCode, string supervisionCode, string name, string standards, string drugForm, string licenseTitle, string productionFactory, string unit, string YBLSH, string useWay) {
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertRequest inValue = new NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertRequest();
            inValue.Credentials = Credentials;
            inValue.id = id;
            inValue.barCode = barCode;
            inValue.supervisionCode = supervisionCode;
            inValue.name = name;
            inValue.standards = standards;
            inValue.drugForm = drugForm;
            inValue.licenseTitle = licenseTitle;
            inValue.productionFactory = productionFactory;
            inValue.unit = unit;
            inValue.YBLSH = YBLSH;
            inValue.useWay = useWay;
            NormeTra.MIRIVEX.MedicineCloud.MedicineService.InsertResponse retVal = ((NormeTra.MIRIVEX.MedicineCloud.MedicineService.MedicineServiceSoap)(this)).Insert(inValue);
            return retVal.InsertResult;
        }
    }
}

#pragma warning restore 1591
