namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "EmailProvider", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class EmailProvider : NetworkDevice {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthenticationKind AuthenticationKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConnectionTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AuthenticationKind AuthenticationKind {
            get {
                return this.AuthenticationKindField;
            }
            set {
                if ((this.AuthenticationKindField.Equals(value) != true)) {
                    this.AuthenticationKindField = value;
                    this.RaisePropertyChanged("AuthenticationKind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConnectionTimeout {
            get {
                return this.ConnectionTimeoutField;
            }
            set {
                if ((this.ConnectionTimeoutField.Equals(value) != true)) {
                    this.ConnectionTimeoutField = value;
                    this.RaisePropertyChanged("ConnectionTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderAddress {
            get {
                return this.SenderAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderAddressField, value) != true)) {
                    this.SenderAddressField = value;
                    this.RaisePropertyChanged("SenderAddress");
                }
            }
        }
    }
}
