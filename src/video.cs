/*
 * Holds up to 5000 search results, each a title, duration text, duration in seconds and address,
 * all reached through a shared current index. ResetSearch must run before any property is read or
 * written, since it allocates the arrays.
 */
namespace RennoLix
{
    class video
    {
        /// <summary>
        /// Static fields, so every instance sees the same results; ResetSearch on any instance
        /// clears them for all.
        /// </summary>
        private static string[] _videotitle;
        private static string[] _duration;
        private static long[] _durationsec;
        private static string[] _videourl;
        private static long _index;
        private static long _indexmax;

        /// <summary>
        /// indexmax is only stored here; ResetSearch sets it to 0.
        /// </summary>
        public long indexmax
        {
            get { return _indexmax; }
            set { _indexmax = value; }
        }

        public long durationsec
        {
            get { return _durationsec[_index]; }
            set { _durationsec[_index] = value; }
        }

        public long index
        {
            get { return _index; }
            set { if (_index < 5000) { _index = value; } }
        }
 
        public string videotitle
        {
            get { return _videotitle[_index]; }
            set { _videotitle[_index] = value; }
        }

        public string duration
        {
            get { return _duration[_index]; }
            set { _duration[_index] = value; }
        }

        public string videourl
        {
            get { return _videourl[_index]; }
            set { _videourl[_index] = value; }
        }

        /// <summary>
        /// Allocating and then filling leaves every slot as an empty string or zero rather than
        /// null, with index back at 0.
        /// </summary>
        public void ResetSearch()
        {
            IniMember();
            Members();
        }

        private void IniMember()
        {
            _videotitle = new string[5000];
            _duration = new string[5000];
            _videourl = new string[5000];
            _durationsec = new long[5000];
            _index = 0;
            _indexmax = 0;
        }

        private void Members()
        {
            for (int i = 0; i < 5000; i++)
            {
                _videotitle[i] = "";
                _duration[i] = "";
                _videourl[i] = "";
                _durationsec[i] = 0;
            }
            _index = 0;
        }
    }
}
