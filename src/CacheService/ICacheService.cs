namespace MyCacheAPI.CacheService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CacheService.ICacheService", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICacheService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/Add", ReplyAction="http://tempuri.org/ICacheService/AddResponse")]
        void Add(string Key, object Value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/Insert", ReplyAction="http://tempuri.org/ICacheService/InsertResponse")]
        void Insert(string Key, object Value, string DependencyFilePath, string Priority, System.DateTime AbsoluteExpiration, System.TimeSpan SlidingExpiration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/Remove", ReplyAction="http://tempuri.org/ICacheService/RemoveResponse")]
        void Remove(string Key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/Get", ReplyAction="http://tempuri.org/ICacheService/GetResponse")]
        object Get(string Key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/Exists", ReplyAction="http://tempuri.org/ICacheService/ExistsResponse")]
        bool Exists(string Key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/SetLock", ReplyAction="http://tempuri.org/ICacheService/SetLockResponse")]
        bool SetLock(string Key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICacheService/ReleaseLock", ReplyAction="http://tempuri.org/ICacheService/ReleaseLockResponse")]
        void ReleaseLock(string Key);
    }
}
