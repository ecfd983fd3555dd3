/*
 * Checks what happens when a rank cannot be saved. frmHome mails a report through the settings
 * stored in tblMailSettings, and when the mail cannot be sent it appends an Error element to the
 * XML log at clsAppConfig.ErrorXMLLog. A small SMTP responder on a loopback port receives the mail
 * so its text can be searched. The log is deleted before and after each test, so its absence or
 * its entry count reflects that test alone. The last test checks that clsEncryption reads back a
 * password protected for the current user.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BradaNex;
using Xunit;

namespace SearchRank.Tests
{
    /// <summary>
    /// A rank that could not be saved is reported by mail through the stored settings, or else
    /// written to the XML error log.
    /// </summary>
    public class ErrorReportTests : IDisposable
    {
        private readonly TestDatabase db = new TestDatabase();
        private readonly frmHome home;
        private readonly int keyword;

        public ErrorReportTests()
        {
            int project = TestDatabase.AddProject("Example", "example.com");
            keyword = TestDatabase.AddKeyword(project, TestDatabase.AddGroup(project, "Garden"), "garden tools");
            home = new frmHome();
            // File.Delete does not throw when the file is missing, so this is safe on a first run
            // and keeps a log left by an earlier run out of this test.
            File.Delete(clsAppConfig.ErrorXMLLog);
        }

        public void Dispose()
        {
            home.Dispose();
            File.Delete(clsAppConfig.ErrorXMLLog);
            db.Dispose();
        }

        private static void StoreMailSettings(int port)
        {
            // The password is stored as Base64 of DPAPI-protected UTF-16 bytes for the current
            // user, the same form the last test decrypts through clsEncryption.
            string password = Convert.ToBase64String(ProtectedData.Protect(Encoding.Unicode.GetBytes("secret"), null, DataProtectionScope.CurrentUser));
            // The port goes in as text, and the host is loopback, so the mail reaches the listener
            // the test started.
            TestDatabase.Scalar("INSERT INTO tblMailSettings(strHost,strPort,strUserName,strPassword,strFromEmail,strFromEmailName,strToEmail) VALUES ('127.0.0.1','" + port + "','rank','" + password + "','rank@example.com','Search Rank','admin@example.com')");
        }

        /// <summary>
        /// Accepts one SMTP session and returns what the client sent.
        /// </summary>
        private static string ReceiveOneMail(TcpListener listener)
        {
            StringBuilder received = new StringBuilder();
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream);
                // SMTP lines end in CRLF, and each reply has to reach the client before it sends
                // its next command, hence AutoFlush.
                StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                // The client waits for this greeting before it sends anything.
                writer.WriteLine("220 localhost");
                bool inData = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    received.AppendLine(line);
                    // Inside DATA every line is message text and gets no reply until the lone "."
                    // that ends it; then "250 queued" acknowledges the message.
                    if (inData)
                    {
                        if (line == ".") { inData = false; writer.WriteLine("250 queued"); }
                    }
                    else if (line.StartsWith("DATA")) { inData = true; writer.WriteLine("354 go ahead"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
            }
            // Holds every line the client sent, commands and body alike, so the test can search it
            // for the RCPT TO command and for the HTML text.
            return received.ToString();
        }

        [Fact]
        public void RankThatCannotBeSavedIsMailedThroughTheStoredSettings()
        {
            // Port 0 lets the operating system choose a free port, which is read back from
            // LocalEndpoint.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            StoreMailSettings(((IPEndPoint)smtp.LocalEndpoint).Port);
            string mail = null;
            // AcceptTcpClient blocks, so the responder runs on its own thread while this one
            // triggers the save. The mail variable is written there and read only after Join.
            Thread server = new Thread(() => mail = ReceiveOneMail(smtp));
            server.Start();

            // The scan is on its first row (index 1); another engine's row stands before it.
            DataGridView grid = TestDatabase.Field<DataGridView>(home, "dgvSearchResult");
            // The second row's last cell holds the engine URL that the mailed report is expected
            // to quote.
            grid.Rows.Add(2, "Google UK", "", "garden tools", keyword, 2, "Waiting...", "www.google.co.uk/search?q=keyword");
            grid.Rows.Add(1, "Google US", "", "garden tools", keyword, 1, "4", "www.google.com/search?q=keyword&gl=us");
            // Without tblBestRank the save fails, which starts the error report.
            TestDatabase.Scalar("DROP TABLE tblBestRank");
            TestDatabase.Call(home, "InsertProjectSearchResult", keyword, 1, 4, "http://www.example.com/", 3, "garden tools");

            // Join with a 10-second limit returns false if no session finished, so the test fails
            // instead of hanging.
            Assert.True(server.Join(10000));
            smtp.Stop();
            Assert.Contains("RCPT TO:<admin@example.com>", mail);
            Assert.Contains("Error in Saving Rank in Database", mail);
            Assert.Contains("<b>Search Engine:</b> www.google.com/search?q=keyword&gl=us</td>", mail);
            // A mail that went through leaves no XML log behind.
            Assert.False(File.Exists(clsAppConfig.ErrorXMLLog));
        }

        [Fact]
        public void WithNoReachableMailServerTheErrorLogGetsTheEntry()
        {
            // The listener is started and stopped only to obtain a port with nothing listening on
            // it, so the connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            StoreMailSettings(port);

            // Each unsent report appends one Error element, so the second call is errors[1] and
            // both entries are kept.
            home.SendEmail("first", "trace 1", "", "garden tools");
            home.SendEmail("second", "trace 2", "inner", "garden tools");

            XmlDocument log = new XmlDocument();
            log.Load(clsAppConfig.ErrorXMLLog);
            XmlNodeList errors = log.SelectNodes("/Errors/Error");
            Assert.Equal(2, errors.Count);
            Assert.Equal("frmHome", errors[1]["FormName"].InnerText);
            Assert.Equal("second", errors[1]["Message"].InnerText);
            Assert.Equal("trace 2", errors[1]["StackTrace"].InnerText);
            Assert.Equal("inner", errors[1]["InnerException"].InnerText);
        }

        [Fact]
        public void StoredPasswordDecryptsAndTextThatDoesNotGivesAnEmptyOne()
        {
            string stored = Convert.ToBase64String(ProtectedData.Protect(Encoding.Unicode.GetBytes("p@ss"), null, DataProtectionScope.CurrentUser));
            Assert.Equal("p@ss", clsEncryption.ToInsecureString(clsEncryption.DecryptString(stored)));
            // Text that is not Base64 gives an empty string rather than an exception.
            Assert.Equal("", clsEncryption.ToInsecureString(clsEncryption.DecryptString("not base64 at all")));
        }
    }
}
