namespace Brarovo.UI.BraratroBizLicenseQueryController {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BraratroBizLicenseQueryResult", Namespace="Brarovo.Card.Presentation.DTO")]
    [System.SerializableAttribute()]
    public partial class BraratroBizLicenseQueryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseStatus StatusField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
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
}
namespace Brarovo.UI.BraratroBizLicenseQueryController {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BraratroBizLicenseQueryServiceClient : System.ServiceModel.ClientBase<Brarovo.UI.BraratroBizLicenseQueryController.IBraratroBizLicenseQueryService>, Brarovo.UI.BraratroBizLicenseQueryController.IBraratroBizLicenseQueryService {
        
        public BraratroBizLicenseQueryServiceClient() {
        }
        
        public BraratroBizLicenseQueryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BraratroBizLicenseQueryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BraratroBizLicenseQueryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BraratroBizLicenseQueryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult GetLicenseStatus(string hwId, System.Guid licenseId, string companyName) {
            return base.Channel.GetLicenseStatus(hwId, licenseId, companyName);
        }
        
        public Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult CheckRestriction(string hwId, System.Guid licenseId, string companyName, string restrictionName, decimal restrictionValue) {
            return base.Channel.CheckRestriction(hwId, licenseId, companyName, restrictionName, restrictionValue);
        }
        
        public Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult GetDemoLicenseForUser(string login, string password, string hardwareId) {
            return base.Channel.GetDemoLicenseForUser(login, password, hardwareId);
        }
    }
}
