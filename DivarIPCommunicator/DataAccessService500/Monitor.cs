namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "Monitor", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Monitor : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Guid> ChannelIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Layout> LayoutsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogicalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MonitorNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> ChannelIds {
            get {
                return this.ChannelIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.ChannelIdsField, value) != true)) {
                    this.ChannelIdsField = value;
                    this.RaisePropertyChanged("ChannelIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Layout> Layouts {
            get {
                return this.LayoutsField;
            }
            set {
                if ((object.ReferenceEquals(this.LayoutsField, value) != true)) {
                    this.LayoutsField = value;
                    this.RaisePropertyChanged("Layouts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LogicalNumber {
            get {
                return this.LogicalNumberField;
            }
            set {
                if ((this.LogicalNumberField.Equals(value) != true)) {
                    this.LogicalNumberField = value;
                    this.RaisePropertyChanged("LogicalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MonitorNumber {
            get {
                return this.MonitorNumberField;
            }
            set {
                if ((this.MonitorNumberField.Equals(value) != true)) {
                    this.MonitorNumberField = value;
                    this.RaisePropertyChanged("MonitorNumber");
                }
            }
        }
    }
}
