using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestDorteza
{
    /// <summary>
    /// Runs a test's code in an ASP.NET application that ApplicationHost makes in this process (the
    /// test output copied to host/Bin, app.config as its web.config, virtual path /site), under a
    /// request for the given URL and, if named, a signed-in user. Outside such an application Mono's
    /// HttpRuntime.AppDomainAppVirtualPath is null: VirtualPathUtility.ToAbsolute throws, and reading
    /// the configuration while an HttpContext is set throws and breaks every later read.
    /// </summary>
    public class WebHost : MarshalByRefObject
    {
        static WebHost host;

        public static void Run(string url, string userName, Action job)
        {
            if (host == null)
            {
                string output = AppDomain.CurrentDomain.BaseDirectory, root = Path.Combine(output, "host"), bin = Path.Combine(root, "Bin");
                Directory.CreateDirectory(bin);
                foreach (string file in Directory.GetFiles(output))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
                File.Copy(Path.Combine(output, "System.Web.dll.config"), Path.Combine(root, "web.config"), true);
                host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/site", root);
            }
            host.Invoke(url, userName, job);
        }

        public void Invoke(string url, string userName, Action job)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", url, ""), new HttpResponse(new StringWriter()));
            if (userName != null) HttpContext.Current.User = new PrincipalForTest(userName);
            // An exception (or a failed assertion) that cannot cross back to the test's domain comes back as its text.
            try { job(); }
            catch (Exception e) when (!e.GetType().IsSerializable || e is UnitTestAssertException) { throw new Exception(e.ToString()); }
            finally { HttpContext.Current = null; }
        }

        public override object InitializeLifetimeService() { return null; }
    }
}
