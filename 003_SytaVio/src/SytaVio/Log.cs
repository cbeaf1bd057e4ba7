/*
 * Collects text in a StringBuilder for later reading or saving. Write, WriteLine and Append add
 * text to the buffer, while the Text setter and Clear replace it.
 */
using System;
using System.IO;
using System.Text;

namespace SytaVio
{
    public class Log
    {
        public string Text
        {
            set
            {
                this.log = new StringBuilder(value);
            }
            get
            {
                return this.log.ToString();
            }
        }

        private StringBuilder log = new StringBuilder();

        public void Write(string text)
        {
            this.log.Append(text);
        }

        public void WriteLine(string text)
        {
            this.Write(text + Environment.NewLine);
        }

        public void WriteLine()
        {
            this.Write(Environment.NewLine);
        }

        /// <summary>
        /// Copies only the other log's text as it is now; later writes to it are not reflected
        /// here.
        /// </summary>
        public void Append(Log log)
        {
            this.log.Append(log.log);
        }

        public void Clear()
        {
            this.log = new StringBuilder();
        }

        public void Save(string fileName)
        {
            // Overwrites any existing file, using StreamWriter's default UTF-8 encoding.
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.Write(this.log.ToString());
            }
        }

    }
}
