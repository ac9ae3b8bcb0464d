using System;
using System.IO;
using System.Net;
using System.Text;

namespace AspNetHost
{
    /// <summary>
    /// AspNetHost.exe address port virtualDir physicalDir, e.g.
    /// mono AspNetHost.exe 127.0.0.1 8080 /CheckMac CheckMacAddress/src
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Exit code 2 marks a usage error; nothing is started.
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: AspNetHost.exe address port virtualDir physicalDir");
                Environment.Exit(2);
            }
            // Gives the virtual directory one leading slash and no trailing one: "CheckMac/" and
            // "/CheckMac" both become "/CheckMac".
            string virtualDir = "/" + args[2].Trim('/');
            HttpListener listener = Serve(args[0], int.Parse(args[1]), virtualDir, Path.GetFullPath(args[3]));
            Console.WriteLine("Serving {0} on http://{1}:{2}{3}/ (Ctrl+C stops)", args[3], args[0], args[1], virtualDir);
            // Requests are answered on listener callbacks, so the main thread only has to stay
            // alive until Ctrl+C ends the process.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Answers GET requests under virtualDir with the pages of physicalDir until the listener
        /// is stopped.
        /// </summary>
        public static HttpListener Serve(string address, int port, string virtualDir, string physicalDir)
        {
            PageHost host = PageHost.Create(virtualDir, physicalDir);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}{2}/", address, port, virtualDir));
            listener.Start();
            // OnRequest reads this state by index: listener, host, then virtual directory.
            listener.BeginGetContext(OnRequest, new object[] { listener, host, virtualDir });
            return listener;
        }

        private static void OnRequest(IAsyncResult ar)
        {
            object[] state = (object[])ar.AsyncState;
            HttpListener listener = (HttpListener)state[0];
            PageHost host = (PageHost)state[1];
            string virtualDir = (string)state[2];
            HttpListenerContext context;
            try
            {
                // EndGetContext throws once the listener is stopped or closed, and returning then
                // ends the chain of callbacks.
                context = listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }
            // Each BeginGetContext accepts a single request, so the next one is awaited before
            // this one is handled, and a slow page does not hold up the others.
            listener.BeginGetContext(OnRequest, state);

            // Strips the virtual directory from the path: "/CheckMac/Default.aspx" gives
            // "Default.aspx".
            string page = context.Request.Url.AbsolutePath.Substring(virtualDir.Length).TrimStart('/');
            // Uri.Query keeps its leading "?", which the worker request must not get.
            string query = context.Request.Url.Query.TrimStart('?');
            byte[] body = Encoding.UTF8.GetBytes(host.Process(page, query));
            context.Response.ContentType = "text/html; charset=utf-8";
            // The length is the byte count after UTF-8 encoding, not the character count.
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
