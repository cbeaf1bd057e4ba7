/*
 * Wraps an EGB_OperatTechniczny so its creator, description, dates and register identifier show as
 * text columns, with dates formatted as yyyy-MM-dd. For the acceptance date and the register
 * identifier, the value is shown when present; otherwise the text of the matching nilReason is
 * shown, so an empty field can still carry its reason. RejEGB_Zmiana uses the explicit conversion
 * here to turn each technical report of a change into display text.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;

using System.ComponentModel;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// The class is grouped under the "Podstawa prawna" category, and each property's DisplayIndex,
    /// running from 11 to 15, sets its column order.
    /// </summary>
    [DisplayName("Operat techniczny")]
    [Category("Podstawa prawna")]
    public class RejEGB_OperatTechniczny : RejFeatureMember
    {
        /// <summary>
        /// Obiekt główny
        /// </summary>
        public EGB_OperatTechniczny eGB_OperatTechniczny;

        /// <summary>
        /// Obiekt główny
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_OperatTechniczny;

        /// <summary>
        /// Nazwa twórcy dokumentów operatu.
        /// NSR
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa twórcy")]
        [Description("Nazwa twórcy dokumentów operatu (NSR)")]
        [ColumnWidth(500)]
        public string NazwaTworcy => eGB_OperatTechniczny?.NazwaTworcy;

        /// <summary>
        /// Opis zawartości operatu technicznego.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Opis operatu")]
        [Description("Opis zawartości operatu")]
        [ColumnWidth(300)]
        public string OpisOperatu => eGB_OperatTechniczny?.OpisOperatu;

        /// <summary>
        /// Data sporządzenia operatu technicznego.
        /// DSO
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Data sporządzenia")]
        [Description("Data sporządzenia operatu (DSO)")]
        [ColumnWidth(80)]
        public string DataSporzadzenia => eGB_OperatTechniczny?.DataSporzadzenia?.ToString("yyyy-MM-dd");

        /// <summary>
        /// Data przyjęcia operatu do PZGiK.
        /// DPO
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Data przyjęcia do PZGIK")]
        [Description("Data przyjęcia operatu do PZGiK (DPO)")]
        [ColumnWidth(80)]
        public string DataPrzyjeciaDoPZGIK => eGB_OperatTechniczny?.DataPrzyjeciaDoPZGIK != null ? eGB_OperatTechniczny?.DataPrzyjeciaDoPZGIK?.ToString("yyyy-MM-dd") : eGB_OperatTechniczny?.DataPrzyjeciaDoPZGIK_nilReason?.ToString();

        /// <summary>
        /// Identyfikator operatu wg. ewidencji materiałów PZGiK.
        /// IDO
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Numer PZGIK")]
        [Description("Identyfikator operatu wg. ewidencji materiałów PZGiK (IDO)")]
        [ColumnWidth(100)]
        public string IdentyfikatorOperatuWgPZGIK => eGB_OperatTechniczny?.IdentyfikatorOperatuWgPZGIK != null ? eGB_OperatTechniczny?.IdentyfikatorOperatuWgPZGIK?.ToString() : eGB_OperatTechniczny?.IdentyfikatorOperatuWgPZGIK_nilReason?.ToString();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RejEGB_OperatTechniczny(EGB_OperatTechniczny eGB_OperatTechniczny)
        {
            // Stores the reference without a null check; the explicit conversion below is the path
            // that handles a null source.
            this.eGB_OperatTechniczny = eGB_OperatTechniczny;
        }

        /// <summary>
        /// Konstruktor konwertujący
        /// </summary>
        public static explicit operator RejEGB_OperatTechniczny(EGB_OperatTechniczny eGB_OperatTechniczny)
        {
            // Null in gives null out. This lets the ConvertAll in RejEGB_Zmiana map a null list
            // entry to null, which string.Join then writes as an empty item.
            if (eGB_OperatTechniczny is null)
            {
                return null;
            }

            return new RejEGB_OperatTechniczny(eGB_OperatTechniczny);
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Delegates to the wrapped object's own text, which is what appears for each report in
            // the Operat column of a change.
            return eGB_OperatTechniczny.ToString();
        }
    }
}
