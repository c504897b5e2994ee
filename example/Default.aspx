<%@ Page Language="C#" %>
<%@ Import Namespace="MyCacheAPI" %>
<%
    MyCache myCache = new MyCache();
    string key = Request.QueryString["key"], value = Request.QueryString["value"], timedKey = key + "-timed";
    string reason = "not called";

    myCache.Add(key, value);
    Response.Write("Add, Get: " + myCache.Get(key) + "\n");
    Response.Write("BuildKey: " + myCache.BuildKey(key) + "\n");
    myCache.Add(timedKey, value, null, DateTime.Now.AddMinutes(5), Cache.NoSlidingExpiration, CacheItemPriority.AboveNormal,
        (removedKey, removedValue, removedReason) => reason = removedReason.ToString());
    Response.Write("Timed Add, Get: " + myCache.Get(timedKey) + ", Exists: " + myCache.Exists(timedKey) + "\n");
    Response.Write("Local marker: " + Cache[myCache.BuildKey(timedKey)] + "\n");
    myCache.Remove(timedKey);
    Response.Write("Remove, Exists: " + myCache.Exists(timedKey) + ", callback: " + reason + "\n");
    Response.Write("SetLock: " + myCache.SetLock(key) + ", again: " + myCache.SetLock(key) + "\n");
    myCache.ReleaseLock(key);
    Response.Write("ReleaseLock, SetLock: " + myCache.SetLock(key) + "\n");
    myCache.ReleaseLock(key);
%>
