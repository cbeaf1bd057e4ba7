/*
 * Wraps an EGB_Zmiana so its number, dates, description, and the documents and technical reports
 * behind it show as text columns. It overrides two base properties:
 * PodstawaPrawnaUtworzeniaWersjiObiektu returns the change number, and OperatTechniczny lists the
 * reports. Both list columns join their items with "; ", so two reports whose texts are A and B
 * give "A; B". Documents use each item's own text. Reports go through the explicit conversion to
 * RejEGB_OperatTechniczny and take that wrapper's text. The acceptance date keeps the time of day
 * as yyyy-MM-dd HH:mm:ss, while the filing date shows only yyyy-MM-dd.
 */
using System.Linq;

using ExControls;
using SytaVio;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;

using System.ComponentModel;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// Sits in the "Podstawa prawna" category, the same as RejEGB_OperatTechniczny, whose wrapper
    /// supplies the text of each report in the Operat column.
    /// </summary>
    [DisplayName("Zmiana")]
    [Category("Podstawa prawna")]
    public class RejEGB_Zmiana : RejFeatureMember
    {
        /// <summary>
        /// Obiekt główny
        /// </summary>
        public EGB_Zmiana eGB_Zmiana;

        /// <summary>
        /// Obiekt główny
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_Zmiana;

        /// <summary>
        /// Numer zmiany.
        /// NRZ
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Nr zmiany")]
        [Description("Numer zmiany (NRZ)")]
        [ColumnWidth(150)]
        public override string PodstawaPrawnaUtworzeniaWersjiObiektu => eGB_Zmiana?.NrZmiany;

        /// <summary>
        /// Data przyjęcia zgłoszenia zmiany.
        /// DZZ
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Data przyjęcia zgłoszenia zmiany")]
        [Description("Data przyjęcia zgłoszenia zmiany (DZZ)")]
        [ColumnWidth(80)]
        public string DataPrzyjeciaZgloszeniaZmiany => eGB_Zmiana?.DataPrzyjeciaZgloszeniaZmiany?.ToString("yyyy-MM-dd");

        /// <summary>
        /// Data akceptacji zmiany.
        /// DTA
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Data akceptacji zmiany")]
        [Description("Data i czas akceptacji zmiany (DTA)")]
        [ColumnWidth(150)]
        public string DataAkceptacjiZmiany => eGB_Zmiana?.DataAkceptacjiZmiany?.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Dokument będący podstawą zmiany
        /// DOK
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Relacje")]
        [DisplayName("Dokument")]
        [Description("Dokument będący podstawą zmiany.")]
        [ColumnWidth(200)]
        public string Dokument1 => string.Join("; ", eGB_Zmiana?.Dokument1?.ConvertAll(x => x.ToString()));

        /// <summary>
        /// Operat techniczny będący podstawą zmiany.
        /// OPE
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Relacje")]
        [DisplayName("Operat")]
        [Description("Operat techniczny będący podstawą zmiany.")]
        [ColumnWidth(150)]
        public override string OperatTechniczny => string.Join("; ", eGB_Zmiana?.OperatTechniczny?.ConvertAll(x => ((RejEGB_OperatTechniczny)x)?.ToString()));

        /// <summary>
        /// Opis zmiany.
        /// STZ
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Opis zmiany")]
        [Description("Opis zmiany (STZ)")]
        [ColumnWidth(500)]
        public string OpisZmiany => eGB_Zmiana?.OpisZmiany;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RejEGB_Zmiana(EGB_Zmiana eGB_Zmiana)
        {
            // Stores the reference as given; the explicit conversion below is the null-aware way
            // to build a wrapper.
            this.eGB_Zmiana = eGB_Zmiana;
        }

        /// <summary>
        /// Konstruktor konwertujący
        /// </summary>
        public static explicit operator RejEGB_Zmiana(EGB_Zmiana eGB_Zmiana)
        {
            // Null in gives null out, so a null change converts to no wrapper at all.
            if (eGB_Zmiana is null)
            {
                return null;
            }

            return new RejEGB_Zmiana(eGB_Zmiana);
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Delegates to the wrapped change's own text.
            return eGB_Zmiana.ToString();
        }
    }
}
