/*
 * Holds up to 5000 rows of video file, length and total length text, read and written through a
 * shared current index. Set index first, then read or write that row's properties.
 */
namespace RennoLix
{
    class progress
    {
        /// <summary>
        /// Static, so all instances share the rows; each new progress reallocates them, discarding
        /// earlier rows for every holder.
        /// </summary>
        private static string[] _videofile;
        private static string[] _Length;
        private static string[] _TotalLenght;
        private static long _index;
        private static long _indexmax;

        public long indexmax
        {
            get { return _indexmax; }
            set { _indexmax = value; }
        }

        public long index
        {
            get { return _index; }
            // Values of 5000 or more are ignored silently.
            set { if (value < 5000) { _index = value; } }
        }

        public string videofile
        {
            get { return _videofile[_index]; }
            set { _videofile[_index] = value; }
        }

        public string Length
        {
            get { return _Length[_index]; }
            set { _Length[_index] = value; }
        }

        public string TotalLength
        {
            get { return _TotalLenght[_index]; }
            set { _TotalLenght[_index] = value; }
        }

        /// <summary>
        /// One slot a row, 5000 in all. Slots start as null, not "".
        /// </summary>
        public progress()
        {
            _videofile = new string[5000];
            _Length = new string[5000];
            _TotalLenght = new string[5000];
            _index = 0;
            _indexmax = 0;
        }
    }
}
