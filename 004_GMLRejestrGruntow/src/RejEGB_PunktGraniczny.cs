/*
 * Wraps one EGB_PunktGraniczny record as a RejFeatureMember and IGeom, so that its attributes can
 * be shown as text columns in property grids and tables. Each property reads the single wrapped
 * reference on demand and nothing is cached, so a change to the record appears on the next read.
 * Coded attributes are translated through Dictionaries.GetValue. An absent value is replaced by
 * the text of its matching nil reason. The explicit cast accepts null, while the constructor
 * stores whatever it is given.
 */
using ExControls;
using SytaVio;
using SytaVio.GML.Geometry;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Punkt graniczny")]
    [Category("Punkt graniczny")]
    public class RejEGB_PunktGraniczny : RejFeatureMember, SytaVio.GML.Geometry.IGeom
    {
        /// <summary>
        /// This is the only state. Every property below reads it, and FeatureMember hands the same
        /// object to RejFeatureMember callers.
        /// </summary>
        public SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny eGB_PunktGraniczny;

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember
        {
            get { return eGB_PunktGraniczny; }
        }

        /// <summary>
        /// The IGeom label returns Numer, so it follows the same shortening rules.
        /// </summary>
        [Browsable(false)]
        public string Label { get { return Numer; } }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer punktu granicznego")]
        [ColumnWidth(50)]
        public string Numer
        {
            get
            {
                // Numer needs both a non-null record and a non-null IdPunktu, because it calls
                // IndexOf directly.
                string id = eGB_PunktGraniczny.IdPunktu;
                // Three identical cut steps drop everything up to and including each of the first
                // three dots, so "a.b.c.d" becomes "b.c.d", then "c.d", then "d". When no dot
                // remains, IndexOf returns -1 and Substring(0, Length) keeps the whole string, so
                // "a.b" ends as "b".
                var idx = id.IndexOf(".");
                id = id.Substring(idx + 1, id.Length - idx - 1);
                idx = id.IndexOf(".");
                id = id.Substring(idx + 1, id.Length - idx - 1);
                idx = id.IndexOf(".");
                id = id.Substring(idx + 1, id.Length - idx - 1);
                return id;
            }
        }

        [Browsable(true)]
        [DisplayIndex(51)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Identyfikator punktu granicznego (NRP)")]
        [ColumnWidth(200)]
        public string IdPunktu => eGB_PunktGraniczny?.IdPunktu;

        /// <summary>
        /// X and Y give an empty string when the record or its geometry is missing.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(52)]
        [Category("Atrybuty")]
        [DisplayName("X")]
        [Description("Współrzędna x")]
        [ColumnWidth(80)]
        public string X => eGB_PunktGraniczny?.Geometria?.X.ToString()??"";

        [Browsable(true)]
        [DisplayIndex(53)]
        [Category("Atrybuty")]
        [DisplayName("Y")]
        [Description("Współrzędna y")]
        [ColumnWidth(80)]
        public string Y => eGB_PunktGraniczny?.Geometria?.Y.ToString()??"";

        /// <summary>
        /// When the text is null, the nil reason's text is shown instead. The whole result is null
        /// only when the record itself is missing.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(54)]
        [Category("Atrybuty")]
        [DisplayName("Oznaczenie w materiale źródłowym")]
        [Description("Oznaczenie punktu granicznego w materiale źródłowym")]
        [ColumnWidth(150)]
        public string OznWMaterialeZrodlowym => eGB_PunktGraniczny?.OznWMaterialeZrodlowym??eGB_PunktGraniczny?.OznWMaterialeZrodlowym_nilReason.ToString();

        /// <summary>
        /// A present code is translated through Dictionaries.GetValue, and an absent one shows its
        /// nil reason instead. The next two code properties follow the same pattern.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(55)]
        [Category("Atrybuty")]
        [DisplayName("Źródło danych")]
        [Description("Źródło danych o położeniu punktu granicznego")]
        [ColumnWidth(60)]
        public string ZrodloDanychZRD => eGB_PunktGraniczny?.ZrodloDanychZRD!=null
            ?Dictionaries.GetValue(eGB_PunktGraniczny?.ZrodloDanychZRD)
            :eGB_PunktGraniczny?.ZrodloDanychZRD_nilReason.ToString();

        [Browsable(true)]
        [DisplayIndex(56)]
        [Category("Atrybuty")]
        [DisplayName("Błąd położenia")]
        [Description("Błąd średni położenia punktu granicznego względem osnowy geodezyjnej 1 klasy")]
        [ColumnWidth(60)]
        public string BladPolozeniaWzgledemOsnowy => eGB_PunktGraniczny?.BladPolozeniaWzgledemOsnowy!=null
            ?Dictionaries.GetValue(eGB_PunktGraniczny?.BladPolozeniaWzgledemOsnowy)
            :eGB_PunktGraniczny?.BladPolozeniaWzgledemOsnowy_nilReason.ToString();

        [Browsable(true)]
        [DisplayIndex(57)]
        [Category("Atrybuty")]
        [DisplayName("Stabilizacja")]
        [Description("Kod stabilizacji punktu granicznego")]
        [ColumnWidth(60)]
        public string KodStabilizacji => eGB_PunktGraniczny?.KodStabilizacji!=null
            ?Dictionaries.GetValue(eGB_PunktGraniczny?.KodStabilizacji)
            :eGB_PunktGraniczny?.KodStabilizacji_nilReason.ToString();

        [Browsable(true)]
        [DisplayIndex(58)]
        [Category("Atrybuty")]
        [DisplayName("Rząd granicy")]
        [Description("Kod rzędu granicy.")]
        [ColumnWidth(60)]
        public string KodRzeduGranicy => eGB_PunktGraniczny?.KodRzeduGranicy!=null
            ?Dictionaries.GetValue( eGB_PunktGraniczny?.KodRzeduGranicy)
            :eGB_PunktGraniczny?.KodRzeduGranicy_nilReason.ToString();

        /// <summary>
        /// A missing record or an unset flag counts as "Nie".
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(59)]
        [Category("Atrybuty")]
        [DisplayName("Granica sporna")]
        [Description("Informacja czy punkt należy do spornej granicy działki ewidencyjnej")]
        [ColumnWidth(60)]
        public string CzyPunktNalezyDoSpornejGranicy => ((eGB_PunktGraniczny?.CzyPunktNalezyDoSpornejGranicy ?? false)
            ?"Tak"
            :"Nie");

        [Browsable(true)]
        [DisplayIndex(60)]
        [Category("Atrybuty")]
        [DisplayName("Dodatkowe informacje")]
        [Description("Dodatkowe informacje o punkcie granicznym")]
        [ColumnWidth(300)]
        public string DodatkoweInformacje => eGB_PunktGraniczny?.DodatkoweInformacje;

        /// <summary>
        /// Maps null to null instead of building a wrapper around nothing.
        /// </summary>
        public static explicit operator RejEGB_PunktGraniczny(SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny eGB_PunktGraniczny)
        {
            if (eGB_PunktGraniczny == null) return null;
            else return new RejEGB_PunktGraniczny(eGB_PunktGraniczny);
        }
        public RejEGB_PunktGraniczny(SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny eGB_PunktGraniczny)
        {
            this.eGB_PunktGraniczny = eGB_PunktGraniczny;
        }

        public override string ToString()
        {
            // This guard lets a wrapper without a record print as empty instead of failing inside
            // Numer.
            if (eGB_PunktGraniczny != null)
                return Numer;
            else return string.Empty;
        }
    }
}
