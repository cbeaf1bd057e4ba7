namespace ModelJakosci
{
    using MigracjaDanych;
    using Npgsql;
    using SytaVio;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Zarzadza analiza bledow
    /// </summary>
    public partial class MJManager
    {
        private Manager manager;
        /// <summary>
        /// Replaced on each run of KontrolaModeluJakosci. GESUT tasks read it when they run, not
        /// when they are built.
        /// </summary>
        private MJ mj;
        /// <summary>
        /// The total of enabled checks for the current run. Task closures read it when they fire
        /// notices, so it is set before any task is built.
        /// </summary>
        private int count;

        public event EventHandler<MJEventArgs> MJMNotice;

        public ConnectionParams ConnectionParams { get; set; } = new ConnectionParams();
        public MJParams MJParams { get; set; } = new MJParams();
        /// <summary>
        /// Collects server notices, the errors read back and exception messages from both methods.
        /// </summary>
        public Log NpgsqlNoticeLog { get; } = new Log();

        public MJManager(Manager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Runs on whichever thread calls it. During a run that includes the task threads, so
        /// handlers that touch the UI must marshal.
        /// </summary>
        private void MJMNoticeFire(string message, int counter, int count)
        {
            MJMNotice?.Invoke(this, new MJEventArgs(message, counter, count));
        }

        /// <summary>
        /// Uruchamia kontrole schematu: te z szablonu, ktore sa wlaczone i mieszcza sie w puli bledow schematu
        /// (Inny: caly szablon)
        /// </summary>
        public bool KontrolaModeluJakosci(SchematMJ schematMJ, bool addErrors)
        {
            try
            {
                // A new MJ is built from the current MJParams on every run, so settings changed
                // between runs take effect.
                mj = new MJ(manager, MJParams);
                // A missing template is replaced so Zastosuj and the loop below never see null.
                Szablon szablon = MJParams.Szablon ?? new Szablon();
                szablon.Zastosuj();

                int od = DictionariesMJ.GetPulaBledowOd(schematMJ);
                int @do = DictionariesMJ.GetPulaBledowDo(schematMJ);
                Szablon wybrane = new Szablon();
                // Both pool bounds are inclusive. Inny ignores the pool and keeps every entry.
                foreach (SzablonPoz poz in szablon.Values)
                    if (schematMJ == SchematMJ.Inny || (poz.NrBledu >= od && poz.NrBledu <= @do))
                        wybrane.Add(poz.NrBledu, poz);
                // Disabled entries are still selected but are not counted here.
                count = wybrane.Values.Count(x => x.Enabled);

                // Each group counts on from the enabled checks numbered below it.
                ConcurrentBag<Blad> bledy = new ConcurrentBag<Blad>();
                List<Task> tasks = new List<Task>();
                int counter = 0;
                tasks.AddRange(ProcedujEGiB(wybrane, bledy, ref counter, addErrors));
                // The value written back through ref is overwritten at once. For example, with 5
                // enabled checks below 1000 and 3 more below 3000, ZSIN2 counts on from 5 and
                // GESUT from 8.
                counter = wybrane.Values.Count(x => x.Enabled && x.NrBledu < 1000);
                tasks.AddRange(ProcedujZSIN2(wybrane, bledy, ref counter, addErrors));
                counter = wybrane.Values.Count(x => x.Enabled && x.NrBledu < 3000);
                tasks.AddRange(ProcedujGESUT(wybrane, bledy, ref counter, addErrors));
                counter = wybrane.Values.Count(x => x.Enabled && x.NrBledu < 4000);
                tasks.AddRange(ProcedujBDOT(wybrane, bledy, ref counter, addErrors));

                // Nothing runs before this line. If building any group throws, no task has
                // started. All tasks start together and share mj, so the checks run concurrently.
                tasks.ForEach(x => x.Start());
                // WaitAll returns or throws only after every task has ended. A single faulted task
                // makes it throw AggregateException, but only after the rest have finished.
                Task.WaitAll(tasks.ToArray());

                // The tasks end in any order, so the bar is brought to its end once all are done.
                MJMNoticeFire(null, count, count);
                return true;
            }
            catch (AggregateException ex)
            {
                // Writes one line per faulted task. The run reports false even when every other
                // check succeeded.
                foreach (Exception e in ex.InnerExceptions) NpgsqlNoticeLog.WriteLine(e.Message);
                return false;
            }
            catch (Exception ex)
            {
                // Reached for failures outside the tasks, such as applying the template, building
                // the groups or a notice handler throwing.
                NpgsqlNoticeLog.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Wczytuje z tabeli bledy schematu bazy PostgreSQL bledy z puli schematu MJ
        /// </summary>
        public bool WczytajBledy(SchematMJ schematMJ)
        {
            try
            {
                // The using block disposes the connection when it is left, including when reading
                // throws, and this happens before the catch logs the message.
                using (NpgsqlConnection connection = new Migrator(manager).GetNpgsqlConnection(ConnectionParams))
                {
                    // Subscribed before Open so that server notices from the whole session reach
                    // the log.
                    connection.Notice += (sender, e) => NpgsqlNoticeLog.WriteLine(e.Notice.MessageText);
                    connection.Open();
                    // Only errors numbered within the schema's pool are read.
                    List<Blad> bledy = new ImporterPostgis().CzytajBledy(connection, manager.FeatureCollection, ConnectionParams.Schema,
                        DictionariesMJ.GetPulaBledowOd(schematMJ), DictionariesMJ.GetPulaBledowDo(schematMJ));
                    // Each error becomes one tab-separated line with number, attributes, values
                    // and remarks.
                    foreach (Blad blad in bledy)
                        NpgsqlNoticeLog.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}", blad.NrBledu, blad.BledneAtrybuty, blad.BledneWartosci, blad.Uwagi));
                }
                return true;
            }
            catch (Exception ex)
            {
                NpgsqlNoticeLog.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
