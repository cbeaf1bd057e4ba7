/*
 * Bundles a comparison result map keyed by string with the names of the two GML sources, an
 * analysis date and an analyzer version. The constructor sets only the map and the names, so the
 * date stays DateTime.MinValue and the version stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace PorownanieGML
{
    public class ComparasionResultMetadataContainer
    {
        string firstGmlName;
        string secondGmlName;
        DateTime analysisDate;
        string analyzerVersion;
        Dictionary<String, ComparasionItem> comparasionResult;
        
        /// <summary>
        /// The caller's dictionary itself is stored, not a copy, so later changes to it show
        /// through ComparasionResult.
        /// </summary>
        public ComparasionResultMetadataContainer(Dictionary<String, ComparasionItem> comparasionResult, string firstGmlName, string secondGmlName)
        {
            this.comparasionResult = comparasionResult;
            this.firstGmlName = firstGmlName;
            this.secondGmlName = secondGmlName;
        }

        public string FirstGmlName { get => firstGmlName; set => firstGmlName = value; }
        public string SecondGmlName { get => secondGmlName; set => secondGmlName = value; }
        public DateTime AnalysisDate { get => analysisDate; set => analysisDate = value; }
        public string AnalyzerVersion { get => analyzerVersion; set => analyzerVersion = value; }
        public Dictionary<string, ComparasionItem> ComparasionResult { get => comparasionResult; set => comparasionResult = value; }
    }
}
