/*
 * Runs Form1's downloads against a local Python server that the Sites fixture starts once per
 * class and sets as the process-wide default proxy. Each download test starts a download and pumps
 * the form's messages while the thread taken from _threads runs. It then checks the saved file and
 * the row's columns. The last two tests call the youtube and bolt parsers directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static RennoLix.Tests.Forms;

namespace RennoLix.Tests
{
    /// <summary>
    /// Starts the four sites' stand-in on a free port and sends every request of this process to it.
    /// </summary>
    public class Sites : IDisposable
    {
        private readonly Process _server;
        public readonly string Videos;

        public Sites()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until the script is found. At the filesystem root
            // GetDirectoryName returns null, and the next Path.Combine throws, failing the
            // fixture.
            while (!File.Exists(Path.Combine(dir, "stubs/sites/server.py")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Videos = Path.Combine(dir, "stubs/sites/videos");
            // The script is given 0 as its port argument; the port it actually listens on is read
            // back from its first line of output.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/sites/server.py") + "\" 0");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            _server = Process.Start(start);
            // ReadLine blocks until the server prints its port. The proxy is set for the whole
            // process, so Cdownload's HttpWebRequest goes through it too.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(_server.StandardOutput.ReadLine()));
        }

        public void Dispose()
        {
            _server.Kill();
        }
    }

    public class GetVideoTests : IClassFixture<Sites>
    {
        private static readonly string MyVideos = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/My Videos";
        private readonly Sites _sites;

        public GetVideoTests(Sites sites)
        {
            _sites = sites;
        }

        /// <summary>
        /// The bolt page carries the same id as the myspace one, so both compare against
        /// 20071002.flv. The saved name is sample_ plus the id.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/watch?v=20071001", "20071001")]
        [InlineData("http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=20071002", "20071002")]
        [InlineData("http://www.dailymotion.com/video/20071003", "20071003")]
        [InlineData("http://www.bolt.com/video/20071002", "20071002")]
        public void GetVideoDownloadsThePagesVideoIntoMyVideos(string page, string id)
        {
            using (Form1 form = Loaded())
            {
                // With a conversion chosen, the shell hand-off of its batch file would throw on the
                // download's thread under Mono.
                Field<ToolStripComboBox>(form, "ComboBoxOption").SelectedIndex = 0;
                Field<ToolStripTextBox>(form, "videourl").Text = page;

                Call(form, "toolStripButton3_Click", null, EventArgs.Empty);
                Thread download = (Thread)Field<ArrayList>(form, "_threads")[0];
                // The 30-second limit keeps a stuck download from hanging the test; the assertions
                // then run and fail.
                DateTime end = DateTime.Now.AddSeconds(30);
                while (download.IsAlive && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // SetTimers copies the shared progress store into the row, so the figure columns
                // hold their last values without waiting for the timer.
                Call(form, "SetTimers");

                byte[] served = File.ReadAllBytes(Path.Combine(_sites.Videos, id + ".flv"));
                Assert.Equal(served, File.ReadAllBytes(Path.Combine(MyVideos, "sample_" + id + ".flv")));
                ListViewItem row = Field<ListView>(form, "lstFiles").Items[0];
                Assert.Equal("Completed", row.SubItems[2].Text);
                // The columns are percent, received bytes and total bytes. The total comes from
                // the response's ContentLength, so the server must send a Content-Length header,
                // or the total would read -1.
                Assert.Equal(new[] { "100%", served.Length.ToString(), served.Length.ToString() },
                    new[] { row.SubItems[3].Text, row.SubItems[4].Text, row.SubItems[5].Text });
            }
        }

        [Fact]
        public void CompletionWaitsForTheFormsThread()
        {
            using (Form1 form = Loaded())
            {
                Field<ToolStripComboBox>(form, "ComboBoxOption").SelectedIndex = 0;
                Field<ToolStripTextBox>(form, "videourl").Text = "http://www.bolt.com/video/20071002";
                Call(form, "toolStripButton3_Click", null, EventArgs.Empty);
                Thread download = (Thread)Field<ArrayList>(form, "_threads")[0];
                ListViewItem row = Field<ListView>(form, "lstFiles").Items[0];
                while (row.SubItems[2].Text == "Not started")
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                // The download ends within this time while the form's thread pumps no messages: a
                // row still shown as downloading must still count as active.
                Thread.Sleep(2000);
                // The count and the row's status change together on the form's thread, so a
                // finished thread alone must not lower the count.
                Assert.Equal(row.SubItems[2].Text == "Downloading" ? 1 : 0, Field<int>(form, "_activeDownloadCount"));

                while (download.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal("Completed", row.SubItems[2].Text);
                Assert.Equal(0, Field<int>(form, "_activeDownloadCount"));
            }
        }

        [Fact]
        public void FailedDownloadMarksItsRowError()
        {
            using (Form1 form = Loaded())
            {
                Field<ToolStripComboBox>(form, "ComboBoxOption").SelectedIndex = 0;
                // Sub-items follow the column order: file name, status, percent, received bytes,
                // total bytes.
                ListViewItem row = new ListViewItem("http://www.dailymotion.com/get/404");
                foreach (string text in new[] { "missing.flv", "Not started", "0%", "0", "0" })
                {
                    row.SubItems.Add(text);
                }
                row.Checked = true;
                Field<ListView>(form, "lstFiles").Items.Add(row);

                Call(form, "DownloadVideo");
                Thread download = (Thread)Field<ArrayList>(form, "_threads")[0];
                while (download.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("Error", row.SubItems[2].Text);
                // Cdownload opens the output file only after GetResponse returns, and an error
                // status makes GetResponse throw, so no file is created.
                Assert.False(File.Exists(Path.Combine(MyVideos, "missing.flv")));
            }
        }

        [Fact]
        public void YoutubeIdFollowsThePlayerMarker()
        {
            // Worked example: the text after video_id= is kept up to the closing double quote,
            // with "&amp;" turned into "&", giving "20071001&t=flv".
            Assert.Equal("20071001&t=flv", new youtube().GetVideoIdentification("<embed src='/player2.swf?video_id=20071001&amp;t=flv\"'>"));
        }

        [Fact]
        public void BoltMovieIsTakenFromTheImageEvenAfterAnotherJpg()
        {
            string html = "<div class=\"thumbnail\"><a href=\"http://www.bolt.com/big.jpg\"><img src=\"http://content.bolt.com/image/20071002.mpg_3.jpg\" /></a></div>";
            // The earlier big.jpg link must be passed over. The movie name comes from the img src,
            // keeping "20071002.mpg" and adding .flv on the movie host.
            Assert.Equal("http://pavcache03.bolt.com/movie/20071002.mpg.flv", new bolt().GetVideoIdentification(html, "http://www.bolt.com/video/20071002"));
        }
    }
}
