namespace DivarIPCommunicator.DataAccessService550 {

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Entity", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.CompoundEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.LogicalDisk))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.MonitorChannel))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Camera))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Input))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.LogicalTreeFolder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Relay))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.NetworkDevice))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.SiteInfo))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Recorder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.VrmRecorder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Encoder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Decoder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Storage))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.EmailProvider))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Monitor))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.FoyerCardReader))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.SmsProvider))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Sequence))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Schedule))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.AllegiantMatrix))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.UserButton))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.IntrusionPanelPoint))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.MonitorGroup))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.AuthenticationGroupEntity))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.IntrusionPanelDevice))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.IntrusionPanelArea))]
	public class Entity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DisplayNameField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int EntityTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Guid IdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Guid ParentIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int ShortIdField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DisplayName {
			get {
				return this.DisplayNameField;
			}
			set {
				if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
					this.DisplayNameField = value;
					this.RaisePropertyChanged("DisplayName");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EntityType {
			get {
				return this.EntityTypeField;
			}
			set {
				if ((this.EntityTypeField.Equals(value) != true)) {
					this.EntityTypeField = value;
					this.RaisePropertyChanged("EntityType");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Guid Id {
			get {
				return this.IdField;
			}
			set {
				if ((this.IdField.Equals(value) != true)) {
					this.IdField = value;
					this.RaisePropertyChanged("Id");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Guid ParentId {
			get {
				return this.ParentIdField;
			}
			set {
				if ((this.ParentIdField.Equals(value) != true)) {
					this.ParentIdField = value;
					this.RaisePropertyChanged("ParentId");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ShortId {
			get {
				return this.ShortIdField;
			}
			set {
				if ((this.ShortIdField.Equals(value) != true)) {
					this.ShortIdField = value;
					this.RaisePropertyChanged("ShortId");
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CompoundEvent", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class CompoundEvent : DivarIPCommunicator.DataAccessService550.Entity {
		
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="LogicalDisk", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class LogicalDisk : DivarIPCommunicator.DataAccessService550.Entity {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int IndexField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int TargetIndexField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string TargetNameField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Index {
			get {
				return this.IndexField;
			}
			set {
				if ((this.IndexField.Equals(value) != true)) {
					this.IndexField = value;
					this.RaisePropertyChanged("Index");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int TargetIndex {
			get {
				return this.TargetIndexField;
			}
			set {
				if ((this.TargetIndexField.Equals(value) != true)) {
					this.TargetIndexField = value;
					this.RaisePropertyChanged("TargetIndex");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string TargetName {
			get {
				return this.TargetNameField;
			}
			set {
				if ((object.ReferenceEquals(this.TargetNameField, value) != true)) {
					this.TargetNameField = value;
					this.RaisePropertyChanged("TargetName");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MonitorChannel", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class MonitorChannel : DivarIPCommunicator.DataAccessService550.Entity {
		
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Camera", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Camera : DivarIPCommunicator.DataAccessService550.Entity {
		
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Input", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Input : DivarIPCommunicator.DataAccessService550.Entity {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int InputTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int NumberField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int InputType {
			get {
				return this.InputTypeField;
			}
			set {
				if ((this.InputTypeField.Equals(value) != true)) {
					this.InputTypeField = value;
					this.RaisePropertyChanged("InputType");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Number {
			get {
				return this.NumberField;
			}
			set {
				if ((this.NumberField.Equals(value) != true)) {
					this.NumberField = value;
					this.RaisePropertyChanged("Number");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="LogicalTreeFolder", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class LogicalTreeFolder : DivarIPCommunicator.DataAccessService550.Entity {
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Relay", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Relay : DivarIPCommunicator.DataAccessService550.Entity {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int NumberField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Number {
			get {
				return this.NumberField;
			}
			set {
				if ((this.NumberField.Equals(value) != true)) {
					this.NumberField = value;
					this.RaisePropertyChanged("Number");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="NetworkDevice", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.SiteInfo))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Recorder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.VrmRecorder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Encoder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Decoder))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.Storage))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.EmailProvider))]
	public class NetworkDevice : DivarIPCommunicator.DataAccessService550.Entity {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ConnectionUriField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NetworkAddressField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PortField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RemoteConnectionUriField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ConnectionUri {
			get {
				return this.ConnectionUriField;
			}
			set {
				if ((object.ReferenceEquals(this.ConnectionUriField, value) != true)) {
					this.ConnectionUriField = value;
					this.RaisePropertyChanged("ConnectionUri");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string NetworkAddress {
			get {
				return this.NetworkAddressField;
			}
			set {
				if ((object.ReferenceEquals(this.NetworkAddressField, value) != true)) {
					this.NetworkAddressField = value;
					this.RaisePropertyChanged("NetworkAddress");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Port {
			get {
				return this.PortField;
			}
			set {
				if ((this.PortField.Equals(value) != true)) {
					this.PortField = value;
					this.RaisePropertyChanged("Port");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RemoteConnectionUri {
			get {
				return this.RemoteConnectionUriField;
			}
			set {
				if ((object.ReferenceEquals(this.RemoteConnectionUriField, value) != true)) {
					this.RemoteConnectionUriField = value;
					this.RaisePropertyChanged("RemoteConnectionUri");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SiteInfo", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class SiteInfo : DivarIPCommunicator.DataAccessService550.NetworkDevice {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string LocalAddressOfSdkHostField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RemoteAddressOfSdkHostField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RoutedAccessNetworkAddressField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int SiteNumberField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
					this.DescriptionField = value;
					this.RaisePropertyChanged("Description");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string LocalAddressOfSdkHost {
			get {
				return this.LocalAddressOfSdkHostField;
			}
			set {
				if ((object.ReferenceEquals(this.LocalAddressOfSdkHostField, value) != true)) {
					this.LocalAddressOfSdkHostField = value;
					this.RaisePropertyChanged("LocalAddressOfSdkHost");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RemoteAddressOfSdkHost {
			get {
				return this.RemoteAddressOfSdkHostField;
			}
			set {
				if ((object.ReferenceEquals(this.RemoteAddressOfSdkHostField, value) != true)) {
					this.RemoteAddressOfSdkHostField = value;
					this.RaisePropertyChanged("RemoteAddressOfSdkHost");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RoutedAccessNetworkAddress {
			get {
				return this.RoutedAccessNetworkAddressField;
			}
			set {
				if ((object.ReferenceEquals(this.RoutedAccessNetworkAddressField, value) != true)) {
					this.RoutedAccessNetworkAddressField = value;
					this.RaisePropertyChanged("RoutedAccessNetworkAddress");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int SiteNumber {
			get {
				return this.SiteNumberField;
			}
			set {
				if ((this.SiteNumberField.Equals(value) != true)) {
					this.SiteNumberField = value;
					this.RaisePropertyChanged("SiteNumber");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Recorder", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(DivarIPCommunicator.DataAccessService550.VrmRecorder))]
	public class Recorder : DivarIPCommunicator.DataAccessService550.NetworkDevice {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProgIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int RecorderTypeField;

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
		public int RecorderType {
			get {
				return this.RecorderTypeField;
			}
			set {
				if ((this.RecorderTypeField.Equals(value) != true)) {
					this.RecorderTypeField = value;
					this.RaisePropertyChanged("RecorderType");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="VrmRecorder", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class VrmRecorder : DivarIPCommunicator.DataAccessService550.Recorder {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Collections.Generic.List<System.Guid> AssociatedRecorderIdsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsFailoverField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsSecondaryField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<System.Guid> AssociatedRecorderIds {
			get {
				return this.AssociatedRecorderIdsField;
			}
			set {
				if ((object.ReferenceEquals(this.AssociatedRecorderIdsField, value) != true)) {
					this.AssociatedRecorderIdsField = value;
					this.RaisePropertyChanged("AssociatedRecorderIds");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsFailover {
			get {
				return this.IsFailoverField;
			}
			set {
				if ((this.IsFailoverField.Equals(value) != true)) {
					this.IsFailoverField = value;
					this.RaisePropertyChanged("IsFailover");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsSecondary {
			get {
				return this.IsSecondaryField;
			}
			set {
				if ((this.IsSecondaryField.Equals(value) != true)) {
					this.IsSecondaryField = value;
					this.RaisePropertyChanged("IsSecondary");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Encoder", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Encoder : DivarIPCommunicator.DataAccessService550.NetworkDevice {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DteEncoderTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int EncoderFamilyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string EncoderTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int MaxCountStreamsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProgIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Collections.Generic.Dictionary<int, System.Guid> VsgCameraMappingField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DteEncoderType {
			get {
				return this.DteEncoderTypeField;
			}
			set {
				if ((object.ReferenceEquals(this.DteEncoderTypeField, value) != true)) {
					this.DteEncoderTypeField = value;
					this.RaisePropertyChanged("DteEncoderType");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EncoderFamily {
			get {
				return this.EncoderFamilyField;
			}
			set {
				if ((this.EncoderFamilyField.Equals(value) != true)) {
					this.EncoderFamilyField = value;
					this.RaisePropertyChanged("EncoderFamily");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string EncoderType {
			get {
				return this.EncoderTypeField;
			}
			set {
				if ((object.ReferenceEquals(this.EncoderTypeField, value) != true)) {
					this.EncoderTypeField = value;
					this.RaisePropertyChanged("EncoderType");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int MaxCountStreams {
			get {
				return this.MaxCountStreamsField;
			}
			set {
				if ((this.MaxCountStreamsField.Equals(value) != true)) {
					this.MaxCountStreamsField = value;
					this.RaisePropertyChanged("MaxCountStreams");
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
		public System.Collections.Generic.Dictionary<int, System.Guid> VsgCameraMapping {
			get {
				return this.VsgCameraMappingField;
			}
			set {
				if ((object.ReferenceEquals(this.VsgCameraMappingField, value) != true)) {
					this.VsgCameraMappingField = value;
					this.RaisePropertyChanged("VsgCameraMapping");
				}
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Decoder", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Decoder : DivarIPCommunicator.DataAccessService550.NetworkDevice {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DecoderTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DecoderTypeDescriptionField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Collections.Generic.List<System.Guid> MonitorIdsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProgIdField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DecoderType {
			get {
				return this.DecoderTypeField;
			}
			set {
				if ((object.ReferenceEquals(this.DecoderTypeField, value) != true)) {
					this.DecoderTypeField = value;
					this.RaisePropertyChanged("DecoderType");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DecoderTypeDescription {
			get {
				return this.DecoderTypeDescriptionField;
			}
			set {
				if ((object.ReferenceEquals(this.DecoderTypeDescriptionField, value) != true)) {
					this.DecoderTypeDescriptionField = value;
					this.RaisePropertyChanged("DecoderTypeDescription");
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
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Storage", Namespace="http://www.boschsecurity.com/Vms/DataAccess/2013/11")]
	public class Storage : DivarIPCommunicator.DataAccessService550.NetworkDevice {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Collections.Generic.List<System.Guid> LogicalDiskIdsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string TypeDescriptionField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TypeIsUnknownField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int TypeMinorField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<System.Guid> LogicalDiskIds {
			get {
				return this.LogicalDiskIdsField;
			}
			set {
				if ((object.ReferenceEquals(this.LogicalDiskIdsField, value) != true)) {
					this.LogicalDiskIdsField = value;
					this.RaisePropertyChanged("LogicalDiskIds");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string TypeDescription {
			get {
				return this.TypeDescriptionField;
			}
			set {
				if ((object.ReferenceEquals(this.TypeDescriptionField, value) != true)) {
					this.TypeDescriptionField = value;
					this.RaisePropertyChanged("TypeDescription");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool TypeIsUnknown {
			get {
				return this.TypeIsUnknownField;
			}
			set {
				if ((this.TypeIsUnknownField.Equals(value) != true)) {
					this.TypeIsUnknownField = value;
					this.RaisePropertyChanged("TypeIsUnknown");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int TypeMinor {
			get {
				return this.TypeMinorField;
			}
			set {
				if ((this.TypeMinorField.Equals(value) != true)) {
					this.TypeMinorField = value;
					this.RaisePropertyChanged("TypeMinor");
				}
			}
		}
	}
}
