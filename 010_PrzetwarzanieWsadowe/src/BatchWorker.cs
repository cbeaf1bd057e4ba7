/*
 * Runs a caller-supplied method on each file in a ListaPlikow in turn, marks each file OK and
 * raises FileProcessed with progress counts. In background mode each file gets its own thread, but
 * the caller waits for it while pumping Windows Forms messages, so files still run one after
 * another. BatchMethod must be set before DoBatch is called, or invoking it throws.
 */
using System;
using System.Linq;
using System.Threading;
using ExControls;

namespace PrzetwarzanieWsadowe
{
    public class BatchWorker
    {
        public delegate void BatchMethodDelegate(Plik plik);

        private BatchMethodDelegate batchMethod;
        public BatchMethodDelegate BatchMethod { get => batchMethod; set => batchMethod = value; }

        /// <summary>
        /// The constructor replaces this default instance with the list passed in.
        /// </summary>
        private ListaPlikow listaPlikow = new ListaPlikow();
        public ListaPlikow ListaPlikow { get => listaPlikow; }

        public event EventHandler<BatchWorkerEventArgs> FileProcessed;

        public BatchWorker(ListaPlikow listaPlikow)
        {
            this.listaPlikow = listaPlikow;
        }

        public void DoBatch(bool background = true)
        {
            int counter = 0;
            listaPlikow.ClearOK();
            // Iteruj wszystkie spośród plików
            foreach (Plik plik in listaPlikow)
            {
                if (background)
                {
                    // Uruchom w wątku
                    Thread thread = new Thread(() =>
                    {
                        // Procesować pojedynczy plik
                        batchMethod(plik);
                    });
                    thread.Start();
                    // Busy-waits while pumping UI messages, so the window stays responsive but
                    // DoBatch returns only after the last file.
                    while (thread.IsAlive)
                    {
                        // Probować odpowiadać na komunikacje od użytkownika?
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Uruchom w bieżącym wątku
                else
                    batchMethod(plik);
                plik.OK = true;
                // Wyemitować zdarzenie (FileProcessed)
                FileProcessed?.Invoke(this, new BatchWorkerEventArgs(plik, ++counter, listaPlikow.Count));
            }
        }
    }

    public class BatchWorkerEventArgs : EventArgs
    {
        private Plik plik;
        public Plik Plik { get => plik; set => plik = value; }
        private int counter;
        public int Counter { get => counter; set => counter = value; }
        private int count;
        public int Count { get => count; set => count = value; }
        /// <summary>
        /// Returns 0 when count is 0 and caps counter at count; integer division truncates, e.g. 1
        /// of 3 gives 33.
        /// </summary>
        public int Percentage { get { if (count == 0) return 0; if (counter > count) counter = count; return (int)(counter * 100 / count); } }

        public BatchWorkerEventArgs(Plik plik, int counter = 0, int count = 0)
        {
            this.plik = plik;
            this.counter = counter;
            this.count = count;
        }
    }
}
