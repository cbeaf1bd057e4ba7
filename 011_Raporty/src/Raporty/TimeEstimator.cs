/*
 * Estimates report generation time in milliseconds from past runs stored as semicolon-separated
 * lines. The constructor loads the file, AddHistoricalData appends measurements to a ten-slot
 * window, and EstimateTime scales the average per-object time by an object count. SaveData
 * rewrites the file and is also called from the finalizer.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Raporty
{
    public class TimeEstimator
    {
        class TimeData {
            private int maplessObjects;
            public int MaplessObjects { get => maplessObjects;}
            private int mapObjects;
            public int MapObjects { get => mapObjects; }
            private long time;
            public long Time { get => time; }

            public TimeData(int mapObjects, int maplessObjects, long time)
            {
                this.time = time;
                this.maplessObjects = maplessObjects;
                this.mapObjects = mapObjects;
            }

            public int TotalObjects { get => MaplessObjects + MapObjects; }
        }

        private string filePath;

        private List<TimeData> historicalData;

        public TimeEstimator(string filePath)
        {
            this.filePath = filePath;
            historicalData = new List<TimeData>(10);
            ReadData();
        }

        /// <summary>
        /// A missing file leaves the history empty, so EstimateTime returns null until a
        /// measurement is added.
        /// </summary>
        private void ReadData() {
            if (!File.Exists(filePath))
                return;
            using (StreamReader sr = File.OpenText(filePath))
            {
                string str;
                while ((str = sr.ReadLine()) != null) {
                    string[] data = str.Split(';');
                    if (data.Length == 3) {
                        try
                        {
                            // Columns are map count, mapless count and time, the same order
                            // SaveData writes. Each column is parsed as int, so a non-numeric or
                            // out-of-int-range field throws and that line is skipped.
                            TimeData timeData = new TimeData(int.Parse(data[0]), int.Parse(data[1]), int.Parse(data[2]));
                            historicalData.Add(timeData);
                        } catch { } //w razie błędu nie dodajemy pomiaru do tablicy historycznej generacji

                    }
                }
            }
        }

        public void SaveData() {
            using (StreamWriter sw = File.CreateText(filePath))
            {
                foreach(TimeData data in historicalData)
                {
                    // Runs under 100 objects or under 30000 ms stay in memory but are not written
                    // back.
                    if (data.TotalObjects < 100 || data.Time < 30000)
                        continue;
                    sw.WriteLine(data.MapObjects + ";" + data.MaplessObjects + ";" + data.Time);
                }
            }

        }

        public void AddHistoricalData(long time, int map, int nomap) {
            TimeData timeData = new TimeData(map, nomap, time);
            // When ten entries are held, the oldest at index 0 is dropped, so the newest is always
            // appended at the end.
            if(historicalData.Count == 10)
                historicalData.RemoveAt(0);
            historicalData.Add(timeData);
        }

        /// <summary>
        /// Averages the per-run ratios rather than dividing total time by total objects: runs of
        /// 1000 ms over 100 objects and 6000 ms over 200 objects give (10 + 30) / 2 = 20 ms per
        /// object.
        /// </summary>
        private double GetEstTimePerObject() {
            double timeSum = 0;
            foreach (TimeData timeData in historicalData)
                timeSum += (double)(timeData.Time / (double)timeData.TotalObjects);
            return timeSum / historicalData.Count;
        }
        /// <summary>
        /// Zwraca szacowany czas generacji raportów w ms
        /// </summary>
        public long? EstimateTime(int maplessObjectCount, int mapObjectCount) {
            if (historicalData.Count == 0)
                return null;
            double time = this.GetEstTimePerObject();
            // With 20 ms per object, 50 + 30 objects give 1600 ms; the cast truncates any
            // fraction.
            return (long)(((double)maplessObjectCount + mapObjectCount) * time);
        }

        /// <summary>
        /// Saving runs from the finalizer, so the file is written only when the object is collected
        /// or the process exits. A failed write is dropped there: an exception on the finalizer
        /// thread would end the process.
        /// </summary>
        ~TimeEstimator() {
            try
            {
                SaveData();
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

    }
}
