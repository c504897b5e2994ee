/*
 * Fronts a remote cache service with a local ASP.NET runtime cache and prefixes most keys with the
 * configured WebFarmId. Values always travel to and from the service; the local cache only gets an
 * entry through the full Add overload. That entry carries the file dependency, expirations and
 * removal callback. Remove clears both stores.
 */
namespace MyCacheAPI
{
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using MyCacheAPI.CacheService;

	public class MyCache
	{
        /// <summary>
        /// Static, so every instance shares the one runtime cache set by the first constructor
        /// call.
        /// </summary>
        public static Cache cache = null;
        public CacheServiceClient cacheService = new CacheServiceClient();

        public MyCache()
        {
            // The local cache is static: the application's runtime cache.
            if (cache == null)
            {
                cache = HttpRuntime.Cache;
            }
        }


        public void Add(string Key, object Value)
        {
            Key = this.BuildKey(Key);
            cacheService.Add(Key, Value);
        }

        public void Add(string Key, object Value, string dependencyFilePath, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority, CacheItemRemovedCallback onRemoveCallback)
        {
            // Three priorities are renamed for the service, e.g. AboveNormal becomes "High"; any
            // other priority keeps its enum name.
            string priorityString = priority.ToString();
            if (priority == CacheItemPriority.AboveNormal) { priorityString = "High"; }
            if (priority == CacheItemPriority.BelowNormal) { priorityString = "Low"; }
            if (priority == CacheItemPriority.Normal) { priorityString = "None"; }

            dependencyFilePath = dependencyFilePath == null ? string.Empty : dependencyFilePath;
            // A null or empty path gives no local file dependency and is sent to the service as an
            // empty string.
            CacheDependency cacheDependency = dependencyFilePath == string.Empty ? null : new CacheDependency(dependencyFilePath);
            if (absoluteExpiration == Cache.NoAbsoluteExpiration) { absoluteExpiration = DateTime.MaxValue; }
            if (slidingExpiration == Cache.NoSlidingExpiration) { slidingExpiration = TimeSpan.Zero; }

            Key = this.BuildKey(Key);
            // The local entry stores the key as its own value, so expiry and the removal callback
            // follow the local cache while the data lives in the service.
            cache.Add(Key, Key, cacheDependency, absoluteExpiration, slidingExpiration, priority, onRemoveCallback);
            cacheService.Insert(Key, Value, dependencyFilePath, priorityString, absoluteExpiration, slidingExpiration);
        }

        public bool SetLock(string Key)
        {
            // Key goes to the service without the WebFarmId prefix, unlike Add, Remove, Get and
            // Exists.
            return cacheService.SetLock(Key);
        }

        public void ReleaseLock(string Key)
        {
            cacheService.ReleaseLock(Key);
        }

        public void Remove(string Key)
        {
            Key = this.BuildKey(Key);
            cacheService.Remove(Key);
            cache.Remove(Key);
        }

        public object Get(string Key)
        {
            Key = this.BuildKey(Key);

            return cacheService.Get(Key);
        }

        public string BuildKey(string Key)
        {
            string wfId = ConfigurationManager.AppSettings["WebFarmId"];

            // A key that already has the prefix is returned unchanged, so calling BuildKey twice,
            // as the full Add overload's caller might, adds no second prefix.
            if (Key.StartsWith(string.Format("{0}_", wfId)))
            {
                return Key;
            }
            else
            {
                // With WebFarmId "A" and key "x", the result is "A_x"; with no setting, the key is
                // used as given.
                return wfId == null ? Key : string.Format("{0}_{1}", wfId, Key);
            }
        }

        public bool Exists(string Key)
        {
            Key = this.BuildKey(Key);

            return cacheService.Exists(Key);
        }
	}
}
