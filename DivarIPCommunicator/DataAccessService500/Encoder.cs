namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "Encoder", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Encoder : NetworkDevice {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DteEncoderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EncoderFamilyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EncoderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxCountStreamsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<int, System.Guid> VsgCameraMappingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DteEncoderType {
            get {
                return this.DteEncoderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DteEncoderTypeField, value) != true)) {
                    this.DteEncoderTypeField = value;
                    this.RaisePropertyChanged("DteEncoderType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EncoderFamily {
            get {
                return this.EncoderFamilyField;
            }
            set {
                if ((this.EncoderFamilyField.Equals(value) != true)) {
                    this.EncoderFamilyField = value;
                    this.RaisePropertyChanged("EncoderFamily");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncoderType {
            get {
                return this.EncoderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.EncoderTypeField, value) != true)) {
                    this.EncoderTypeField = value;
                    this.RaisePropertyChanged("EncoderType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxCountStreams {
            get {
                return this.MaxCountStreamsField;
            }
            set {
                if ((this.MaxCountStreamsField.Equals(value) != true)) {
                    this.MaxCountStreamsField = value;
                    this.RaisePropertyChanged("MaxCountStreams");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgId {
            get {
                return this.ProgIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgIdField, value) != true)) {
                    this.ProgIdField = value;
                    this.RaisePropertyChanged("ProgId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, System.Guid> VsgCameraMapping {
            get {
                return this.VsgCameraMappingField;
            }
            set {
                if ((object.ReferenceEquals(this.VsgCameraMappingField, value) != true)) {
                    this.VsgCameraMappingField = value;
                    this.RaisePropertyChanged("VsgCameraMapping");
                }
            }
        }
    }
}
