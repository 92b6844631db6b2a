namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "SiteAccessInfo", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class SiteAccessInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteUserGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] RemoteUserGroupPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SiteInfoIdField;
        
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
        public string RemoteUserGroupName {
            get {
                return this.RemoteUserGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteUserGroupNameField, value) != true)) {
                    this.RemoteUserGroupNameField = value;
                    this.RaisePropertyChanged("RemoteUserGroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RemoteUserGroupPassword {
            get {
                return this.RemoteUserGroupPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteUserGroupPasswordField, value) != true)) {
                    this.RemoteUserGroupPasswordField = value;
                    this.RaisePropertyChanged("RemoteUserGroupPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SiteInfoId {
            get {
                return this.SiteInfoIdField;
            }
            set {
                if ((this.SiteInfoIdField.Equals(value) != true)) {
                    this.SiteInfoIdField = value;
                    this.RaisePropertyChanged("SiteInfoId");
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
