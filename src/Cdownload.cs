using System;
using System.IO;
using System.Net;

namespace RennoLix
{
    /// <summary>
    /// Downloads one video into DirectoryPath on the thread that Form1 starts with StartDownload,
    /// and keeps its row's figures in the shared progress store for the timer to show.
    /// </summary>
    class Cdownload
    {
        public delegate void _delDownloadStarting(Cdownload thread);
        public delegate void _delDownloadCompleted(Cdownload thread, bool isSuccess);

        public event _delDownloadStarting DownloadStarting;
        public event _delDownloadCompleted DownloadCompleted;

        // One store for every download: constructing a progress clears every row's figures.
        private static progress _progress = new progress();
        private static object _progressLock = new object();

        private string _url;
        private int _index;
        private string _DestinationFileName = "";
        private string _DirectoryPath;

        public Cdownload(string url, string path, int index)
        {
            _url = url;
            _DirectoryPath = path;
            _index = index;
        }

        public string DestinationFileName
        {
            get { return _DestinationFileName; }
            set { _DestinationFileName = value; }
        }

        public string DirectoryPath
        {
            get { return _DirectoryPath; }
        }

        /// <summary>
        /// DownloadCompleted is raised with false when the request or the write fails.
        /// </summary>
        public void StartDownload()
        {
            bool isSuccess = true;
            long length = 0;
            int read;
            byte[] buffer = new byte[8192];

            if (DownloadStarting != null)
            {
                DownloadStarting(this);
            }

            try
            {
                WebRequest objRequest = HttpWebRequest.Create(_url);
                using (WebResponse objResponse = objRequest.GetResponse())
                using (Stream input = objResponse.GetResponseStream())
                using (FileStream output = new FileStream(_DirectoryPath + "\\" + _DestinationFileName, FileMode.Create))
                {
                    SetProgress(length, objResponse.ContentLength);
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        length += read;
                        SetProgress(length, objResponse.ContentLength);
                    }
                }
            }
            catch (Exception)
            {
                isSuccess = false;
            }

            if (DownloadCompleted != null)
            {
                DownloadCompleted(this, isSuccess);
            }
        }

        private void SetProgress(long length, long totalLength)
        {
            // The store has one current index for all rows, so the index and the row's figures
            // are set together.
            lock (_progressLock)
            {
                _progress.index = _index;
                _progress.Length = length.ToString();
                _progress.TotalLength = totalLength.ToString();
            }
        }
    }
}
