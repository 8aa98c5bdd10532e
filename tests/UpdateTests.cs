using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoConverter.Tests
{
    public class UpdateTests
    {
        // Check for Update with the update server's stand-in at the given latest version: the dialog's title and text.
        private static String[] CheckForUpdate(MainScreenUi ui, int int_port, String str_latest)
        {
            using (Process server = Process.Start("python3", "\"" + Path.Combine(MainScreenUi.StubsDirectory, "update-server") + "\" " + int_port + " " + str_latest))
            {
                try
                {
                    for (int i = 0; i < 100 && !Listening(int_port); i++)
                        Thread.Sleep(100);
                    IAsyncResult click = ui.Click("btnCheckForUpdate");
                    String[] answer = ui.WithDialog(dlg =>
                    {
                        String[] shown = { dlg.Text, dlg.Controls.OfType<Label>().Single().Text };
                        dlg.Close();
                        return shown;
                    });
                    ui.Screen.EndInvoke(click);
                    return answer;
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        private static bool Listening(int int_port)
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", int_port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void CheckForUpdateShowsTheServersAnswer()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int int_port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The program's own address stays; the proxy setting brings the request to the stand-in.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + int_port);
            String str_version = typeof(MainScreen).Assembly.GetName().Version.ToString();

            using (MainScreenUi ui = new MainScreenUi())
            {
                String[] newer = CheckForUpdate(ui, int_port, "9.1.0.0");
                Assert.Equal("Update", newer[0]);
                Assert.Contains("9.1.0.0", newer[1]);
                Assert.Contains(str_version, newer[1]);

                String[] same = CheckForUpdate(ui, int_port, str_version);
                Assert.Equal(new[] { "Update", "You have the latest version, " + str_version + "." }, same);

                // The stand-in has stopped: the program says it cannot check and goes on.
                IAsyncResult click = ui.Click("btnCheckForUpdate");
                Assert.StartsWith("Cannot check for update.", ui.CloseMessageBox());
                ui.Screen.EndInvoke(click);
                Assert.True(ui.Do(() => ui.Screen.Visible));
            }
        }
    }
}
