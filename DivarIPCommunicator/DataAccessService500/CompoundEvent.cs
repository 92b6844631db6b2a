namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompoundEvent", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class CompoundEvent : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<CompoundEventCondition> CompoundEventConditionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LogicalOperation LogicalOperationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CompoundEventCondition> CompoundEventConditions {
            get {
                return this.CompoundEventConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.CompoundEventConditionsField, value) != true)) {
                    this.CompoundEventConditionsField = value;
                    this.RaisePropertyChanged("CompoundEventConditions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogicalOperation LogicalOperation {
            get {
                return this.LogicalOperationField;
            }
            set {
                if ((this.LogicalOperationField.Equals(value) != true)) {
                    this.LogicalOperationField = value;
                    this.RaisePropertyChanged("LogicalOperation");
                }
            }
        }
    }
}
