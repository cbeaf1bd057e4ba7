/*
 * Builds a batch of unstarted tasks, one for each road, pavement, kerb, ditch, crop-land and
 * square check that the template enables. The check families are excessive segmentation and
 * topological continuity. Each task runs its check, adds every returned Blad to a shared
 * thread-safe bag, and then calls MJMNoticeFire. That call gets the check's label, a counter
 * shared by all the tasks, and this.count. The caller receives the tasks as an array and decides
 * when to start and await them. The errors collect in the bag it passed in.
 */
namespace ModelJakosci
{
    using SytaVio;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial class MJManager
    {
        /// <summary>
        /// Returns between zero and eighteen tasks, in the order the checks are listed below.
        /// addErrors is passed unchanged to every check call.
        /// </summary>
        private Task[] ProcedujBDOT(Szablon szablon, ConcurrentBag<Blad> bledy, ref int localCounter, bool addErrors = true)
        {
            // A null bag is replaced by one local to this call, so the task bodies always have a
            // bag to add to.
            if (bledy == null)
            {
                bledy = new ConcurrentBag<Blad>();
            }
            // Tasks are gathered here in the order their template keys are tested, and the array
            // returned keeps that order.
            List<Task> list = new List<Task>();
            // C# does not let an anonymous method capture a ref parameter, so the value is copied
            // into a local. Every delegate below captures this same local variable, not a copy of
            // its own.
            int counter = localCounter;
            // The && short-circuits, so the template indexer is read only for a key that
            // ContainsKey has found. An entry that is present but not Enabled queues nothing.
            if (szablon.ContainsKey(0xfa1) && szablon[0xfa1].Enabled)
            {
                // The body runs only when the task is executed, not while the batch is being
                // built. The check is called at that time, and its results are added to the bag
                // one element at a time.
                Action action1 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_Plac(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    // The pre-increment makes the first finished check report one more than the
                    // entry value. For example, with localCounter 5 and three enabled checks, the
                    // notices carry 6, 7 and 8 in the order the tasks reach this line. this.count
                    // goes with every notice unchanged.
                    this.MJMNoticeFire("Nadmierna segmentacja placu", ++counter, this.count);
                };
                // The Task constructor does not start the task, so nothing runs until the caller
                // starts the returned tasks.
                list.Add(new Task(action1));
            }
            if (szablon.ContainsKey(0xfa2) && szablon[0xfa2].Enabled)
            {
                Action action2 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_CiagRuchu(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja chodnika", ++counter, this.count);
                };
                list.Add(new Task(action2));
            }
            if (szablon.ContainsKey(0xfa3) && szablon[0xfa3].Enabled)
            {
                Action action3 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_Jezdnia(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja jezdni", ++counter, this.count);
                };
                list.Add(new Task(action3));
            }
            if (szablon.ContainsKey(0xfa4) && szablon[0xfa4].Enabled)
            {
                Action action4 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_RowLiniowy(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja rowu liniowego", ++counter, this.count);
                };
                list.Add(new Task(action4));
            }
            // This condition tests key 0xfa4, the same key as the block above, so enabling that
            // entry queues both the linear and the surface ditch checks.
            if (szablon.ContainsKey(0xfa4) && szablon[0xfa4].Enabled)
            {
                Action action5 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_RowPowierzchniowy(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja rowu powierzchniowego", ++counter, this.count);
                };
                list.Add(new Task(action5));
            }
            if (szablon.ContainsKey(0xfa5) && szablon[0xfa5].Enabled)
            {
                Action action6 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_TerenUpraw(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja terenu upraw", ++counter, this.count);
                };
                list.Add(new Task(action6));
            }
            if (szablon.ContainsKey(0xfa6) && szablon[0xfa6].Enabled)
            {
                Action action7 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_Kraweznik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja kraweznika", ++counter, this.count);
                };
                list.Add(new Task(action7));
            }
            if (szablon.ContainsKey(0xfa7) && szablon[0xfa7].Enabled)
            {
                Action action8 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_ObiektZwiazanyZKomunikacja_liniowe(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja obiektu komunikacyjnego liniowego", ++counter, this.count);
                };
                list.Add(new Task(action8));
            }
            // Key 0xfa7 is tested again here, so one entry enables both the linear and the surface
            // checks for communication-related objects.
            if (szablon.ContainsKey(0xfa7) && szablon[0xfa7].Enabled)
            {
                Action action9 = delegate {
                    this.mj.MJBDOT500_NadmiernaSegmentacja_ObiektZwiazanyZKomunikacja_powierzchnia(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("Nadmierna segmentacja obiektu komunikacyjnego powierzhcniowego", ++counter, this.count);
                };
                list.Add(new Task(action9));
            }
            // From this block on, each check is the topological-continuity check for one pair of
            // object kinds, such as roadway with pavement or kerb with square. Every pair has its
            // own key, from 0xfa8 to 0xfb0.
            if (szablon.ContainsKey(0xfa8) && szablon[0xfa8].Enabled)
            {
                Action action10 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_JezdniaChodnik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna jezdnia-chodnik", ++counter, this.count);
                };
                list.Add(new Task(action10));
            }
            if (szablon.ContainsKey(0xfa9) && szablon[0xfa9].Enabled)
            {
                Action action11 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_JezdniaKraweznika(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna jezdnia-kraweznik", ++counter, this.count);
                };
                list.Add(new Task(action11));
            }
            if (szablon.ContainsKey(0xfaa) && szablon[0xfaa].Enabled)
            {
                Action action12 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_Jezdnie(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna jezdnia-jezdnia", ++counter, this.count);
                };
                list.Add(new Task(action12));
            }
            if (szablon.ContainsKey(0xfab) && szablon[0xfab].Enabled)
            {
                Action action13 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_ChodnikKraweznik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna chodnik-kraweznik", ++counter, this.count);
                };
                list.Add(new Task(action13));
            }
            if (szablon.ContainsKey(0xfac) && szablon[0xfac].Enabled)
            {
                Action action14 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_ChodnikTrawnik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna chodnik-trawnik", ++counter, this.count);
                };
                list.Add(new Task(action14));
            }
            if (szablon.ContainsKey(0xfad) && szablon[0xfad].Enabled)
            {
                Action action15 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_Chodnik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna chodnik-chodnik", ++counter, this.count);
                };
                list.Add(new Task(action15));
            }
            if (szablon.ContainsKey(0xfae) && szablon[0xfae].Enabled)
            {
                Action action16 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_KraweznikChodnik(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna kraweznik-chodnik", ++counter, this.count);
                };
                list.Add(new Task(action16));
            }
            if (szablon.ContainsKey(0xfaf) && szablon[0xfaf].Enabled)
            {
                Action action17 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_KraweznikPlac(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna kraweznik-plac", ++counter, this.count);
                };
                list.Add(new Task(action17));
            }
            if (szablon.ContainsKey(0xfb0) && szablon[0xfb0].Enabled)
            {
                Action action18 = delegate {
                    this.mj.MJBDOT500_CiagloscTopologiczna_KraweznikJezdnia(addErrors).ForEach(delegate (Blad x) {
                        bledy.Add(x);
                    });
                    this.MJMNoticeFire("ciaglosc topologiczna kraweznik-jezdnia", ++counter, this.count);
                };
                list.Add(new Task(action18));
            }
            // This assignment runs before any queued task has started, so counter still holds the
            // value read at entry. Increments made later by the tasks change only the captured
            // local.
            localCounter = counter;
            // When no key is present and enabled, the array is empty.
            return list.ToArray();
        }
    }
}
