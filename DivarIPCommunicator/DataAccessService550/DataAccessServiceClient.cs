#pragma warning disable 1591

namespace DivarIPCommunicator.DataAccessService550 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataAccessServiceClient : System.ServiceModel.ClientBase<DivarIPCommunicator.DataAccessService550.IDataAccessService>, DivarIPCommunicator.DataAccessService550.IDataAccessService {
        public DataAccessServiceClient() {
        }
        
        public DataAccessServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataAccessServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataAccessServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataAccessServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DivarIPCommunicator.DataAccessService550.GetVersionResponse DivarIPCommunicator.DataAccessService550.IDataAccessService.GetVersion(DivarIPCommunicator.DataAccessService550.GetVersionRequest request) {
            return base.Channel.GetVersion(request);
        }
        
        public System.Version GetVersion() {
            DivarIPCommunicator.DataAccessService550.GetVersionRequest inValue = new DivarIPCommunicator.DataAccessService550.GetVersionRequest();
            DivarIPCommunicator.DataAccessService550.GetVersionResponse retVal = ((DivarIPCommunicator.DataAccessService550.IDataAccessService)(this)).GetVersion(inValue);
            return retVal.GetVersionResult;
        }
        
        public DivarIPCommunicator.DataAccessService550.EntitiesResult GetEntitiesFirst(System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EntityType> typeFilter, int chunkSize) {
            return base.Channel.GetEntitiesFirst(typeFilter, chunkSize);
        }
        
        public DivarIPCommunicator.DataAccessService550.EntitiesResult GetEntitiesNext(DivarIPCommunicator.DataAccessService550.EntityOperationToken operationToken) {
            return base.Channel.GetEntitiesNext(operationToken);
        }
        
        public DivarIPCommunicator.DataAccessService550.EntitiesResult GetAllEntitiesFirst(System.Collections.Generic.List<int> typeFilter, int chunkSize) {
            return base.Channel.GetAllEntitiesFirst(typeFilter, chunkSize);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.Entity> GetEntitiesByIds(System.Collections.Generic.List<System.Guid> entityIds) {
            return base.Channel.GetEntitiesByIds(entityIds);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.Entity> GetEntitiesByLogicalNumbers(System.Collections.Generic.List<int> logicalNumbers, int entityType) {
            return base.Channel.GetEntitiesByLogicalNumbers(logicalNumbers, entityType);
        }
        
        public DivarIPCommunicator.DataAccessService550.AuthenticationGroupEntity GetLoggedInUsersGroup() {
            return base.Channel.GetLoggedInUsersGroup();
        }
        
        public DivarIPCommunicator.DataAccessService550.AuthenticatedSessionInfo GetAuthenticatedSessionInfo() {
            return base.Channel.GetAuthenticatedSessionInfo();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.AuxPropDefinition> GetAuxPropDefinitions(System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EntityType> typeFilter) {
            return base.Channel.GetAuxPropDefinitions(typeFilter);
        }
        
        public DivarIPCommunicator.DataAccessService550.EntityAuxPropsResult GetEntityAuxPropsFirst(System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EntityType> typeFilter, int chunkSize) {
            return base.Channel.GetEntityAuxPropsFirst(typeFilter, chunkSize);
        }
        
        public DivarIPCommunicator.DataAccessService550.EntityAuxPropsResult GetEntityAuxPropsNext(DivarIPCommunicator.DataAccessService550.AuxPropsOperationToken operationToken) {
            return base.Channel.GetEntityAuxPropsNext(operationToken);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EntityAuxProps> GetEntityAuxProps(System.Collections.Generic.List<System.Guid> entityIds) {
            return base.Channel.GetEntityAuxProps(entityIds);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.AuxPropDefinitionEx> GetAllAuxPropDefinitions(System.Collections.Generic.List<int> typeFilter) {
            return base.Channel.GetAllAuxPropDefinitions(typeFilter);
        }
        
        public DivarIPCommunicator.DataAccessService550.EntityAuxPropsResult GetAllEntityAuxPropsFirst(System.Collections.Generic.List<int> typeFilter, int chunkSize) {
            return base.Channel.GetAllEntityAuxPropsFirst(typeFilter, chunkSize);
        }
        
        public DivarIPCommunicator.DataAccessService550.LogicalTreeResult GetLogicalTreeFirst(System.Guid itemToStartWith, int maxDepth, int chunkSize) {
            return base.Channel.GetLogicalTreeFirst(itemToStartWith, maxDepth, chunkSize);
        }
        
        public DivarIPCommunicator.DataAccessService550.LogicalTreeResult GetLogicalTreeNext(DivarIPCommunicator.DataAccessService550.LogicalTreeOperationToken operationToken) {
            return base.Channel.GetLogicalTreeNext(operationToken);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.AuthenticationGroup> GetUserGroups() {
            return base.Channel.GetUserGroups();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.ClientDirectives> GetClientDirectives(System.Collections.Generic.List<System.Guid> userGroupIds) {
            return base.Channel.GetClientDirectives(userGroupIds);
        }
        
        public DivarIPCommunicator.DataAccessService550.FirstDirectiveDenialResults GetDirectiveDenialsFirst(int maxChunkSize) {
            return base.Channel.GetDirectiveDenialsFirst(maxChunkSize);
        }
        
        public DivarIPCommunicator.DataAccessService550.DirectiveDenialResults GetDirectiveDenialsNext(DivarIPCommunicator.DataAccessService550.DenialsOperationToken operationToken) {
            return base.Channel.GetDirectiveDenialsNext(operationToken);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.DirectiveDenialResults> GetDirectiveDenialsByEntityIds(System.Collections.Generic.List<System.Guid> entityIds) {
            return base.Channel.GetDirectiveDenialsByEntityIds(entityIds);
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EntityType> GetEntityTypes() {
            return base.Channel.GetEntityTypes();
        }
        
        public System.Collections.Generic.List<string> GetAllEntityTypes() {
            return base.Channel.GetAllEntityTypes();
        }
        
        public DivarIPCommunicator.DataAccessService550.EntityTypeAll GetFirstOfAllEntityTypes() {
            return base.Channel.GetFirstOfAllEntityTypes();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.RecorderType> GetRecorderTypes() {
            return base.Channel.GetRecorderTypes();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.EncoderFamily> GetEncoderFamilies() {
            return base.Channel.GetEncoderFamilies();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.InputType> GetInputTypes() {
            return base.Channel.GetInputTypes();
        }
        
        public System.Collections.Generic.List<DivarIPCommunicator.DataAccessService550.Directive> GetDirectives() {
            return base.Channel.GetDirectives();
        }
    }
}

#pragma warning restore 1591
