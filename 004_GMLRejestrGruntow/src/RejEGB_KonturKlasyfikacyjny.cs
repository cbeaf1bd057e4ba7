/*
 * Wraps an EGB_KonturKlasyfikacyjny record so it can appear as a row of named, ordered, sized
 * columns in the ExControls views. Each visible property reads the wrapped record at the moment it
 * is asked. Coded values are turned into text through SytaVio.Dictionaries, and the identifier,
 * soil type and precinct are formatted for display; nothing is cached. A wrapper is made by the
 * explicit conversion or the constructor. FeatureMember hands the same record back to code typed
 * against RejFeatureMember, and Label and ToString give the short caption and number.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Kontur klasyfikacyjny")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_KonturKlasyfikacyjny : RejFeatureMember, SytaVio.GML.Geometry.IGeom
    {
        /// <summary>
        /// The wrapped record is public so callers can reach it directly. Every property below
        /// reads it on each call, so changes to the record show on the next read.
        /// </summary>
        public EGB_KonturKlasyfikacyjny eGB_KonturKlasyfikacyjny;

        /// <summary>
        /// Hidden from the grid; it returns the wrapped record itself as the base-class feature
        /// member.
        /// </summary>
        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember { get { return eGB_KonturKlasyfikacyjny; } }

        #region Browsables

        /// <summary>
        /// Joins the translated OZU and OZK with a slash. OZU text "A" and OZK text "B" give "A/B",
        /// only OZU gives "A", only OZK gives "/B", and neither gives an empty string.
        /// </summary>
        [Browsable(false)]
        public string Label
        {
            get
            {
                string label = "";
                if (Ozu != null) label += Ozu;
                if (Ozk != null) label = label + "/" + Ozk;
                return label;
            }
        }

        /// <summary>
        /// The raw identifier, null when no record is wrapped; NumerKonturu derives the shorter
        /// number from it.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Id konturu")]
        [ColumnWidth(150)]
        public string IdKonturu { get { return eGB_KonturKlasyfikacyjny?.IdKonturu; } }


        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer konturu")]
        [ColumnWidth(80)]
        public string NumerKonturu
        {
            get
            {
                // Drops everything up to and including the first two dots, so an identifier
                // "A.B.12" gives "12". If an identifier has fewer dots, IndexOf returns -1 and the
                // whole remaining string is kept. A null identifier gives an empty string.
                string value = eGB_KonturKlasyfikacyjny?.IdKonturu;
                if (value == null) return string.Empty;
                int index = value.IndexOf(".");
                value = value.Substring(index + 1, value.Length - index - 1);

                index = value.IndexOf(".");
                value = value.Substring(index + 1, value.Length - index - 1);
                return value;
            }
        }

        /// <summary>
        /// Null when the record has no OZU code, otherwise the code's text from
        /// SytaVio.Dictionaries; Label relies on that null to leave the part out.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("OZU")]
        [Description("OZU")]
        [ColumnWidth(50)]
        public string Ozu { get { return eGB_KonturKlasyfikacyjny.Ozu == null ? null : SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.Ozu); } }

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("OZK")]
        [Description("OZK")]
        [ColumnWidth(50)]
        public string Ozk { get { return eGB_KonturKlasyfikacyjny.Ozk == null ? null : SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.Ozk); } }

        /// <summary>
        /// Appends, with no separator, the dictionary text of each soil-type field that is set, in
        /// the order of the checks below. The result is an empty string when there is no record, no
        /// soil-type object or no field set.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Typ gleby")]
        [Description("Oznaczenie typu gleby")]
        [ColumnWidth(100)]
        public string OznaczenieTypuGleby
        {
            get
            {
                string oznaczenie = "";
                if (eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby != null)
                {
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyLesneNaTerGor) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyLesneNaTerGor);
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyLesneNaTerNizIWyz) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyLesneNaTerNizIWyz);
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyOrneNaTerGor) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyOrneNaTerGor);
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyOrneNaTerNizIWyz) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.GruntyOrneNaTerNizIWyz);
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.LakiIPsNaTerGor) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.LakiIPsNaTerGor);
                    if ((eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.LakiIPsNaTerNizIWyz) != null)
                        oznaczenie += SytaVio.Dictionaries.GetValue(eGB_KonturKlasyfikacyjny?.OznaczenieTypuGleby?.LakiIPsNaTerNizIWyz);
                }
                return oznaczenie;
            }
        }


        /// <summary>
        /// Converts the referenced precinct to the RejEGB_ObrebEwidencyjny wrapper and shows that
        /// wrapper's ToString text.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Obręb")]
        [Description("Obręb ewidencyjny")]
        [ColumnWidth(150)]
        public string LokalizacjaKonturu { get { return ((RejEGB_ObrebEwidencyjny)eGB_KonturKlasyfikacyjny?.LokalizacjaKonturu)?.ToString(); } }

        #endregion


        /// <summary>
        /// A null record gives a null wrapper instead of a wrapper around null, so results of
        /// lookups can be cast directly; otherwise it calls the constructor.
        /// </summary>
        public static explicit operator RejEGB_KonturKlasyfikacyjny(EGB_KonturKlasyfikacyjny eGB_KonturKlasyfikacyjny) { if (eGB_KonturKlasyfikacyjny == null) return null; else return new RejEGB_KonturKlasyfikacyjny(eGB_KonturKlasyfikacyjny); }

        public RejEGB_KonturKlasyfikacyjny(EGB_KonturKlasyfikacyjny eGB_KonturKlasyfikacyjny)
        {
            this.eGB_KonturKlasyfikacyjny = eGB_KonturKlasyfikacyjny;
        }

        /// <summary>
        /// The text form is the short contour number from NumerKonturu, or an empty string when no
        /// record is wrapped.
        /// </summary>
        public override string ToString()
        {
            if (eGB_KonturKlasyfikacyjny != null) return NumerKonturu;
            return string.Empty;
        }
    }
}
