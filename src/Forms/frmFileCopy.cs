/*
 * The caller sets source and dest and then calls StartCopy. A background thread then copies the
 * file in blocks while a WinForms timer polls the shared fields every 100 ms. The worker writes
 * percent, finished and failure, and the UI thread reads them on each tick to move the bar. Once
 * finished is seen, the tick reports any failure, logs the outcome and closes the form. The timer
 * starts only when the form is shown, so a copy that ended earlier is still noticed on the first
 * tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FileCopyForm
{
    /// <summary>
    /// Copies source to dest on a worker thread and shows the progress; it closes itself when the
    /// copy is done, also when it ended before the dialog was shown. A failure is shown.
    /// </summary>
    public class frmFileCopy : Form
    {
        public string source;
        public string dest;
        readonly ProgressBar prgCopy = new ProgressBar { Dock = DockStyle.Top };
        volatile int percent;
        volatile bool finished;
        Exception failure;
        readonly System.Windows.Forms.Timer tmrCopy = new System.Windows.Forms.Timer { Interval = 100 };

        public frmFileCopy()
        {
            Text = "Copying...";
            Size = new Size(400, 90);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(prgCopy);
            tmrCopy.Tick += tmrCopy_Tick;
            Shown += (s, e) => tmrCopy.Start();
        }

        public void StartCopy()
        {
            Text = "Copying " + Path.GetFileName(source);
            new Thread(Copy) { IsBackground = true }.Start();
        }

        void Copy()
        {
            try
            {
                using (var input = File.OpenRead(source))
                using (var output = File.Create(dest))
                {
                    var buffer = new byte[81920];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        // The percentage is Position over Length after each block, so 40960 of
                        // 81920 bytes gives 50. The length check skips an empty file, which would
                        // otherwise divide by zero.
                        if (input.Length > 0) percent = (int)(100 * input.Position / input.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            // This is set after both streams are closed, on success and on failure alike, so the
            // tick never closes the form while the file is still open.
            finished = true;
        }

        void tmrCopy_Tick(object sender, EventArgs e)
        {
            prgCopy.Value = percent;
            if (!finished) return;
            tmrCopy.Stop();
            if (failure != null)
                MessageBox.Show(this, "Cannot copy " + Path.GetFileName(source) + ".\n\n" + failure.Message, "Save As");
            Core.Funs.AddStringToLog(failure == null ? "Saved " + dest : "Error: " + failure.Message);
            Close();
        }
    }
}
