// Stand-in for the remote cache service: keeps MyCache's values in memory, in a System.Web.Caching.Cache.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Web.Caching;
using MyCacheAPI.CacheService;

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
public class CacheService : ICacheService
{
    private readonly Cache store = new Cache();
    private readonly HashSet<string> locks = new HashSet<string>();

    public void Add(string Key, object Value) { store.Insert(Key, Value); }

    public void Insert(string Key, object Value, string DependencyFilePath, string Priority, DateTime AbsoluteExpiration, TimeSpan SlidingExpiration)
    {
        CacheItemPriority priority;
        if (!Enum.TryParse(Priority, out priority)) { priority = CacheItemPriority.Normal; }
        CacheDependency dependency = DependencyFilePath == string.Empty ? null : new CacheDependency(DependencyFilePath);
        store.Insert(Key, Value, dependency, AbsoluteExpiration, SlidingExpiration, priority, null);
    }

    public void Remove(string Key) { store.Remove(Key); }

    public object Get(string Key) { return store.Get(Key); }

    public bool Exists(string Key) { return store.Get(Key) != null; }

    public bool SetLock(string Key) { lock (locks) { return locks.Add(Key); } }

    public void ReleaseLock(string Key) { lock (locks) { locks.Remove(Key); } }

    public static ServiceHost Open(string address)
    {
        ServiceHost host = new ServiceHost(typeof(CacheService));
        host.AddServiceEndpoint(typeof(ICacheService), new NetTcpBinding(SecurityMode.None), address);
        host.Open();
        return host;
    }

    public static void Main(string[] args)
    {
        string address = args.Length > 0 ? args[0] : "net.tcp://localhost:8523/CacheService";
        Open(address);
        Console.WriteLine(address);
        Thread.Sleep(Timeout.Infinite);
    }
}
