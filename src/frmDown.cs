/*
 * Downloads the teacher executable from the update URL into a temporary file and shows progress
 * and speed as it arrives, then copies it over the installed one and starts it. OnShown starts the
 * transfer, and the WebClient events call ShowProgress during it and Install once at the end. An
 * error leaves only its message in the label.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace clfNavigatorUpdate_new
{
    // The download window: fetches, installs and starts the new teacher program.
    public partial class frmDown : Form
    {
        ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top };
        Label lblStatus = new Label { Dock = DockStyle.Fill };
        string tempFile = Path.GetTempFileName();
        DateTime startTime;

        public frmDown()
        {
            Text = Program.programName + " " + Program.programVersion;
            // The label is added first, so it sits at index 0 of Controls.
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            var client = new WebClient();
            client.DownloadProgressChanged += (s, ev) => ShowProgress(new ProgressData
            {
                Speed = ev.BytesReceived / 1024.0 / (DateTime.Now - startTime).TotalSeconds,
                BytesReceived = ev.BytesReceived,
                TotalBytes = ev.TotalBytesToReceive
            });
            client.DownloadFileCompleted += (s, ev) => Install(ev.Error);
            // This must be set before the transfer starts, because the progress handler divides by
            // the time elapsed since it; for example, 2048 bytes after 2 s gives 1.0 KB/s.
            startTime = DateTime.Now;
            client.DownloadFileAsync(new Uri(Program.programUpdateUrl + Program.programExeNameTeacher), tempFile);
        }

        void ShowProgress(ProgressData data)
        {
            // Skipped when the size is unknown; otherwise 512 of 2048 bytes sets the bar to 25.
            if (data.TotalBytes > 0)
                progressBar.Value = (int)(data.BytesReceived * 100 / data.TotalBytes);
            lblStatus.Text = string.Format("{0} / {1} KB ({2:0.0} KB/s)", data.BytesReceived / 1024, data.TotalBytes / 1024, data.Speed);
        }

        void Install(Exception error)
        {
            if (error != null)
            {
                lblStatus.Text = error.Message;
                return;
            }
            // Installs into the FIX folder when it exists, otherwise into the normal teacher
            // folder.
            string target = Path.Combine(Directory.Exists(Program.programPathTeacherFIX) ? Program.programPathTeacherFIX : Program.programPathTeacher, Program.programExeNameTeacher);
            File.Copy(tempFile, target, true);
            File.Delete(tempFile);
            Process.Start(target);
            Close();
        }
    }
}
