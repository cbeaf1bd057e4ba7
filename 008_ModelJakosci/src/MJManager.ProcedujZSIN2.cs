/*
 * Builds, without starting them, one task for each SIN2 quality check whose rule codes are present
 * and enabled in the template. Each task runs its check through mj, passes addErrors on unchanged,
 * and adds every returned error to the shared concurrent bag. It then calls MJMNoticeFire with a
 * progress message, a counter value and count. The counter is captured by every task. The caller
 * must start the returned tasks and wait on them before reading the bag.
 */
namespace ModelJakosci
{
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Zarzadza analiza bledow
    /// </summary>
   public partial class MJManager
    {
        /// <summary>
        /// Zwraca taski procedowanie zgodnie z SIN2
        /// </summary>
        /// <param name="szablon">Lista zasad do procedowania (zaznaczony/niezaznaczony, stringifowana procedura)</param>
        /// <param name="bledy">Wlasna instancja listy bledow do dodanych</param>
        /// <param name="localCounter">Licznik procesow</param>
        /// <param name="addErrors">Czy dodad dobrowolnie wykryte bledy do repo czy zwrociec</param>
        private Task[] ProcedujZSIN2(Szablon szablon, ConcurrentBag<SytaVio.Blad> bledy, ref int localCounter, bool addErrors = true)
        {
            // A null bag is replaced here so the lambdas always have a target. Because the
            // parameter is not passed by ref, a bag created here is visible only inside this call.
            if (bledy == null) bledy = new ConcurrentBag<SytaVio.Blad>();

            // Tasks are added in the order of the checks below, so the array keeps that order.
            // Once started, they may finish in any order.
            var tasks = new System.Collections.Generic.List<Task>();

            // A lambda cannot capture a ref parameter, so the value is copied into this local.
            // Every task below captures this single variable and shares it.
            int counter = localCounter;

            // ContainsKey is tested before the indexer, so a rule code missing from the template
            // counts as disabled. One enabled code in the group is enough: if 1010 is absent but
            // 1011 is enabled, the task is still created.
            if ((szablon.ContainsKey(1010) && szablon[1010].Enabled) || (szablon.ContainsKey(1011) && szablon[1011].Enabled) || (szablon.ContainsKey(1012) && szablon[1012].Enabled))
                tasks.Add(new Task(() =>
                {
                    // ConcurrentBag allows Add from several tasks at once, which is why errors
                    // from parallel checks go into it. Only this task is created with LongRunning,
                    // which hints the scheduler to run it on its own thread instead of a pool
                    // thread.
                    mj.MJZSIN2_1(addErrors, null, null).ForEach(x => bledy.Add(x));

                    // The notice shows the counter after one increment, and two more increments
                    // follow. The task therefore advances the counter by three, one step per rule
                    // code in its condition. From a start value of 5, the notice shows 6 and the
                    // counter ends at 8.
                    MJMNoticeFire("Porównanie grafiki z opisówką", ++counter, count); counter++; counter++;
                }, TaskCreationOptions.LongRunning)
                );

            // This check covers two rule codes, so its task advances the counter by two.
            if ((szablon.ContainsKey(1001) && szablon[1001].Enabled) || (szablon.ContainsKey(1002) && szablon[1002].Enabled))
                tasks.Add(new Task(() =>
                {
                    // Unlike the other checks, this one receives a numeric argument, 0.3, next to
                    // addErrors.
                    mj.MJZSIN2_17(addErrors, 0.3).ForEach(x => bledy.Add(x));

                    // One increment inside the notice plus one after it gives two steps, matching
                    // codes 1001 and 1002.
                    MJMNoticeFire("Sprawdzenie dPmax", ++counter, count); counter++;
                })
                );

            // Single-code checks such as this one advance the counter by exactly one, through the
            // pre-increment in the notice call.
            if (szablon.ContainsKey(1003) && szablon[1003].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_36a(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Budynki na złym użytku", ++counter, count);
                })
                );

            if (szablon.ContainsKey(1004) && szablon[1004].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_36b(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontury na złym użytku", ++counter, count);
                })
                );

            // A two-code condition, so the notice is followed by one extra increment.
            if ((szablon.ContainsKey(1538) && szablon[1538].Enabled) || (szablon.ContainsKey(1539) && szablon[1539].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_39(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Poprawność uzupełnienia atrybutu typ gleby", ++counter, count); counter++; 
                })
                );

