/*
 * Holds the bindable list of files, each with its path, on-disk size and an OK flag, and finds
 * entries by exact, case-sensitive file name. Plik reads the size once, in its constructor, and
 * formats it as short K/M/G text.
 */
using System.ComponentModel;

namespace ExControls
{
    public class ListaPlikow : BindingList<Plik>
    {
        public void ClearOK()
        {
            foreach(var plik in this)
            {
                plik.OK = false;
            }
        }

        public bool Contains(string fileName)
        {
            foreach (var plik in this)
            {
                if (fileName == plik.FileName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Entries match only on identical FileName strings, so paths that differ only in case are
        /// both kept.
        /// </summary>
        public void AddIfNotExists(Plik plik)
        {
            foreach (var i_plik in this)
            {
                if (i_plik.FileName == plik.FileName)
                    return;
            }

            this.Add(plik);
        }

        public void AddIfNotExists(string fileName, long size)
        {
            foreach (var i_plik in this)
            {
                if (i_plik.FileName == fileName)
                    return;
            }

            this.Add(new Plik(fileName));
        }

        /// <summary>
        /// Every entry with that name gets the flag, and an unknown name changes nothing.
        /// </summary>
        public void SetOK(string fileName, bool ok)
        {
            foreach (var plik in this)
            {
                if (plik.FileName == fileName)
                {
                    plik.OK = ok;
                }
            }
        }
    }

    public class Plik
    {
        private bool ok = false;
        private string fileName;
        private long size;

        public string FileName { get { return fileName; } set { fileName = value; } }
        public bool OK { get { return ok; } set { ok = value; } }
        public long Size { get { return size; } set { size = value; } }

        public string SizeSimple
        {
            get
            {
                // jeżeli mniejsz od 1 MiB
                if (size < 1048576L)
                {
                    return ((double)size / (double)1024L).ToString("0.0") + "K";
                }

                // jeżeli mniejsz od 1GiB
                if (size < 1073741824L)
                {
                    return ((double)size / (double)1048576L).ToString("0.0") + "M";
                }

                // jeżeli >= 1GiB
                return ((double)size / (double)1073741824L).ToString("0.0") + "G";
            }
        }

        public Plik(string fileName)
        {
            this.fileName = fileName;
            // FileInfo.Length throws if the file does not exist, so the path must name an existing
            // file.
            size = new System.IO.FileInfo(fileName).Length;
        }
    }
}
