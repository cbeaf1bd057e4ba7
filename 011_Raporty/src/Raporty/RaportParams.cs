/*
 * Holds the switches for logging and report generation plus a report directory, as plain
 * read/write properties over private fields. Every flag starts true and the directory string
 * starts empty, whichever constructor is used. Nothing here checks or links the values, so callers
 * read them exactly as they were set.
 */
namespace Raporty
{
    public class RaportParams
    {
        private bool logLoad = true;
        public bool LogLoad { get => logLoad; set => logLoad = value; }
        private bool logExport = true;
        public bool LogExport { get => logExport; set => logExport = value; }
        private bool logMJ = true;
        public bool LogMJ { get => logMJ; set => logMJ = value; }
        private bool raportCSV = true;
        public bool RaportCSV { get => raportCSV; set => raportCSV = value; }
        private bool raportStatystyka = true;
        public bool RaportStatystyka { get => raportStatystyka; set => raportStatystyka = value; }
        private bool raportPDF = true;
        public bool RaportPDF { get => raportPDF; set => raportPDF = value; }
        private bool raportPorownanieGrafZOpis = true;
        public bool RaportPorownanieGrafZOpis { get => raportPorownanieGrafZOpis; set => raportPorownanieGrafZOpis = value; }
        private string katalogRaportow = "";
        public string KatalogRaportow { get => katalogRaportow; set => katalogRaportow = value; }

        private bool generacjaAsynchroniczna = true;

        public bool GeneracjaAsynchroniczna { get => generacjaAsynchroniczna; set => generacjaAsynchroniczna = value; }

        private bool wskazaniaBledowTopologii = true;

        public bool WskazaniaBledowTopologii { get => wskazaniaBledowTopologii; set => wskazaniaBledowTopologii = value; }

        /// <summary>
        /// Lets the class be built with no arguments. A call with no arguments binds here rather
        /// than to the all-optional overload, and the field initializers alone supply the defaults.
        /// </summary>
        public RaportParams() { }

        /// <summary>
        /// Every parameter is optional with the same default as its field, so callers name only the
        /// values they change; e.g. new RaportParams(raportPDF: false) leaves all other flags true.
        /// </summary>
        public RaportParams(bool logLoad = true, bool logExport = true, bool logMJ = true, bool raportCSV = true, bool raportStatystyka = true, bool raportPDF = true, bool raportPorownanieGrafZOpis = true, bool generacjaAsynchroniczna = true, bool wskazaniaBledowTopologii = true, string katalogRaportow = "") : this()
        {
            this.logLoad = logLoad;
            this.logExport = logExport;
            this.logMJ = logMJ;
            this.raportCSV = raportCSV;
            this.raportStatystyka = raportStatystyka;
            this.raportPDF = raportPDF;
            this.raportPorownanieGrafZOpis = raportPorownanieGrafZOpis;
            this.generacjaAsynchroniczna = generacjaAsynchroniczna;
            this.wskazaniaBledowTopologii = wskazaniaBledowTopologii;
            this.katalogRaportow = katalogRaportow;
        }
    } 

}
