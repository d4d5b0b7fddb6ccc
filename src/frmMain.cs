/*
 * Runs the main window, which holds a list of audio files. Files can be added, reordered, removed,
 * previewed in an embedded player and converted as a batch. Settings live in Options.xml in the
 * per-user ApplicationData folder, and most handlers reload that file each time they need it.
 * frmMain_Load first restores the file and the list's column files from embedded resources if they
 * are missing. Each list row stores its data twice: as display Text and as a Tag that later code
 * parses. The File, Length and Size tags must therefore keep the forms AddFile writes. Conversion
 * runs on the UI thread: convert() makes one converter per file and pumps messages while it waits,
 * which is how the Pause and Stop buttons and window closing reach it through shared flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using CSAudioConverter;
using System.Diagnostics;
using System.Reflection;

namespace AudioConverter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// convert() sets this to false when a batch starts and to true once the registration
        /// dialog has been shown at the end of the batch.
        /// </summary>
        bool _DisplayRegistrationWindow = false;
        /// <summary>
        /// Filled once when the form is built, then rechecked by convert() before and after each
        /// batch.
        /// </summary>
        bool _Registred = License.License.CheckLic();
        /// <summary>
        /// _pause and _stop are written by the Pause and Stop buttons and by frmMain_FormClosing,
        /// and read by convert()'s wait loop. They only act while that loop is pumping messages,
        /// and convert() clears both when a batch starts and when it ends.
        /// </summary>
        bool _pause = false;
        bool _stop = false;
        /// <summary>
        /// Holds the row from the latest ItemSelectionChanged, whether it was selected or
        /// deselected. listViewPlus1_MouseUp uses it to select a row again after a click on empty
        /// space.
        /// </summary>
        System.Windows.Forms.ListViewItem lastSelectedItem;
        ContextMenuStrip rClickMenu;
        /// <summary>
        /// Column chooser menu returned by listViewPlus1.LoadColumnsMenu. DisplayViewMenu copies
        /// its entries into the View menu.
        /// </summary>
        private System.Windows.Forms.ContextMenu _contextMenu;
        /// <summary>
        /// Batch input for convert(). cmdConvert_Click replaces it with the paths of the current
        /// rows just before converting.
        /// </summary>
        Core.SourceFiles _sourceFiles = new Core.SourceFiles();
        /// <summary>
        /// Output subfolder for the running batch. It is resolved from DestinationDirectoryPattern
        /// on the first file and reused for the rest. convert() resets it to empty afterwards, so
        /// the next batch resolves it again.
        /// </summary>
        string _destinationDirectory = "";

        //===========
        CSAudioConverter.AudioConverter audioConverter;
        /// <summary>
        /// Tells audioPlayer1_PlayDone how playback ended. True means the Stop button ended it and
        /// the selection stays put; false means the track ran out and the next row plays.
        /// cmdPlay_Click clears it before each play.
        /// </summary>
        bool _stopped_play_click = false;

        public frmMain()
        {
            // Builds only the designer controls. All option, list and layout setup waits for
            // frmMain_Load.
            InitializeComponent();
        }

        private void ViewMenuClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            // Passes the entry's text and its Checked state as it was before the click, because
            // these entries do not set CheckOnClick. listViewPlus1 decides what that means for the
            // column.
            listViewPlus1.MenuClicked(mnu.Text, mnu.Checked);
        }

        private void DisplayViewMenu()
        {
            try
            {
                // A fresh column menu is taken from the list each time the View menu is opened, so
                // the entries follow the current column state.
                _contextMenu = listViewPlus1.LoadColumnsMenu(null);
                // Cleared first so that DropDownItems[mnu.Index] matches the position each entry
                // is added at: the nth MenuItem becomes the nth dropdown entry.
                viewToolStripMenuItem.DropDownItems.Clear();
                foreach (MenuItem mnu in _contextMenu.MenuItems)
                {
                    viewToolStripMenuItem.DropDownItems.Add(mnu.Text);
                    ((ToolStripMenuItem)viewToolStripMenuItem.DropDownItems[mnu.Index]).Checked = mnu.Checked;
                    ((ToolStripMenuItem)viewToolStripMenuItem.DropDownItems[mnu.Index]).Click += new EventHandler(this.ViewMenuClicked);
                }
                // The View item has no dropdown entries in the designer, so it is opened by hand
                // here once it is filled.
                viewToolStripMenuItem.ShowDropDown();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown in the status bar, and the menu keeps
                // whatever entries were added before it.
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
             
        }

        

        private void CheckFixListView()
        {
            // check for fixing the ListView. 
            try
            {
                string tmpListViewxmlcols = "";
                // Per-user column layout file for listViewPlus1. It sits in the same folder that
                // frmMain_Load later passes as listViewPlus1.DataPath.
                tmpListViewxmlcols = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "listViewPlus1_cols.xml";
                // Only a missing file is replaced; an existing layout is kept as it is, even if it
                // was changed.
                if (!File.Exists(tmpListViewxmlcols))
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // Manifest resource names are the project's default namespace plus the folder
                    // path, joined with dots. If the embedded file moves,
                    // GetManifestResourceStream returns null and the StreamReader constructor
                    // throws, which the catch logs.
                    var resourceName = "AudioConverter.Resources.Files.listViewPlus1_cols.xml";
                   
                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    using (StreamReader reader = new StreamReader(stream)) 
                    {
                        string result = reader.ReadToEnd();
                        // WriteAllText does not create directories, so this step needs the
                        // application folder to exist. Otherwise the exception is logged and the
                        // file stays missing.
                        System.IO.File.WriteAllText(tmpListViewxmlcols, result); 
                    }
                }

                string tmpListViewxmldata = ""; 
                // Same copy-if-missing step, for the list's data file.
                tmpListViewxmldata = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "listViewPlus1_data.xml";
                if (!File.Exists(tmpListViewxmldata ))
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    var resourceName = "AudioConverter.Resources.Files.listViewPlus1_data.xml";

                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string result = reader.ReadToEnd();
                        System.IO.File.WriteAllText(tmpListViewxmldata, result); 
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void CheckFixOptions()
        {
            // Check if the Options.xml file exists. if not create a new one according to the options sample
            try
            {
                //Check the options.xml file .
                string path = "";
                // Every other Options.xml load in this form builds this same path. This copy must
                // therefore run before them, which is why frmMain_Load calls it first.
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml"; 
                if ( ! File.Exists(path))
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // The copied defaults must contain every element this form reads, such as
                    // General, Player, Advanced, Events, Log and ID3Tags. Element(...) returns
                    // null for a missing name, and the .Value that follows then throws.
                    var resourceName = "AudioConverter.Resources.Files.Options.xml";

                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    using (StreamReader reader = new StreamReader(stream)) 
                    {
                        string result = reader.ReadToEnd();
                        System.IO.File.WriteAllText(path, result); 
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private int GetDefaultDeviceOut(string PlayerMode)
        {
            // Stays at device 0 when the mode name does not parse or the device lookup throws.
            int DefaultDeviceOut = 0;
            try
            {
                // The PlayerMode text must equal a CSAudioPlayer.Mode member name. This Enum.Parse
                // overload is case-sensitive and throws on anything else.
                CSAudioPlayer.Mode playerMode = (CSAudioPlayer.Mode)Enum.Parse(typeof(CSAudioPlayer.Mode), PlayerMode);
                DefaultDeviceOut = audioPlayer1.GetDeviceDefaultIndex(playerMode);
            }
            catch(Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
            return DefaultDeviceOut;
        }

        private void FirstRun()
        {
            // Check if it's first run then set the initial values.
            try
            {
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                
                // An empty TitleText marks options that were never set up. Once this block saves a
                // title, later starts skip it.
                if (xelement.Element("Advanced").Element("TitleText").Value == "")
                {
                    // The default output folder is the user's Music folder plus the assembly name.
                    // For example, an assembly named AudioConverter gives <Music>\AudioConverter\
                    // after the trailing-slash check.
                    string tpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic) + "\\" + Assembly.GetExecutingAssembly().GetName().Name;
                    if (tpath.Substring(tpath.Length - 1, 1) != "\\") tpath += "\\";
                    xelement.Element("General").Element("DestinationPath").Value = tpath;
                    // The log folder sits in the same per-user application folder as Options.xml.
                    xelement.Element("Log").Element("SaveToLogPath").Value = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\Log\\";
                    xelement.Element("Advanced").Element("TitleText").Value = Core.App.AppName; 

                    // Asks audioPlayer1 for the default output device of the configured player
                    // mode. GetDefaultDeviceOut returns 0 if that fails.
                    xelement.Element("Player").Element("PlayerAudioDeviceIndex").Value = GetDefaultDeviceOut(xelement.Element("Player").Element("PlayerMode").Value).ToString(); 

                    // Saved only inside this branch, so a normal start never rewrites Options.xml
                    // here.
                    xelement.Save(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Order matters: the options and list files must exist before FirstRun, SetView and
            // LoadData read them.
            CheckFixOptions(); 
            CheckFixListView();
            FirstRun();
          
            // The window stays hidden while the list and layout are rebuilt, and is shown again
            // further down.
            this.Hide();
            listViewPlus1.Init("YOUR_LISTVIEWPLUS_KEY");
            listViewPlus1.SmallImageList = imageList1;
            listViewPlus1.Sortable = false;
            // Points the list at the per-user folder where CheckFixListView placed its files.
            listViewPlus1.DataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName;
            listViewPlus1.LoadData(null);

            toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Ready.");

            listViewPlus1.AllowDrop = true;
            // Drag and drop is wired here rather than in the designer. listBoxFiles_DragEnter
            // accepts only file drops.
            listViewPlus1.DragDrop += new DragEventHandler(this.listBoxFiles_DragDrop);
            listViewPlus1.DragEnter += new DragEventHandler(this.listBoxFiles_DragEnter);


            // Reparents and docks the panels according to Options.xml, then ends with a resize
            // pass.
            SetView();

            
            lblEmptyListViewMessage.Text = Core.App.AppEmptyListViewMessage;
           
            
            this.Show();

            // Selecting the first row gives Play, Remove and the other commands a
            // SelectedIndices[0] to read.
            if (listViewPlus1.Items.Count > 0) listViewPlus1.Items[0].Selected = true; 
            listViewPlus1.Focus();
            
            // Refreshes the status-bar totals and the empty-list hint for the rows just loaded.
            GetListDetails();
            // Fills the destination format combo boxes, then applies the saved defaults through
            // LoadDefaultOptions.
            LoadAudioProperties();
          
            
            License.License.DisplayRegistration(this, License.Description.General,true);
        
        
        }

        /// <summary>
        /// SetView also calls this with a null EventArgs after changing the docking; the method
        /// never reads sender or e.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // All widths come from the form width. At the designer width of 921, the progress
                // bars get 871, the percent labels sit at 831, the group boxes get 879 and the log
                // box gets 887.
                prgCurrent.Width  = this.Width - 50;
                prgTotal.Width = prgCurrent.Width;
                lblProgressTotalPercent.Left = prgCurrent.Width - 40;
                lblProgressCurrentPercent.Left = prgCurrent.Width - 40;
                grpDestination.Width = prgCurrent.Width + 8;
                grpDestinationPath.Width = grpDestination.Width;
                grpEvents.Width = grpDestination.Width;
                grpPCOperations.Width = grpDestination.Width;
                // Leaves a 20-pixel right margin in the group. At a form width of 921 this gives
                // 879 - 20 - 20 = 839.
                txtDestinationPath.Width = grpDestination.Width - txtDestinationPath.Left - 20;
                // The track bar is 200 pixels narrower than the form, which leaves room for the
                // play buttons to its left.
                trckPlayerPosition.Width = this.Width - 200;
                txtLog.Width = prgCurrent.Width + 16; 
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void listBoxFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only Explorer file drops get the Copy effect. For any other data the effect stays
            // None, so the drop is refused and listBoxFiles_DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }


        /// <summary>
        /// Shutdown waits for both engines. An active conversion is cancelled, and the loop pumps
        /// messages so the converter can reach Ready. The player is resumed, then stopped, and the
        /// loop waits for Stopped. The list is saved before the reference is dropped.
        /// A cancelled batch ends through _stop, and the window closes once convert() is done.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (audioConverter != null)
                {
                    // audioConverter is non-null only while convert() is inside its per-file loop.
                    if (audioConverter.OperationState == OperationState.InProgress)
                    {
                        // _stop is set first so that convert() leaves its loop and skips the
                        // remaining files instead of starting the next one.
                        _stop = true;
                        audioConverter.Cancel();
                        while (audioConverter.OperationState != OperationState.Ready)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                        }
                        // This close runs inside convert()'s DoEvents loop, where Mono loses the quit
                        // message of the main window: it closes again once the batch is over.
                        EventHandler closeWhenIdle = null;
                        // The handler removes itself before calling Close, and by then
                        // audioConverter is null. The second closing pass therefore skips this
                        // block and goes on to the player and save steps.
                        closeWhenIdle = (s, a) => { if (audioConverter != null) return; Application.Idle -= closeWhenIdle; Close(); };
                        Application.Idle += closeWhenIdle;
                        // Cancelling this close keeps the form open until convert() has returned.
                        e.Cancel = true;
                        return;
                    }
                }

                if (audioPlayer1.PlayingState != CSAudioPlayer.PlayingState.Stopped)
                {
                    audioPlayer1.Resume();
                    audioPlayer1.Stop();

                    // Unlike the converter wait above, this loop does not pump messages; it only
                    // sleeps in 100 ms steps.
                    while (audioPlayer1.PlayingState != CSAudioPlayer.PlayingState.Stopped)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }

                listViewPlus1.SaveData(null);
                listViewPlus1 = null;
                // Shows the registration dialog on exit, with the same arguments frmMain_Load uses
                // at start.
                License.License.DisplayRegistration(this, License.Description.General, true);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }


        private void btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // Playback is stopped first, because the dialog can change the player settings
                // that cmdPlay_Click reads on the next play.
                cmdPlayStop_Click(sender, e);

                // This form passes 0 for the general Options entry; licenseToolStripMenuItem_Click
                // passes 6.
                OptionsForm.frmOptions newOptions = new OptionsForm.frmOptions(0);
                newOptions.ShowDialog(this);

                // After the modal dialog closes, the layout, combo contents and defaults are
                // rebuilt from the saved Options.xml. LoadAudioProperties already ends in
                // LoadDefaultOptions, so the defaults are applied twice.
                SetView();
                LoadAudioProperties();
                LoadDefaultOptions();
                 
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void listBoxFiles_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // FileDrop data is an array of full paths. Each one goes through AddFile, which
                // shows its own message for unsupported or duplicate files and then returns, so
                // the loop goes on.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string source in files)
                {
                    Console.WriteLine(source);
                    AddFile(source);
                }
                // Totals and the list save are refreshed once for the whole drop, not once per
                // file.
                GetListDetails();
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        void AddFile(string file)
        {
            try
            {
                // Options are reloaded for every file, so a drop of many files reads Options.xml
                // once per file.
                XElement xElement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                string DecodeMode = xElement.Element("Player").Element("PlayerDecodeMode").Value;
                bool CopyID3 = xElement.Element("ID3Tags").Element("CopyID3Tags").Value == "true";

                // The probe uses the player's PlayerDecodeMode setting, parsed as a
                // CSAudioConverter.DecodeMode name. A name missing from that enum throws and lands
                // in the catch below.
                audioConverter1.DecodeMode = (CSAudioConverter.DecodeMode)Enum.Parse(typeof(CSAudioConverter.DecodeMode), DecodeMode);
                // Opening with the designer's audioConverter1 serves as the format check and
                // supplies the length and tags used below. It is not the converter that convert()
                // uses.
                bool isMediaFile = audioConverter1.Open(file);
                if (isMediaFile == false)
                {
                    MessageBox.Show("The file " + file + " is not supported.", "Add File");
                    return;
                }

                string tmpFile = Path.GetFileName(file);
                // FindItemWithText does a prefix search over item and subitem text. A hit is
                // therefore confirmed by an exact match on the File column's Tag, which holds the
                // full path.
                ListViewItem tmpItem = listViewPlus1.FindItemWithText(file);
                if (tmpItem != null && tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString() == file)
                {
                    MessageBox.Show("The file" + file + " is already existed in the list.", "Add File");
                    return;
                }

               
                System.IO.FileInfo fInfo = new System.IO.FileInfo(file);
                listViewPlus1.ShowItemToolTips = true;

                DateTime dt = System.IO.File.GetCreationTime(file);

                // The item starts with one empty subitem per column, so every column index used
                // below is already valid.
                var itemToAdd = new ListViewItem(new string[listViewPlus1.Columns.Count]);
                itemToAdd.ImageIndex = 0;
                itemToAdd.Checked = true;
                // Each cell gets Text for display, Tag for the value other code reads back, and
                // Name so the cell can be found by column key.
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("FileName")].Text = tmpFile;
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("FileName")].Tag = tmpFile;
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("FileName")].Name = "FileName";

                // Length gets a zero placeholder here; the real duration overwrites it further
                // down.
                itemToAdd.SubItems[listViewPlus1._columns["Length"]].Text = ("00:00:00");
                itemToAdd.SubItems[listViewPlus1._columns["Length"]].Tag = 0;
                itemToAdd.SubItems[listViewPlus1._columns["Length"]].Name = "Length";

                // The Size Tag holds the raw byte count. GetListDetails parses it with Int64.Parse
                // to total the list.
                itemToAdd.SubItems[listViewPlus1._columns["Size"]].Text = Core.Funs.SizeSuffix(fInfo.Length, 1);
                itemToAdd.SubItems[listViewPlus1._columns["Size"]].Tag = fInfo.Length;
                itemToAdd.SubItems[listViewPlus1._columns["Size"]].Name = "Size";

                itemToAdd.SubItems[listViewPlus1._columns["Created"]].Text = dt.ToString();
                itemToAdd.SubItems[listViewPlus1._columns["Created"]].Tag = dt.ToString();
                itemToAdd.SubItems[listViewPlus1._columns["Created"]].Name = "Created";

                string title = "";
                string number = "";
                string album = "";
                string artist = "";
                string year = "";
                string comment = "";
                string copyright = "";
                string composer = "";
                string genre = "";

                // When CopyID3Tags is true the tags come from the file itself; when false they are
                // built from the ID3Tags patterns in Options.xml.
                if (CopyID3)
                {
                    title = audioConverter1.TagTitle;
                    number = audioConverter1.TagTrack.ToString();
                    album = audioConverter1.TagAlbum;
                    // Only the first artist, composer and genre found in the file are kept.
                    if (audioConverter1.TagArtists.Count > 0) artist = audioConverter1.TagArtists[0];
                    year = audioConverter1.TagYear.ToString();
                    comment = audioConverter1.TagComment;
                    copyright = audioConverter1.TagCopyright;
                    if (audioConverter1.TagComposers.Count > 0) composer = audioConverter1.TagComposers[0];
                    if (audioConverter1.TagGenres.Count > 0) genre = audioConverter1.TagGenres[0];

                }
                else
                    {
                    Core.PatternMaker pMaker = new Core.PatternMaker();
                    // The patterns see the destination format's Value, such as MP3. item_index is
                    // the row number this item will get; for example, it is 3 when three rows
                    // already exist.
                    pMaker.format = cboDestinationFormat.SelectedValue.ToString();
                    pMaker.item_index = listViewPlus1.Items.Count;
                    pMaker.source = file;


                    title = pMaker.replacer(xElement.Element("ID3Tags").Element("TagTitle").Value);
                    comment = pMaker.replacer(xElement.Element("ID3Tags").Element("TagComment").Value);
                    number = pMaker.replacer(xElement.Element("ID3Tags").Element("TagTrackNum").Value);
                    album = pMaker.replacer(xElement.Element("ID3Tags").Element("TagAlbum").Value);
                    artist = pMaker.replacer(xElement.Element("ID3Tags").Element("TagArtist").Value);
                    year = pMaker.replacer(xElement.Element("ID3Tags").Element("TagYear").Value);
                    copyright = pMaker.replacer(xElement.Element("ID3Tags").Element("TagCopyright").Value);


                }

                itemToAdd.SubItems[listViewPlus1._columns["TagTitle"]].Text = title;
                itemToAdd.SubItems[listViewPlus1._columns["TagTitle"]].Tag = title;
                itemToAdd.SubItems[listViewPlus1._columns["TagTitle"]].Name = "TagTitle";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagArtist"]].Text = artist;
                itemToAdd.SubItems[listViewPlus1._columns["TagArtist"]].Tag = artist;
                itemToAdd.SubItems[listViewPlus1._columns["TagArtist"]].Name = "TagArtist";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagYear"]].Text = year;
                itemToAdd.SubItems[listViewPlus1._columns["TagYear"]].Tag = year;
                itemToAdd.SubItems[listViewPlus1._columns["TagYear"]].Name = "TagYear";
                   
                itemToAdd.SubItems[listViewPlus1._columns["TagComment"]].Text = comment;
                itemToAdd.SubItems[listViewPlus1._columns["TagComment"]].Tag = comment;
                itemToAdd.SubItems[listViewPlus1._columns["TagComment"]].Name = "TagComment";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagAlbum"]].Text = album;
                itemToAdd.SubItems[listViewPlus1._columns["TagAlbum"]].Tag = album;
                itemToAdd.SubItems[listViewPlus1._columns["TagAlbum"]].Name = "TagAlbum";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagCopyright"]].Text = copyright;
                itemToAdd.SubItems[listViewPlus1._columns["TagCopyright"]].Tag = copyright;
                itemToAdd.SubItems[listViewPlus1._columns["TagCopyright"]].Name = "TagCopyright";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagComposer"]].Text = composer;
                itemToAdd.SubItems[listViewPlus1._columns["TagComposer"]].Tag = composer;
                itemToAdd.SubItems[listViewPlus1._columns["TagComposer"]].Name = "TagComposer";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagGenre"]].Text = genre;
                itemToAdd.SubItems[listViewPlus1._columns["TagGenre"]].Tag = genre;
                itemToAdd.SubItems[listViewPlus1._columns["TagGenre"]].Name = "TagGenre";
                    
                itemToAdd.SubItems[listViewPlus1._columns["TagNum"]].Text = number;
                itemToAdd.SubItems[listViewPlus1._columns["TagNum"]].Tag = number;
                itemToAdd.SubItems[listViewPlus1._columns["TagNum"]].Name = "TagNum";
                    


                // The full path goes into both Text and Tag of the File cell. The duplicate check,
                // SetID3Tags, GetDestinationFileName and AddStatus all find rows by this Tag.
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text = file;
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag = file;
                itemToAdd.SubItems[listViewPlus1._columns["File"]].Name = "File";


                // The display text is hh:mm:ss; for example, 1 hour 2 minutes 5 seconds shows as
                // 01:02:05.
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("Length")].Text = audioConverter1.FileProperties.Length.ToString(@"hh\:mm\:ss");
                // The Tag keeps total seconds as a string in the current culture, for example
                // 125.5. GetListDetails and the tool launchers sum it with Single.Parse in the
                // same culture.
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("Length")].Tag = audioConverter1.FileProperties.Length.TotalSeconds.ToString();
                itemToAdd.SubItems[listViewPlus1._columns["Length"]].Name = "Length";

                // Status starts as Ready. and is replaced by AddStatus during conversion.
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("Status")].Text = "Ready.";
                itemToAdd.SubItems[listViewPlus1.Columns.IndexOfKey("Status")].Tag = "Ready.";
                itemToAdd.SubItems[listViewPlus1._columns["Status"]].Name = "Status";

                toolStripStatusStatus.Text = "Ready.";
                
                listViewPlus1.Items.Add(itemToAdd);
                // Selecting the new last row makes it the target of the toolbar commands. With
                // MultiSelect off in the designer, this also clears the earlier selection.
                if (listViewPlus1.Items.Count > 0) listViewPlus1.Items[listViewPlus1.Items.Count - 1].Selected = true; 
            }
            catch (Exception ex)
            { 
                // On any failure, such as a bad decode mode name or a missing column key, the file
                // name and exception text are shown and logged, and no row is added.
                MessageBox.Show("Cannot add " + Path.GetFileName(file) + ".\n\n" + Path.GetFileName(file) + ": " + ex.Message , "Add File");
                Core.Funs.AddExceptionToLog(ex);
            }
        
        }

        DateTime GetDateTime(FileProperties fileProperties)
        {
            // Today's date at midnight.
            DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // Adds one day plus the hours, minutes and seconds of the length; for example, a
            // 00:03:25 track gives tomorrow at 00:03:25. Whole days in Length are dropped.
            TimeSpan ts = new TimeSpan(1, fileProperties.Length.Hours, fileProperties.Length.Minutes, fileProperties.Length.Seconds, 0);
            return dt + ts;
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            
            Stream myStream;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // Several files can be picked in a single dialog.
            openFileDialog1.Multiselect = true;
            openFileDialog1.Title = "Select the source file(s) for conversion";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

           
            foreach (string file in openFileDialog1.FileNames)
            {
                try
                {
                    // OpenFile serves as a readability check. The using block disposes the stream
                    // right away, and AddFile works from the path.
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        
                        using (myStream)
                        {
                            Console.WriteLine(file);
                            AddFile(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one file shows a message, and the loop goes on with the rest.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
            // Totals and the list save are refreshed once, after all picked files.
            GetListDetails();
        }

        private void listViewPlus1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Records the row on every selection change. This includes the deselect event
                // raised when a click on empty space clears the selection.
                lastSelectedItem = e.Item;
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        /// <summary>
        /// The Edit menu's Explorer Properties entry reaches the item properties dialog through
        /// this method.
        /// </summary>
        private void btnExplore_Click(object sender, EventArgs e)
        {
            btnItemProperties_Click(sender, e);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            try
            {
                // Uses the first selected row. With no selection, SelectedIndices[0] throws and
                // the outer catch logs it.
                int index = listViewPlus1.SelectedIndices[0];
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                // A missing source file ends the command here, after CheckFileExists has offered
                // to remove the row.
                if (CheckFileExists(orgFile) == false) return;

                string tmpFile = Path.GetFileName(orgFile);

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                // Suggests the source file's own name for the copy.
                saveFileDialog1.FileName = tmpFile;
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                try
                {

                    FileCopyForm.frmFileCopy f = new FileCopyForm.frmFileCopy();
                    f.source = orgFile;
                    f.dest = saveFileDialog1.FileName;
                    // StartCopy is called before the modal dialog is shown.
                    f.StartCopy();
                    f.ShowDialog(this);

                }
                catch (Exception ex)
                {
                    // Copy errors are only logged; the user gets no message.
                    Core.Funs.AddExceptionToLog(ex);
                }

            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }
        private void btnLocation_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            try
            {
                int index = listViewPlus1.SelectedIndices[0];
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                if (CheckFileExists(orgFile) == false) return;
                
                // explorer.exe with /select and the quoted path opens the containing folder with
                // the file highlighted. The quotes keep paths with spaces intact.
                string argument = "/select, \"" + orgFile + "\"";
                System.Diagnostics.Process.Start("explorer.exe", argument);
                 

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }
        private void btnPlayer_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            try
            {
                int index = listViewPlus1.SelectedIndices[0];
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                if (CheckFileExists(orgFile) == false) return;

                // Hands the file to the shell, which opens it with the program associated with its
                // extension.
                Process.Start(orgFile); 
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void MenuClicked(object sender, EventArgs e)
        {
            
            // Tag strings come from the RCItemMenu calls in listViewPlus1_MouseUp. A tag with no
            // case here does nothing.
            string str = ((ToolStripItem)sender).Tag.ToString();
            switch (str)
            {
                case "explorer":
                    // The handlers are called with null EventArgs; none of them read e.
                    btnItemProperties_Click(this, null); 
                    break;
                case "saveas":
                    btnSaveAs_Click(this, null);
                    break;
                case "location":
                    btnLocation_Click(this, null);
                    break;
                case "player":
                    btnPlayer_Click(this, null);
                    break;
                case "remove":
                    btnRemove_Click(this, null);
                    break;
                case "clear":
                    btnClear_Click(this, null);
                    break;
                case "log":
                    btnLog_Click(this, null);
                    break;


            }
        }

        private ToolStripMenuItem RCItemMenu(string txt, string tag, Bitmap res)
        {
            ToolStripMenuItem mnuConvert = new ToolStripMenuItem(txt);
            // The Tag chooses the MenuClicked branch, so it must match one of the case strings
            // there.
            mnuConvert.Tag = tag;
            mnuConvert.Image = res;
            mnuConvert.Click += new EventHandler(this.MenuClicked);
            return mnuConvert;
        }

        /// <summary>
        /// Right-click builds a fresh menu each time and disposes the one before it. A click on
        /// empty space can clear the selection, so the last selected row is selected again; the
        /// menu actions read SelectedIndices[0] and need a selection.
        /// </summary>
        private void listViewPlus1_MouseUp(object sender, MouseEventArgs e)
        {
            // On an empty list there is no menu and no selection to restore.
            if (listViewPlus1.Items.Count < 1) return;
            try { 

                if (listViewPlus1.Items.Count < 1) return;

                try
                {

         
                    if (e.Button == MouseButtons.Right)
                    {

                        if (rClickMenu != null) rClickMenu.Dispose();
                        rClickMenu = new ContextMenuStrip()
                        {
                            Items =
                            {

                                RCItemMenu("Item Properties", "explorer",  Properties.Resources.document_info),
                                new ToolStripSeparator(),
                                RCItemMenu("Save As", "saveas",  Properties.Resources.disk_blue),
                                RCItemMenu("Open File Location", "location",  Properties.Resources.folder),
                                new ToolStripSeparator(),
                                RCItemMenu("Default Player", "player",  Properties.Resources.media_play),
                                new ToolStripSeparator(),
                                RCItemMenu("Remove", "remove",  Properties.Resources.delete2),
                                RCItemMenu("Clear", "clear",  Properties.Resources.selection_delete),
                                new ToolStripSeparator(),
                                RCItemMenu("Log", "log",  Properties.Resources.clipboard),
                        
                        

                    

                            }
                        };
                        // PointToClient turns the screen cursor position into form coordinates,
                        // because the menu is shown relative to the form rather than the list.
                        rClickMenu.Show(this, this.PointToClient(Cursor.Position));

                    }
                    // Runs for left and right clicks alike. GetItemAt returns null for blank space
                    // below or beside the rows.
                    if ((listViewPlus1.GetItemAt(e.X, e.Y)) == null && lastSelectedItem != null)
                    {
                        listViewPlus1.Items[lastSelectedItem.Index].Selected = true;
                    }

                }
                catch (Exception ex)
                {
                    toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
                }

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        /// <summary>
        /// Offers to remove a row whose file is missing. Returns false when the list is empty or
        /// the file is missing, whether the user removes the row or not.
        /// </summary>
        bool CheckFileExists(string file)
        {
            if (listViewPlus1.Items.Count < 1) return false;
            try
            {
                if (!System.IO.File.Exists(file))
                {
                    DialogResult result = MessageBox.Show("The file " + Path.GetFileName(file) + " is not exists.\r\n\r\nRemove it from the list?", "Error", MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // btnRemove_Click removes the selected row. This works because every
                        // caller passes the file of the selected row.
                        btnRemove_Click(this, null);
                        return false;
                    }
                    else if (result == System.Windows.Forms.DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

            // Reached when the file exists, or when the check itself threw; in both cases the
            // caller continues.
            return true;
        }

        private void cmdPlay_Click(object sender, EventArgs e)
        {
            if (listViewPlus1.Items.Count < 1) return;
            try
            {
                // A paused track resumes where it stopped instead of reopening the selected row.
                if (audioPlayer1.PlayingState == CSAudioPlayer.PlayingState.Paused)
                {
                    audioPlayer1.Resume();
                    toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Playing");
                    return;
                }
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                // DefaultPlayer 1 hands files to the shell's associated program; any other value
                // uses the embedded player.
                int defaultPlayer = Int32.Parse(xelement.Element("Player").Element("DefaultPlayer").Value);

                // The row is selected and focused again to keep the highlight visible, since
                // PlayStart and PlayNextTrack read this same selection.
                int index = listViewPlus1.SelectedIndices[0];
                listViewPlus1.Items[index].Selected = true;
                listViewPlus1.Focus();
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                if (CheckFileExists(orgFile) == false) return;

                if (defaultPlayer == 1)
                {
                    Process.Start(orgFile);
                    return;
                }
        

                // Each setting below is parsed by enum name. A value missing from the matching
                // CSAudioPlayer enum throws, and the whole play request is logged and dropped.
                string playerMode = xelement.Element("Player").Element("PlayerMode").Value;
                string playerDecodeMode = xelement.Element("Player").Element("PlayerDecodeMode").Value;
                int playerAudioDevice = Int32.Parse(xelement.Element("Player").Element("PlayerAudioDeviceIndex").Value) ;
                string playerSamplerate = xelement.Element("Player").Element("PlayerSamplerate").Value;
                string playerBits = xelement.Element("Player").Element("PlayerBits").Value;
                string playerChannels = xelement.Element("Player").Element("PlayerChannels").Value;

                // A loaded track is stopped before the player is reconfigured. A paused one is
                // resumed first, as cmdPlayStop_Click also does.
                if (audioPlayer1.PlayingState != CSAudioPlayer.PlayingState.Stopped)
                {

                    audioPlayer1.Resume();
                    audioPlayer1.Stop();

                    // Waits on the UI thread in 100 ms sleeps without pumping messages.
                    while (audioPlayer1.PlayingState != CSAudioPlayer.PlayingState.Stopped)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                }

                // The visualization is attached on every play, whether or not SetView made it
                // visible.
                audioPlayer1.AudioVisualization = audioVisualization1;
                audioPlayer1.DecodeMode = (CSAudioPlayer.DecodeMode)Enum.Parse(typeof(CSAudioPlayer.DecodeMode), playerDecodeMode) ;
                audioPlayer1.Samplerate = (CSAudioPlayer.Samplerate)Enum.Parse(typeof(CSAudioPlayer.Samplerate), playerSamplerate);
                audioPlayer1.Bits = (CSAudioPlayer.Bits)Enum.Parse(typeof(CSAudioPlayer.Bits), playerBits);
                audioPlayer1.Channels = (CSAudioPlayer.Channels)Enum.Parse(typeof(CSAudioPlayer.Channels), playerChannels);

                audioPlayer1.Mode = (CSAudioPlayer.Mode)Enum.Parse(typeof(CSAudioPlayer.Mode), playerMode);

                // Open fails for files the player cannot read. By this point the previous track
                // has already been stopped.
                if(audioPlayer1.Open(orgFile) == false)
                {
                    MessageBox.Show("Cannot open '" + orgFile +"'");
                    return;
                }


                audioPlayer1.AudioDevice = playerAudioDevice;
                audioPlayer1.FileName = orgFile;
                trckPlayerPosition.Minimum = 0;
                // The track bar works in whole seconds; for example, a file of 3 min 25.7 s gives
                // a Maximum of 205.
                trckPlayerPosition.Maximum = (int)audioPlayer1.Length.TotalSeconds; 
                // Cleared so that the natural end of this track triggers PlayNextTrack in
                // audioPlayer1_PlayDone.
                _stopped_play_click = false;
                // The PlayStart handler then shows the position display and starts the timer.
                audioPlayer1.Play(); 
                

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cmdPlayPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles between Playing and Paused; in any other state the click does nothing.
                if (audioPlayer1.PlayingState == CSAudioPlayer.PlayingState.Playing)
                {
                    audioPlayer1.Pause();
                    toolStripStatusStatus.Text = "Pause";
                    toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Paused playing");
                    return;
                }
                else if (audioPlayer1.PlayingState == CSAudioPlayer.PlayingState.Paused)
                {
                    audioPlayer1.Resume();
                    toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Playing");
                    return;
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Options, Remove, Clear, Move Up, Move Down, Item Properties and Convert all call this
        /// first, so they stop any preview before acting.
        /// </summary>
        private void cmdPlayStop_Click(object sender, EventArgs e)
        {
            try
            {
                // A paused player is resumed before Stop, the same order that frmMain_FormClosing
                // and cmdPlay_Click use.
                if (audioPlayer1.PlayingState == CSAudioPlayer.PlayingState.Paused)

                {
                    audioPlayer1.Resume();

                }
                // Set before Stop, so that a PlayDone raised by this stop does not advance to the
                // next row.
                _stopped_play_click = true;
                audioPlayer1.Stop();

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void tmrPlayerPosition_Tick(object sender, EventArgs e)
        {
            try
            {  
                // Ticks at the Timer default of 100 ms until the first seek sets 500 ms in
                // trckPlayerPosition_MouseUp. A position outside the track bar range throws and is
                // logged instead of updating the bar.
                trckPlayerPosition.Value = (int)audioPlayer1.Position.TotalSeconds;
                // The colons must be escaped in a TimeSpan custom format; for example, 65 seconds
                // shows as 00:01:05.
                lblPositionCurrent.Text = String.Format(@"{0:hh\:mm\:ss}", audioPlayer1.Position);

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void trckPlayerPosition_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
               
                // Stopping updates while the thumb is held keeps a tick from snapping it back to
                // the play position during the drag.
                tmrPlayerPosition.Enabled = false;
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void trckPlayerPosition_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // With nothing playing, the drag is ignored and the timer stays off.
                if (audioPlayer1.PlayingState == CSAudioPlayer.PlayingState.Stopped) 
                    return; 

                // Seeks to the thumb's whole second; for example, a value of 90 seeks to 00:01:30.
                audioPlayer1.Position = TimeSpan.FromSeconds(trckPlayerPosition.Value);
                tmrPlayerPosition.Interval = 500;
                tmrPlayerPosition.Enabled = true;
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        void ResizePlayerTrackbar()
        {

        }

        private void audioPlayer1_PlayDone(object sender, EventArgs e)
        {
            try
            {

                lblPositionCurrent.Text = "00:00:00";
                // Hides the position display and the track bar until the next PlayStart.
                pnlPlayerLength.Visible = false;
                tmrPlayerPosition.Enabled = false;
                ResizePlayerTrackbar();
                trckPlayerPosition.Visible = false;
                toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Ready.");
                // Only a natural end advances to the next row. A Stop click leaves the selection
                // where it is.
                if (!_stopped_play_click)
                {
                    PlayNextTrack();
                }
             }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        void PlayNextTrack()
        {
            // Go to the next item and start playing.
            try
            {
                int index = listViewPlus1.SelectedIndices[0];
                // The last row has no next row, so playback ends there.
                if (index + 1 < listViewPlus1.Items.Count)
                {
                    // With MultiSelect off, selecting the next row clears the current one, so
                    // SelectedIndices[0] in cmdPlay_Click now finds it.
                    listViewPlus1.Items[index + 1].Selected = true;
                    cmdPlay_Click(this, null); 
                }
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void audioPlayer1_PlayStart(object sender, EventArgs e)
        {
            try
            {
                int index = listViewPlus1.SelectedIndices[0];
                // The total length comes from the Length text that AddFile wrote for the selected
                // row, not from the player.
                lblPositionTotal.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("Length")].Text;
                pnlPlayerLength.Visible = true;
                ResizePlayerTrackbar();
                trckPlayerPosition.Visible = true; 
                // Starts position updates; tmrPlayerPosition_Tick keeps the track bar and the
                // label in step.
                tmrPlayerPosition.Enabled = true;

                toolStripStatusStatus.Text = Core.Funs.AddStringToLog("Playing");
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            // Stops any preview before the rows change.
            cmdPlayStop_Click(sender, e);
            try
            {
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                // WarnWhenRemoveItems set to true asks for confirmation, and No cancels the whole
                // removal.
                bool WarnWhenRemoveItems = xelement.Element("Advanced").Element("WarnWhenRemoveItems").Value == "true";

                // Needs a selection. With none, SelectedIndices[0] throws before the prompt and
                // the catch logs it.
                int index = listViewPlus1.SelectedIndices[0];
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                if (WarnWhenRemoveItems)
                {
                    if (MessageBox.Show("This operation will remove the selected items from the list.\n\nContinue?", "Remove", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        return;
                }

                int tmpIndex = -1;

                foreach (ListViewItem item in listViewPlus1.SelectedItems)
                {
                    // The index is read before removal, because a removed item's Index becomes -1.
                    tmpIndex = item.Index;
                    listViewPlus1.Items.Remove(item);
                    string file = item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;

                    if (listViewPlus1.Items.Count > 0)
                    {
                        // Selects the row that slid into the removed slot, or the new last row
                        // when the removed one was last. For example, with five rows, removing
                        // index 4 selects index 3.
                        if (tmpIndex < listViewPlus1.Items.Count)
                            listViewPlus1.Items[tmpIndex].Selected = true;
                        else
                            listViewPlus1.Items[tmpIndex - 1].Selected = true;
                    }
                }
                // Refreshes the totals, the empty-list hint and the saved list.
                GetListDetails();
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }



        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            cmdPlayStop_Click(sender, e);
            try
            {
                // A selected row is needed even though every row is removed. With none, the
                // exception is logged and nothing is cleared.
                int index = listViewPlus1.SelectedIndices[0];
                string orgFile = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;

                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                bool WarnWhenClearItems = xelement.Element("Advanced").Element("WarnWhenClearItems").Value == "true";

                if (WarnWhenClearItems)
                {

                    if (MessageBox.Show("This operation will remove all the items from the list.\n\nContinue?", "Clear", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        return;
                }

                int tmpIndex = -1;

                // Iterates over an ArrayList copy, so removing from Items does not disturb the
                // enumeration.
                foreach (ListViewItem item in new System.Collections.ArrayList(listViewPlus1.Items))
                {
                    tmpIndex = item.Index;
                    listViewPlus1.Items.Remove(item);
                    string file = item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;

                    // Each removal selects a neighbour, as in btnRemove_Click; once the last row
                    // is gone nothing is selected.
                    if (listViewPlus1.Items.Count > 0)
                    {
                        if (tmpIndex < listViewPlus1.Items.Count)
                            listViewPlus1.Items[tmpIndex].Selected = true;
                        else
                            listViewPlus1.Items[tmpIndex - 1].Selected = true;
                    }
                }
                // With the list now empty, GetListDetails shows the drop hint.
                GetListDetails();
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            listViewPlus1.Focus();
            try
            {
                // Opens the folder returned by Core.Funs.GetLogPath in Explorer.
                System.Diagnostics.Process.Start("explorer.exe", Core.Funs.GetLogPath());
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        void Swapinlistbox(ListView listView1, int indexA, int indexB)
        {
            ListViewItem S1 = listView1.Items[indexA];

            // Done as remove then insert, which equals a swap only for neighbouring indices. For
            // example, rows A, B, C with indexA 2 and indexB 1 become A, C, B. Both callers pass
            // neighbours.
            listView1.Items.Remove(S1);
            listView1.Items.Insert(indexB, S1);

        }

        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPlus1.Items.Count == 0) return;
                cmdPlayStop_Click(sender, e);
                
                // Giving the list focus keeps the selection highlight visible after the move.
                this.ActiveControl = listViewPlus1;
                int index = 0;
                // SelectedItems[0] throws when nothing is selected; the catch logs it and the
                // order stays unchanged.
                index = listViewPlus1.Items.IndexOf(listViewPlus1.SelectedItems[0]);

                // The top row cannot move up.
                if (index > 0)
                {
                    if (listViewPlus1.Items.Count > 0)
                    {
                        // The new order is saved only the next time the list is saved, either by
                        // GetListDetails or on close.
                        Swapinlistbox(listViewPlus1, index, index - 1);
                    }
                }

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void cmdMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPlus1.Items.Count == 0) return;
                cmdPlayStop_Click(sender, e);
                this.ActiveControl = listViewPlus1;
                int index = 0;
                index = listViewPlus1.Items.IndexOf(listViewPlus1.SelectedItems[0]);

                // The bottom row cannot move down.
                if (index + 1 < listViewPlus1.Items.Count)
                {
                    if (listViewPlus1.Items.Count > 0)

                    {
                        Swapinlistbox(listViewPlus1, index, index + 1);
                    }
                }

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void btnAudioConverter_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list prompts the user and opens the add dialog instead of the tool.
                if (listViewPlus1.Items.Count == 0) {
                    MessageBox.Show("Please add one or more items to the list.","Empty List");
                    btnAddFiles_Click(sender, e);
                    return;
                }
                
                Core.SourceFiles sf = new Core.SourceFiles();
                float TotalSeconds = 0;

                foreach (ListViewItem item in listViewPlus1.Items)
                {

                    Console.WriteLine(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    // Paths come from the File Tag and durations from the Length Tag, both written
                    // by AddFile.
                    sf.Files.Add(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    // A Length Tag that does not parse as a number throws here, and the tool is
                    // not opened.
                    TotalSeconds += Single.Parse(item.SubItems[listViewPlus1._columns["Length"]].Tag.ToString());
                }


                // For example, rows of 125.5 s and 60 s give a TotalTime of 00:03:05.5.
                sf.TotalTime = TimeSpan.FromSeconds(TotalSeconds);

                


                // The tool receives both the path list and the live list view.
                Tools.frmAudioConverter frm = new Tools.frmAudioConverter(sf, listViewPlus1);
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Gets the same input as the converter tool: every row in list order, with the summed
        /// length.
        /// </summary>
        private void btnAudioJoiner_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPlus1.Items.Count == 0)
                {
                    MessageBox.Show("Please add one or more items to the list.", "Empty List");
                    btnAddFiles_Click(sender, e);
                    return;
                }

                Core.SourceFiles sf = new Core.SourceFiles();
                float TotalSeconds = 0;

                foreach (ListViewItem item in listViewPlus1.Items)
                {

                    Console.WriteLine(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    sf.Files.Add(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    TotalSeconds += Single.Parse(item.SubItems[listViewPlus1._columns["Length"]].Tag.ToString());
                }


                sf.TotalTime = TimeSpan.FromSeconds(TotalSeconds);


                Tools.frmAudioJoiner frm = new Tools.frmAudioJoiner(sf, listViewPlus1);
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnAudioSplitter_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPlus1.Items.Count == 0)
                {
                    MessageBox.Show("Please add one or more items to the list.", "Empty List");
                    btnAddFiles_Click(sender, e);
                    return;
                }

                Core.SourceFiles sf = new Core.SourceFiles();
                float TotalSeconds = 0;

                // Works on the selected row only. TotalSeconds stays 0, so TotalTime is zero for
                // this tool.
                int index = listViewPlus1.SelectedIndices[0];
                string file = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                Console.WriteLine(file);
                sf.Files.Add(file);

                sf.TotalTime = TimeSpan.FromSeconds(TotalSeconds);

                Tools.frmAudioSplitter frm = new Tools.frmAudioSplitter(sf, listViewPlus1);
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnAudioCutter_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPlus1.Items.Count == 0)
                {
                    MessageBox.Show("Please add one or more items to the list.", "Empty List");
                    btnAddFiles_Click(sender, e);
                    return;
                }

                Core.SourceFiles sf = new Core.SourceFiles();
                float TotalSeconds = 0;

                // Gets the same single-row input as the splitter.
                int index = listViewPlus1.SelectedIndices[0];
                string file = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                Console.WriteLine(file);
                sf.Files.Add(file);

                sf.TotalTime = TimeSpan.FromSeconds(TotalSeconds);

                Tools.frmAudioCutter frm = new Tools.frmAudioCutter(sf, listViewPlus1);
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnAudioRecorder_Click(object sender, EventArgs e)
        {
            try
            {

                // The recorder takes no input from the list.
                Tools.frmAudioRecorder frm = new Tools.frmAudioRecorder();
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnID3TagsEditor_Click(object sender, EventArgs e)
        {
            try
            {

                Core.SourceFiles sf = new Core.SourceFiles();
                // Uses the selected row. The form is created before the existence check and is
                // shown only if the file is still there.
                int index = listViewPlus1.SelectedIndices[0];
                string file = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("File")].Text;
                Console.WriteLine(file);
                sf.Files.Add(file);
                Tools.frmID3TagsEditor frm = new Tools.frmID3TagsEditor(sf);
                if (CheckFileExists(file) == false) return;
                frm.ShowDialog(this);

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void btnItemProperties_Click(object sender, EventArgs e)
        {
            // Stops playback before anything else, even when the list turns out to be empty.
            cmdPlayStop_Click(sender, e); 
            listViewPlus1.Focus();
            if (listViewPlus1.Items.Count < 1) return;
            try {
                listViewPlus1.Focus();
                int index = listViewPlus1.SelectedIndices[0];
                // The form receives the list and the row index. The text boxes below are filled
                // from the row's display text.
                ItemProperties.frmProperties frm = new ItemProperties.frmProperties(listViewPlus1, index,true);

                frm.txtTagTitle.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagTitle")].Text;
                frm.txtTagAlbum.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagAlbum")].Text;
                frm.txtTagArtist.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagArtist")].Text;
                frm.txtTagYear.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagYear")].Text;
                frm.txtTagComment.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagComment")].Text;
                frm.txtTagCopyright.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagCopyright")].Text;
                frm.txtTagTrackNum.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("TagNum")].Text;
                frm.txtFileName.Text = listViewPlus1.Items[index].SubItems[listViewPlus1.Columns.IndexOfKey("FileName")].Text;
                // SetVals runs only after all the text boxes are filled.
                frm.SetVals();

                frm.ShowDialog(this);

            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void SetView()
        {
            try
            {
                // Parenting the hint label to the list draws it over the list's client area, where
                // listViewPlus1_Resize centres it.
                lblEmptyListViewMessage.Parent = listViewPlus1;


                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                string TitleText = xelement.Element("Advanced").Element("TitleText").Value;
                // Colours go through ColorTranslator.FromHtml, which accepts #RRGGBB values and
                // known colour names.
                Color titleBackground = ColorTranslator.FromHtml(xelement.Element("Advanced").Element("TitleBackgroundColor").Value);
                Color titleText = ColorTranslator.FromHtml(xelement.Element("Advanced").Element("TitleTextColor").Value);
                Color programBackground = ColorTranslator.FromHtml(xelement.Element("Advanced").Element("ProgramBackgroundColor").Value);

                bool DisplayPlayer = xelement.Element("Player").Element("DisplayPlayer").Value == "true";
                bool DisplayVisualization = xelement.Element("Player").Element("DisplayVisualization").Value == "true";
                Color VisualizationBackColor = ColorTranslator.FromHtml(xelement.Element("Player").Element("VisualizationBackColor").Value);
                Color VisualizationColorBase = ColorTranslator.FromHtml(xelement.Element("Player").Element("VisualizationColorBase").Value);
                Color VisualizationColorMax = ColorTranslator.FromHtml(xelement.Element("Player").Element("VisualizationColorMax").Value);

                string VisualizationBarSpacing = xelement.Element("Player").Element("VisualizationBarSpacing").Value;
                string VisualizationBarCount = xelement.Element("Player").Element("VisualizationBarCount").Value;
                string VisualizationInterval = xelement.Element("Player").Element("VisualizationInterval").Value;
                System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string AppName = Core.App.AppName; 

                this.Text = AppName + " " + v.Major + "." + v.Minor;
                this.Height = 900; 
                lblTitle.Text = TitleText;
                
                pnlTitle.BackColor = titleBackground;
                lblTitle.ForeColor = titleText;
                this.BackColor = programBackground;
                this.ActiveControl = listViewPlus1;

                // Both bottom panels are hidden first and then shown again below in a fixed order.
                pnlAction.Visible = false;
                pnlPlayer.Visible = false;

                audioVisualization1.BackColor = VisualizationBackColor;
                audioVisualization1.ColorBase = VisualizationColorBase;
                audioVisualization1.ColorMax = VisualizationColorMax;
                audioVisualization1.BarSpacing = Int32.Parse(VisualizationBarSpacing);
                audioVisualization1.BarCount = Int32.Parse(VisualizationBarCount);
                audioVisualization1.Interval = Int32.Parse(VisualizationInterval);


                // The time display takes the visualization's colours so it matches the panel it
                // sits on.
                pnlPlayerLength.BackColor = audioVisualization1.BackColor;
                lblPositionCurrent.ForeColor = audioVisualization1.ColorBase;
                lblPositionSeparator.ForeColor = audioVisualization1.ColorBase;
                lblPositionTotal.ForeColor = audioVisualization1.ColorBase;

                // Default layout: the splitter and visualization are hidden, and the list fills
                // pnlItems.
                pnlPlayerLength.Visible = false;
                audioVisualization1.Visible = false;
                spltItems.Visible = false;
                listViewPlus1.Parent = pnlItems;
                spltItems.Dock = DockStyle.Fill;
                listViewPlus1.Dock = DockStyle.Fill;
                pnlItems.Dock = DockStyle.Fill;
                // The split view is used only when both the player and the visualization are
                // enabled; the visualization alone stays hidden.
                if (DisplayVisualization & DisplayPlayer)
                {
                    listViewPlus1.Dock = DockStyle.Fill;
                    spltItems.Visible = true;
                    listViewPlus1.Parent = spltItems.Panel1;

                    audioVisualization1.Visible = true;
                    audioVisualization1.Parent = spltItems.Panel2;
                    audioVisualization1.Dock = DockStyle.Fill;
                    this.Height = 900;

                }



                // The player bar is docked at the bottom only when it is enabled.
                if (DisplayPlayer)
                {
                    pnlPlayer.Visible = true;
                    pnlPlayer.Parent = this;
                    pnlPlayer.Dock = DockStyle.Bottom;
                }


                
                // The conversion panel is always shown, docked at the bottom.
                pnlAction.Visible = true;
                pnlAction.Parent = this;
                pnlAction.Dock = DockStyle.Bottom;
                // Recomputes the widths for the new layout.
                frmMain_Resize(this, null);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void GetListDetails()
        {
            listViewPlus1.Focus(); 
            // Gridlines appear only when there are rows. The empty case shows the drop hint,
            // re-centres it and returns before the totals and SaveData below.
            if (listViewPlus1.Items.Count > 0)
            {
                listViewPlus1.GridLines = true;

                lblEmptyListViewMessage.Visible = false;
            }
            else
            {
                lblEmptyListViewMessage.Visible = true; 
                listViewPlus1.GridLines = false;
                listViewPlus1_Resize(this, null);
                return;
            }
            try {
                // t counts rows as a float; for example, three rows print 3 Items.
                float t = 0;
                float ts = 0;
                long tl = 0;

               


                foreach (ListViewItem item in listViewPlus1.Items)
                {
                   
                    t += 1;
                    // The Length Tag holds seconds and the Size Tag holds bytes, as AddFile wrote
                    // them.
                    ts += Single.Parse(item.SubItems[listViewPlus1._columns["Length"]].Tag.ToString());
                    tl += Int64.Parse(item.SubItems[listViewPlus1._columns["Size"]].Tag.ToString());
                    
                }

                toolStripStatusItems.Text = t.ToString() + " Items";
                // hh is only the hours part, so totals of a day or more wrap. For example, 90000 s
                // (25 h) shows as 01:00:00.
                toolStripStatusLength.Text = TimeSpan.FromSeconds(ts).ToString(@"hh\:mm\:ss");
                toolStripStatusSize.Text = Core.Funs.SizeSuffix(tl, 1);
                // Saves the list on every refresh, so adds and removals are kept right away.
                listViewPlus1.SaveData(null);
            }
            catch (Exception ex)
            {
                toolStripStatusStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // Close raises frmMain_FormClosing, which waits for a running conversion or playback.
            this.Close();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnOptions_Click(sender, e); 
        }

        private void addFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAddFiles_Click(sender, e);
        }

        private void viewToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            DisplayViewMenu();
        }

        /// <summary>
        /// These playback wrappers pass null EventArgs, which the handlers do not read.
        /// </summary>
        private void playToolStripMenuItem_ClickX(object sender, EventArgs e)
        {
            cmdPlay_Click(this, null); 
        }

        private void pausePlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdPlayPause_Click(this, null); 
        }

        private void stopPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdPlayStop_Click(this, null); 
        }

        private void explorerPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reaches btnItemProperties_Click through btnExplore_Click.
            btnExplore_Click(this, null); 
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSaveAs_Click(this, null); 
        }

        private void openFileLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLocation_Click(this, null); 
        }

        private void defaultPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPlayer_Click(this, null); 
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRemove_Click(this, null); 
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnClear_Click(this, null); 
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLog_Click(this, null); 
        }

        private void audioConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAudioConverter_Click(sender, e); 
        }

        private void audioJoinerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAudioJoiner_Click(sender, e); 
        }

        private void audioSplitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAudioSplitter_Click(sender, e); 
        }

        private void audioCutterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAudioCutter_Click(sender, e); 
        }

        private void audioRecorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAudioRecorder_Click(sender, e); 
        }

        private void iD3TagsEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnID3TagsEditor_Click(sender, e); 
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens Options with 6, where btnOptions_Click passes 0. The designer hides this menu
            // item.
            OptionsForm.frmOptions newOptions = new OptionsForm.frmOptions(6);
            newOptions.ShowDialog(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm.frmAbout newAbout = new AboutForm.frmAbout();
            newAbout.ShowDialog(this);
        }

        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // Uses the same Options page as the hidden License menu item.
            this.licenseToolStripMenuItem_Click(sender, e); 
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdMoveDown_Click(sender, e); 
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdMoveUp_Click(sender, e); 
        }

        private void listViewPlus1_Resize(object sender, EventArgs e)
        {
            try
            {
                 
                // When rows are present the hint is always hidden.
                if (listViewPlus1.Items.Count > 0)
                {
                    lblEmptyListViewMessage.Visible = false;
                    return;
                     
                }
                else
                {
                    if (listViewPlus1.Height > 100)
                    { 
                        lblEmptyListViewMessage.Visible = true;
                        // Places the label's bottom edge at mid-height: top = height / 2 - label
                        // height.
                        lblEmptyListViewMessage.Top = (listViewPlus1.Height / 2) - lblEmptyListViewMessage.Height;

                    }
                    else
                    {
                        lblEmptyListViewMessage.Visible = false;
                    }

                    // This width test runs last, so its result decides visibility even when the
                    // height test said otherwise.
                    if (listViewPlus1.Width > lblEmptyListViewMessage.Width)
                    {
                        lblEmptyListViewMessage.Visible = true;

                        // For example, a list 800 wide and a label 219 wide give Left = 400 - 109
                        // = 291.
                        lblEmptyListViewMessage.Left = (listViewPlus1.Width / 2) - (lblEmptyListViewMessage.Width / 2);

                    }
                    else
                    {
                        lblEmptyListViewMessage.Visible = false;
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        private void LoadAudioProperties()
        {
            try
            {

                // Cleared first because this method runs again after the Options dialog, and
                // re-adding would duplicate the entries.
                cboBitrate.Items.Clear();
                cboSamplerate.Items.Clear();
                cboBits.Items.Clear();
                cboChannels.Items.Clear();                
                cboDecodeMode.Items.Clear();
                cboACMTags.Items.Clear(); 

                // The list shows the long Text, while SelectedValue and the rest of the form use
                // the short Value, such as MP3 or ACM.
                cboDestinationFormat.DisplayMember = "Text";
                cboDestinationFormat.ValueMember = "Value";

                var formats = new[]
                {
                    new { Text = "AAC - Advanced Audio Coding", Value = "AAC" },
                    new { Text = "ACM - Audio Compression Manager", Value = "ACM" },
                    new { Text = "APE - Monkey's Audio", Value = "APE" },
                    new { Text = "MP2 - MPEG Audio Layer II", Value = "MP2" },
                    new { Text = "MP3 - MPEG Audio Layer III", Value = "MP3" },
                    new { Text = "OGG - Vorbis Compressed", Value = "OGG" },
                    new { Text = "WAV - Waveform Audio Format", Value = "WAV" },
                    new { Text = "WMA - Windows Media Audio", Value = "WMA" }
                };

                // Binding the data source raises SelectedIndexChanged, so
                // cboDestinationFormat_SelectedIndexChanged sets the visible fields.
                cboDestinationFormat.DataSource = formats;
                // MP3 is the starting choice until LoadDefaultOptions applies the saved format.
                cboDestinationFormat.SelectedValue = "MP3";

                // Each combo lists its enum's values through audioConverter1.GetEnumValue, and
                // starts on the value of the design-time converter's matching property.
                foreach (CSAudioConverter.Bitrate mode in Enum.GetValues(typeof(CSAudioConverter.Bitrate)))
                {
                    cboBitrate.Items.Add(audioConverter1.GetEnumValue(mode));
                }
                cboBitrate.SelectedItem = audioConverter1.GetEnumValue(audioConverter1.Bitrate);

                foreach (CSAudioConverter.Samplerate mode in Enum.GetValues(typeof(CSAudioConverter.Samplerate)))
                {
                    cboSamplerate.Items.Add(audioConverter1.GetEnumValue(mode));
                }
                cboSamplerate.SelectedItem = audioConverter1.GetEnumValue(audioConverter1.Samplerate);

                foreach (CSAudioConverter.Bits mode in Enum.GetValues(typeof(CSAudioConverter.Bits)))
                {
                    cboBits.Items.Add(audioConverter1.GetEnumValue(mode));
                }
                cboBits.SelectedItem = audioConverter1.GetEnumValue(audioConverter1.Bits);

                foreach (CSAudioConverter.Channels mode in Enum.GetValues(typeof(CSAudioConverter.Channels)))
                {
                    cboChannels.Items.Add(audioConverter1.GetEnumValue(mode));
                }
                cboChannels.SelectedItem = audioConverter1.GetEnumValue(audioConverter1.Channels);

                foreach (CSAudioConverter.DecodeMode mode in Enum.GetValues(typeof(CSAudioConverter.DecodeMode)))
                {
                    cboDecodeMode.Items.Add(audioConverter1.GetEnumValue(mode));
                }
                cboDecodeMode.SelectedItem = audioConverter1.GetEnumValue(audioConverter1.DecodeMode);

                // ACM tags are queried once with fixed arguments, and then PCM is selected.
                // Selecting a tag fills cboACMFormats through cboACMTags_SelectedIndexChanged.
                foreach (string tag in audioConverter1.GetACMTags(CSAudioConverter.ACM_FORMAT.PCM, 1, 44100, 2,16))
                {
                    cboACMTags.Items.Add(tag);

                }
                cboACMTags.Text = "PCM"; 
                
                // Index 3 applies the Best preset through cboQuality_SelectedIndexChanged.
                // LoadDefaultOptions then overwrites the four fields with the saved values, so the
                // saved values win.
                cboQuality.SelectedIndex = 3;
                LoadDefaultOptions();
                // Writes the first timestamped line into the on-screen log.
                AddToLog(txtLog, "Ready.");

            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void LoadDefaultOptions()
        {
            try {
                XElement xElement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                // On these DropDownList combos, setting Text selects the item whose text matches.
                cboDecodeMode.Text = xElement.Element("General").Element("DecodeMode").Value;
                // Setting SelectedValue to the saved format raises SelectedIndexChanged, which
                // shows the ACM or bit-depth fields as needed.
                cboDestinationFormat.SelectedValue = xElement.Element("General").Element("DestinationFormat").Value;

                // The tag is set before the format, because choosing a tag refills the format list
                // and resets its selection.
                cboACMTags.Text = xElement.Element("General").Element("ACMTag").Value;
                cboACMFormats.Text = xElement.Element("General").Element("ACMFormat").Value;

                cboBitrate.Text = xElement.Element("General").Element("Bitrate").Value;
                cboSamplerate.Text = xElement.Element("General").Element("Samplerate").Value;
                cboChannels.Text = xElement.Element("General").Element("Channels").Value;
                cboBits.Text = xElement.Element("General").Element("Bits").Value;


                txtDestinationPath.Text = xElement.Element("General").Element("DestinationPath").Value;
                // Adds a trailing backslash. An empty path makes Substring throw; the catch logs
                // it, and the Events settings below are not loaded.
                if (txtDestinationPath.Text.Substring(txtDestinationPath.Text.Length - 1, 1) != "\\") txtDestinationPath.Text += "\\";

                chkOpenDestinationFolderWhenFinished.Checked = xElement.Element("Events").Element("OpenDestinationFolderWhenFinished").Value == "true";

                cboPCOperations.Text = xElement.Element("Events").Element("PCOperations").Value; 
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void AddToLog(TextBox textBox, string str)
        {
            try
            {
                // The prefix is the current culture's short date and time, followed by a colon and
                // the message.
                string curTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                textBox.AppendText(curTime + ":" + str + Environment.NewLine);
                // The same message, without the prefix, goes to the log kept by
                // Core.Funs.AddStringToLog.
                Core.Funs.AddStringToLog(str);
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cboDestinationFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Resets to the common fields, then shows the ACM panel only for ACM and the bit
                // depth only for WAV.
                lblBits.Visible = false;
                cboBits.Visible = false;

                pnlACM.Visible = false;
                if (cboDestinationFormat.SelectedValue.ToString() == "ACM") { pnlACM.Visible = true; }
                if (cboDestinationFormat.SelectedValue.ToString() == "WAV") { lblBits.Visible = true; cboBits.Visible = true; }
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cmdSelectPath_Click(object sender, EventArgs e)
        {
            try {
                FolderBrowserDialog fbDialog = new FolderBrowserDialog();
                // The dialog opens at the current destination.
                fbDialog.SelectedPath = txtDestinationPath.Text;

                if (fbDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrWhiteSpace(fbDialog.SelectedPath))
                    {
                        txtDestinationPath.Text = fbDialog.SelectedPath;
                        // The path is made to end in a backslash, as LoadDefaultOptions also does.
                        if (txtDestinationPath.Text.Substring(txtDestinationPath.Text.Length - 1, 1) != "\\") txtDestinationPath.Text += "\\";
                        // Saved straight to Options.xml. This matters because
                        // GetDestinationFileName reads DestinationPath from the file, not from
                        // this text box.
                        XElement xelement = XElement.Load(Core.Funs.GetOptionsPath());
                        xelement.Element("General").Element("DestinationPath").Value = txtDestinationPath.Text;
                        xelement.Save(Core.Funs.GetOptionsPath());
                    }
                }
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cmdOpenDestinationPath_Click(object sender, EventArgs e)
        {
            try {
                // Opens the root destination folder, not a batch subfolder.
                Process.Start("explorer.exe", txtDestinationPath.Text);
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void txtLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Swallows typed characters so the log box cannot be edited by typing, while its
                // text can still be selected and scrolled.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void SetID3Tags(string SourceMediaFile, string DestinationFile, CSAudioConverter.AudioConverter audioConverter, XElement xelement)
        {
            try
            {
                // The row is matched as in AddFile: a prefix search, then an exact match on the
                // File Tag.
                ListViewItem tmpItem = listViewPlus1.FindItemWithText(SourceMediaFile);
                if (tmpItem != null && tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString() == SourceMediaFile)
                {
                    audioConverter.TagTitle = tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagTitle")].Tag.ToString();
                    audioConverter.TagComment = tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagComment")].Tag.ToString();
                    // TagNum must parse as an unsigned integer. An empty or non-numeric track
                    // number throws, and then no tags are written.
                    audioConverter.TagTrack = UInt32.Parse(tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagNum")].Tag.ToString());
                    audioConverter.TagAlbum = tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagAlbum")].Tag.ToString();
                    // The artist is appended to the converter's artist list rather than replacing
                    // it.
                    audioConverter.TagArtists.Add(tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagArtist")].Tag.ToString());
                    audioConverter.TagYear = tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagYear")].Tag.ToString();
                    audioConverter.TagCopyright = tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("TagCopyright")].Tag.ToString();
                    // Writes the tags into the output file once ConvertDone has fired.
                    audioConverter.SetID3Tags(DestinationFile);
                }

            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private string GetDestinationFileName(string SourceMediaFile)
        {
            try {

                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                // The path settings come from Options.xml, not from the Directory tab controls.
                string DestinationDirectoryPattern = xelement.Element("General").Element("DestinationDirectoryPattern").Value;
                string DestinationFilePattern = xelement.Element("General").Element("DestinationFilePattern").Value;
                string DestinationPath = xelement.Element("General").Element("DestinationPath").Value;

                Core.PatternMaker pMaker = new Core.PatternMaker();
                pMaker.format = cboDestinationFormat.SelectedValue.ToString();
                pMaker.source = SourceMediaFile;
                // When the row is found, the patterns can use its cells as well as the source
                // path.
                ListViewItem tmpItem = listViewPlus1.FindItemWithText(SourceMediaFile);
                if (tmpItem != null && tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString() == SourceMediaFile)
                    pMaker.item = tmpItem;
                // The directory is resolved only for the first file of a batch and then reused;
                // convert() clears it when the batch ends.
                if(_destinationDirectory == "") _destinationDirectory = pMaker.replacer(DestinationDirectoryPattern);
                string fileName = pMaker.replacer(DestinationFilePattern);
                string newPath = ""; 
                // Parts are joined with single backslashes. For example, DestinationPath Out, a
                // directory result Album and a file result song.mp3 give Out\Album\song.mp3.
                if (DestinationPath.Substring(DestinationPath.Length - 1, 1) != "\\") DestinationPath += "\\";
                newPath = newPath + DestinationPath + _destinationDirectory ;
                if (newPath.Substring(newPath.Length - 1, 1) != "\\") newPath += "\\";
                if(Directory.Exists(newPath)) Console.WriteLine("That path exists already.");
                // CreateDirectory does nothing for an existing folder and also creates any missing
                // parent folders.
                Directory.CreateDirectory(newPath);
                return newPath + fileName ;
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
            // Any failure returns an empty destination; an empty DestinationPath, for example,
            // makes Substring throw.
            return "";
        }

        private void AddStatus(string SourceMediaFile, string Status)
        {
            try
            {
                // Updates the status bar and the matching row's Status cell, both its Text and its
                // Tag.
                toolStripStatusStatus.Text = Status;
                ListViewItem tmpItem = listViewPlus1.FindItemWithText(SourceMediaFile);
                if (tmpItem != null && tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString() == SourceMediaFile)
                {
                    tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("Status")].Text = Status;
                    tmpItem.SubItems[listViewPlus1.Columns.IndexOfKey("Status")].Tag = Status;
                } 

            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void convert()
        {
            try
            {
                // The licence state is rechecked at the start of every batch.
                _Registred = License.License.CheckLic();
                _DisplayRegistrationWindow = false;
                bool done = false;
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                // The total bar counts 100 steps per file; for example, three files give a Maximum
                // of 300.
                prgTotal.Maximum = _sourceFiles.Files.Count * 100;
                int itemindex = 0;
                prgTotal.Visible = true;
                _stop = false;
                _pause = false;
                 // Index 3 is the Log tab, the fourth page added in the designer.
                 tabControl1.SelectedIndex = 3; 
                // Runs the optional start command before the first file.
                DoStartEvents();

                foreach (string SourceMediaFile in _sourceFiles.Files)
                {
                    // A new converter per file means the handlers below attach to a fresh object
                    // on each pass, never twice to one. This field is what frmMain_FormClosing
                    // checks.
                    audioConverter = new CSAudioConverter.AudioConverter();
                    audioConverter.UserName = "user@user";
                    audioConverter.UserKey = "YOUR_CSAUDIOCONVERTER_USER_KEY";
                     
                    // Computed before any handler is attached; the ConvertDone handler captures
                    // this pass's DestinationFile.
                    string DestinationFile = GetDestinationFileName(SourceMediaFile);

                    bool AddWavExtToAcm = xelement.Element("Advanced").Element("AddWavExtToAcm").Value == "true";
                    // With ACM output and AddWavExtToAcm on, .wav is appended to the file name the
                    // pattern produced.
                    if (cboDestinationFormat.SelectedValue.ToString() == "ACM" & AddWavExtToAcm)
                        DestinationFile += ".wav"; 

                    AddToLog(txtLog, "Processing " + Path.GetFileName(SourceMediaFile) + " To " + Path.GetFileName(DestinationFile));
                    Console.WriteLine("SourceMediaFile");
                    Console.WriteLine(SourceMediaFile);
                    Console.WriteLine("DestinationFile");
                    Console.WriteLine(DestinationFile);
                    lblProgressCurrent.Text = "Processing " + Path.GetFileName(SourceMediaFile) + " -> " + Path.GetFileName(DestinationFile);
                    audioConverter.DestinatioFile = DestinationFile;
                    // Settings are read from the Destination tab controls at this moment, so combo
                    // changes made during a batch apply to the files that follow.
                    audioConverter.DecodeMode = (CSAudioConverter.DecodeMode)Enum.Parse(typeof(CSAudioConverter.DecodeMode), cboDecodeMode.Text);
                    // Format names are the combo's Value strings and must match
                    // CSAudioConverter.Format members.
                    audioConverter.Format = (CSAudioConverter.Format)Enum.Parse(typeof(CSAudioConverter.Format), cboDestinationFormat.SelectedValue.ToString());

                    if (cboDestinationFormat.SelectedValue.ToString() == "ACM")
                    {
                        // The ACM tag and format are passed only for ACM output.
                        audioConverter.ACMTag = cboACMTags.Text;
                        audioConverter.ACMFormat = cboACMFormats.Text;
                    }
                    audioConverter.Bitrate = (CSAudioConverter.Bitrate)Enum.Parse(typeof(CSAudioConverter.Bitrate), cboBitrate.Text);
                    audioConverter.Samplerate = (CSAudioConverter.Samplerate)Enum.Parse(typeof(CSAudioConverter.Samplerate), cboSamplerate.Text);
                    // The bit depth is parsed from cboBits for every format, even when that combo
                    // is hidden.
                    audioConverter.Bits = (CSAudioConverter.Bits)Enum.Parse(typeof(CSAudioConverter.Bits), cboBits.Text);
                    audioConverter.Channels = (CSAudioConverter.Channels)Enum.Parse(typeof(CSAudioConverter.Channels), cboChannels.Text);

                    audioConverter.SourceFiles.Clear();
                    // Each converter gets exactly one source file.
                    audioConverter.SourceFiles.Add(new SourceFile(SourceMediaFile));

                    prgCurrent.Value = 0;

                    // e.Number is used as a percentage from 0 to 100. itemindex is captured by
                    // reference, so the bars always reflect the file now running.
                    audioConverter.ConvertProgress += ((s, e) =>
                    {
                        // progress
                        prgTotal.Value = e.Number + (itemindex * 100);

                        // For example, with three files and the second at 40%, prgTotal reads 140
                        // of 300, the label shows Item 2 / 3, and the total shows 47%.
                        lblProgressCurrentPercent.Text = e.Number.ToString() + "%";
                        lblProgressTotalItems.Text = "Item " + (itemindex + 1) + " / " + (prgTotal.Maximum / 100);
                        lblProgressTotalPercent.Text = System.Math.Round(100 * (double)prgTotal.Value / prgTotal.Maximum).ToString() + "%";
                        // Once Stop is pressed, the per-file bar stops moving.
                        if (!_stop) prgCurrent.Value = e.Number;
                    });

                    // On completion the handler writes the row's tags into the output, then marks
                    // the file finished.
                    audioConverter.ConvertDone += ((s, e) =>
                    {
                        // done.
                        SetID3Tags(SourceMediaFile, DestinationFile, audioConverter, xelement);
                        // Setting done ends the wait loop below on its next pass.
                        done = true;
                        lblProgressCurrent.Text = "Done.";
                        prgCurrent.Value = 100;
                        AddToLog(txtLog, "Done.");
                    });

                    audioConverter.ConvertError += ((s, e) =>
                    {
                        // error
                        lblProgressTotalItems.Text = e.String + "(" + e.Number + ")";
                        // Errors show in the Total label and in the log; done is not set here.
                        Core.Funs.AddStringToLog(lblProgressTotalItems.Text); 
                    });

                    done = false;

                    // The loop below waits for ConvertDone, which arrives while the loop pumps
                    // messages.
                    audioConverter.Convert();
                    AddStatus(SourceMediaFile, "Converting...");
                    // Convert stays disabled until the batch ends.
                    cmdConvert.Enabled = false;
                    // Every 50 ms the loop pumps messages, so button clicks, progress events and
                    // closing can run, then it acts on the flags.
                    while (done == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        // cmdPause's caption carries the pause state: Resume means the converter
                        // is paused. While _pause stays true, Pause and the Paused status are
                        // applied again on every pass.
                        if (_pause)
                        {
                            audioConverter.Pause();
                            cmdPause.Text = "Resume";
                            AddStatus(SourceMediaFile, "Paused");
                        }
                        // A click on Resume clears _pause. This branch then resumes once and
                        // restores the Pause caption.
                        if (!_pause && cmdPause.Text == "Resume")
                        {
                            audioConverter.Resume();
                            cmdPause.Text = "Pause";
                            AddStatus(SourceMediaFile, "Converting...");
                        }
                        if (_stop)
                        {
                            // A paused job is resumed before Cancel, the same order used for the
                            // player.
                            if (cmdPause.Text == "Resume")
                            {
                                audioConverter.Resume();
                                cmdPause.Text = "Pause";
                            }
                            audioConverter.Cancel();
                            // Leaves the wait without waiting for ConvertDone.
                            break;
                        }

                    }

                    // itemindex counts every file handled, including a cancelled one.
                    itemindex += 1;
                    audioConverter.Dispose();
                    // Setting the field to null tells frmMain_FormClosing's idle handler that the
                    // converter is gone.
                    audioConverter = null;
                    AddStatus(SourceMediaFile, "Done.");
                    // A Stop ends the whole batch, not just the current file.
                    if (_stop) { AddToLog(txtLog, "Canceled."); break; }
                }
                // Reset so that the next batch resolves its own output subfolder.
                _destinationDirectory = ""; 
                _stop = false;
                _pause = false;

                // The bars show complete even after a cancel, and are reset to zero once the end
                // events have run.
                prgTotal.Value = prgTotal.Maximum;
                lblProgressTotalItems.Text = "Item " + itemindex + " / " + prgTotal.Maximum / 100;
                lblProgressTotalPercent.Text = "100%";
                lblProgressCurrentPercent.Text = "100%";

                done = true;
                lblProgressCurrent.Text = "Done.";
                prgCurrent.Value = 100;

                cmdConvert.Enabled = true;

                // End events, including any shutdown or logout choice, also run after a cancelled
                // batch.
                DoEndEvents();

                prgCurrent.Value = 0;
                prgTotal.Value = 0;
                lblProgressCurrent.Text = "Ready.";
                lblProgressTotalItems.Text = "Total";
                lblProgressTotalPercent.Text = "0%";
                lblProgressCurrentPercent.Text = "0%"; 
                toolStripStatusStatus.Text = "Ready.";
                // When unregistered, the converter registration prompt appears after each batch
                // and the licence is checked again.
                if (!_Registred)
                {
                    License.License.DisplayRegistration(this, License.Description.Converter, true); 
                    _Registred = License.License.CheckLic();
                    _DisplayRegistrationWindow = true;
                }
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cmdPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Only sets the flag; convert()'s loop pauses or resumes the converter and flips
                // this caption. Outside a batch, convert() clears the flag when the next batch
                // starts.
                if (cmdPause.Text == "Pause")
                    _pause = true;
                if (cmdPause.Text == "Resume")
                    _pause = false;
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Read by convert()'s wait loop. Outside a batch, it is cleared when the next
                // batch starts.
                _stop = true; 
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void DoStartEvents()
        {
            try
            {
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                bool EventWhenStart = xelement.Element("Events").Element("EventWhenStart").Value == "true";
                string EventWhenStartCommand = xelement.Element("Events").Element("EventWhenStartCommand").Value;
                string DefaultPCOperations = xelement.Element("Events").Element("PCOperations").Value;

                // Runs only when EventWhenStart is true, and the configured string goes to the
                // shell as one file name.
                if (EventWhenStart) Process.Start(EventWhenStartCommand);
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }

        /// <summary>
        /// Opens the destination root when the checkbox is set. This is txtDestinationPath, not the
        /// batch subfolder. It then runs the EventWhenFinished command through the shell, and
        /// the chosen PC operation.
        /// Process.Start with a single string treats it as a file or document to open, not as a
        /// command line with arguments.
        /// </summary>
        private void DoEndEvents()
        {
            try
            {
                XElement xelement = XElement.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName + "\\" + "\\Options.xml");
                bool EventWhenFinished = xelement.Element("Events").Element("EventWhenFinished").Value == "true";
                string EventWhenFinishedCommand = xelement.Element("Events").Element("EventWhenFinishedCommand").Value;
                bool OpenDestinationFolderWhenFinished = chkOpenDestinationFolderWhenFinished.Checked;
                // The folder checkbox and the PC operation come from the Events tab controls, not
                // from Options.xml, so an unsaved choice made there still applies.
                string DefaultPCOperations = cboPCOperations.Text;
                if (OpenDestinationFolderWhenFinished) Process.Start("explorer.exe", txtDestinationPath.Text);
                if (EventWhenFinished) Process.Start(EventWhenFinishedCommand);
                // The PC operation goes to Windows' own commands.
                if (DefaultPCOperations == "Shutdown") Process.Start("shutdown.exe", "/s /t 0");
                if (DefaultPCOperations == "Reboot") Process.Start("shutdown.exe", "/r /t 0");
                if (DefaultPCOperations == "Sleep") Process.Start("rundll32.exe", "powrprof.dll,SetSuspendState 0,1,0");
                if (DefaultPCOperations == "Hibernate") Process.Start("shutdown.exe", "/h");
                if (DefaultPCOperations == "Logout") Process.Start("shutdown.exe", "/l");
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void cmdConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list opens the add dialog instead of converting.
                if (listViewPlus1.Items.Count == 0)
                {
                    MessageBox.Show("Please add one or more items to the list.", "Empty List");
                    btnAddFiles_Click(sender, e);
                    return;
                }
                // Stops any preview first.
                cmdPlayStop_Click(sender, e);
                Core.SourceFiles sf = new Core.SourceFiles();
                float TotalSeconds = 0;

                foreach (ListViewItem item in listViewPlus1.Items)
                {

                    Console.WriteLine(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    // Files are converted in their current list order.
                    sf.Files.Add(item.SubItems[listViewPlus1.Columns.IndexOfKey("File")].Tag.ToString());
                    TotalSeconds += Single.Parse(item.SubItems[listViewPlus1._columns["Length"]].Tag.ToString());

                }

                sf.TotalTime = TimeSpan.FromSeconds(TotalSeconds);

                // convert() reads the batch from this field.
                _sourceFiles = sf;
               
                // Returns only after the whole batch; the form stays responsive through the wait
                // loop's DoEvents.
                convert();
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }

        }

        private void cmdLogSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog file = new SaveFileDialog();
                file.Filter = "Text File|*.txt";
                file.Title = "Save the log to a file";
                file.ShowDialog();
                // If the file name is not an empty string open it for saving.
                if (file.FileName != "")
                {
                    // Overwrites any existing file with the full text of the log box.
                    System.IO.File.WriteAllText(file.FileName, txtLog.Text);
                }
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Clear the log?                             ", "Clear the log.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;

                // Clears only the on-screen text; entries already passed to
                // Core.Funs.AddStringToLog are not touched.
                txtLog.Text = "";
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }

        private void cboACMTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The format list depends on the chosen tag, so it is rebuilt on every change.
                cboACMFormats.Items.Clear(); 
                foreach (string tag2 in audioConverter1.GetACMFormats(cboACMTags.Text))
                {
                    cboACMFormats.Items.Add(tag2);

                }
                // Selects the first format. If a tag has no formats, SelectedIndex 0 throws; this
                // is logged and the list stays empty.
                cboACMFormats.SelectedIndex = 0; 
            }
            catch (Exception ex)
            {
                Core.Funs.AddExceptionToLog(ex);
            }
        }
        private void SetQuality(string bitrate, string samplerate, string channels, string bits)
        {
            // Each value is matched against the entries that LoadAudioProperties filled from the
            // converter enums.
            cboBitrate.Text = bitrate;
            cboSamplerate.Text = samplerate;
            cboChannels.Text = channels;
            cboBits.Text = bits;
            


        }

        private void cboQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Presets set bitrate, sample rate, channels and bit depth; for example, Medium (index
            // 2) sets 128, 22050, 2 and 16. Lowest is the only mono preset.
            switch (cboQuality.SelectedIndex)
            {
                case 0: SetQuality("32", "8000", "1", "8"); break;
                case 1: SetQuality("64", "11025", "2", "16"); break;
                case 2: SetQuality("128", "22050", "2", "16"); break;
                case 3: SetQuality("192", "44100", "2", "16"); break;
                case 4: SetQuality("320", "48000", "2", "32"); break;
                // Any other index, including -1 when nothing is selected, falls back to the Best
                // values.
                default: SetQuality("192", "44100", "2", "16"); break;
                
            }
        }

        private void listViewPlus1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click opens the same properties dialog as the toolbar's Item button.
            btnItemProperties_Click(sender, e); 
        }

        private void audioVisualization1_Resize(object sender, EventArgs e)
        {
            // Keeps the time display in the visualization's top-right corner, 10 px in. For
            // example, a width of 660 and a panel width of 147 give Left 503.
            pnlPlayerLength.Top = 10;
            pnlPlayerLength.Left = audioVisualization1.Width - pnlPlayerLength.Width - 10; 
        }

        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the registration window directly, passing false where the load, close and
            // post-batch calls pass true.
            License.License.DisplayRegistration(this, License.Description.General, false); 
        }
    }
}
