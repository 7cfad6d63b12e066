/*
 * Checks three public calls that sit outside the forms. The first is the licence request that
 * EncoDeco sends over HTTP, captured here by a local Python server. The second is that
 * EncoDeco.Decode reverses Encode. The third is that DAL runs SQL on a database file and turns a
 * failure into a message box plus a null or -1 result. The first test changes static state and
 * puts it back in a finally block.
 */
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DataAccessLayer;
using Xunit;

namespace Yahoo_Answers.Tests
{
    public class PublicCallTests
    {
        [Fact]
        public async Task LicenceCheckIsRefusedByTheStandIn()
        {
            // Port 0 makes the system pick a free port; the listener is stopped at once so the
            // server script can bind that number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo start = new ProcessStartInfo("python3", "../../../../../stubs/LicenseServer/license_server.py " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory
            };
            // LicCheckURL is static, so it is saved here and restored in the finally block for the
            // tests that follow.
            string saved = EncoDeco.LicCheckURL;
            // RequestLicCheck sets its ServicePoint's MaxIdleTime to 1. Under Mono, changing it
            // restarts the ServicePoint's scheduler, which now and then loses the request until it
            // times out; a ServicePoint that already has that value is left alone.
            ServicePointManager.MaxServicePointIdleTime = 1;
            using (Process server = Process.Start(start))
            {
                try
                {
                    // The server prints a line starting with "listening" once it is ready, so the
                    // request is not sent before it can be received.
                    Assert.StartsWith("listening", server.StandardOutput.ReadLine());
                    EncoDeco.LicCheckURL = "http://127.0.0.1:" + port + "/admin/xr32_client_regflow.php";
                    // The test expects an empty string back from this call.
                    Assert.Equal("", EncoDeco.RequestLicCheck("abc"));
                    Task<string> request = server.StandardOutput.ReadLineAsync();
                    // Waits at most 5000 ms for the server to print the body it received;
                    // Assert.Same fails if the delay task finishes first.
                    Assert.Same(request, await Task.WhenAny(request, Task.Delay(5000)));
                    Assert.Equal("id=abc", await request);
                }
                finally
                {
                    EncoDeco.LicCheckURL = saved;
                    // 100000 ms is the framework's default idle time.
                    ServicePointManager.MaxServicePointIdleTime = 100000;
                    server.Kill();
                }
            }
        }

        [Fact]
        public void DecodeUndoesEncode()
        {
            const string known = "abcdefghijklmnopqrstuvwxyz1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$%^&*()_-=+[]{}:;'\",.<>/?\\| ";
            // Each input character becomes exactly three output characters, whatever the
            // character.
            Assert.Equal(known.Length * 3, EncoDeco.Encode(known).Length);
            Assert.Equal(known, EncoDeco.Decode(EncoDeco.Encode(known)));
            // Pins one exact encoding of a short input, which a round trip alone would not catch.
            Assert.Equal("coewer", EncoDeco.Encode("ab"));
        }

        [Fact]
        public void DataAccessLayerRunsSqlAndReportsErrors()
        {
            using (SpyFixture tmp = new SpyFixture())
            {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tmp.Folder + "\\Test.mdb";
                DAL dal = new DAL();
                // Test.mdb does not exist yet, so this first call creates it, and with no Test.sql
                // beside it the file starts empty.
                Assert.NotEqual(-1, dal.ExecuteNonQuery("Create table tblTest (ID INTEGER, Name TEXT(50))", connectionString));
                DataSet dataSet = dal.getDataSet("Select * from tblTest", connectionString);
                Assert.Equal(new[] { "ID", "Name" }, new[] { dataSet.Tables[0].Columns[0].ColumnName, dataSet.Tables[0].Columns[1].ColumnName });
                // The table is empty, so the delete affects 0 rows, a result distinct from the -1
                // error value.
                Assert.Equal(0, dal.ExecuteNonQuery("Delete from tblTest", connectionString));

                // Each failing call opens a blocking message box, so an answer is queued before
                // each one; Messages then holds the two texts in call order.
                tmp.Answer("OK");
                Assert.Null(dal.getDataSet("Select * from tblMissing", connectionString));
                tmp.Answer("OK");
                Assert.Equal(-1, dal.ExecuteNonQuery("Delete from tblMissing", connectionString));
                Assert.Equal(2, tmp.Messages.Count);
                Assert.StartsWith("getDataSet Error:- ", tmp.Messages[0]);
                Assert.StartsWith("ExecuteNonQuery Error:- ", tmp.Messages[1]);
            }
        }
    }
}
