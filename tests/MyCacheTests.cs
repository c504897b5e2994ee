/*
 * Tests MyCache against the in-process cache service, which the class fixture opens once and
 * closes after the last test. Each test gets a new MyCache after the static local cache is
 * cleared, and the assertions fix the key prefix 7_, the local marker kept for timed entries, and
 * lock behaviour.
 */
using System;
using System.ServiceModel;
using System.Web.Caching;
using MyCacheAPI;
using Xunit;

public class MyCacheTests : IClassFixture<MyCacheTests.Service>
{
    // The stand-in service, opened here on the address in example/web.config.
    public class Service : IDisposable
    {
        /// <summary>
        /// If this port is taken, opening throws and every test in the class fails.
        /// </summary>
        private readonly ServiceHost host = CacheService.Open("net.tcp://localhost:8523/CacheService");

        public void Dispose() { host.Close(); }
    }

    private readonly MyCache myCache;

    // Mono's own exit now and then hangs or crashes: leave by Environment.Exit.
    public static void Main(string[] args)
    {
        Environment.Exit(Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult());
    }

    public MyCacheTests()
    {
        // MyCache.cache is static, so without this reset a marker left by one test would remain
        // for the next.
        MyCache.cache = null;
        myCache = new MyCache();
    }

    [Fact]
    public void AddThenGetReturnsTheValueAlsoByThePrefixedKey()
    {
        myCache.Add("greeting", "hello");
        Assert.Equal("hello", myCache.Get("greeting"));
        Assert.Equal("hello", myCache.Get("7_greeting"));
    }

    [Fact]
    public void TimedAddKeepsAMarkerLocallyAndRemoveCallsBack()
    {
        CacheItemRemovedReason? reason = null;
        myCache.Add("timed", "hello", null, DateTime.Now.AddMinutes(5), Cache.NoSlidingExpiration, CacheItemPriority.AboveNormal, (key, value, removedReason) => reason = removedReason);
        // Only a marker holding the prefixed key is kept locally, while Get still returns the
        // value.
        Assert.Equal("7_timed", MyCache.cache["7_timed"]);
        Assert.Equal("hello", myCache.Get("timed"));
        myCache.Remove("timed");
        Assert.Equal(CacheItemRemovedReason.Removed, reason);
    }

    [Fact]
    public void ExistsAfterAddNotAfterRemove()
    {
        myCache.Add("present", 1);
        Assert.True(myCache.Exists("present"));
        myCache.Remove("present");
        Assert.False(myCache.Exists("present"));
    }

    [Fact]
    public void SetLockTakesAFreeLockOnly()
    {
        Assert.True(myCache.SetLock("job"));
        // While the lock is held, a second SetLock gives false until ReleaseLock frees it.
        Assert.False(myCache.SetLock("job"));
        myCache.ReleaseLock("job");
        Assert.True(myCache.SetLock("job"));
    }

    [Fact]
    public void BuildKeyPrefixesOnce()
    {
        Assert.Equal("7_user", myCache.BuildKey("user"));
        Assert.Equal("7_user", myCache.BuildKey("7_user"));
    }
}
