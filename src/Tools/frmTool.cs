/*
 * Base dialog of the conversion tools. The constructor builds the shared bottom area and leaves
 * pnlOptions to the subclass. That area offers every Format value with MP3 preselected, the
 * destination folder read from General/DestinationPath in Options.xml, Start and Close, a progress
 * bar and a status line. Start disables itself, calls the subclass's Run, and logs and shows any
 * exception. Run implementations build output paths with Destination and call Convert, which waits
 * for its conversion while pumping messages, so the form stays responsive while Run blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CSAudioConverter;
using ListViewPlusLib;

namespace Tools
{
    /// <summary>
    /// What the Tools dialogs share: the format, the destination folder, the Start button, the
    /// progress, and the conversion through the CSAudioConverter replacement. Each tool adds its
    /// own controls to pnlOptions and does its work in Run.
    /// </summary>
    public class frmTool : Form
    {
        protected readonly Core.SourceFiles sourceFiles;
        protected readonly ListViewPlus list;
        public readonly FlowLayoutPanel pnlOptions = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        public readonly ComboBox cboFormat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        public readonly TextBox txtDestination = new TextBox { Width = 360 };
        public readonly Button cmdStart = new Button { Text = "Start", Width = 100 };
        public readonly ProgressBar prgProgress = new ProgressBar { Width = 480 };
        public readonly Label lblStatus = new Label { Text = "Ready.", AutoSize = true };

        public frmTool(string title, Core.SourceFiles sourceFiles, ListViewPlus list)
        {
            this.sourceFiles = sourceFiles;
            this.list = list;
            Text = title;
            Size = new Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;
            foreach (Format format in Enum.GetValues(typeof(Format))) cboFormat.Items.Add(format);
            cboFormat.SelectedItem = Format.MP3;
            // Throws if Options.xml or its General/DestinationPath element is missing, so that
            // file must exist before any tool opens.
            txtDestination.Text = XElement.Load(Core.Funs.GetOptionsPath()).Element("General").Element("DestinationPath").Value;
            var cmdBrowse = new Button { Text = "...", Width = 40 };
            cmdBrowse.Click += (s, e) =>
            {
                var dialog = new FolderBrowserDialog { SelectedPath = txtDestination.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK) txtDestination.Text = dialog.SelectedPath;
            };
            cmdStart.Click += cmdStart_Click;
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 160, FlowDirection = FlowDirection.TopDown };
            bottom.Controls.Add(Row(new Label { Text = "Format", Width = 80 }, cboFormat));
            bottom.Controls.Add(Row(new Label { Text = "Destination", Width = 80 }, txtDestination, cmdBrowse));
            var cmdClose = new Button { Text = "Close", Width = 100, DialogResult = DialogResult.Cancel };
            CancelButton = cmdClose;
            bottom.Controls.Add(Row(cmdStart, cmdClose));
            bottom.Controls.Add(prgProgress);
            bottom.Controls.Add(lblStatus);
            Controls.Add(pnlOptions);
            Controls.Add(bottom);
        }

        protected static FlowLayoutPanel Row(params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.AddRange(controls);
            return row;
        }

        void cmdStart_Click(object sender, EventArgs e)
        {
            // The button is disabled during Run so that a click pumped by DoEvents inside Convert
            // cannot start a second run. It is re-enabled after both success and failure.
            cmdStart.Enabled = false;
            try
            {
                Run();
            }
            catch (Exception ex)
            {
                lblStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
            cmdStart.Enabled = true;
        }

        /// <summary>The tool's work, started by the Start button.</summary>
        protected virtual void Run()
        {
        }

        /// <summary>
        /// The combo is a drop-down list with MP3 preselected, so a value is selected whenever the
        /// tools read this.
        /// </summary>
        protected Format SelectedFormat { get { return (Format)cboFormat.SelectedItem; } }

        /// <summary>The destination folder + name + the chosen format's extension (.wav for ACM).</summary>
        protected string Destination(string name)
        {
            // Adds a backslash unless the text already ends with one or with a slash, so C:\Out
            // plus Song with MP3 gives C:\Out\Song.mp3.
            string folder = txtDestination.Text.EndsWith("\\") || txtDestination.Text.EndsWith("/") ? txtDestination.Text : txtDestination.Text + "\\";
            // Creates the folder and any missing parents before a tool writes output there.
            Directory.CreateDirectory(folder);
            return folder + name + (SelectedFormat == Format.ACM ? ".wav" : "." + SelectedFormat.ToString().ToLowerInvariant());
        }

        /// <summary>
        /// Converts the sources, joined in order, into one file of the chosen format, pumping
        /// messages until it is done. With a tagSource, that row's tags are written into the file.
        /// Returns false when the conversion failed.
        /// </summary>
        protected bool Convert(IEnumerable<SourceFile> sources, string destinationFile, string tagSource)
        {
            // Each call uses a new converter, which is disposed at the end.
            var converter = new CSAudioConverter.AudioConverter { Format = SelectedFormat, DestinatioFile = destinationFile };
            converter.SourceFiles.AddRange(sources);
            bool done = false, failed = false;
            converter.ConvertProgress += (s, e) => prgProgress.Value = e.Number;
            converter.ConvertError += (s, e) => { failed = true; lblStatus.Text = Core.Funs.AddStringToLog(e.String); };
            converter.ConvertDone += (s, e) => done = true;
            lblStatus.Text = Core.Funs.AddStringToLog("Processing " + Path.GetFileName(destinationFile));
            converter.Convert();
            // Only the ConvertDone event ends this loop. Pumping messages lets the UI and the
            // progress updates keep running meanwhile.
            while (!done)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Finds the row whose File cell Tag equals the source path, as frmAudioConverter
            // passes it. A null tagSource or no matching row means no tags are written.
            ListViewItem row = tagSource == null ? null : list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[list.Columns.IndexOfKey("File")].Tag.ToString() == tagSource);
            if (!failed && row != null)
            {
                // Reads the cell Tags, which frmProperties sets equal to the Text when a row is
                // edited.
                Func<string, string> cell = key => row.SubItems[list.Columns.IndexOfKey(key)].Tag.ToString();
                converter.TagTitle = cell("TagTitle");
                // Only one artist, from the TagArtist cell, is added to the list.
                converter.TagArtists.Add(cell("TagArtist"));
                converter.TagAlbum = cell("TagAlbum");
                converter.TagYear = cell("TagYear");
                converter.TagComment = cell("TagComment");
                converter.TagCopyright = cell("TagCopyright");
                // A TagNum that is not a uint throws here, after the file is written; the Start
                // handler then reports the error.
                converter.TagTrack = uint.Parse(cell("TagNum"));
                converter.SetID3Tags(destinationFile);
            }
            converter.Dispose();
            // On failure the status keeps the error text that ConvertError put there.
            if (!failed) lblStatus.Text = Core.Funs.AddStringToLog("Done.");
            return !failed;
        }
    }
}
