namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "SmsProvider", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class SmsProvider : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ComPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SmsDataFormat DataFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DialStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SmsProtocol ProtocolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SmsProviderKind ProviderKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnicodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ComPort {
            get {
                return this.ComPortField;
            }
            set {
                if ((this.ComPortField.Equals(value) != true)) {
                    this.ComPortField = value;
                    this.RaisePropertyChanged("ComPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmsDataFormat DataFormat {
            get {
                return this.DataFormatField;
            }
            set {
                if ((this.DataFormatField.Equals(value) != true)) {
                    this.DataFormatField = value;
                    this.RaisePropertyChanged("DataFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DialString {
            get {
                return this.DialStringField;
            }
            set {
                if ((object.ReferenceEquals(this.DialStringField, value) != true)) {
                    this.DialStringField = value;
                    this.RaisePropertyChanged("DialString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmsProtocol Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                if ((this.ProtocolField.Equals(value) != true)) {
                    this.ProtocolField = value;
                    this.RaisePropertyChanged("Protocol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmsProviderKind ProviderKind {
            get {
                return this.ProviderKindField;
            }
            set {
                if ((this.ProviderKindField.Equals(value) != true)) {
                    this.ProviderKindField = value;
                    this.RaisePropertyChanged("ProviderKind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Speed {
            get {
                return this.SpeedField;
            }
            set {
                if ((this.SpeedField.Equals(value) != true)) {
                    this.SpeedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Unicode {
            get {
                return this.UnicodeField;
            }
            set {
                if ((this.UnicodeField.Equals(value) != true)) {
                    this.UnicodeField = value;
                    this.RaisePropertyChanged("Unicode");
                }
            }
        }
    }
}
