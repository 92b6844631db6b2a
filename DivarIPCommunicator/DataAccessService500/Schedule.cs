namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "Schedule", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Schedule : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScheduleKind ScheduleKindField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduleKind ScheduleKind {
            get {
                return this.ScheduleKindField;
            }
            set {
                if ((this.ScheduleKindField.Equals(value) != true)) {
                    this.ScheduleKindField = value;
                    this.RaisePropertyChanged("ScheduleKind");
                }
            }
        }
    }
}
