namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "Sequence", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Sequence : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogicalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<SequenceStep> StepsField;
        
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
        public System.Collections.Generic.List<SequenceStep> Steps {
            get {
                return this.StepsField;
            }
            set {
                if ((object.ReferenceEquals(this.StepsField, value) != true)) {
                    this.StepsField = value;
                    this.RaisePropertyChanged("Steps");
                }
            }
        }
    }
}
