/*
 * Runs two download windows against a local HTTP listener that answers 404 until the program bytes
 * are set. The first run must fail without touching the old file. The second must replace that
 * file with the real executable and start it, which leaves started.txt in the folder.
 */
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace clfNavigatorUpdate_new
{
    public class frmDownTests
    {
        [Fact]
        public void ShowsErrorThenInstallsAndStarts()
        {
            string folder = Program.programPathTeacher = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string target = Path.Combine(folder, Program.programExeNameTeacher), started = Path.Combine(folder, "started.txt");
            File.WriteAllText(target, "old");
            var listener = new HttpListener();
            listener.Prefixes.Add(Program.programUpdateUrl = "http://127.0.0.1:8431/");
            listener.Start();
            byte[] program = null;
            bool oldKept = false;
            new Thread(() =>
            {
                for (var context = listener.GetContext(); ; context = listener.GetContext())
                    if (program != null && context.Request.RawUrl == "/" + Program.programExeNameTeacher)
                        context.Response.Close(program, false);
                    else
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
            }) { IsBackground = true }.Start();
            var ui = new Thread(() =>
            {
                var form = new frmDown();
                var label = form.Controls[0];
                // Closes the window on the first status text, which for the 404 run is the error
                // message set by Install.
                label.TextChanged += (s, e) => form.Close();
                Application.Run(form);
                oldKept = label.Text.Contains("404") && File.ReadAllText(target) == "old" && !File.Exists(started);
                // Setting this switches the listener to serving the executable for the second
                // window.
                program = File.ReadAllBytes("AISmartclass.exe");
                Application.Run(new frmDown());
            }) { IsBackground = true };
            ui.Start();
            Assert.True(ui.Join(60000) && oldKept);
            Assert.Equal(program, File.ReadAllBytes(target));
            // The started program writes started.txt beside itself, possibly after the window has
            // closed, so poll for it.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(started), 30000));
        }
    }
}
