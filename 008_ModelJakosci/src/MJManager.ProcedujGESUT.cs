/*
 * Builds one unstarted Task for each quality check that the given Szablon marks as present and
 * Enabled, covering 284 checks grouped under label prefixes such as "Obiekt GESUT", "Przewod",
 * "Obudowa przewodu", "Urzadzenie techniczne", "Budowla podziemna", "Slup i maszt", "Punkt", "Dane
 * osoby", "Korytarz przesylowy" and "karto". Each check is found by using the GetHashCode of its
 * MJMethodMapping.RefMethods member as the Szablon key. Every task enumerates the Blad items
 * returned by its own mj.MJGESUT_n call into one shared ConcurrentBag. It then calls MJMNoticeFire
 * with a fixed label, a pre-incremented shared counter and count. The tasks come back in template
 * order, and the caller must start them, because nothing here runs them.
 */
using System.Collections.Concurrent;
using System.Dynamic;
using System.Threading.Tasks;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using MigracjaDanych;

using SytaVio;

namespace ModelJakosci
{
    public partial class MJManager
    {
        /// <summary>
        /// Returns the tasks in check order, from MJG_0001 to MJG_00285, leaving out every check
        /// that is missing or disabled. A Szablon with no matching enabled keys gives an empty
        /// array. With all 284 keys enabled it gives 284 tasks. The tasks are created with the Task
        /// constructor, so they are cold, and waiting on them before calling Start never completes.
        /// addErrors is forwarded unchanged to every MJGESUT call. localCounter supplies the
        /// starting value for the progress numbers that the tasks report.
        /// </summary>
        private Task[] ProcedujGESUT(Szablon szablon, ConcurrentBag<Blad> bledy, ref int localCounter, bool addErrors = true)
        {
            // The null check comes before any lambda is built. Each lambda captures the bledy
            // parameter variable itself, so every task adds into the bag that is assigned here.
            if (bledy == null)
            {
                bledy = new ConcurrentBag<Blad>();
            }
            // Grows by one entry for each enabled check, in the order the if blocks appear below.
            // That order decides the index of each task in the returned array.
            List<Task> lt = new List<Task>();
            // A lambda cannot use a ref parameter, so the value is copied into this local first.
            // All 284 lambdas capture this one variable and increment it, which means progress
            // numbers continue across tasks rather than restarting in each one.
            int counter = localCounter;
            // The && short-circuits, so the Szablon indexer is read only after ContainsKey has
            // confirmed the key. When MJG_0001 is missing or its Enabled is false, no task is
            // added and the later tasks move up by one index.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0001.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0001.GetHashCode()].Enabled)
            {
                // new Task builds the task without scheduling it. The body runs only after the
                // caller calls Start, or RunSynchronously, on the array element.
                lt.Add(new Task(() => { 
                    // The MJGESUT call and its enumeration both happen inside the task body. If
                    // either throws, the task faults, the MJMNoticeFire line is skipped, and any
                    // Blad items already added stay in the bag.
                    foreach (Blad x in mj.MJGESUT_1(addErrors))
                        bledy.Add(x);
                    // The pre-increment gives the notice the new value. For example, with
                    // localCounter at 5, the first task to reach this line reports 6 and the next
                    // reports 7, so the numbers follow the order in which tasks reach this line,
                    // not the check numbers.
                    MJMNoticeFire("Obiekt GESUT: format przestrzeni nazw", ++counter, count);
                }));
                
            }
            // Check MJG_0002 is paired with MJGESUT_2. If MJG_0001 is also enabled, this task sits
            // at index 1 of the result; otherwise it sits at index 0.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0002.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0002.GetHashCode()].Enabled)
            {
                // This is the same cold-task pattern as the first block. The lambda captures
                // bledy, addErrors, counter and this, so mj and count are read when the task runs.
                lt.Add(new Task(() => { 
                    // A check that yields nothing adds nothing to the bag, but the task still
                    // reaches its notice and increments counter.
                    foreach (Blad x in mj.MJGESUT_2(addErrors))
                        bledy.Add(x);
                    // The ConcurrentBag keeps no insertion order, so the order of these messages
                    // cannot be used to find which Blad items came from this check.
                    MJMNoticeFire("Obiekt GESUT: unikalnosc IDIIP", ++counter, count);
                }));
            }
            // Check MJG_0003 is paired with MJGESUT_3. With every earlier key enabled, this is the
            // third task, at index 2.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0003.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0003.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_3(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: start obiekt staly dla wszystkich wersji obiektu", ++counter, count);
                }));
            }
            // Check MJG_0004 runs MJGESUT_4. Its task is independent of the check before it,
            // because the only state the two share is the bag and counter.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0004.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0004.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_4(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: start obiekt = poczatek wersji dla pojedynczej wersji", ++counter, count);
                }));
            }
            // Check MJG_0005 runs MJGESUT_5. A Blad item yielded twice is added twice, because the
            // bag does not remove duplicates.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0005.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0005.GetHashCode()].Enabled)
            {
                // This body keeps the same three steps, enumerate, add and notify, as the other
                // 283 bodies.
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_5(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poczatek wersji > start obiekt", ++counter, count);
                }));
            }
            // Check MJG_0006 runs MJGESUT_6. When every earlier check is enabled, this task is
            // found at index 5 of the returned array.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0006.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0006.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_6(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poczatek wersji (n) > poczatek wersji(n-1)", ++counter, count);
                }));
            }
            // Check MJG_0007 runs MJGESUT_7. The addErrors flag passed in at the top is forwarded
            // unchanged to this call.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0007.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0007.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_7(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poczatek wersji (n) = koniec wersji (n-1)", ++counter, count);
                }));
            }
            // Check MJG_0008 runs MJGESUT_8. If this key is absent from the Szablon, the returned
            // array is one element shorter and the later indices shift down.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0008.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0008.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_8(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: koniec wersja obiekt (n) > koniec wersja obiekt (n-1)", ++counter, count);
                }));
            }
            // Check MJG_0009 runs MJGESUT_9. Whether the key is enabled is read from the Szablon
            // entry now, while the task is being built, not later when the task runs.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0009.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0009.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_9(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: koniec wersja obiekt > start wersja obiekt", ++counter, count);
                }));
            }
            // Check MJG_0010 runs MJGESUT_10. From this block on, the key suffix MJG_00nn still
            // matches the method number MJGESUT_nn.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0010.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0010.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_10(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: tylko jedna wersja z koniec obiekt", ++counter, count);
                }));
            }
            // Check MJG_0011 runs MJGESUT_11. Like every block here, it adds at most one task, so
            // the maximum contribution to counter is one.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0011.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0011.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_11(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: ostatnia wersja koniec obiekt == koniec wersja obiekt", ++counter, count);
                }));
            }
            // Check MJG_0012 runs MJGESUT_12. Its notice label is the same as the one sent by
            // check MJG_0043, so the label alone cannot tell these two apart.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0012.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0012.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_12(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_0013 runs MJGESUT_13. This foreach has no space after the keyword, which
            // is the only difference from its neighbours and does not change behaviour.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0013.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0013.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach(Blad x in mj.MJGESUT_13(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: projektowany lub budowany obiekt bez przebiegu", ++counter, count);
                }));
            }
            // Check MJG_0014 runs MJGESUT_14. When all earlier keys are enabled, this task is
            // found at index 13.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0014.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0014.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_14(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: przojektowany obiekt bez zrodla", ++counter, count);
                }));
            }
            // Check MJG_0015 runs MJGESUT_15. A fault in this task leaves the other tasks
            // untouched, because each lambda runs its own enumeration.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0015.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0015.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_15(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: projektowany obiekt bez przedstawicieli", ++counter, count);
                }));
            }
            // Check MJG_0016 runs MJGESUT_16. The Blad items it yields are mixed into the same bag
            // as those from every other enabled check.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0016.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0016.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_16(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: dane osoby przy projektowanym przewodzie", ++counter, count);
                }));
            }
            // Check MJG_0017 runs MJGESUT_17. The Szablon is read twice for this key, once by
            // ContainsKey and once by the indexer, both before the task exists.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0017.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0017.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_17(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: format imienia i nazwiska danych osoby", ++counter, count);
                }));
            }
            // Check MJG_0018 runs MJGESUT_18. With every earlier check enabled, this is task 18 of
            // the array.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0018.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0018.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_18(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: format telefonu danych osoby", ++counter, count);
                }));
            }
            // Check MJG_0019 runs MJGESUT_19. Its notice is raised only after the whole sequence
            // has been enumerated, not once per Blad item.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0019.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0019.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_19(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: brak adresu w danych osoby", ++counter, count);
                }));
            }
            // Check MJG_0020 runs MJGESUT_20. Disabling it in the Szablon removes both its Blad
            // items and its progress notice from the run.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0020.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0020.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_20(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: brak uzgodnienia dla projetowanego obiektu", ++counter, count);
                }));
            }
            // Check MJG_0021 runs MJGESUT_21. counter is incremented inside the notice call, after
            // the enumeration, never when the task is built.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0021.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0021.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_21(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: obiekty projektowane oznaczone jako istniejace lub w budowie", ++counter, count);
                }));
            }
            // Check MJG_0022 runs MJGESUT_22. When every earlier key is enabled, this is the task
            // at index 21.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0022.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0022.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_22(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: obiekty w budownie oznaczone jako istniejace lub projektowane", ++counter, count);
                }));
            }
            // Check MJG_0023 runs MJGESUT_23. This task shares no data with its neighbours apart
            // from bledy and counter.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0023.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0023.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_23(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: wystapienie obiektow planowanych oznaczonych jako istniejace", ++counter, count);
                }));
            }
            // Check MJG_0024 runs MJGESUT_24. A missing key here does not stop the later checks,
            // because each block tests its own key.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0024.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0024.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_24(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: eksploatacja obiektow istniejacych", ++counter, count);
                }));
            }
            // Check MJG_0025 runs MJGESUT_25. The number reported in its notice depends on how
            // many tasks have reached their notice before it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0025.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0025.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_25(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru dla obiektow pomierzonych", ++counter, count);
                }));
            }
            // Check MJG_0026 runs MJGESUT_26. The date inside the label is part of the message
            // text only, and this method does not use it in any test.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0026.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0026.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_26(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru > 1900-01-01", ++counter, count);
                }));
            }
            // Check MJG_0027 runs MJGESUT_27. When all earlier keys are enabled, this is the 27th
            // task, at index 26.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0027.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0027.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_27(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru < start obiekt", ++counter, count);
                }));
            }
            // Check MJG_0028 runs MJGESUT_28. Each of these closures reads addErrors when it runs,
            // and that value cannot change after this method returns.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0028.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0028.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_28(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru < koniec obiekt", ++counter, count);
                }));
            }
            // Check MJG_0029 runs MJGESUT_29. Yielding no Blad items still produces exactly one
            // notice from this task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0029.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0029.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_29(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru < start wersji obiektu", ++counter, count);
                }));
            }
            // Check MJG_0030 runs MJGESUT_30. It follows the same gate, the same body and the same
            // counter use as the 29 blocks before it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0030.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0030.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_30(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: data pomiaru < koniec wersji obiektu", ++counter, count);
                }));
            }
            // Check MJG_0031 runs MJGESUT_31. When only this key is enabled, the returned array
            // holds just this task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0031.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0031.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_31(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: wypelnienie atrybutow danych osoby", ++counter, count);
                }));
            }
            // Check MJG_0032 runs MJGESUT_32. The task added here lands at index 31 when every
            // earlier check is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0032.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0032.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_32(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: zakres wartosci pierwszy czlon", ++counter, count);
                }));
            }
            // Check MJG_0033 runs MJGESUT_33. As with every block, the enumerated Blad items are
            // added unchanged.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0033.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0033.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_33(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: Drugi czlon - poprawnosc z danymi teryt", ++counter, count);
                }));
            }
            // Check MJG_0034 runs MJGESUT_34. Its task can run before or after the task for
            // MJG_0033; the result array fixes only the order of tasks, not the order of
            // execution.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0034.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0034.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_34(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: wartosc pierwszy czlon wzgledem drugi czlon", ++counter, count);
                }));
            }
            // Check MJG_0035 runs MJGESUT_35. When all 35 checks up to this one are enabled,
            // counter can rise by 35 by the time they have all finished.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0035.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0035.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_35(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: trzeci czlon materialu zasobu", ++counter, count);
                }));
            }
            // Check MJG_0036 runs MJGESUT_36. Turning off its Enabled flag keeps the key in the
            // Szablon but adds no task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0036.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0036.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_36(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: rok przyjecia materialu do zasobu", ++counter, count);
                }));
            }
            // Check MJG_0037 runs MJGESUT_37. The notice text is a fixed literal, and no field of
            // the Blad items goes into it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0037.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0037.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_37(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: kontrola identyfikatora mateiralu zasobu", ++counter, count);
                }));
            }
            // Check MJG_0038 runs MJGESUT_38. Its task is added at index 37 when all preceding
            // keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0038.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0038.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_38(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: kontrola relacji korytarzy przesylowych", ++counter, count);
                }));
            }
            // Check MJG_0039 runs MJGESUT_39. Any exception from the enumeration stays inside this
            // task and shows up only as a faulted task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0039.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0039.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_39(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: kontrola relacji punktow", ++counter, count);
                }));
            }
            // Check MJG_0040 runs MJGESUT_40. The same addErrors value is forwarded here as to
            // every other check.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0040.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0040.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_40(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poprawnosc digitalizacji zrodla", ++counter, count);
                }));
            }
            // Check MJG_0041 runs MJGESUT_41. The next block runs MJGESUT_42, and the two build
            // separate tasks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0041.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0041.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_41(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: niedomiar obiektow", ++counter, count);
                }));
            }
            // Check MJG_0042 runs MJGESUT_42. When all earlier checks are enabled, this task sits
            // at index 41.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0042.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0042.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_42(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: nadmiar obiektow", ++counter, count);
                }));
            }
            // Check MJG_0043 runs MJGESUT_43. It sends the same label as MJG_0012, so the progress
            // messages for these two checks look identical.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0043.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0043.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_43(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_0044 runs MJGESUT_44. It is the last of the 44 blocks labelled "Obiekt
            // GESUT", and with all of them enabled they fill indices 0 to 43.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0044.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0044.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_44(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obiekt GESUT: segmentacja na granicy jednostki", ++counter, count);
                }));
            }

            // Check MJG_0045 runs MJGESUT_45. It is the first of 19 blocks whose labels start with
            // "Przewod:", and with every earlier key enabled it lands at index 44.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0045.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0045.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    // This body reads the shared bag through the same captured variable that the
                    // 44 blocks above use.
                    foreach (Blad x in mj.MJGESUT_45(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: duplikaty", ++counter, count);
                }));
            }
            // Check MJG_0046 runs MJGESUT_46. Its task is independent of MJG_0045, so either may
            // finish first.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0046.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0046.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_46(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: samoprzeciecia", ++counter, count);
                }));
            }
            // Check MJG_0047 runs MJGESUT_47. When every preceding key is enabled, this is task
            // 47, at index 46.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0047.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0047.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_47(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: zduplikowane werteksy", ++counter, count);
                }));
            }
            // Check MJG_0048 runs MJGESUT_48. A missing key leaves a gap in neither the counter
            // nor the array; the later tasks simply move up.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0048.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0048.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_48(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: nakladanie sie segmentow liniowych", ++counter, count);
                }));
            }
            // Check MJG_0049 runs MJGESUT_49. Only the Enabled flag of the Szablon entry is read
            // here.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0049.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0049.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_49(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_0050 runs MJGESUT_50. When all earlier checks are enabled, this task sits
            // at index 49.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0050.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0050.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_50(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: minimalne odleglosci", ++counter, count);
                }));
            }
            // Check MJG_0051 runs MJGESUT_51. It is the last single-number check before the
            // combined key that follows.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0051.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0051.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_51(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: uskoki linii", ++counter, count);
                }));
            }
            // The key MJG_0052_53 and the method MJGESUT_52_53 carry two numbers, yet they add
            // only one task and one notice. This is why 285 check numbers give 284 blocks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0052_53.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0052_53.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    // One enumeration here produces the Blad items for both numbers in the
                    // combined name, and all of them go into the same bag.
                    foreach (Blad x in mj.MJGESUT_52_53(addErrors)) 
                        bledy.Add(x);
                    // A single counter increment covers this combined check, so it advances
                    // progress by one, not two.
                    MJMNoticeFire("Przewod: niedociagniecia i przeciagniecia", ++counter, count);
                }));
            }
            // Check MJG_0054 runs MJGESUT_54. After the combined block, with all earlier keys
            // enabled, this task sits at index 52, not 53.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0054.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0054.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_54(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: brakujace segmenty obiektow liniowych", ++counter, count);
                }));
            }
            // Check MJG_0055 runs MJGESUT_55. When all preceding keys are enabled, it lands at
            // index 53 of the result.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0055.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0055.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_55(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: zakres wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_0056 runs MJGESUT_56. Its Blad items are added one by one as the
            // enumeration yields them.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0056.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0056.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_56(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: precyzja wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_0057 runs MJGESUT_57. It sends the label "Przewod: segmentacja", which the
            // next block also sends.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0057.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0057.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_57(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0058 runs MJGESUT_58. It shares its label with MJG_0057, so only the Blad
            // contents can separate the two checks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0058.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0058.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_58(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0059 runs MJGESUT_59. When all earlier keys are enabled, this is the task
            // at index 57.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0059.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0059.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_59(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: poprawnosc digitalizacji", ++counter, count);
                }));
            }
            // Check MJG_0060 runs MJGESUT_60. Its notice increments the shared counter just as the
            // others do.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0060.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0060.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_60(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: przyleganie obiektow", ++counter, count);
                }));
            }
            // Check MJG_0061 runs MJGESUT_61. Building this task does not touch the counter; only
            // running it does.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0061.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0061.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_61(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: ciaglosc topologiczna przez urzadzenia techniczne", ++counter, count);
                }));
            }
            // Check MJG_0062 runs MJGESUT_62. It sits at index 60 when every earlier check is
            // enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0062.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0062.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_62(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: ciaglosc topologiczna przez obudowy przewodu", ++counter, count);
                }));
            }
            // Check MJG_0063 runs MJGESUT_63. No Szablon data other than the Enabled flag reaches
            // the task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0063.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0063.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_63(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: poprawnosc atrybutu funkcja", ++counter, count);
                }));
            }
            // Check MJG_0064 runs MJGESUT_64. It is the last of the 19 "Przewod:" blocks, which
            // run from MJG_0045 to MJG_0064.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0064.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0064.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_64(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_0065 runs MJGESUT_65. It is the first of 7 "Przewod benzynowy" blocks,
            // which run up to MJG_0071.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0065.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0065.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_65(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0066 runs MJGESUT_66. When all earlier keys are enabled, this task lands
            // at index 64.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0066.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0066.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_66(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: jednostka srednica", ++counter, count);
                }));
            }
            // Check MJG_0067 runs MJGESUT_67. A faulted task here still leaves the other benzynowy
            // tasks free to complete.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0067.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0067.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_67(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_0068 runs MJGESUT_68. Its items join the shared bag, with no tag for which
            // check produced them other than what each Blad carries.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0068.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0068.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_68(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: zakres srednicy", ++counter, count);
                }));
            }
            // Check MJG_0069 runs MJGESUT_69. When every preceding key is enabled, this is task
            // 68, at index 67.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0069.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0069.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_69(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: poprawnosc z rastrem", ++counter, count);
                }));
            }
            // Check MJG_0070 runs MJGESUT_70. Its gate repeats the same two Szablon reads used
            // throughout.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0070.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0070.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_70(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_0071 runs MJGESUT_71. It closes the benzynowy group, and the cieplowniczy
            // group starts right after it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0071.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0071.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_71(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod benzynowy: przewod podziemny", ++counter, count);
                }));
            }
            // Check MJG_0072 runs MJGESUT_72. It is the first of 8 "Przewod cieplowniczy" blocks,
            // from MJG_0072 to MJG_0079.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0072.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0072.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_72(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0073 runs MJGESUT_73. When all earlier keys are enabled, it lands at index
            // 71.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0073.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0073.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_73(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_0074 runs MJGESUT_74. Its notice follows the full enumeration of its
            // sequence.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0074.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0074.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_74(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_0075 runs MJGESUT_75. Disabling it lowers the final counter by one once
            // all tasks have run.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0075.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0075.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_75(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_0076 runs MJGESUT_76. With every earlier check enabled, this is the task
            // at index 74.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0076.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0076.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_76(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: poprawnosc z rastrem", ++counter, count);
                }));
            }
            // Check MJG_0077 runs MJGESUT_77. Its task does not start until the caller starts it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0077.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0077.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_77(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_0078 runs MJGESUT_78. The addErrors argument is the same value given to
            // all the other checks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0078.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0078.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_78(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: poprawnosc przebiegu", ++counter, count);
                }));
            }
            // Check MJG_0079 runs MJGESUT_79. It closes the cieplowniczy group, which reaches
            // index 77 when everything before it is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0079.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0079.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_79(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod cieplowniczy: typ cieplowniczy wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_0080 runs MJGESUT_80. It is the first of 8 "Przewod gazowy" blocks, from
            // MJG_0080 to MJG_0087.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0080.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0080.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_80(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0081 runs MJGESUT_81. When all earlier keys are enabled, this task sits at
            // index 79.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0081.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0081.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_81(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_0082 runs MJGESUT_82. Empty results still produce its notice and its
            // counter increment.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0082.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0082.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_82(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_0083 runs MJGESUT_83. Its task shares only the bag and counter with the
            // rest.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0083.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0083.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_83(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_0084 runs MJGESUT_84. When every preceding key is enabled, this is task
            // 83.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0084.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0084.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_84(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: poprawnosc z rastrem", ++counter, count);
                }));
            }
            // Check MJG_0085 runs MJGESUT_85. It adds at most one element to lt, like every block.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0085.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0085.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_85(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_0086 runs MJGESUT_86. Its label literal is sent exactly as written.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0086.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0086.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_86(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: przewod podziemny", ++counter, count);
                }));
            }
            // Check MJG_0087 runs MJGESUT_87. It ends the gazowy group, at index 85 when all
            // earlier checks are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0087.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0087.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_87(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod gazowy: typ gazowy wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_0088 runs MJGESUT_88. It is the first of 17 "Przewod kanalizacyjny"
            // blocks, which run up to MJG_00104.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0088.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0088.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_88(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_0089 runs MJGESUT_89. Its label "jednostka srednicy" is also sent by the
            // block for MJG_00100.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0089.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0089.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_89(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_0090 runs MJGESUT_90. When all earlier keys are enabled, this is the task
            // at index 88.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0090.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0090.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_90(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_0091 runs MJGESUT_91. The Szablon lookup uses the hash code of this enum
            // member, not its name.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0091.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0091.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_91(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_0092 runs MJGESUT_92. Its enumeration starts only once the task itself is
            // running.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0092.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0092.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_92(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: krotnosc srednicy wzgledem wymiarow", ++counter, count);
                }));
            }
            // Check MJG_0093 runs MJGESUT_93. With every earlier key enabled, it lands at index
            // 91.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0093.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0093.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_93(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: poprawnosc z rastrem", ++counter, count);
                }));
            }
            // Check MJG_0094 runs MJGESUT_94. A thrown exception keeps its notice from firing and
            // its increment from happening.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0094.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0094.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_94(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_0095 runs MJGESUT_95. Its Blad items may be interleaved in the bag with
            // those of any other running task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0095.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0095.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_95(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: krotnosc wymiaru pionowego wzgledem srednicy", ++counter, count);
                }));
            }
            // Check MJG_0096 runs MJGESUT_96. When all preceding checks are enabled, this is task
            // 95.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0096.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0096.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_96(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: jednostka wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_0097 runs MJGESUT_97. It is gated by its own key only, not by the result
            // of any other check.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0097.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0097.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_97(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: precyzja zapisu wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_0098 runs MJGESUT_98. The task at this position in lt is index 96 when
            // everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0098.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0098.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_98(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: zakres wartosci wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_0099 runs MJGESUT_99. It is the last key with the MJG_00nn form before the
            // MJG_00nnn form starts.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_0099.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_0099.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_99(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: krotnosc wymiaru poziomego wzgledem srednicy", ++counter, count);
                }));
            }
            // From here the key names add a digit: MJG_00100 pairs with MJGESUT_100, MJG_00101
            // with MJGESUT_101, and so on up to MJG_00285. This block sends the same label as
            // MJG_0089.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00100.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00100.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    // The method number, 100, is the key suffix without its leading zeros, and the
                    // pairing is written out by hand in each block.
                    foreach (Blad x in mj.MJGESUT_100(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_00101 runs MJGESUT_101. When all earlier keys are enabled, it lands at
            // index 99.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00101.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00101.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_101(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: precyzja zapisu wsporzednych", ++counter, count);
                }));
            }
            // Check MJG_00102 runs MJGESUT_102. Its gate reads only the Enabled flag of its own
            // entry.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00102.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00102.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_102(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: zakres srednicy", ++counter, count);
                }));
            }
            // Check MJG_00103 runs MJGESUT_103. Its notice reports the counter value after the
            // increment.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00103.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00103.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_103(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: przewod podziemny", ++counter, count);
                }));
            }
            // Check MJG_00104 runs MJGESUT_104. It ends the 17 kanalizacyjny blocks, at index 102
            // when all earlier checks are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00104.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00104.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_104(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod kanalizacyjny: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00105 runs MJGESUT_105. It is the first of 6 "Przewod naftowy" blocks,
            // from MJG_00105 to MJG_00110.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00105.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00105.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_105(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00106 runs MJGESUT_106. When every earlier key is enabled, this is task
            // 105.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00106.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00106.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_106(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_00107 runs MJGESUT_107. Its task stays independent of the other naftowy
            // checks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00107.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00107.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_107(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: precyzja zapisu srednicy", ++counter, count);
                }));
            }
            // Check MJG_00108 runs MJGESUT_108. A missing entry just skips this block without any
            // error.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00108.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00108.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_108(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_00109 runs MJGESUT_109. It lands at index 107 when all earlier keys are
            // enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00109.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00109.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_109(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_00110 runs MJGESUT_110. It closes the naftowy group.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00110.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00110.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_110(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod naftowy: przewod podziemny", ++counter, count);
                }));
            }
            // Check MJG_00111 runs MJGESUT_111. It is the first of 7 "Przewod wodociagowy" blocks,
            // from MJG_00111 to MJG_00117.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00111.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00111.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_111(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00112 runs MJGESUT_112. When all preceding keys are enabled, this task
            // sits at index 110.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00112.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00112.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_112(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_00113 runs MJGESUT_113. The captured counter is the same variable the
            // earlier groups increment.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00113.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00113.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_113(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_00114 runs MJGESUT_114. Each Blad it yields is added as soon as it is
            // enumerated.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00114.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00114.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_114(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: zakres srednicy", ++counter, count);
                }));
            }
            // Check MJG_00115 runs MJGESUT_115. With every earlier check enabled, this is task
            // 114.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00115.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00115.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_115(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: przewod rurowy", ++counter, count);
                }));
            }
            // Check MJG_00116 runs MJGESUT_116. Its gate is checked once, at build time, and is
            // not checked again when the task runs.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00116.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00116.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_116(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: przewod podziemny", ++counter, count);
                }));
            }
            // Check MJG_00117 runs MJGESUT_117. It ends the wodociagowy group, at index 115 when
            // all earlier keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00117.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00117.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_117(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod wodociagowy: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00118 runs MJGESUT_118. It is the first of 4 "Przewod niezidentyfikowany"
            // blocks, from MJG_00118 to MJG_00121.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00118.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00118.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_118(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod niezidentyfikowany: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00119 runs MJGESUT_119. When all earlier keys are enabled, it lands at
            // index 117.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00119.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00119.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_119(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod niezidentyfikowany: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_00120 runs MJGESUT_120. Its results join the bag along with those of the
            // other groups.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00120.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00120.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_120(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod niezidentyfikowany: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_00121 runs MJGESUT_121. It closes the niezidentyfikowany group.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00121.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00121.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_121(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod niezidentyfikowany: zakres wartosci srendicy", ++counter, count);
                }));
            }
            // Check MJG_00122 runs MJGESUT_122. It is the first of 4 "Przewod inny" blocks, from
            // MJG_00122 to MJG_00125.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00122.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00122.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_122(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod inny: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00123 runs MJGESUT_123. When every preceding key is enabled, this is the
            // task at index 121.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00123.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00123.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_123(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod inny: jednostka srednicy", ++counter, count);
                }));
            }
            // Check MJG_00124 runs MJGESUT_124. Its notice increments counter once, like every
            // other task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00124.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00124.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_124(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod inny: precyzja srednicy", ++counter, count);
                }));
            }
            // Check MJG_00125 runs MJGESUT_125. It ends the "Przewod inny" group, at index 123
            // when all earlier keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00125.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00125.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_125(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod inny: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_00126 runs MJGESUT_126. It is the first of 8 "Przewod elektroenergetyczny"
            // blocks, from MJG_00126 to MJG_00133.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00126.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00126.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_126(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00127 runs MJGESUT_127. When all earlier keys are enabled, this task sits
            // at index 125.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00127.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00127.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_127(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: napowietrzne przewody", ++counter, count);
                }));
            }
            // Check MJG_00128 runs MJGESUT_128. Its enumeration and notice run in the same task,
            // one after the other.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00128.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00128.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_128(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: przewod kablowy", ++counter, count);
                }));
            }
            // Check MJG_00129 runs MJGESUT_129. It sends the label "poprawnosc wiazki", which is
            // repeated by the next block.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00129.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00129.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_129(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: poprawnosc wiazki", ++counter, count);
                }));
            }
            // Check MJG_00130 runs MJGESUT_130. Its label is identical to that of MJG_00129, so
            // only the check number set in code tells them apart.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00130.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00130.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_130(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: poprawnosc wiazki", ++counter, count);
                }));
            }
            // Check MJG_00131 runs MJGESUT_131. When every earlier check is enabled, this is task
            // 130.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00131.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00131.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_131(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: funkcja wzgledem typu elektroenergetycznego", ++counter, count);
                }));
            }
            // Check MJG_00132 runs MJGESUT_132. Its label is the longest string in this group, but
            // it is passed like every other label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00132.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00132.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_132(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: poprawnosc typu elektroenergetycznego wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00133 runs MJGESUT_133. It closes the elektroenergetyczny group, at index
            // 131 when all earlier keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00133.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00133.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_133(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod elektroenergetyczny: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00134 runs MJGESUT_134. It is the first of 6 "Przewod telekomunikacyjny"
            // blocks, from MJG_00134 to MJG_00139.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00134.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00134.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_134(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00135 runs MJGESUT_135. When all earlier keys are enabled, it lands at
            // index 133.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00135.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00135.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_135(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: napowietrzne przewody", ++counter, count);
                }));
            }
            // Check MJG_00136 runs MJGESUT_136. Its gate is unaffected by the telekomunikacyjny
            // checks around it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00136.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00136.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_136(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: poprawnosc rodzaju przewodu", ++counter, count);
                }));
            }
            // Check MJG_00137 runs MJGESUT_137. A faulted task here still lets the remaining tasks
            // add their items.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00137.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00137.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_137(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: poprawnosc wzgledem materialow zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00138 runs MJGESUT_138. It sends the same label as MJG_00139.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00138.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00138.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_138(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: poprawnosc wiazki wzgledem liczyb przewodow", ++counter, count);
                }));
            }
            // Check MJG_00139 runs MJGESUT_139. It repeats the label of MJG_00138 and ends the
            // telekomunikacyjny group, at index 137 when everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00139.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00139.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_139(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Przewod telekomunikacyjny: poprawnosc wiazki wzgledem liczyb przewodow", ++counter, count);
                }));
            }
            // Check MJG_00140 runs MJGESUT_140. It is the first of 33 "Obudowa przewodu" blocks,
            // which run up to MJG_00172.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00140.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00140.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_140(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zduplikowane obiekty", ++counter, count);
                }));
            }
            // Check MJG_00141 runs MJGESUT_141. When every earlier key is enabled, this is the
            // task at index 139.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00141.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00141.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_141(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: samoprzeciecia", ++counter, count);
                }));
            }
            // Check MJG_00142 runs MJGESUT_142. It follows the same build-time gate as the conduit
            // checks above.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00142.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00142.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_142(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zduplikowane werteksy", ++counter, count);
                }));
            }
            // Check MJG_00143 runs MJGESUT_143. Its items land in the shared bag in no fixed order
            // relative to other tasks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00143.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00143.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_143(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: nakladanie sie segmetow", ++counter, count);
                }));
            }
            // Check MJG_00144 runs MJGESUT_144. With all earlier keys enabled, it lands at index
            // 142.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00144.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00144.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_144(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_00145 runs MJGESUT_145. Its notice fires once, after enumeration
            // completes.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00145.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00145.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_145(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: minimalne odleglosci", ++counter, count);
                }));
            }
            // Check MJG_00146 runs MJGESUT_146. It sends the label "Obudowa przewodu: uskoki
            // linii", which the block for MJG_00168 also sends.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00146.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00146.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_146(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: uskoki linii", ++counter, count);
                }));
            }
            // Check MJG_00147 runs MJGESUT_147. When all preceding keys are enabled, this is task
            // 146.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00147.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00147.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_147(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: niedociagniecia linii", ++counter, count);
                }));
            }

            // Check MJG_00148 runs MJGESUT_148. The blank line above it does not change the order
            // in which tasks are added.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00148.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00148.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_148(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: przeciagniecia linii", ++counter, count);
                }));
            }
            // Check MJG_00149 runs MJGESUT_149. When all earlier keys are enabled, it lands at
            // index 147.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00149.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00149.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_149(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: brakujace segmenty liniowe", ++counter, count);
                }));
            }
            // Check MJG_00150 runs MJGESUT_150. Disabling it removes only this task; its
            // neighbours are still added.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00150.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00150.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_150(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zakres wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00151 runs MJGESUT_151. Its Blad items are added without being filtered or
            // changed.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00151.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00151.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_151(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: precyzja wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00152 runs MJGESUT_152. With every earlier check enabled, this task sits
            // at index 150.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00152.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00152.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_152(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: nadmierna segmentacja", ++counter, count);
                }));
            }
            // Check MJG_00153 runs MJGESUT_153. The indexer is read for this key only when
            // ContainsKey succeeds.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00153.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00153.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_153(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: brak segmentacji przy zmianie atyrbutow", ++counter, count);
                }));
            }
            // Check MJG_00154 runs MJGESUT_154. It sends "Obudowa przewodu: poprawnosc
            // digitalizacji", which is also sent by MJG_00171.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00154.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00154.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_154(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: poprawnosc digitalizacji", ++counter, count);
                }));
            }
            // Check MJG_00155 runs MJGESUT_155. When all earlier keys are enabled, this is task
            // 154.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00155.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00155.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_155(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: przyleganie obiektow", ++counter, count);
                }));
            }
            // Check MJG_00156 runs MJGESUT_156. The double space inside its label is sent exactly
            // as written.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00156.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00156.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_156(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: jednostka  srednicy", ++counter, count);
                }));
            }
            // Check MJG_00157 runs MJGESUT_157. Its label also keeps a double space, sent as
            // written.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00157.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00157.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_157(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: precyzja zapisu  srednicy", ++counter, count);
                }));
            }
            // Check MJG_00158 runs MJGESUT_158. With all earlier keys enabled, it lands at index
            // 156.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00158.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00158.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_158(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zakres wartosci srednicy", ++counter, count);
                }));
            }
            // Check MJG_00159 runs MJGESUT_159. Its task adds only to the shared bag and counter.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00159.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00159.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_159(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: krotnosc srednicy", ++counter, count);
                }));
            }
            // Check MJG_00160 runs MJGESUT_160. When every preceding key is enabled, this task
            // sits at index 158.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00160.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00160.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_160(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: jednostka wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_00161 runs MJGESUT_161. Its notice comes after all its Blad items have
            // been added.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00161.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00161.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_161(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: precyzja zapisu wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_00162 runs MJGESUT_162. It is gated separately from the other checks of
            // the same group.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00162.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00162.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_162(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: krotnosc wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_00163 runs MJGESUT_163. When all earlier keys are enabled, this is task
            // 162.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00163.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00163.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_163(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zakres wartosci wymiaru pionowego", ++counter, count);
                }));
            }
            // Check MJG_00164 runs MJGESUT_164. A missing key here shifts every later task down by
            // one index.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00164.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00164.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_164(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: jednostka wymiaru poziomego", ++counter, count);
                }));
            }
            // Check MJG_00165 runs MJGESUT_165. With every earlier check enabled, it lands at
            // index 164.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00165.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00165.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_165(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: precyzja zapisu wymiaru poziomego", ++counter, count);
                }));
            }
            // Check MJG_00166 runs MJGESUT_166. Its enumeration runs on whatever thread the
            // started task uses.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00166.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00166.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_166(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: krotnosc wymiaru poziomego", ++counter, count);
                }));
            }
            // Check MJG_00167 runs MJGESUT_167. When all preceding keys are enabled, this task
            // sits at index 166.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00167.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00167.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_167(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zakres wartosci wymiaru poziomego", ++counter, count);
                }));
            }
            // Check MJG_00168 runs MJGESUT_168. Its label repeats that of MJG_00146, so two
            // progress notices can carry the same text.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00168.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00168.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_168(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: uskoki linii", ++counter, count);
                }));
            }
            // Check MJG_00169 runs MJGESUT_169. When every earlier key is enabled, this is task
            // 168.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00169.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00169.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_169(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: zgodnosc rodzaju sieci z przewodami", ++counter, count);
                }));
            }
            // Check MJG_00170 runs MJGESUT_170. Its Blad items join the same bag as all the
            // conduit results.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00170.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00170.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_170(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: krotnosc rodzajow sieci w kanale technologicznym", ++counter, count);
                }));
            }
            // Check MJG_00171 runs MJGESUT_171. It shares its label with MJG_00154.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00171.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00171.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_171(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: poprawnosc digitalizacji", ++counter, count);
                }));
            }
            // Check MJG_00172 runs MJGESUT_172. It closes the 33 "Obudowa przewodu" blocks, at
            // index 170 when all earlier keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00172.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00172.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_172(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Obudowa przewodu: krotnosc liczby rur", ++counter, count);
                }));
            }
            // Check MJG_00173 runs MJGESUT_173. It is the first of 45 "Urzadzenie techniczne"
            // blocks, which run up to MJG_00217.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00173.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00173.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_173(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: obiekty przecinajace sie", ++counter, count);
                }));
            }
            // Check MJG_00174 runs MJGESUT_174. When all earlier keys are enabled, it lands at
            // index 172.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00174.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00174.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_174(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: minimalna powierzchnia", ++counter, count);
                }));
            }
            // Check MJG_00175 runs MJGESUT_175. Its gate uses the same two-step Szablon read as
            // every block.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00175.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00175.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_175(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: duplikaty obiektow", ++counter, count);
                }));
            }
            // Check MJG_00176 runs MJGESUT_176. A fault here leaves counter without this task's
            // increment.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00176.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00176.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_176(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: samoprzeciecia", ++counter, count);
                }));
            }
            // Check MJG_00177 runs MJGESUT_177. With every earlier check enabled, this is task
            // 176.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00177.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00177.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_177(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: zduplikowane werteksy", ++counter, count);
                }));
            }
            // Check MJG_00178 runs MJGESUT_178. Its Blad items keep whatever content MJGESUT_178
            // gave them.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00178.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00178.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_178(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: nakladanie sie segmetow liniowych", ++counter, count);
                }));
            }
            // Check MJG_00179 runs MJGESUT_179. When all preceding keys are enabled, it sits at
            // index 178.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00179.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00179.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_179(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_00180 runs MJGESUT_180. The task holds no result of its own; its output is
            // the bag.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00180.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00180.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_180(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: minimalne odleglosci", ++counter, count);
                }));
            }
            // Check MJG_00181 runs MJGESUT_181. With all earlier keys enabled, this is the task at
            // index 180.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00181.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00181.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_181(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: zakres wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00182 runs MJGESUT_182. Its notice number depends on completion order, not
            // on the key number 182.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00182.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00182.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_182(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: precyzja wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00183 runs MJGESUT_183. Disabling it leaves its neighbours unchanged.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00183.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00183.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_183(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: uskoki linii", ++counter, count);
                }));
            }
            // Check MJG_00184 runs MJGESUT_184. When all earlier keys are enabled, this is task
            // 183.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00184.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00184.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_184(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: niedociagniecia linii", ++counter, count);
                }));
            }
            // Check MJG_00185 runs MJGESUT_185. Its addErrors argument is the method's parameter,
            // captured once.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00185.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00185.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_185(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: niedociagniecia powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00186 runs MJGESUT_186. It lands at index 185 when every preceding key is
            // enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00186.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00186.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_186(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: przeciagniecia linii", ++counter, count);
                }));
            }
            // Check MJG_00187 runs MJGESUT_187. Empty output still gives one notice.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00187.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00187.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_187(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: przeciagniecia powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00188 runs MJGESUT_188. With all earlier checks enabled, this task sits at
            // index 187.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00188.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00188.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_188(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: brakujace segmenty odcinkow liniowych", ++counter, count);
                }));
            }
            // Check MJG_00189 runs MJGESUT_189. Its results cannot be told from other checks'
            // results by position in the bag.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00189.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00189.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_189(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: brakujace segmenty powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00190 runs MJGESUT_190. It sends "Urzadzenie techniczne: typ geometrii",
            // which MJG_00193 also sends.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00190.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00190.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_190(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: typ geometrii", ++counter, count);
                }));
            }
            // Check MJG_00191 runs MJGESUT_191. When all earlier keys are enabled, it is task 190.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00191.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00191.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_191(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: typ geometrii stacji", ++counter, count);
                }));
            }
            // Check MJG_00192 runs MJGESUT_192. Its task is built but not run until the caller
            // starts it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00192.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00192.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_192(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: typ geometrii odwodnienia", ++counter, count);
                }));
            }
            // Check MJG_00193 runs MJGESUT_193. It repeats the label of MJG_00190.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00193.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00193.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_193(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: typ geometrii", ++counter, count);
                }));
            }
            // Check MJG_00194 runs MJGESUT_194. With every earlier key enabled, it lands at index
            // 193.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00194.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00194.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_194(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: typ geometrii urzadzen innych", ++counter, count);
                }));
            }
            // Check MJG_00195 runs MJGESUT_195. A missing key in the Szablon simply skips it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00195.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00195.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_195(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: reprezentacja punktowa duzych obiektow", ++counter, count);
                }));
            }
            // Check MJG_00196 runs MJGESUT_196. When all earlier keys are enabled, this is task
            // 195.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00196.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00196.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_196(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: reprezentacja powierzchniowa malych obiektow", ++counter, count);
                }));
            }
            // Check MJG_00197 runs MJGESUT_197. Its notice uses count as read at the moment the
            // line runs.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00197.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00197.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_197(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: rozmiar urzadzen innych", ++counter, count);
                }));
            }
            // Check MJG_00198 runs MJGESUT_198. With all earlier checks enabled, it sits at index
            // 197.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00198.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00198.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_198(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: ksztalt wlazow", ++counter, count);
                }));
            }
            // Check MJG_00199 runs MJGESUT_199. Its results are added in the order MJGESUT_199
            // yields them.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00199.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00199.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_199(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: porownanie z rastrami", ++counter, count);
                }));
            }
            // Check MJG_00200 runs MJGESUT_200. When every earlier key is enabled, this is the
            // task at index 199.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00200.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00200.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_200(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: topologia wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00201 runs MJGESUT_201. It is gated only by its own Enabled flag.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00201.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00201.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_201(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: punkt wstawienia wlazu poza obrysem", ++counter, count);
                }));
            }
            // Check MJG_00202 runs MJGESUT_202. With all preceding keys enabled, this is task 202,
            // at index 201.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00202.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00202.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_202(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: Ekscentrycznosc punktu wstawienia", ++counter, count);
                }));
            }
            // Check MJG_00203 runs MJGESUT_203. A fault here leaves items already added in the
            // bag.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00203.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00203.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_203(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem wlazow", ++counter, count);
                }));
            }
            // Check MJG_00204 runs MJGESUT_204. When all earlier keys are enabled, it lands at
            // index 203.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00204.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00204.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_204(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem budowli", ++counter, count);
                }));
            }
            // Check MJG_00205 runs MJGESUT_205. Its label is shared by the ten blocks from
            // MJG_00205 to MJG_00214, so those notices differ only in their counter value.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00205.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00205.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_205(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00206 runs MJGESUT_206, the second of the ten blocks with the same label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00206.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00206.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_206(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00207 runs MJGESUT_207, the third of the ten same-label blocks. With every
            // earlier key enabled, it sits at index 206.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00207.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00207.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_207(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00208 runs MJGESUT_208, the fourth same-label block. Its Blad items are
            // the only way to tell its results apart.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00208.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00208.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_208(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00209 runs MJGESUT_209, the fifth same-label block. When all earlier keys
            // are enabled, this is task 208.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00209.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00209.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_209(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00210 runs MJGESUT_210, the sixth same-label block. Disabling it removes
            // one of the ten identical notices.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00210.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00210.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_210(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00211 runs MJGESUT_211, the seventh same-label block. With every earlier
            // check enabled, it lands at index 210.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00211.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00211.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_211(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00212 runs MJGESUT_212, the eighth same-label block. Its task is
            // independent of the other nine.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00212.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00212.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_212(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00213 runs MJGESUT_213, the ninth same-label block. When all earlier keys
            // are enabled, it is task 212.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00213.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00213.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_213(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00214 runs MJGESUT_214, the last of the ten blocks that share this label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00214.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00214.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_214(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc uzupelnienia rodzaju sieci wzgledem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00215 runs MJGESUT_215. With all earlier keys enabled, it sits at index
            // 213.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00215.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00215.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_215(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: krotnosc ksztaltu wlazu", ++counter, count);
                }));
            }
            // Check MJG_00216 runs MJGESUT_216. Its notice increments the shared counter once.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00216.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00216.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_216(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: poprawnosc atrybutu zasobnik", ++counter, count);
                }));
            }
            // Check MJG_00217 runs MJGESUT_217. It ends the 45 "Urzadzenie techniczne" blocks, at
            // index 215 when everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00217.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00217.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_217(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Urzadzenie techniczne: krotnosc srednicy studzienek i wlazow", ++counter, count);
                }));
            }
            // Check MJG_00218 runs MJGESUT_218. It is the first of 16 "Budowla podziemna" blocks,
            // from MJG_00218 to MJG_00233.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00218.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00218.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_218(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Spojnosc obszaru", ++counter, count);
                }));
            }
            // Check MJG_00219 runs MJGESUT_219. When all earlier keys are enabled, it lands at
            // index 217.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00219.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00219.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_219(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: przecinajaca sie", ++counter, count);
                }));
            }
            // Check MJG_00220 runs MJGESUT_220. Its gate reads the Szablon before the task is
            // built.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00220.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00220.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_220(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: minimalna powierzchnia", ++counter, count);
                }));
            }
            // Check MJG_00221 runs MJGESUT_221. With every earlier check enabled, this is task
            // 220.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00221.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00221.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_221(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: duplikaty", ++counter, count);
                }));
            }
            // Check MJG_00222 runs MJGESUT_222. Its items go into the bag shared by all groups.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00222.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00222.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_222(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: samoprzeciecia", ++counter, count);
                }));
            }
            // Check MJG_00223 runs MJGESUT_223. When all preceding keys are enabled, it sits at
            // index 222.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00223.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00223.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_223(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Zduplikowane werteksy", ++counter, count);
                }));
            }
            // Check MJG_00224 runs MJGESUT_224. Its notice runs only after a complete enumeration.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00224.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00224.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_224(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Nakladanie sie segmentow liniowych", ++counter, count);
                }));
            }
            // Check MJG_00225 runs MJGESUT_225. With all earlier keys enabled, this is task 224.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00225.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00225.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_225(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_00226 runs MJGESUT_226. A missing key skips both its task and its notice.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00226.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00226.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_226(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Minimalne odleglosci", ++counter, count);
                }));
            }
            // Check MJG_00227 runs MJGESUT_227. When every earlier key is enabled, it lands at
            // index 226.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00227.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00227.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_227(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Zakres wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00228 runs MJGESUT_228. It shares no state with other tasks beyond the bag
            // and counter.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00228.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00228.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_228(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Precyzja zapisu wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00229 runs MJGESUT_229. With all earlier checks enabled, this is the task
            // at index 228.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00229.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00229.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_229(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Niedociagniecia powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00230 runs MJGESUT_230. Its enumeration waits until the task is started.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00230.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00230.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_230(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Przeciagniecia powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00231 runs MJGESUT_231. When all earlier keys are enabled, this is task
            // 230.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00231.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00231.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_231(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Brakujace segmenty liniowe", ++counter, count);
                }));
            }
            // Check MJG_00232 runs MJGESUT_232. Its notice number reflects tasks finished before
            // it.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00232.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00232.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_232(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Poprawnosc digitalizacji", ++counter, count);
                }));
            }
            // Check MJG_00233 runs MJGESUT_233. It closes the 16 "Budowla podziemna" blocks, at
            // index 231 when everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00233.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00233.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_233(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Budowla podziemna: Krotnosc rodzajSieci", ++counter, count);
                }));
            }
            // Check MJG_00234 runs MJGESUT_234. It is the first of 18 "Slup i maszt" blocks, from
            // MJG_00234 to MJG_00251.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00234.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00234.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_234(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Zduplikowane obiekty", ++counter, count);
                }));
            }
            // Check MJG_00235 runs MJGESUT_235. When all earlier keys are enabled, it lands at
            // index 233.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00235.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00235.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_235(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Samoprzeciecia", ++counter, count);
                }));
            }
            // Check MJG_00236 runs MJGESUT_236. Its gate is the same short-circuit test as
            // everywhere else.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00236.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00236.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_236(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Zduplikowane werteksy", ++counter, count);
                }));
            }
            // Check MJG_00237 runs MJGESUT_237. With every earlier check enabled, this is task
            // 236.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00237.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00237.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_237(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Samonakladanie sie linii", ++counter, count);
                }));
            }
            // Check MJG_00238 runs MJGESUT_238. A fault here does not affect the other "Slup i
            // maszt" tasks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00238.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00238.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_238(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Uskoki linii", ++counter, count);
                }));
            }
            // Check MJG_00239 runs MJGESUT_239. When all earlier keys are enabled, it sits at
            // index 238.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00239.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00239.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_239(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_00240 runs MJGESUT_240. Its Blad items are added one at a time.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00240.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00240.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_240(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Minimalne odleglosci", ++counter, count);
                }));
            }
            // Check MJG_00241 runs MJGESUT_241. With all preceding keys enabled, this is task 240.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00241.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00241.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_241(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Zakres ukladu", ++counter, count);
                }));
            }
            // Check MJG_00242 runs MJGESUT_242. It starts a run of three blocks, up to MJG_00244,
            // that send the same label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00242.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00242.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_242(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Rodzaj geometri slupa laczonego", ++counter, count);
                }));
            }
            // Check MJG_00243 runs MJGESUT_243, the second of the three blocks with the same
            // label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00243.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00243.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_243(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Rodzaj geometri slupa laczonego", ++counter, count);
                }));
            }
            // Check MJG_00244 runs MJGESUT_244, the last of the three same-label blocks. It lands
            // at index 242 when all earlier keys are enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00244.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00244.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_244(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Rodzaj geometri slupa laczonego", ++counter, count);
                }));
            }
            // Check MJG_00245 runs MJGESUT_245. It shares its label with the next block.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00245.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00245.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_245(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Ciaglosc topologiczna przewodow", ++counter, count);
                }));
            }
            // Check MJG_00246 runs MJGESUT_246. It repeats the label of MJG_00245, and when every
            // earlier key is enabled it is task 245.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00246.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00246.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_246(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Ciaglosc topologiczna przewodow", ++counter, count);
                }));
            }
            // Check MJG_00247 runs MJGESUT_247. It sends the same label as the next block.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00247.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00247.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_247(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Krotnosc atrybutu zLatarnia", ++counter, count);
                }));
            }
            // Check MJG_00248 runs MJGESUT_248. It repeats the label of MJG_00247, and with every
            // earlier check enabled it sits at index 246.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00248.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00248.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_248(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Krotnosc atrybutu zLatarnia", ++counter, count);
                }));
            }
            // Check MJG_00249 runs MJGESUT_249. Disabling it removes one notice from the run.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00249.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00249.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_249(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Poprawnosc digitalizacji", ++counter, count);
                }));
            }
            // Check MJG_00250 runs MJGESUT_250. When all earlier keys are enabled, this is task
            // 249.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00250.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00250.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_250(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: Male Slupy lub maszty zapisane powierzhcnia", ++counter, count);
                }));
            }
            // Check MJG_00251 runs MJGESUT_251. It ends the 18 "Slup i maszt" blocks, at index 249
            // when everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00251.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00251.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_251(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Slup i maszt: RodzajSieci", ++counter, count);
                }));
            }
            // Check MJG_00252 runs MJGESUT_252. It is the first of 18 "Punkt" blocks, from
            // MJG_00252 to MJG_00269.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00252.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00252.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_252(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Zduplikowane obiekty", ++counter, count);
                }));
            }
            // Check MJG_00253 runs MJGESUT_253. When all earlier keys are enabled, it lands at
            // index 251.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00253.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00253.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_253(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Zakres ukladu", ++counter, count);
                }));
            }
            // Check MJG_00254 runs MJGESUT_254. It starts three blocks, up to MJG_00256, that send
            // the same label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00254.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00254.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_254(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja zapisu wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00255 runs MJGESUT_255, the second of the three same-label blocks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00255.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00255.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_255(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja zapisu wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00256 runs MJGESUT_256, the last of the three. With every earlier key
            // enabled, it sits at index 254.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00256.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00256.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_256(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja zapisu wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00257 runs MJGESUT_257. It starts four blocks, up to MJG_00260, that share
            // one label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00257.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00257.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_257(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja wspolrzednych pomiaru wykrywaczem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00258 runs MJGESUT_258, the second of the four blocks with the same label.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00258.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00258.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_258(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja wspolrzednych pomiaru wykrywaczem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00259 runs MJGESUT_259, the third of the four same-label blocks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00259.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00259.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_259(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja wspolrzednych pomiaru wykrywaczem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00260 runs MJGESUT_260, the last of the four. When all earlier keys are
            // enabled, this is task 259.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00260.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00260.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_260(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Precyzja wspolrzednych pomiaru wykrywaczem przewodow", ++counter, count);
                }));
            }
            // Check MJG_00261 runs MJGESUT_261. Its label compares two values in text only; this
            // method applies no test to them.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00261.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00261.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_261(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: rzedna dolu < rzedna gory", ++counter, count);
                }));
            }
            // Check MJG_00262 runs MJGESUT_262. With all earlier checks enabled, it lands at index
            // 261.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00262.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00262.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_262(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: rzedna gory > rzedna dolu", ++counter, count);
                }));
            }
            // Check MJG_00263 runs MJGESUT_263. Its notice fires once per run of the task.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00263.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00263.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_263(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Istnienie rzednej gory", ++counter, count);
                }));
            }
            // Check MJG_00264 runs MJGESUT_264. When every earlier key is enabled, this is task
            // 264, at index 263.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00264.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00264.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_264(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Istnieje rzednej dolu", ++counter, count);
                }));
            }
            // Check MJG_00265 runs MJGESUT_265. Its gate ignores everything in the entry except
            // Enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00265.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00265.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_265(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Wartosc rzednej gory", ++counter, count);
                }));
            }
            // Check MJG_00266 runs MJGESUT_266. With all preceding keys enabled, it sits at index
            // 265.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00266.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00266.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_266(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Wartosc rzednej dolu", ++counter, count);
                }));
            }
            // Check MJG_00267 runs MJGESUT_267. Its items are added to the bag before its notice
            // fires.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00267.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00267.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => {
                    foreach (Blad x in mj.MJGESUT_267(addErrors))
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Srednia wartosc rzednej gory", ++counter, count);
                }));
            }
            // Check MJG_00268 runs MJGESUT_268. When all earlier keys are enabled, this is task
            // 267.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00268.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00268.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_268(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: Srednia wartosc rzednej dolu", ++counter, count);
                }));
            }
            // Check MJG_00269 runs MJGESUT_269. It ends the 18 "Punkt" blocks, at index 268 when
            // everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00269.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00269.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_269(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Punkt: uzupelnione IdMaterialu", ++counter, count);
                }));
            }
            // Check MJG_00270 runs MJGESUT_270. It is the first of 3 "Dane osoby" blocks, from
            // MJG_00270 to MJG_00272.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00270.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00270.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_270(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Dane osoby: imieNazwisko danych osoby", ++counter, count);
                }));
            }
            // Check MJG_00271 runs MJGESUT_271. With all earlier keys enabled, it lands at index
            // 270.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00271.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00271.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_271(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Dane osoby: Telefon danych osoby", ++counter, count);
                }));
            }
            // Check MJG_00272 runs MJGESUT_272. It closes the "Dane osoby" group, at index 271
            // when everything earlier is enabled.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00272.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00272.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_272(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Dane osoby: Adres danych osoby", ++counter, count);
                }));
            }
            // Check MJG_00273 runs MJGESUT_273. It is the first of 10 "Korytarz przesylowy"
            // blocks, from MJG_00273 to MJG_00282.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00273.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00273.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_273(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Obiekty duplikujace sie", ++counter, count);
                }));
            }
            // Check MJG_00274 runs MJGESUT_274. When every earlier key is enabled, this is task
            // 273.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00274.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00274.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_274(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Niedociagniecia polaczen powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00275 runs MJGESUT_275. Its task shares only the bag and counter with the
            // others.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00275.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00275.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_275(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Przeciagniecia polaczen powierzchni", ++counter, count);
                }));
            }
            // Check MJG_00276 runs MJGESUT_276. Its label ends with a trailing space, which is
            // sent as written.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00276.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00276.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_276(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Minimalne odleglosci ", ++counter, count);
                }));
            }
            // Check MJG_00277 runs MJGESUT_277. With all earlier keys enabled, it sits at index
            // 276.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00277.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00277.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_277(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Minimalne katy", ++counter, count);
                }));
            }
            // Check MJG_00278 runs MJGESUT_278. A missing key shifts every later task down by one.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00278.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00278.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_278(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Zakres ukladu", ++counter, count);
                }));
            }
            // Check MJG_00279 runs MJGESUT_279. When all earlier keys are enabled, this is task
            // 278.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00279.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00279.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_279(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Precyzja wspolrzednych", ++counter, count);
                }));
            }
            // Check MJG_00280 runs MJGESUT_280. Its results merge into the shared bag like all the
            // rest.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00280.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00280.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_280(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Porownanie z materialami zrodlowymi", ++counter, count);
                }));
            }
            // Check MJG_00281 runs MJGESUT_281. With every earlier check enabled, it lands at
            // index 280.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00281.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00281.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_281(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Krotnosc zrodlo", ++counter, count);
                }));
            }
            // Check MJG_00282 runs MJGESUT_282. It closes the 10 "Korytarz przesylowy" blocks.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00282.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00282.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_282(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("Korytarz przesylowy: Krotnosc eksploatacji", ++counter, count);
                }));
            }
            // Check MJG_00283 runs MJGESUT_283. It is the first of the 3 final blocks, labelled
            // "karto", which run up to MJG_00285.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00283.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00283.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_283(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("karto: poprawnosc kata obrotu", ++counter, count);
                }));
            }
            // Check MJG_00284 runs MJGESUT_284. When all earlier keys are enabled, this is task
            // 283.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00284.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00284.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_284(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("karto: poprawnosc wzgledem danych zrodlowych", ++counter, count);
                }));
            }
            // Check MJG_00285 runs MJGESUT_285. It is the last block, so with every key enabled
            // its task takes the final index, 283, of a 284-element array.
            if (szablon.ContainsKey(MJMethodMapping.RefMethods.MJG_00285.GetHashCode()) && szablon[MJMethodMapping.RefMethods.MJG_00285.GetHashCode()].Enabled)
            {
                lt.Add(new Task(() => { 
                    foreach (Blad x in mj.MJGESUT_285(addErrors)) 
                        bledy.Add(x);
                    MJMNoticeFire("karto: Poprawnosc justyfikacji", ++counter, count);
                }));
            }
            // Writes the shared counter back through the ref parameter. Every task above was
            // created unstarted, so none has incremented counter yet, and this assignment returns
            // the value counter holds at this point.
            localCounter = counter;
            // Copies the tasks into an array in the order they were added. An empty list gives an
            // empty array, and the caller still has to start every element.
            return lt.ToArray();
        }
    }
}
