/*
 * Collects file names in a fixed 1000-slot table and writes them, one per line, to temp3mu.m3u in
 * the application's startup folder. The caller sets Index before each AddItem call, then calls
 * WriteM3U.
 */
using System;

namespace RennoLix
{
    class Cm3u
    {
        /// <summary>
        /// Static, so every instance shares it; each constructor call reallocates and blanks it.
        /// </summary>
        private static string[] _FileName;
        private static int _Index;
        private int _IndexMax;

        public Cm3u()
        {
            IniFileName();
            ClearFileName();
        }

        private void ClearFileName()
        {
            for (int i = 0; i < 1000; i++)
            {
                _FileName[i] = "";
            }
            _Index = 0;
        }

        private void IniFileName()
        {
            _FileName = new string[1000];
        }

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        public void AddItem(string Item)
        {
            _FileName[_Index] = Item;
            // WriteM3U writes slots 0 through the index last added, so blank slots below it come
            // out as empty lines.
            _IndexMax = _Index;
        }

        public void WriteM3U()
        {
            System.IO.StreamWriter m3u = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + "\\temp3mu.m3u");
            for (int i = 0; i <= _IndexMax; i++)
            {
                m3u.WriteLine(_FileName[i]);
            }
            m3u.Close();
        }

    }
}
