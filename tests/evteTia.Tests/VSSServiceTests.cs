#region

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

using Xunit;

#endregion

namespace evteTia.Tests
{
    /// <summary>
    /// Starts the stand-in sales server on a free loopback port for the tests of a class.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly VSSServer.VSSServer _server;

        public ServerFixture()
        {
            // Port 0 lets the system pick a free loopback port. The probe is stopped so that the
            // server can listen on that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            this.Url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            this._server = new VSSServer.VSSServer(this.Url);
            this._server.Start();
        }

        public string Url { get; }

        public void Dispose()
        {
            this._server.Stop();
        }
    }

    public class VSSServiceTests : IClassFixture<ServerFixture>
    {
        private readonly VSSProvider _provider;

        public VSSServiceTests(ServerFixture server)
        {
            this._provider = new VSSService(server.Url);
        }

        [Fact]
        public void PositionalExecuteReturnsCodeAndReplyText()
        {
            string returnData = null;

            var code = this._provider.Execute("SELL", Param1: "<Order />", Param3: "3", ReturnData: ref returnData);

            Assert.Equal(0, code);
            // Unset params join as empty text: SELL, <Order />, an empty param2, 3, then three
            // empty params.
            Assert.Equal("SELL|<Order />||3|||", returnData);
        }

        [Fact]
        public void BinaryReplyIsReadInAWindow()
        {
            var response = this._provider.Execute(new VSSRequest { cmdname = "SELL", param1 = "ticket", returnbinary = "Y" });

            // With returnbinary set to Y, the text comes back only as bytes. SELL| is 5
            // characters, so start 5 and length 6 pick out ticket.
            var stream = VSSBinaryStreamTests.Window(response.returndatabinary, 5, 6);
            Assert.Null(response.returndata);
            Assert.Equal("ticket", new StreamReader(stream, Encoding.Unicode).ReadToEnd());
        }

        [Fact]
        public void BatchAnswersEachRequestInOrder()
        {
            var responses = this._provider.ExecuteBatch(new[]
            {
                new VSSRequest { cmdname = "FIRST" },
                new VSSRequest { param1 = "no command" }
            });

            Assert.Equal(2, responses.Length);
            // The second request has no command name, so it gets code 1, while the first still
            // gets its own reply.
            Assert.Equal(("0", "FIRST||||||"), (responses[0].returncode, responses[0].returndata));
            Assert.Equal("1", responses[1].returncode);
        }
    }
}
