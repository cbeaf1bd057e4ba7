using System.Collections.Generic;
using SytaVio.GML;

namespace Raporty.CSV
{
    /// <summary>
    /// Builds table rows from features and writes them to a file.
    /// </summary>
    interface ICSVGenerator
    {
        /// <summary>
        /// Wygenerowanie czystych danych jako lista napisów
        /// </summary>
        /// <param name="featureMember">Punkt do przetworzenia</param>
        /// <param name="includeNilreason">Określić czy pozostawić te komórki jako null'e</param>
        /// <returns>Lista z danymi dla wszystkich komórek</returns>
        List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false);

        /// <summary>
        /// Wygenerowanie czystych danych jako lista napisów
        /// </summary>
        /// <param name="featureCollection">Kolekcja Featurów do przetworzenia</param>
        /// <param name="includeNilreason">Określić czy pozostawić te komórki jako null'e</param>
        /// <returns>Lista z danymi dla wszystkich komórek</returns>
        List<string> GenerateCSV(FeatureCollection featureCollection, bool includeNilreason = false);

        /// <summary>
        /// Zapis danych do pliku wygenerowanego przez klasę
        /// </summary>
        /// <param name="filePath">Ścieżka do zapisania pliku</param>
        /// <param name="featureCollection">Kolekcja Featurów do przetworzenia</param>
        /// <param name="addHeader">flaga do dodanie nagłówka</param>
        /// <param name="includeNilreason">Określić czy pozostawić te komórki jako null'e</param>
        void SaveFile(string filePath, FeatureCollection featureCollection, bool addHeader, bool includeNilreason = false);

        /// <summary>
        /// The header row written by SaveFile when addHeader is true.
        /// </summary>
        string HeaderLine { get; }
    }
}
