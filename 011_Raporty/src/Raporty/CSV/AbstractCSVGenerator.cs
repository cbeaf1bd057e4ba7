/*
 * Turns a feature collection into tab-separated text lines and writes them to a file. GenerateCSV
 * asks the subclass's GenerateCSVLine for each feature's lines, in the order of the collection's
 * Values, and SaveFile can put HeaderLine in front before writing. The protected helpers format
 * single attributes the same way: a null value with no nil reason gives an empty field, and a null
 * value with a nil reason gives that reason's text. Otherwise the value itself is formatted.
 * CSVAdres emits one line per EGB_Adres.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.EGiB.Adres;
using System;
using System.Collections.Generic;

namespace Raporty.CSV
{
    public abstract class AbstractCSVGenerator:ICSVGenerator
    {
        public abstract string HeaderLine { get; }

        /// <summary>
        /// May return no lines, for example when the feature is not of the type the subclass
        /// handles; GenerateCSV then adds nothing for it.
        /// </summary>
        public abstract List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false);


        public virtual List<string> GenerateCSV(FeatureCollection featureCollection, bool includeNilreason = false)
        {
            var ReturnList = new List<string>();
            foreach (FeatureMember f in featureCollection.Values)
            {
                ReturnList.AddRange(this.GenerateCSVLine(f, includeNilreason));
            }
            return ReturnList;
        }

        public void SaveFile(string filePath, FeatureCollection featureCollection, bool addHeader, bool includeNilreason = false)
        {
            List<string> lines = GenerateCSV(featureCollection, includeNilreason);
            // The header is inserted at index 0 only after the body is built, so GenerateCSV never
            // sees it; WriteAllLines replaces any existing file.
            if (addHeader)
            {
                lines.Insert(0, this.HeaderLine);
            }
            System.IO.File.WriteAllLines(filePath, lines);
        }
        /// <summary>
        /// The Enum overloads leave the value's text to Dictionaries, GetValue here and GetName
        /// below.
        /// </summary>
        protected string GetValueOfAttribute(System.Enum value, NilReason? nilreason = default(NilReason?))
        {
            return value == null && nilreason == null ? "" : value == null ? nilreason.ToString() : Dictionaries.GetValue(value);
        }

        protected string GetNameOfAttribute(System.Enum value, NilReason? nilreason = default(NilReason?))
        {
            return value == null && nilreason == null ? "" : value == null ? nilreason.ToString() : Dictionaries.GetName(value);
        }

        protected string GetValueOfAttribute(bool? value, NilReason? nilreason = default(NilReason?))
        {
            // Example: false gives NIE and true gives TAK, whatever nil reason is passed.
            return value == null && nilreason == null ? "" : value == null ? nilreason.ToString() : value.Value == false ? "NIE" : "TAK";
        }

        protected string GetValueOfAttribute(string value, NilReason? nilreason = default(NilReason?))
        {
            return value == null && nilreason == null ? "" : value == null ? nilreason.ToString() : string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// If point or its Pos is null, both operands become null and concatenate as empty, so the
        /// result is a lone tab and the column count does not change.
        /// </summary>
        protected string GetCoordinates(Point point)
        {
            return point?.Pos?.X.ToString() + "\t" + point?.Pos?.Y.ToString();
        }
    }

    class CSVAdres : AbstractCSVGenerator
    {
        public override List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false)
        {
            var ReturnList = new List<string>();
            EGB_Adres adres = featureMember as EGB_Adres;
            if (adres != null)
            {
                // NrLokalu is appended after a backslash only when it is non-empty, so a null
                // NrLokalu adds nothing even when its nil reason is included. Example:
                // NumerPorzadkowy 5 and NrLokalu 3 give a second field of 5\3. Gmina, Wojewodztwo
                // and Kraj are passed without a nil reason, so a null among them gives an empty
                // field.
                ReturnList.Add(this.GetValueOfAttribute(adres.Ulica, includeNilreason ? adres.Ulica_nilReason : null) +
                    "\t" +
                this.GetValueOfAttribute(adres.NumerPorzadkowy, includeNilreason ? adres.NumerPorzadkowy_nilReason : null) +
                (string.IsNullOrEmpty(adres.NrLokalu) ?
                    "" :
                    "\\" + this.GetValueOfAttribute(adres.NrLokalu, includeNilreason ? adres.NrLokalu_nilReason : null)) +
                "\t" +
                this.GetValueOfAttribute(adres.Miejscowosc, includeNilreason ? adres.Miejscowosc_nilReason : null) +
                "\t" +
                this.GetValueOfAttribute(adres.KodPocztowy, includeNilreason ? adres.KodPocztowy_nilReason : null) +
                "\t" +
                this.GetValueOfAttribute(adres.Gmina) +
                "\t" +
                this.GetValueOfAttribute(adres.Wojewodztwo) +
                "\t" +
                this.GetValueOfAttribute(adres.Kraj));
            }
            return ReturnList;
        }

        public override string HeaderLine => "ulica\tnumerPorzadkowy\\numerLokalu\tmiejscowosc\tkodPocztowy\tgmina\twojewodztwo\tkraj";
    }
}
