namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "Camera", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Camera : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CameraTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDomeCameraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LiveChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LiveProfileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogicalCameraNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Guid> RecorderIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteConnectionStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VideoInputNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraType {
            get {
                return this.CameraTypeField;
            }
            set {
                if ((this.CameraTypeField.Equals(value) != true)) {
                    this.CameraTypeField = value;
                    this.RaisePropertyChanged("CameraType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionString {
            get {
                return this.ConnectionStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionStringField, value) != true)) {
                    this.ConnectionStringField = value;
                    this.RaisePropertyChanged("ConnectionString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDomeCamera {
            get {
                return this.IsDomeCameraField;
            }
            set {
                if ((this.IsDomeCameraField.Equals(value) != true)) {
                    this.IsDomeCameraField = value;
                    this.RaisePropertyChanged("IsDomeCamera");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LiveChannel {
            get {
                return this.LiveChannelField;
            }
            set {
                if ((this.LiveChannelField.Equals(value) != true)) {
                    this.LiveChannelField = value;
                    this.RaisePropertyChanged("LiveChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiveProfile {
            get {
                return this.LiveProfileField;
            }
            set {
                if ((object.ReferenceEquals(this.LiveProfileField, value) != true)) {
                    this.LiveProfileField = value;
                    this.RaisePropertyChanged("LiveProfile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LogicalCameraNumber {
            get {
                return this.LogicalCameraNumberField;
            }
            set {
                if ((this.LogicalCameraNumberField.Equals(value) != true)) {
                    this.LogicalCameraNumberField = value;
                    this.RaisePropertyChanged("LogicalCameraNumber");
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
        public System.Collections.Generic.List<System.Guid> RecorderIds {
            get {
                return this.RecorderIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.RecorderIdsField, value) != true)) {
                    this.RecorderIdsField = value;
                    this.RaisePropertyChanged("RecorderIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteConnectionString {
            get {
                return this.RemoteConnectionStringField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteConnectionStringField, value) != true)) {
                    this.RemoteConnectionStringField = value;
                    this.RaisePropertyChanged("RemoteConnectionString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VideoInputNumber {
            get {
                return this.VideoInputNumberField;
            }
            set {
                if ((this.VideoInputNumberField.Equals(value) != true)) {
                    this.VideoInputNumberField = value;
                    this.RaisePropertyChanged("VideoInputNumber");
                }
            }
        }
    }
}
