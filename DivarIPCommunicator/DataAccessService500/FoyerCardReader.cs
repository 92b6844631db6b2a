namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "FoyerCardReader", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class FoyerCardReader : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ElectricDoorLockReleaseMode DefaultElectricDoorLockReleaseModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DoorIsReleasedForAuthorizedCardsScheduleIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid KeepDoorLockedScheduleIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid KeepDoorUnlockedScheduleIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleBasedControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkimmingProtectionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElectricDoorLockReleaseMode DefaultElectricDoorLockReleaseMode {
            get {
                return this.DefaultElectricDoorLockReleaseModeField;
            }
            set {
                if ((this.DefaultElectricDoorLockReleaseModeField.Equals(value) != true)) {
                    this.DefaultElectricDoorLockReleaseModeField = value;
                    this.RaisePropertyChanged("DefaultElectricDoorLockReleaseMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DoorIsReleasedForAuthorizedCardsScheduleId {
            get {
                return this.DoorIsReleasedForAuthorizedCardsScheduleIdField;
            }
            set {
                if ((this.DoorIsReleasedForAuthorizedCardsScheduleIdField.Equals(value) != true)) {
                    this.DoorIsReleasedForAuthorizedCardsScheduleIdField = value;
                    this.RaisePropertyChanged("DoorIsReleasedForAuthorizedCardsScheduleId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid KeepDoorLockedScheduleId {
            get {
                return this.KeepDoorLockedScheduleIdField;
            }
            set {
                if ((this.KeepDoorLockedScheduleIdField.Equals(value) != true)) {
                    this.KeepDoorLockedScheduleIdField = value;
                    this.RaisePropertyChanged("KeepDoorLockedScheduleId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid KeepDoorUnlockedScheduleId {
            get {
                return this.KeepDoorUnlockedScheduleIdField;
            }
            set {
                if ((this.KeepDoorUnlockedScheduleIdField.Equals(value) != true)) {
                    this.KeepDoorUnlockedScheduleIdField = value;
                    this.RaisePropertyChanged("KeepDoorUnlockedScheduleId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleBasedControl {
            get {
                return this.ScheduleBasedControlField;
            }
            set {
                if ((this.ScheduleBasedControlField.Equals(value) != true)) {
                    this.ScheduleBasedControlField = value;
                    this.RaisePropertyChanged("ScheduleBasedControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SkimmingProtection {
            get {
                return this.SkimmingProtectionField;
            }
            set {
                if ((this.SkimmingProtectionField.Equals(value) != true)) {
                    this.SkimmingProtectionField = value;
                    this.RaisePropertyChanged("SkimmingProtection");
                }
            }
        }
    }
}
