/*
 * Turns a pasted video page link into a download row: the handler fetches the page, asks a site
 * helper class for the download link and title, and adds a checked row to lstFiles. DownloadVideo
 * gives each new checked row a Cdownload and an unstarted Thread, kept at the same position in
 * _threads and _instances. StartDownload keeps at most 15 threads running. Each completion comes
 * back on the UI thread, updates the row, frees its pool slot and starts the next download, then,
 * if a conversion option is set, writes a batch file for the external converter and polls for its
 * output. A 2-second timer refreshes the progress columns, and the settings combos are saved
 * through RegKey whenever they change.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using System.Threading;
using Microsoft.Win32;

namespace RennoLix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Counts threads started by StartDownload minus completions reported to
        /// download_DownloadCompleted, changed under _lockObject; StartDownload stops starting
        /// threads when it reaches 15.
        /// </summary>
        private int _activeDownloadCount;
        /// <summary>
        /// Parallel to _instances: the Thread at position i runs StartDownload of the Cdownload at
        /// position i, and StartDownload and RemoveFromInternalPool both rely on that alignment.
        /// </summary>
        private ArrayList _threads = new ArrayList();
        private ArrayList _instances = new ArrayList();
        private object _lockObject = new object();
        /// <summary>
        /// Path of the FLV chosen in an open dialog; it stays empty until a file is picked, and
        /// ComboBoxConversion_SelectedIndexChanged checks for that.
        /// </summary>
        private string _filename = "";
        private string _extension = "";
        /// <summary>
        /// Fixed batch file rewritten by WriteBatchfile and run by the convert buttons; every
        /// conversion from the menu reuses this one file.
        /// </summary>
        private string _batfile = "C:\\Program Files\\QuavaZo Converter\\run.bat";
        private string _about = "C:\\Program Files\\QuavaZo Converter\\AboutRennoLix.txt";
        private string _filenameIn = "";
        private string _filenameOut = "";

        private delegate void AsyncMethodCaller();
        private delegate void SetProgressBarCallback();
        /// <summary>
        /// Signature used by SetStatus to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void delSetStatus(string Status, Cdownload f);
        private delegate void delVoidFunction();

        public Form1()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, EventArgs e)
        {


            System.Diagnostics.ProcessStartInfo procStartInfo =
                new System.Diagnostics.ProcessStartInfo("C:\\testapp\\run.bat");


            procStartInfo.RedirectStandardOutput = true;
            procStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            procStartInfo.UseShellExecute = false;
            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
            StreamReader reader = proc.StandardOutput;
            proc.WaitForExit(2000);

            if (proc.HasExited)
            {
                reader.ReadToEnd();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            int IndexKeepFlash;
            int IndexConversion;

            // The combos are filled before any SelectedIndex is set, because setting an index
            // beyond the item count throws ArgumentOutOfRangeException.
            RegKey RegKey = new RegKey();
            PopulateComboBoxConversion();
            PopulateComboKeepFlash();
            PopulateComboOption();
            RegKey.CreateSubKey();

        
            // Keepflash
            IndexKeepFlash = RegKey.GetValueInt("KeepFlash");
            // When GetValueInt returns 9999, the combo is set to 0 and 0 is written back. Setting
            // SelectedIndex also fires ComboBoxKeepFlash_SelectedIndexChanged, which writes the
            // same value again.
            if (IndexKeepFlash == 9999)
            {
                ComboBoxKeepFlash.SelectedIndex = 0;
                RegKey.SetValueInt("KeepFlash", 0);
            }
            else
            {
                // A stored index must lie within the two KeepFlash items, or this assignment
                // throws.
                ComboBoxKeepFlash.SelectedIndex = IndexKeepFlash;
            }

            // ConvertionOption
            IndexConversion = RegKey.GetValueInt("ConversionOption");
            if (IndexConversion == 9999)
            {
                ComboBoxOption.SelectedIndex = 0;
                RegKey.SetValueInt("ConversionOption", 0);
            }
            else
            {
                ComboBoxOption.SelectedIndex = IndexConversion;
            }

            // Format
            ComboBoxConversion.SelectedIndex = 1; // = MOV = default
            // Setting SelectedIndex above already fires ComboBoxConversion_SelectedIndexChanged,
            // so this call repeats the same step; index 1 leaves _extension as ".mov".
            extension(ComboBoxConversion.SelectedIndex);

        }

        /// <summary>
        /// One shared instance: DownloadVideo sets its index and Length, and SetTimers points it at
        /// each row in turn before reading its lengths.
        /// </summary>
        progress p = new progress();

        private void PopulateComboBoxConversion()
        {
            ComboBoxConversion.Items.Add("AVI");
            ComboBoxConversion.Items.Add("MOV");
            ComboBoxConversion.Items.Add("MP4");
            ComboBoxConversion.Items.Add("3GP");
        }
        private void PopulateComboOption()
        {
            // The order here fixes the indices used by download_DownloadCompleted: 0 means no
            // conversion, and 1 to 4 pick avi, mov, mp4 and 3gp, one more than the same format's
            // index in ComboBoxConversion.
            ComboBoxOption.Items.Add("No Automatic convertion");
            ComboBoxOption.Items.Add("Contert FLV video to AVI (WINDOWS)");
            ComboBoxOption.Items.Add("Convert FLV video to MOV (MAC)");
            ComboBoxOption.Items.Add("Convert FLV video to MP4 (IPOD / PSP)");
            ComboBoxOption.Items.Add("Convert FLV video to 3GP (MOBIL)");
        }
        private void PopulateComboKeepFlash()
        {
            ComboBoxKeepFlash.Items.Add("Encode and delete the Flash file");
            ComboBoxKeepFlash.Items.Add("Encode and keep the Flash file");
        }
        /// <summary>
        /// Maps a ComboBoxConversion index to the extension used for menu conversions; any other
        /// index, such as -1 when nothing is selected, leaves _extension unchanged.
        /// </summary>
        private void extension(int index)
        {
            // 0	AVI
            // 1	MOV
            // 2	MP4
            // 3	3GP

            switch (index)
            {
                case 0:
                    _extension = ".avi";
                    break;

                case 1:
                    _extension = ".mov";
                    break;

                case 2:
                    _extension = ".mp4";
                    break;

                case 3:
                    _extension = ".3gp";
                    break;


            }



        }
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Get video from url
            string getvideo = "";
            string html = "";
            string videoidentification = "";
            string videotitle = "";
            string pageurl = "";
            
            // TextBox empty?
            if (videourl.Text != "")
            {

                // The four site tests are separate ifs, but their prefixes don't overlap, so at
                // most one branch runs. A link matching none of them does nothing and shows no
                // message.
                pageurl = videourl.Text;
                //Conected to site?
                if (pageurl.StartsWith("http://www.youtube.com", StringComparison.Ordinal) || pageurl.StartsWith("http://youtube.com", StringComparison.Ordinal))
                {
                    
           
                    youtube youtubeclass = new youtube();
                    // The request runs synchronously on the UI thread, so the form does not
                    // respond until the whole page is read; network errors raised here propagate
                    // out of the click handler.
                    html = GetHtmlPage(pageurl);

                    //Textbox reset
                    videourl.Text = "";
                    // Lets the cleared text box repaint before the page is parsed.
                    Application.DoEvents();

                    //Get videowebid + title
                    videoidentification = youtubeclass.GetVideoIdentification(html);
                    // Any double quotes are stripped from the extracted identifier before it is
                    // used in a link.
                    videoidentification = videoidentification.Replace("\"", "");

                    //The fulllink url for downloading the file
                    getvideo = "http://74.125.15.101/get_video?video_id=" + videoidentification;


                    videotitle = youtubeclass.GetVideoTitle(html);


                    // Six cells in designer column order: Source (the download link, in Text),
                    // Filename (the title), Status, %, download and Size. DownloadVideo only
                    // queues rows whose Status reads "Not started".
                    ListViewItem listitem = new ListViewItem();
                    listitem.Text = getvideo;
                    listitem.SubItems.Add(videotitle);
                    listitem.SubItems.Add("Not started");
                    listitem.SubItems.Add("0%");
                    listitem.SubItems.Add("0");
                    listitem.SubItems.Add("0");
                    listitem.Checked = true;
                    lstFiles.Items.Add(listitem);
                    // DownloadVideo scans every checked row, so it also queues any other checked
                    // rows still at "Not started", not just this one.
                    DownloadVideo();

                }

                //test if the site is a MySpace.com
                if (pageurl.StartsWith("http://vids.myspace.com/", StringComparison.Ordinal))
                {

                    myspace myspaceclass = new myspace();
                    html = GetHtmlPage(pageurl);
                    videourl.Text = "";
                    Application.DoEvents();

                    //Get videowebid + title
                    videoidentification = myspaceclass.GetVideoIdentificationMySpace(html);

                    videoidentification = videoidentification.Replace("\"", "");

                    //The fulllink url for downloading the file
                    getvideo = videoidentification;

                    videotitle = myspaceclass.GetVideoTitle(html);


                    ListViewItem listitem = new ListViewItem();
                    listitem.Text = getvideo;
                    listitem.SubItems.Add(videotitle);
                    listitem.SubItems.Add("Not started");
                    listitem.SubItems.Add("0%");
                    listitem.SubItems.Add("0");
                    listitem.SubItems.Add("0");
                    listitem.Checked = true;
                    lstFiles.Items.Add(listitem);
                    if (listitem.Index == 1)
                    {
                        DownloadVideo();
                    }
                    else
                    {
                        DownloadVideo();
                    }


                }

                //test if the site is a Dailymotion.com
                if (pageurl.StartsWith("http://www.dailymotion.com", StringComparison.Ordinal))
                {

                    dailymotion dailymotionclass = new dailymotion();
                    html = GetHtmlPage(pageurl);
                    videourl.Text = "";
                    Application.DoEvents();

                    //Get videowebid + title
                    videoidentification = dailymotionclass.GetVideoIdentification(html);

                    videoidentification = videoidentification.Replace("\"", "");

                    //The fulllink url for downloading the file
                    getvideo = videoidentification;

                    videotitle = dailymotionclass.GetVideoTitle(html);


                    ListViewItem listitem = new ListViewItem();
                    listitem.Text = getvideo;
                    listitem.SubItems.Add(videotitle);
                    listitem.SubItems.Add("Not started");
                    listitem.SubItems.Add("0%");
                    listitem.SubItems.Add("0");
                    listitem.SubItems.Add("0");
                    listitem.Checked = true;
                    lstFiles.Items.Add(listitem);
                    if (listitem.Index == 1)
                    {
                        DownloadVideo();
                    }
                    else
                    {
                        DownloadVideo();
                    }


                }

                //test if the site is a Bolt.com
                if (pageurl.StartsWith("http://www.bolt.com", StringComparison.Ordinal))
                {
                  
                    bolt boltclass = new bolt();
                    html = GetHtmlPage(pageurl);
                    videourl.Text = "";
                    Application.DoEvents();

                    //Get videowebid + title
                    videoidentification = boltclass.GetVideoIdentification(html, pageurl);

                    videoidentification = videoidentification.Replace("\"", "");

                    //The fulllink url for downloading the file
                    getvideo = videoidentification;

                    videotitle = boltclass.GetVideoTitle(html);
               

                    ListViewItem listitem = new ListViewItem();
                    listitem.Text = getvideo;
                    listitem.SubItems.Add(videotitle);
                    listitem.SubItems.Add("Not started");
                    listitem.SubItems.Add("0%");
                    listitem.SubItems.Add("0");
                    listitem.SubItems.Add("0");
                    listitem.Checked = true;
                    lstFiles.Items.Add(listitem);
                    if (listitem.Index == 1)
                    {
                        DownloadVideo();
                    }
                    else
                    {
                        DownloadVideo();
                    }


                }

            }
            else
            {
                // Shown only when the box is empty; a non-empty but unrecognised link is silently
                // ignored.
                MessageBox.Show("Copy the link of the page with the video on it and paste it in the textbox.");
            }

        }

        /// <summary>
        /// Queues every checked row that is at "Not started" and has no Tag, then starts the timer
        /// and lets StartDownload launch what fits under the cap. Files go to "My Videos" under the
        /// user's Personal folder.
        /// </summary>
        private void DownloadVideo()
        {

            int CheckedCount = 0;
            string Path;
            Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Path = Path + "\\My Videos";

            // The lists and the count carry over from earlier calls, so downloads still running
            // or waiting stay in the pool and under the cap.

            Cdownload thread = null;


            // Only checked rows are considered, so unchecking a row before this runs keeps it out
            // of the pool.
            foreach (ListViewItem lvi in lstFiles.CheckedItems)
            {
                // A row with a Tag is already in the pool, waiting for its turn.
                if (lvi.SubItems[2].Text == "Not started" && lvi.Tag == null)
                {
                    int index = lvi.Index;
                    // The row's link, the target folder and the row index go to the constructor;
                    // the title, cleaned by ToFileName, becomes the file name.
                    thread = new Cdownload(lvi.SubItems[0].Text, Path, index);
                    thread.DestinationFileName = ToFileName(lvi.SubItems[1].Text);
                    // The Tag is set before the thread is built, so a row that fails below is not
                    // queued again. The Tag also lets SetStatus find the row by reference.
                    lvi.Tag = thread;
                    try
                    {
                        ThreadStart threadstart = new ThreadStart(thread.StartDownload);
                        // Both handlers are attached before the thread can start, so the start and
                        // completion events can't be raised without a listener.
                        thread.DownloadStarting += new Cdownload._delDownloadStarting(download_DownloadStarting);
                        thread.DownloadCompleted += new Cdownload._delDownloadCompleted(download_DownloadCompleted);
                        Thread threadactive = new Thread(threadstart);
                        threadactive.Name = lvi.SubItems[0].Text;
                        // Both lists get the new entries together, so positions in _threads and
                        // _instances stay in step.
                        _threads.Add(threadactive);
                        _instances.Add(thread);
                    }
                    catch
                    {
                        // A row whose setup throws is marked "Error"; with its Tag already set,
                        // later calls skip it.
                        lvi.SubItems[2].Text = "Error";
                    }

                    CheckedCount++;


                    p.index = lvi.Index;
                    p.Length = "0";


                }


            }
       

            // Progress columns refresh every 2000 ms from here on; the timer is never turned off
            // in this form.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            StartDownload();


        }



        /// <summary>
        /// Replaces each character that the platform forbids in file names with '_', so "Part 1/2"
        /// becomes "Part 1_2". An empty title gives an empty name.
        /// </summary>
        private string ToFileName(string title)
        {
            string name = title;
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }



        private string GetHtmlPage(string strURL)
        {

            String strResult;
            WebResponse objResponse;
            WebRequest objRequest = HttpWebRequest.Create(strURL);
            // GetResponse throws WebException on HTTP errors and unreachable hosts; nothing here
            // catches it.
            objResponse = objRequest.GetResponse();

            using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
            {
                strResult = sr.ReadToEnd();
                sr.Close();
            }
            return strResult;

        }



        /// <summary>
        /// Same as btOpen_Click: picks an FLV, stores it in _filename and shows input and output
        /// names in the two menu items.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // OPEN VIDEO FILE String

            string path;
            string path1;
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path = path + "\\My Videos\\";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = path;
            openFileDialog1.Title = "Select the Flash (.FLV) file to convert.";
            openFileDialog1.Filter = "Flash file (*.FLV)|*.FLV";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _filename = openFileDialog1.FileName;
                _filenameIn = _filename;
                toolStripMenuItem1.Text = "Input file:" + _filename;
                // Drops the last four characters, taken to be a dot and a three-letter extension:
                // "clip.flv" with ".mov" gives "clip.mov". A name shorter than four characters
                // throws.
                path1 = _filename.Substring(0, _filename.Length - 4);
                path1 = path1 + _extension;
                _filenameOut = path1;
                toolStripMenuItem2.Text = "Output file:" + path1;
            }


        }


        /// <summary>
        /// Writes the fixed batch file for _filename and runs it; needs a file picked first.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {



            //Create file <dir>/Run.bat for Quavazo Flahconverter software
            WriteBatchfile(_filename);

            //Run the Run.bat for converting the file
            System.Diagnostics.Process.Start(_batfile);

        }


        /// <summary>
        /// Removes double quotes so a value can't close the surrounding quotes, and doubles percent
        /// signs so cmd does not expand them: 50% "x".flv becomes 50%% x.flv.
        /// </summary>
        private string EscapeBatchValue(string value)
        {
            return value.Replace("\"", "").Replace("%", "%%");
        }


        /// <summary>
        /// Writes a batch file that sets quoted input and output paths and runs the converter from
        /// its install folder. The output path swaps the last four characters of FileName for
        /// _extension, so an empty FileName makes Substring throw.
        /// </summary>
        private void WriteBatchfile(string FileName)
        {

            string _FileOut;
            _FileOut = FileName.Substring(0, FileName.Length - 4);
            _FileOut = _FileOut + _extension;
            // StreamWriter truncates any earlier run.bat, so only the latest conversion request
            // remains.
            StreamWriter sw = new StreamWriter(_batfile);
            sw.WriteLine("set INPUT_FILE=\"" + EscapeBatchValue(FileName) + "\"");
            sw.WriteLine("set OUTPUT_FILE=\"" + EscapeBatchValue(_FileOut) + "\"");
            sw.WriteLine("set REGISTRATION=\"QUAVAZO\"");
            sw.WriteLine("cd C:\\Program Files\\QuavaZo Converter");
            // cmd expands the three variables here, which is why the values were escaped when
            // written.
            sw.WriteLine("QuavaZoConverter %INPUT_FILE% %OUTPUT_FILE% %REGISTRATION%");
            sw.WriteLine("@ECHO OFF");
            sw.WriteLine("ECHO.");
            sw.WriteLine("pause");
            sw.Close();

            //About file
            StreamWriter sw1 = new StreamWriter(_about);
            // Replaces the whole about file with one fixed line on each call.
            sw1.WriteLine("568865552258755");
            sw1.Close();
        }


        /// <summary>
        /// Same batch content as WriteBatchfile, but with the extension passed in and a new file
        /// name per call, so conversions of several completed downloads don't overwrite one
        /// another's batch file. Returns the path for the caller to run and later delete.
        /// </summary>
        private string WriteBatchfile2(string FileName, string extension)
        {

            string _FileOut;
            string _BatFileName;

            Random rnd = new Random();

            long num; // Here we save the random number
            
            //random number
            num = rnd.Next(1000, 50000);
            // Random.Next excludes its upper bound, so names run from 1000.bat to 49999.bat; two
            // calls can still draw the same number.
            _BatFileName = "C:\\Program Files\\QuavaZo Converter\\" + num.ToString() + ".bat";

            _FileOut = FileName.Substring(0, FileName.Length - 4);
            _FileOut = _FileOut + extension;
            StreamWriter sw = new StreamWriter(_BatFileName);
            sw.WriteLine("set INPUT_FILE=\"" + EscapeBatchValue(FileName) + "\"");
            sw.WriteLine("set OUTPUT_FILE=\"" + EscapeBatchValue(_FileOut) + "\"");
            sw.WriteLine("set REGISTRATION=\"QUAVAZO\"");
            sw.WriteLine("cd C:\\Program Files\\QuavaZo Converter");
            sw.WriteLine("QuavaZoConverter %INPUT_FILE% %OUTPUT_FILE% %REGISTRATION%");
            sw.WriteLine("@ECHO OFF");
            sw.WriteLine("ECHO.");
            sw.WriteLine("pause");
            sw.Close();

            //About file
            StreamWriter sw1 = new StreamWriter(_about);
            sw1.WriteLine("568865552258755");
            sw1.Close();

            return (_BatFileName);



        }

        /// <summary>
        /// Opens any chosen video with the program the system associates with its type.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            string path;
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path = path + "\\My Videos\\";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = path;
            openFileDialog1.Title = "Open a video file.";
            openFileDialog1.Filter = "(*.FLV;*.AVI;*.MOV, *.MP4)|*.FLV;*.AVI;*.MOV;*.MP4";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Process.Start with a bare file path goes through the shell, which picks the
                // player.
                System.Diagnostics.Process.Start(openFileDialog1.FileName);
            }

        }


        /// <summary>
        /// Runs once per finished download. After the UI-thread hop it updates the counter, the row
        /// and the pool, starts waiting downloads, and only then converts the file if
        /// ComboBoxOption asks for it.
        /// </summary>
        private void download_DownloadCompleted(Cdownload thread, bool isSuccess)
        {
            int j = 0;

            string directory;
            string filename;
            string batchfile;
            string oldfilename;

            int i = 0;
            int l = 0;
            int k = 0;

            // The event is raised on the download's thread; the pool, the combos and the list
            // belong to the UI thread, which also runs one completion at a time.
            if (InvokeRequired)
            {
                // Invoke blocks the download thread until this handler, conversion wait included,
                // has finished on the UI thread.
                Invoke(new Cdownload._delDownloadCompleted(download_DownloadCompleted), new object[] { thread, isSuccess });
                return;
            }

            // Somebody else completed his download, so it is time to start another one
            lock (_lockObject)
            {
                // Decremented before StartDownload runs, so the freed slot is available to the
                // next waiting thread.
                _activeDownloadCount--;
            }

            SetStatus(isSuccess ? "Completed" : "Error", thread);
            // The finished entry leaves both lists before StartDownload walks them, so the loop no
            // longer sees it.
            RemoveFromInternalPool(thread);
            StartDownload();

            // A failed download leaves no video to convert.
            if (!isSuccess)
            {
                return;
            }


            //Start track and convert the file after download when pressed convert in ListView.
            directory = thread.DirectoryPath;
            filename = thread.DestinationFileName;

            // Full path of the downloaded file, used as converter input and as the file deleted
            // after conversion.
            oldfilename = directory + "\\" + filename;

            // Indices follow PopulateComboOption; anything else, including -1, leaves the
            // downloaded file as it is.
            switch (ComboBoxOption.SelectedIndex)
            {
                case 0:
                    //No conversion
                    break;

                case 1:
                    //AVI converstion
                    //1 create bat file
                  
                    batchfile = WriteBatchfile2((directory + "\\" + filename), ".avi");

                    //2 run batfile
                    System.Diagnostics.Process.Start(batchfile);

                    //3 wait for the converted file
                    filename = oldfilename.Substring(0, oldfilename.Length - 4);
                    // For "C:\V\clip.flv" the expected output is "C:\V\clip.avi".
                    filename = filename + ".avi";
                 
                    // This polls up to 10 times, one second apart. If the output has not been
                    // written and closed after about 10 seconds, the loop ends, the batch file and
                    // Flash file are left in place, and the status stays "Completed".
                    for (i = 0; i < 10; i++)
                    {
                        // Returns true only once the output exists and no other process holds it
                        // open.
                        if (ConversionDone(filename))
                        {
                            //1 Delete batch file
                            Thread.Sleep(1000);
                            // The one-second pause comes before deleting the batch file that
                            // started the converter.
                            File.Delete(batchfile);


                            //2 Delete the Flash file unless it is to be kept
                            if (ComboBoxKeepFlash.SelectedIndex == 0)
                            {
                                // Index 0 of ComboBoxKeepFlash is "delete the Flash file"; index 1
                                // keeps it.
                                File.Delete(oldfilename);
                            }

                            //3 Status message
                            SetStatus("Downloaded and converted to avi", thread);

                            // 4 Update listview timer---
                            SetTimers();

                            // 5
                            Application.DoEvents();

                            break;

                        }
                        Thread.Sleep(1000);
                        Application.DoEvents();
                    }

                    break;

                // Same steps as the AVI case with ".mov".
                case 2:
                    //MOV convertion

                    //1 create bat file
                   
                    batchfile = WriteBatchfile2((directory + "\\" + filename), ".mov");

                    //2 run batfile
                    System.Diagnostics.Process.Start(batchfile);

                    //3 wait for the converted file
                    filename = oldfilename.Substring(0, oldfilename.Length - 4);
                    filename = filename + ".mov";
                  
                    for (l = 0; l < 10; l++)
                    {
                        if (ConversionDone(filename))
                        {
                            //1 Delete batch file
                            Thread.Sleep(1000);
                            File.Delete(batchfile);


                            //2 Delete the Flash file unless it is to be kept
                            if (ComboBoxKeepFlash.SelectedIndex == 0)
                            {
                                File.Delete(oldfilename);
                            }
                            //3 Status message
                            SetStatus("Downloaded and converted to mov", thread);


                            // 4
                            Application.DoEvents();
                            break;


                        }
                        Thread.Sleep(1000);
                        Application.DoEvents();
                    }

                    break;

                // Same steps as the AVI case with ".mp4".
                case 3:
                    //MP4 conversion

                    //1 create bat file
              
                    batchfile = WriteBatchfile2((directory + "\\" + filename), ".mp4");

                    //2 run batfile
                    System.Diagnostics.Process.Start(batchfile);

                    //3 wait for the converted file
                    filename = oldfilename.Substring(0, oldfilename.Length - 4);
                    filename = filename + ".mp4";
                  
                    for (j = 0; j < 10; j++)
                    {
                        if (ConversionDone(filename))
                        {
                            //1 Delete batch file
                            Thread.Sleep(1000);
                            File.Delete(batchfile);


                            //2 Delete the Flash file unless it is to be kept
                            if (ComboBoxKeepFlash.SelectedIndex == 0)
                            {
                                File.Delete(oldfilename);
                            }
                            //3 Status message
                            SetStatus("Downloaded and converted to mp4", thread);


                            // 4
                            Application.DoEvents();
                            break;


                        }
                        Thread.Sleep(1000);
                        Application.DoEvents();
                    }
                    

                    break;

                // Same steps as the AVI case with ".3gp".
                case 4:
                    //1 create bat file
                  
                    batchfile = WriteBatchfile2((directory + "\\" + filename), ".3gp");

                    //2 run batfile
                    System.Diagnostics.Process.Start(batchfile);

                    //3 wait for the converted file
                    filename = oldfilename.Substring(0, oldfilename.Length - 4);
                    filename = filename + ".3gp";
                  
                    for (k = 0; k < 10; k++)
                    {
                        if (ConversionDone(filename))
                        {
                            //1 Delete batch file
                            Thread.Sleep(1000);
                            File.Delete(batchfile);


                            //2 Delete the Flash file unless it is to be kept
                            if (ComboBoxKeepFlash.SelectedIndex == 0)
                            {
                                File.Delete(oldfilename);
                            }
                            //3 Status message
                            SetStatus("Download and convert to 3gp", thread);


                            // 4
                            Application.DoEvents();
                            break;


                        }
                        Thread.Sleep(1000);
                        Application.DoEvents();
                    }
                   

                    break;


                default:
                    break;


            }


        }

        /// <summary>
        /// True once the converter has written and closed its output, which it keeps open while
        /// it converts.
        /// </summary>
        private bool ConversionDone(string FileOut)
        {
            // Opens the file for reading with FileShare.None, which fails while the converter
            // still holds it. FileNotFoundException is an IOException, so a file not yet created
            // also returns false.
            try
            {
                using (new FileStream(FileOut, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                // Other exception types, such as UnauthorizedAccessException, are not caught here
                // and reach the caller.
                return false;
            }
        }

        /// <summary>
        /// Raised on the download thread; SetStatus hops to the UI thread itself.
        /// </summary>
        private void download_DownloadStarting(Cdownload thread)
        {
            SetStatus("Downloading", thread);
        }

        // This function can be called by any thread
        private void SetStatus(string Status, Cdownload f)
        {
            if (lstFiles.InvokeRequired)
            {
                // It is a different thread, so we must ask invoke to run SetStatus function


                delSetStatus del = new delSetStatus(SetStatus);
                // Invoke waits until the UI thread has run the update, so statuses arrive in the
                // order they were set.
                this.Invoke(del, new object[] { Status, f });
            }
            else
            {
                foreach (ListViewItem item in lstFiles.Items)
                {
                    // Rows are matched by reference to the Cdownload stored in their Tag; a
                    // Cdownload with no matching row changes nothing.
                    if (item.Tag == f)
                    {
                        lock (_lockObject)
                        {
                            item.SubItems[2].Text = Status;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the % column of the row whose Tag is f. It does no Invoke, so it must be called
        /// on the UI thread.
        /// </summary>
        private void SetStatusProgress(string Status, Cdownload f)
        {
            foreach (ListViewItem item in lstFiles.Items)
            {
                if (item.Tag == f)
                {
                    lock (_lockObject)
                    {
                        item.SubItems[3].Text = Status;
                    }
                    break;
                }
            }
        }



        /// <summary>
        /// Walks the pool in order and starts each unstarted thread until 15 are running. Example:
        /// 20 queued and none active starts the first 15; when one finishes, the count drops to 14
        /// and the next call starts the 16th.
        /// </summary>
        private void StartDownload()
        {
            int Pos = 0;
            int MaximumGroup = 15;
            int Total = 0;

            lock (_lockObject)
            {
                // With an empty pool nothing happens.
                Total = _instances.Count;
            }

            if (Total != 0)
            {
                foreach (Thread u in _threads)
                {
                    Cdownload thread = (Cdownload)_instances[Pos];
                    // Threads already running or finished are passed over, but the loop keeps
                    // going so later unstarted ones can start.
                    if (u.ThreadState == ThreadState.Unstarted)
                    {
                        lock (_lockObject)
                        {
                            u.Start();
                            _activeDownloadCount++;
                        }
                    }

                    // The cap is checked after each entry, so a call started at 15 active still
                    // walks to the first entry and then stops.
                    if (_activeDownloadCount == MaximumGroup)
                    {
                        break;
                    }
                    Pos++;

                }
            }

        }



        /// <summary>
        /// Aborts every live thread and empties both lists by replacing them; rows keep their Tags
        /// and statuses.
        /// </summary>
        private void KillThreads()
        {
            foreach (Thread newThread in _threads)
            {
                if (newThread.IsAlive)
                {
                    newThread.Abort();
                }
            }
            _threads = new ArrayList();
            _instances = new ArrayList();
        }

        /// <summary>
        /// Finds the Cdownload's position by reference and removes the Thread at the same position,
        /// keeping the two lists aligned.
        /// </summary>
        private void RemoveFromInternalPool(Cdownload thread)
        {
            int index = 0;
            foreach (Cdownload cd in _instances)
            {
                if (cd == thread)
                {
                    lock (_lockObject)
                    {
                        _threads.Remove(_threads[index]);
                        _instances.Remove(cd);
                        // Leaving the loop right after the removal is required, because continuing
                        // a foreach over a changed ArrayList throws InvalidOperationException.
                        break;
                    }
                }
                index++;
            }
        }

        private void SetProgressBar()
        {
        }



        private StringCollection ValidationChecks()
        {

            StringCollection sb = new StringCollection();
            return sb;

        }
        /// <summary>
        /// Puts a newline after each message: "a" and "b" give "a\nb\n"; an empty collection gives
        /// an empty string.
        /// </summary>
        private string StringBuilderToString(StringCollection sb)
        {
            string message = string.Empty;
            foreach (string errormessage in sb)
            {
                message += errormessage + "\n";
            }
            return message;
        }



        /// <summary>
        /// Only checked rows showing exactly "Downloading" change; finished, failed and waiting
        /// rows keep their status.
        /// </summary>
        private void UpdateStatusToCancelled()
        {
            // Mark the unfinished items as cancelled
            foreach (ListViewItem item in lstFiles.CheckedItems)
            {
                if (item.SubItems[2].Text.Equals("Downloading"))
                {
                    item.SubItems[2].Text = "Cancelled";
                }
            }

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Starts the named browser executable with a fixed address as its argument.
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.solsarix.com");

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off while SetTimers runs, because its DoEvents calls could otherwise
            // let another tick enter SetTimers before this one returns.
            timer1.Enabled = false;
            SetTimers();
            timer1.Enabled = true;

        }

        /// <summary>
        /// Rewrites the %, download and Size columns of every row. For each row it sets p.index to
        /// that row's index and reads p.Length and p.TotalLength as numeric strings.
        /// </summary>
        private void SetTimers()
        {
            double l;
            double d;
            double divide;
            string strdevide;
            int posdot;

            foreach (ListViewItem lvi in lstFiles.Items)
            {
                p.index = lvi.Index;
                l = Convert.ToDouble(p.Length);
                d = Convert.ToDouble(p.TotalLength);
                // A length of 0 or less shows 0%, including rows that have not started. When
                // TotalLength is 0 and Length is positive, the quotient is Infinity, which the
                // next check turns into 100.
                if (l > 0)
                {
                    // Example: Length "512" and TotalLength "2048" give 25.
                    divide = (l / d) * 100;
                }
                else
                {
                    divide = 0;
                }

                // Values above 99.9 become 100, so 99.95 shows as "100%".
                if (divide > 99.9)
                {
                    divide = 100;
                }
                strdevide = divide.ToString();
                posdot = strdevide.IndexOf(".");

                if (posdot != -1)
                {
                    // Keeps one digit after the separator: 33.333 becomes "33.3%". ToString uses
                    // the current culture, so where the decimal separator is a comma no dot is
                    // found and the else branch shows all digits.
                    strdevide = strdevide.Substring(0, posdot + 2) + "%";
                }
                else
                {
                    strdevide = strdevide + "%";
                }
                lvi.SubItems[3].Text = strdevide;
                lvi.SubItems[4].Text = p.Length;
                lvi.SubItems[5].Text = p.TotalLength;
                // Lets the list repaint after each row while the loop runs.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Saves the new index at once, so the next start restores it through Form1_Load.
        /// </summary>
        private void ComboBoxOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegKey RegKey = new RegKey();
            RegKey.SetValueInt("ConversionOption", ComboBoxOption.SelectedIndex);
        }

        private void ComboBoxKeepFlash_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegKey RegKey = new RegKey();
            RegKey.SetValueInt("KeepFlash", ComboBoxKeepFlash.SelectedIndex);
        }

        /// <summary>
        /// Picks an FLV for the menu conversion and shows the input path and the derived output
        /// path in the two menu items.
        /// </summary>
        private void btOpen_Click(object sender, EventArgs e)
        {
            // OPEN VIDEO FILE String

            string path;
            string path1;
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path = path + "\\My Videos\\";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = path;
            openFileDialog1.Title = "Select the Flash (.FLV) file to convert.";
            openFileDialog1.Filter = "Flash file (*.FLV)|*.FLV";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _filename = openFileDialog1.FileName;
                _filenameIn = _filename;
                toolStripMenuItem1.Text = "Input file:" + _filename;
                // Same last-four-character swap as toolStripButton1_Click: "clip.flv" with ".mp4"
                // gives "clip.mp4".
                path1 = _filename.Substring(0, _filename.Length - 4);
                path1 = path1 + _extension;
                _filenameOut = path1;
                toolStripMenuItem2.Text = "Output file:" + path1;
            }

        }

        /// <summary>
        /// Converts the file chosen through btOpen with the format shown in ComboBoxConversion;
        /// with no file chosen, _filename is empty and WriteBatchfile throws.
        /// </summary>
        private void btConvert_Click(object sender, EventArgs e)
        {
            //Create file <dir>/Run.bat for Quavazo Flahconverter software
            WriteBatchfile(_filename);

            //Run the Run.bat for converting the file
            System.Diagnostics.Process.Start(_batfile);
        }

        /// <summary>
        /// Updates _extension first, so the output name shown below and the next Convert use the
        /// new format.
        /// </summary>
        private void ComboBoxConversion_SelectedIndexChanged(object sender, EventArgs e)
        {
            extension(ComboBoxConversion.SelectedIndex);
            // Until a file has been picked there is no name to show, and Substring would throw on
            // the empty string.
            if (_filename != "")
            {
                string path1;
                path1 = _filename.Substring(0, _filename.Length - 4);
                path1 = path1 + _extension;
                toolStripMenuItem2.Text = "Output file:" + path1;
            }
        }

        /// <summary>
        /// Lists every file in "My Videos" whose name contains ".avi", writes them as a playlist
        /// and opens that playlist with its associated player.
        /// </summary>
        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            int i = 0;
            int ii = 0;
            string path;
            string filename;

            System.IO.FileInfo fileobject;




            Cm3u m3u = new Cm3u();


            //get the download directory
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path = path + "\\My Videos";



            // create dynamic m3u file in program directory
            string[] videofiles = Directory.GetFiles(path);
            // Directory.GetFiles throws if "My Videos" does not exist, and subfolders are not
            // searched.
            foreach (string videofile in videofiles)
            {

                //get the info from the path of the file in the directory
                fileobject = new System.IO.FileInfo(videofile);
                filename = fileobject.Name;
                filename = filename.ToLower();
                // The test looks anywhere in the lower-cased name, so "Clip.AVI" matches, and so
                // would "clip.avi.part".
                ii = filename.IndexOf(".avi");

                if (ii != -1)
                {
                    //Add the avi files to the m3u file
                    m3u.Index = i;
                    // m3u.Index is set to the running count before each AddItem: 0 for the first
                    // match, 1 for the second, and so on.
                    m3u.AddItem(videofile);
                    i = i + 1;

                }
            }

            m3u.WriteM3U();



            // Opens temp3mu.m3u from the application's startup folder through the shell.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\" + "temp3mu.m3u");


        }


    }
}