            if (szablon.ContainsKey(1543) && szablon[1543].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_43(addErrors).ForEach(x => bledy.Add(x));
                    
                    MJMNoticeFire("Poprawność uzupełnienia informacji o formie ochrony przyrody", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1544) && szablon[1544].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_44(addErrors).ForEach(x => bledy.Add(x));
                    
                    MJMNoticeFire("Poprawność uzupełnienia atrybutu waznoscOd dla działek ewidencyjnych", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1545) && szablon[1545].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_45(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Poprawność uzupełnienia atrybutu waznoscDo dla działek ewidencyjnych", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1548) && szablon[1548].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_48(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Poprawność uzupełnienia informacji o numerze rejestru zabytków", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1550) && szablon[1550].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_50(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Poprawność uzupełnienia informacji o numerze rejonu statystycznego", ++counter, count);
                })
               );

            // Either 1560 or 1555 enables this check, and its task advances the counter by two.
            if ((szablon.ContainsKey(1560) && szablon[1560].Enabled) || (szablon.ContainsKey(1555) && szablon[1555].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_54a(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola sumy kontrolnej PESEL", ++counter, count); counter++;
                })
               );

            // Codes 1553 and 1554 share one check, so the counter moves by two.
            if ((szablon.ContainsKey(1553) && szablon[1553].Enabled) || (szablon.ContainsKey(1554) && szablon[1554].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_54b(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola sumy kontrolnej REGON dla instytucji", ++counter, count); counter++;
                })
               );

            // Codes 1551 and 1552 share one check, so the counter moves by two.
            if ((szablon.ContainsKey(1551) && szablon[1551].Enabled) || (szablon.ContainsKey(1552) && szablon[1552].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_54c(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola sumy kontrolnej REGON dla podmiotów grupowych", ++counter, count); counter++;
                })
               );

            // Only code 1557 is tested, so the counter moves by one.
            if (szablon.ContainsKey(1557) && szablon[1557].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_55a(addErrors).ForEach(x => bledy.Add(x));
                    
                    MJMNoticeFire("Kontrola samoistnych posiadaczy - czy są działki bez właścicieli", ++counter, count);
                })
               );

            // Either 1556 or 1558 enables this check, so the counter moves by two.
            if ((szablon.ContainsKey(1556) && szablon[1556].Enabled) || (szablon.ContainsKey(1558) && szablon[1558].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_55b(addErrors).ForEach(x => bledy.Add(x));
                    
                    MJMNoticeFire("Kontrola samoistnych posiadaczy - czy są działki bez geometrii", ++counter, count); counter++;
                })
               );

            // Codes 1546 and 1547 share one check, so the counter moves by two.
            if ((szablon.ContainsKey(1546) && szablon[1546].Enabled) || (szablon.ContainsKey(1547) && szablon[1547].Enabled))
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_56(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola sumy kontrolnej NKW", ++counter, count); counter++;
                })
               );
            
            // This and each remaining check test one code, so each advances the counter by one.
            if (szablon.ContainsKey(1559) && szablon[1559].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_57(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola uzupełnienia terytu ulicy", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1561) && szablon[1561].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_62a(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola uzupełnienia atrybutu PEB", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1562) && szablon[1562].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_62b(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola uzupełnienia atrybutu PPB", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1563) && szablon[1563].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_63(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola prawidłowości przypisania GSP", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1564) && szablon[1564].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_64(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola uzupełnienia GSP", ++counter, count);
                })
               );

            if (szablon.ContainsKey(1567) && szablon[1567].Enabled)
                tasks.Add(new Task(() =>
                {
                    mj.MJZSIN2_67(addErrors).ForEach(x => bledy.Add(x));

                    MJMNoticeFire("Kontrola BPP", ++counter, count);
                })
               );

            // None of the tasks has run when this write-back happens. The value returned through
            // localCounter is the counter as it stands now, without the increments the tasks will
            // make later.
            localCounter = counter;
            // If no rule code is enabled, the array is empty. Task.WaitAll on an empty array
            // returns at once.
            return tasks.ToArray();
        }
    }
}
