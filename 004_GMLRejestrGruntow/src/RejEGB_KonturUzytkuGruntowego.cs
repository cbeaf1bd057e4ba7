/*
 * Wraps an EGB_KonturUzytkuGruntowego record for display as named, ordered, sized columns. Its
 * properties read the wrapped record on each call, translating the OFU code through
 * SytaVio.Dictionaries and formatting the identifier and precinct. The explicit conversion or
 * constructor makes the wrapper, and FeatureMember exposes the same record to code typed against
 * RejFeatureMember.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Kontur użytku gruntowego")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_KonturUzytkuGruntowego : RejFeatureMember, SytaVio.GML.Geometry.IGeom
    {
        /// <summary>
        /// The wrapped record is public and read by every property on each call, so nothing is
        /// cached.
        /// </summary>
        public EGB_KonturUzytkuGruntowego eGB_KonturUzytkuGruntowego;

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember { get { return eGB_KonturUzytkuGruntowego; } }

        #region Browsables

        /// <summary>
        /// The caption is only the translated OFU, so it is null when the record has no OFU code.
        /// </summary>
        [Browsable(false)]
        public string Label
        {
            get
            {
                return Ofu;
            }
        }       

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Id użytku")]
        [ColumnWidth(150)]
        public string IdUzytku { get { return eGB_KonturUzytkuGruntowego?.IdUzytku; } }


        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer użytku")]
        [ColumnWidth(80)]
        public string NumerUzytku
        {
            get
            {
                // Drops everything up to and including the first two dots, so "A.B.7" gives "7".
                // If an identifier has fewer dots, IndexOf returns -1 and the whole string is
                // kept. A null identifier gives an empty string.
                string value = eGB_KonturUzytkuGruntowego?.IdUzytku;
                if (value == null) return string.Empty;
                int index = value.IndexOf(".");
                value = value.Substring(index + 1, value.Length - index - 1);

                index = value.IndexOf(".");
                value = value.Substring(index + 1, value.Length - index - 1);
                return value;
            }
        }

        /// <summary>
        /// Null when no OFU code is set, otherwise the code's text from SytaVio.Dictionaries.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("OFU")]
        [Description("OFU")]
        [ColumnWidth(50)]
        public string Ofu { get { return eGB_KonturUzytkuGruntowego.Ofu == null ? null : SytaVio.Dictionaries.GetValue(eGB_KonturUzytkuGruntowego?.Ofu); } }



        /// <summary>
        /// Converts the referenced precinct to the RejEGB_ObrebEwidencyjny wrapper and shows that
        /// wrapper's ToString text.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Obręb")]
        [Description("Obręb ewidencyjny")]
        [ColumnWidth(150)]
        public string LokalizacjaUzytku { get { return ((RejEGB_ObrebEwidencyjny)eGB_KonturUzytkuGruntowego?.LokalizacjaUzytku)?.ToString(); } }

        #endregion


        /// <summary>
        /// A null record gives a null wrapper rather than a wrapper around null; otherwise it calls
        /// the constructor.
        /// </summary>
        public static explicit operator RejEGB_KonturUzytkuGruntowego(EGB_KonturUzytkuGruntowego eGB_KonturUzytkuGruntowego) { if (eGB_KonturUzytkuGruntowego == null) return null; else return new RejEGB_KonturUzytkuGruntowego(eGB_KonturUzytkuGruntowego); }

        public RejEGB_KonturUzytkuGruntowego(EGB_KonturUzytkuGruntowego eGB_KonturUzytkuGruntowego)
        {
            this.eGB_KonturUzytkuGruntowego = eGB_KonturUzytkuGruntowego;
        }

        /// <summary>
        /// The text form is the short number from NumerUzytku, or an empty string when no record is
        /// wrapped.
        /// </summary>
        public override string ToString()
        {
            if (eGB_KonturUzytkuGruntowego != null) return NumerUzytku;
            return string.Empty;
        }
    }
}
