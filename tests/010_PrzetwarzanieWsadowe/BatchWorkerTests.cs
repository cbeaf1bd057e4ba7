/*
 * Tests for BatchWorker. Files picked into a list are handed to the worker, which runs BatchMethod
 * over them in order, marks each one OK, and raises FileProcessed with a counter and a percentage.
 * An exception stops the run at the failing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExControls;
using PrzetwarzanieWsadowe;
using Xunit;

namespace PrzetwarzanieWsadoweTests
{
    [Collection("WinForms")]
    public class BatchWorkerTests
    {
        /// <summary>
        /// Creates a fresh temporary folder holding files 1.gml to count.gml, where file i holds i
        /// characters, so the sizes are 1..count.
        /// </summary>
        static string[] NewFiles(int count)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Enumerable.Range(1, count).Select(i =>
            {
                string fileName = Path.Combine(dir, i + ".gml");
                File.WriteAllText(fileName, new string('x', i));
                return fileName;
            }).ToArray();
        }

        [Fact]
        public void RunsTheMethodOverTheFileListInOrderWithProgress()
        {
            string[] files = NewFiles(3);
            // As the migration dialog does: the files picked in a BatchFile, handed to a BatchWorker.
            BatchFile batchFile = new BatchFile();
            foreach (string fileName in files.Concat(files))
            {
                // Every file is offered twice; AddIfNotExists keeps three entries in their first
                // order.
                batchFile.ListaPlikow.AddIfNotExists(new Plik(fileName));
            }
            Assert.Equal(new long[] { 1, 2, 3 }, batchFile.ListaPlikow.Select(p => p.Size));

            var processed = new List<string>();
            var progress = new List<string>();
            BatchWorker batchWorker = new BatchWorker(batchFile.ListaPlikow);
            batchWorker.BatchMethod = plik =>
            {
                // A file is not yet marked OK while its method runs.
                Assert.False(plik.OK);
                processed.Add(plik.FileName);
            };
            batchWorker.FileProcessed += (sender, e) => progress.Add(e.Plik.FileName + " " + e.Counter + "/" + e.Count + " " + e.Percentage + "%");
            batchWorker.DoBatch(true);

            Assert.Equal(files, processed);
            Assert.All(batchFile.ListaPlikow, p => Assert.True(p.OK));
            // The percentage is a whole number: 1 of 3 gives 33 and 2 of 3 gives 66.
            Assert.Equal(new[] { files[0] + " 1/3 33%", files[1] + " 2/3 66%", files[2] + " 3/3 100%" }, progress);
        }

        [Fact]
        public void AFailingFileStopsTheBatchAndANewRunClearsTheMarks()
        {
            string[] files = NewFiles(3);
            ListaPlikow listaPlikow = new ListaPlikow();
            foreach (string fileName in files)
            {
                listaPlikow.AddIfNotExists(new Plik(fileName));
            }
            BatchWorker batchWorker = new BatchWorker(listaPlikow);
            batchWorker.BatchMethod = plik => { };
            // The first run marks all three files OK.
            batchWorker.DoBatch(false);
            batchWorker.BatchMethod = plik =>
            {
                if (plik.FileName == files[1])
                {
                    throw new IOException();
                }
            };

            Assert.Throws<IOException>(() => batchWorker.DoBatch(false));
            // The new run clears the marks from the first run, the failing second file stays
            // unmarked, and the third is never reached.
            Assert.Equal(new[] { true, false, false }, listaPlikow.Select(p => p.OK));
        }
    }
}
