namespace DivarIPCommunicator.DataAccessService500 {
    [System.Runtime.Serialization.DataContractAttribute(Name = "AuthenticationGroupEntity", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class AuthenticationGroupEntity : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthenticationGroupType GroupTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAdminGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<SiteAccessInfo> SiteListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AuthenticationGroupType GroupType {
            get {
                return this.GroupTypeField;
            }
            set {
                if ((this.GroupTypeField.Equals(value) != true)) {
                    this.GroupTypeField = value;
                    this.RaisePropertyChanged("GroupType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAdminGroup {
            get {
                return this.IsAdminGroupField;
            }
            set {
                if ((this.IsAdminGroupField.Equals(value) != true)) {
                    this.IsAdminGroupField = value;
                    this.RaisePropertyChanged("IsAdminGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<SiteAccessInfo> SiteList {
            get {
                return this.SiteListField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteListField, value) != true)) {
                    this.SiteListField = value;
                    this.RaisePropertyChanged("SiteList");
                }
            }
        }
    }
}
