namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "AllegiantMatrix", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class AllegiantMatrix : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Guid> CameraIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Guid> MonitorIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> CameraIds {
            get {
                return this.CameraIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraIdsField, value) != true)) {
                    this.CameraIdsField = value;
                    this.RaisePropertyChanged("CameraIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> MonitorIds {
            get {
                return this.MonitorIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.MonitorIdsField, value) != true)) {
                    this.MonitorIdsField = value;
                    this.RaisePropertyChanged("MonitorIds");
                }
            }
        }
    }
}
