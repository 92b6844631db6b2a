namespace DivarIPCommunicator.DataAccessService550 {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientDirectives", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    public class ClientDirectives : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool accessVrmMonitorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int alarmAudioRepeatTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool alarmDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool alarmModeLifoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int alarmPlaybackRewindTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool alarmProcessingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool allegiantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool audioIntercomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool closeOperatorClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool deleteVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool exportVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool flexibleCameosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int inactivityLogoffTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool interruptScreenSaverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool liveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int liveAlarmPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool logbookAccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool logbookExportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool logbookImportAndSearchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool manualAlarmRecordingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int maxPlaybackRewindTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool maximizeOperatorClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool operatorChatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool playbackField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int playbackAlarmPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool printSaveVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool protectVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ptzControlOfCamerasField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool selectReferenceImageAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool setReferenceImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool unprotectVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool userEventsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid userGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool videoAccessField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessVrmMonitor {
            get {
                return this.accessVrmMonitorField;
            }
            set {
                if ((this.accessVrmMonitorField.Equals(value) != true)) {
                    this.accessVrmMonitorField = value;
                    this.RaisePropertyChanged("AccessVrmMonitor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmAudioRepeatTime {
            get {
                return this.alarmAudioRepeatTimeField;
            }
            set {
                if ((this.alarmAudioRepeatTimeField.Equals(value) != true)) {
                    this.alarmAudioRepeatTimeField = value;
                    this.RaisePropertyChanged("AlarmAudioRepeatTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmDisplay {
            get {
                return this.alarmDisplayField;
            }
            set {
                if ((this.alarmDisplayField.Equals(value) != true)) {
                    this.alarmDisplayField = value;
                    this.RaisePropertyChanged("AlarmDisplay");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmModeLifo {
            get {
                return this.alarmModeLifoField;
            }
            set {
                if ((this.alarmModeLifoField.Equals(value) != true)) {
                    this.alarmModeLifoField = value;
                    this.RaisePropertyChanged("AlarmModeLifo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmPlaybackRewindTime {
            get {
                return this.alarmPlaybackRewindTimeField;
            }
            set {
                if ((this.alarmPlaybackRewindTimeField.Equals(value) != true)) {
                    this.alarmPlaybackRewindTimeField = value;
                    this.RaisePropertyChanged("AlarmPlaybackRewindTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmProcessing {
            get {
                return this.alarmProcessingField;
            }
            set {
                if ((this.alarmProcessingField.Equals(value) != true)) {
                    this.alarmProcessingField = value;
                    this.RaisePropertyChanged("AlarmProcessing");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Allegiant {
            get {
                return this.allegiantField;
            }
            set {
                if ((this.allegiantField.Equals(value) != true)) {
                    this.allegiantField = value;
                    this.RaisePropertyChanged("Allegiant");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AudioIntercom {
            get {
                return this.audioIntercomField;
            }
            set {
                if ((this.audioIntercomField.Equals(value) != true)) {
                    this.audioIntercomField = value;
                    this.RaisePropertyChanged("AudioIntercom");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CloseOperatorClient {
            get {
                return this.closeOperatorClientField;
            }
            set {
                if ((this.closeOperatorClientField.Equals(value) != true)) {
                    this.closeOperatorClientField = value;
                    this.RaisePropertyChanged("CloseOperatorClient");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteVideo {
            get {
                return this.deleteVideoField;
            }
            set {
                if ((this.deleteVideoField.Equals(value) != true)) {
                    this.deleteVideoField = value;
                    this.RaisePropertyChanged("DeleteVideo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportVideo {
            get {
                return this.exportVideoField;
            }
            set {
                if ((this.exportVideoField.Equals(value) != true)) {
                    this.exportVideoField = value;
                    this.RaisePropertyChanged("ExportVideo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FlexibleCameos {
            get {
                return this.flexibleCameosField;
            }
            set {
                if ((this.flexibleCameosField.Equals(value) != true)) {
                    this.flexibleCameosField = value;
                    this.RaisePropertyChanged("FlexibleCameos");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InactivityLogoffTime {
            get {
                return this.inactivityLogoffTimeField;
            }
            set {
                if ((this.inactivityLogoffTimeField.Equals(value) != true)) {
                    this.inactivityLogoffTimeField = value;
                    this.RaisePropertyChanged("InactivityLogoffTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InterruptScreenSaver {
            get {
                return this.interruptScreenSaverField;
            }
            set {
                if ((this.interruptScreenSaverField.Equals(value) != true)) {
                    this.interruptScreenSaverField = value;
                    this.RaisePropertyChanged("InterruptScreenSaver");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live {
            get {
                return this.liveField;
            }
            set {
                if ((this.liveField.Equals(value) != true)) {
                    this.liveField = value;
                    this.RaisePropertyChanged("Live");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LiveAlarmPriority {
            get {
                return this.liveAlarmPriorityField;
            }
            set {
                if ((this.liveAlarmPriorityField.Equals(value) != true)) {
                    this.liveAlarmPriorityField = value;
                    this.RaisePropertyChanged("LiveAlarmPriority");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogbookAccess {
            get {
                return this.logbookAccessField;
            }
            set {
                if ((this.logbookAccessField.Equals(value) != true)) {
                    this.logbookAccessField = value;
                    this.RaisePropertyChanged("LogbookAccess");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogbookExport {
            get {
                return this.logbookExportField;
            }
            set {
                if ((this.logbookExportField.Equals(value) != true)) {
                    this.logbookExportField = value;
                    this.RaisePropertyChanged("LogbookExport");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogbookImportAndSearch {
            get {
                return this.logbookImportAndSearchField;
            }
            set {
                if ((this.logbookImportAndSearchField.Equals(value) != true)) {
                    this.logbookImportAndSearchField = value;
                    this.RaisePropertyChanged("LogbookImportAndSearch");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualAlarmRecording {
            get {
                return this.manualAlarmRecordingField;
            }
            set {
                if ((this.manualAlarmRecordingField.Equals(value) != true)) {
                    this.manualAlarmRecordingField = value;
                    this.RaisePropertyChanged("ManualAlarmRecording");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxPlaybackRewindTime {
            get {
                return this.maxPlaybackRewindTimeField;
            }
            set {
                if ((this.maxPlaybackRewindTimeField.Equals(value) != true)) {
                    this.maxPlaybackRewindTimeField = value;
                    this.RaisePropertyChanged("MaxPlaybackRewindTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximizeOperatorClient {
            get {
                return this.maximizeOperatorClientField;
            }
            set {
                if ((this.maximizeOperatorClientField.Equals(value) != true)) {
                    this.maximizeOperatorClientField = value;
                    this.RaisePropertyChanged("MaximizeOperatorClient");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperatorChat {
            get {
                return this.operatorChatField;
            }
            set {
                if ((this.operatorChatField.Equals(value) != true)) {
                    this.operatorChatField = value;
                    this.RaisePropertyChanged("OperatorChat");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Playback {
            get {
                return this.playbackField;
            }
            set {
                if ((this.playbackField.Equals(value) != true)) {
                    this.playbackField = value;
                    this.RaisePropertyChanged("Playback");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlaybackAlarmPriority {
            get {
                return this.playbackAlarmPriorityField;
            }
            set {
                if ((this.playbackAlarmPriorityField.Equals(value) != true)) {
                    this.playbackAlarmPriorityField = value;
                    this.RaisePropertyChanged("PlaybackAlarmPriority");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintSaveVideo {
            get {
                return this.printSaveVideoField;
            }
            set {
                if ((this.printSaveVideoField.Equals(value) != true)) {
                    this.printSaveVideoField = value;
                    this.RaisePropertyChanged("PrintSaveVideo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProtectVideo {
            get {
                return this.protectVideoField;
            }
            set {
                if ((this.protectVideoField.Equals(value) != true)) {
                    this.protectVideoField = value;
                    this.RaisePropertyChanged("ProtectVideo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PtzControlOfCameras {
            get {
                return this.ptzControlOfCamerasField;
            }
            set {
                if ((this.ptzControlOfCamerasField.Equals(value) != true)) {
                    this.ptzControlOfCamerasField = value;
                    this.RaisePropertyChanged("PtzControlOfCameras");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SelectReferenceImageArea {
            get {
                return this.selectReferenceImageAreaField;
            }
            set {
                if ((this.selectReferenceImageAreaField.Equals(value) != true)) {
                    this.selectReferenceImageAreaField = value;
                    this.RaisePropertyChanged("SelectReferenceImageArea");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetReferenceImage {
            get {
                return this.setReferenceImageField;
            }
            set {
                if ((this.setReferenceImageField.Equals(value) != true)) {
                    this.setReferenceImageField = value;
                    this.RaisePropertyChanged("SetReferenceImage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnprotectVideo {
            get {
                return this.unprotectVideoField;
            }
            set {
                if ((this.unprotectVideoField.Equals(value) != true)) {
                    this.unprotectVideoField = value;
                    this.RaisePropertyChanged("UnprotectVideo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserEvents {
            get {
                return this.userEventsField;
            }
            set {
                if ((this.userEventsField.Equals(value) != true)) {
                    this.userEventsField = value;
                    this.RaisePropertyChanged("UserEvents");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGroupId {
            get {
                return this.userGroupIdField;
            }
            set {
                if ((this.userGroupIdField.Equals(value) != true)) {
                    this.userGroupIdField = value;
                    this.RaisePropertyChanged("UserGroupId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VideoAccess {
            get {
                return this.videoAccessField;
            }
            set {
                if ((this.videoAccessField.Equals(value) != true)) {
                    this.videoAccessField = value;
                    this.RaisePropertyChanged("VideoAccess");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthorizationFault", Namespace="http://www.boschsecurity.com/Vms/Shared/2013/11")]
    [System.SerializableAttribute()]
    public class AuthorizationFault : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FirstDirectiveDenialResults", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    public class FirstDirectiveDenialResults : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Guid> authenticationGroupIdsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DirectiveDenialResults denialResultsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int lengthOfDenialBitsField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> AuthenticationGroupIds {
            get {
                return this.authenticationGroupIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.authenticationGroupIdsField, value) != true)) {
                    this.authenticationGroupIdsField = value;
                    this.RaisePropertyChanged("AuthenticationGroupIds");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DirectiveDenialResults DenialResults {
            get {
                return this.denialResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.denialResultsField, value) != true)) {
                    this.denialResultsField = value;
                    this.RaisePropertyChanged("DenialResults");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LengthOfDenialBits {
            get {
                return this.lengthOfDenialBitsField;
            }
            set {
                if ((this.lengthOfDenialBitsField.Equals(value) != true)) {
                    this.lengthOfDenialBitsField = value;
                    this.RaisePropertyChanged("LengthOfDenialBits");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectiveDenialResults", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    public class DirectiveDenialResults : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<EntityDirectiveDenials> denialsPerEntityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<int> directivesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int entityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isOperationFinishedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DenialsOperationToken operationTokenField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<EntityDirectiveDenials> DenialsPerEntity {
            get {
                return this.denialsPerEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.denialsPerEntityField, value) != true)) {
                    this.denialsPerEntityField = value;
                    this.RaisePropertyChanged("DenialsPerEntity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<int> Directives {
            get {
                return this.directivesField;
            }
            set {
                if ((object.ReferenceEquals(this.directivesField, value) != true)) {
                    this.directivesField = value;
                    this.RaisePropertyChanged("Directives");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                if ((this.entityTypeField.Equals(value) != true)) {
                    this.entityTypeField = value;
                    this.RaisePropertyChanged("EntityType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOperationFinished {
            get {
                return this.isOperationFinishedField;
            }
            set {
                if ((this.isOperationFinishedField.Equals(value) != true)) {
                    this.isOperationFinishedField = value;
                    this.RaisePropertyChanged("IsOperationFinished");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DenialsOperationToken OperationToken {
            get {
                return this.operationTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.operationTokenField, value) != true)) {
                    this.operationTokenField = value;
                    this.RaisePropertyChanged("OperationToken");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DenialsOperationToken", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    public class DenialsOperationToken : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int chunkSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int entityTypeIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nextField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChunkSize {
            get {
                return this.chunkSizeField;
            }
            set {
                if ((this.chunkSizeField.Equals(value) != true)) {
                    this.chunkSizeField = value;
                    this.RaisePropertyChanged("ChunkSize");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntityTypeIndex {
            get {
                return this.entityTypeIndexField;
            }
            set {
                if ((this.entityTypeIndexField.Equals(value) != true)) {
                    this.entityTypeIndexField = value;
                    this.RaisePropertyChanged("EntityTypeIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Next {
            get {
                return this.nextField;
            }
            set {
                if ((this.nextField.Equals(value) != true)) {
                    this.nextField = value;
                    this.RaisePropertyChanged("Next");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityDirectiveDenials", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
    [System.SerializableAttribute()]
    public class EntityDirectiveDenials : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<DenialBytes> denialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid entityIdField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<DenialBytes> Denials {
            get {
                return this.denialsField;
            }
            set {
                if ((object.ReferenceEquals(this.denialsField, value) != true)) {
                    this.denialsField = value;
                    this.RaisePropertyChanged("Denials");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid EntityId {
            get {
                return this.entityIdField;
            }
            set {
                if ((this.entityIdField.Equals(value) != true)) {
                    this.entityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DenialBytes", Namespace="http://www.boschsecurity.com/Vms/Shared/2013/11")]
    [System.SerializableAttribute()]
    public class DenialBytes : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] denialMaskField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DenialMask {
            get {
                return this.denialMaskField;
            }
            set {
                if ((object.ReferenceEquals(this.denialMaskField, value) != true)) {
                    this.denialMaskField = value;
                    this.RaisePropertyChanged("DenialMask");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersion", WrapperNamespace="http://www.boschsecurity.com/Vms/Shared/2013/11", IsWrapped=true)]
    public class GetVersionRequest {
        public GetVersionRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionResponse", WrapperNamespace="http://www.boschsecurity.com/Vms/Shared/2013/11", IsWrapped=true)]
    public class GetVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.boschsecurity.com/Vms/Shared/2013/11", Order=0)]
        public System.Version GetVersionResult;
        
        public GetVersionResponse() {
        }
        
        public GetVersionResponse(System.Version GetVersionResult) {
            this.GetVersionResult = GetVersionResult;
        }
    }
}
