/*
 * Serves one ASP.NET page, args[0] with an optional query in args[1], through a hosted application
 * domain and prints the response to the console.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

public class Program : MarshalByRefObject
{
    public void ProcessRequest(string page, string query)
    {
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, Console.Out));
    }

    public static void Main(string[] args)
    {
        // Trimming the slash makes this the parent: /app/bin/ gives /app.
        string folder = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
        Program host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", folder);
        host.ProcessRequest(args[0], args.Length > 1 ? args[1] : string.Empty);
    }
}
