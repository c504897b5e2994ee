namespace MyCacheAPI.CacheService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CacheServiceClient : System.ServiceModel.ClientBase<ICacheService>, ICacheService {
        
        public CacheServiceClient() {
        }
        
        public void Add(string Key, object Value) {
            base.Channel.Add(Key, Value);
        }
        
        public void Insert(string Key, object Value, string DependencyFilePath, string Priority, System.DateTime AbsoluteExpiration, System.TimeSpan SlidingExpiration) {
            base.Channel.Insert(Key, Value, DependencyFilePath, Priority, AbsoluteExpiration, SlidingExpiration);
        }
        
        public void Remove(string Key) {
            base.Channel.Remove(Key);
        }
        
        public object Get(string Key) {
            return base.Channel.Get(Key);
        }
        
        public bool Exists(string Key) {
            return base.Channel.Exists(Key);
        }
        
        public bool SetLock(string Key) {
            return base.Channel.SetLock(Key);
        }
        
        public void ReleaseLock(string Key) {
            base.Channel.ReleaseLock(Key);
        }
    }
}
