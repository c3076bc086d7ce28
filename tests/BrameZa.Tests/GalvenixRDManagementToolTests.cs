using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BrameZa.Tests
{
    public class GalvenixRDManagementToolTests
    {
        // Types the name into the main window, clicks its button and returns what the label shows.
        static string FindPort(string processName)
        {
            using (var form = new GalvenixRDManagementTool())
            {
                form.Show();
                form.Controls["txtProcessName"].Text = processName;
                ((Button)form.Controls["btnFindPort"]).PerformClick();
                return form.Controls["lblPort"].Text;
            }
        }

        // A child process listens, since under Mono every Windows Forms process, this one too, also
        // listens on a loopback port of its own. The IPv6 case takes the port after the last colon.
        [Theory]
        [InlineData("127.0.0.1")]
        [InlineData("::1")]
        public void ShowsThePortAProcessListensOn(string address)
        {
            var listener = Process.Start(new ProcessStartInfo("python3", $@"-c ""import socket,sys,time;s=socket.create_server((sys.argv[1],0),family=socket.AF_INET6 if ':' in sys.argv[1] else socket.AF_INET);print(s.getsockname()[1],flush=True);time.sleep(60)"" {address}")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            });
            try
            {
                string port = listener.StandardOutput.ReadLine();
                Assert.Equal($@"Listening port: {port}", FindPort(listener.ProcessName));
            }
            finally
            {
                listener.Kill();
            }
        }

        [Fact]
        public void SaysNoPortWasFoundForAnUnknownName()
        {
            Assert.StartsWith("No listening TCP port was found", FindPort("no-such-process"));
        }

        // Main passes the administrator check (root under Mono), takes the mutex and runs the main window.
        [Fact]
        public void MainRunsTheMainWindow()
        {
            var thread = new Thread(() => typeof(GalvenixRDManagementTool).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form form = null;
            for (int i = 0; i < 100 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<GalvenixRDManagementTool>().FirstOrDefault();
            }
            Assert.NotNull(form);
            form.Invoke(new Action(form.Close));
            Assert.True(thread.Join(10000));
        }
    }
}
