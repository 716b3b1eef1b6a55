using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SeedSearch.Tests
{
    // InstallResources writes to "event/" under the working folder: InWorkFolder gives each test a new one.
    public class RemoteFilesTests : InWorkFolder
    {
        const string SampleEvent =
            "{ \"label\": \"Test event\", \"sword\": [[{ \"species\": \"Sproutle\" }], [], [], [], []], \"shield\": [[], [], [], [], []] }";

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Points RemoteFiles at address while test runs (Mono's AppSettings can't be changed in-process).
        static void WithServer(string address, Action test)
        {
            string saved = RemoteFiles.Server;
            RemoteFiles.Server = address;
            try { test(); }
            finally { RemoteFiles.Server = saved; }
        }

        [Fact]
        public void InstallResourcesFetchesTheListedEventFiles()
        {
            var served = new Dictionary<string, string>
            {
                ["/version.txt"] = "9.9\n",
                ["/event/index.txt"] = "# served by the test\nnew.json\n",
                ["/event/new.json"] = SampleEvent,
            };
            string address = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            var serving = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    bool found = served.TryGetValue(context.Request.Url.AbsolutePath, out string body);
                    byte[] bytes = Encoding.UTF8.GetBytes(found ? body : "");
                    context.Response.StatusCode = found ? 200 : 404;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });

            File.WriteAllText("event/old.json", "{}");
            try
            {
                WithServer(address, () =>
                {
                    RemoteFiles.InstallResources();
                    Assert.Equal("9.9", RemoteFiles.FetchFirstLine("running"));
                });
                Assert.Equal(new[] { "new.json" }, Directory.GetFiles("event").Select(Path.GetFileName));
                Assert.Equal(SampleEvent, File.ReadAllText("event/new.json"));
            }
            finally
            {
                listener.Close();
                serving.Wait(5000);
            }
        }

        [Fact]
        public void FetchFirstLineReturnsItsArgumentWhenTheServerIsDown()
        {
            WithServer("http://127.0.0.1:" + FreePort() + "/",
                       () => Assert.Equal("running", RemoteFiles.FetchFirstLine("running")));
        }
    }
}
