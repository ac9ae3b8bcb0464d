using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    /// <summary>
    /// Runs ASP.NET pages of one web application folder in that application's own AppDomain, the
    /// way a web server does, for the tests and for serving the pages here (xsp4 4.2 does not start
    /// on Mono 6.8). Process answers a GET with the page's output.
    /// </summary>
    public class PageHost : MarshalByRefObject
    {
        /// <summary>
        /// ASP.NET loads the host type from the application's bin folder, so this assembly is
        /// copied there first.
        /// </summary>
        public static PageHost Create(string virtualDir, string physicalDir)
        {
            string bin = Path.Combine(physicalDir, "bin");
            Directory.CreateDirectory(bin);
            string self = typeof(PageHost).Assembly.Location;
            File.Copy(self, Path.Combine(bin, Path.GetFileName(self)), true);
            return (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), virtualDir, physicalDir);
        }

        public string Process(string page, string query)
        {
            using (StringWriter output = new StringWriter())
            {
                HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query ?? string.Empty, output));
                output.Flush();
                return output.ToString();
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
