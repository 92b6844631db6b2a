namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "MonitorChannel", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MonitorChannel : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChannelNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogicalNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChannelNumber {
            get {
                return this.ChannelNumberField;
            }
            set {
                if ((this.ChannelNumberField.Equals(value) != true)) {
                    this.ChannelNumberField = value;
                    this.RaisePropertyChanged("ChannelNumber");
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
    }
}
