/*
 * Wraps an EGB_ArkuszEwidencyjny as a RejFeatureMember and shows its identifier, its obręb and the
 * identifiers of its boundary points as text columns. The shared columns come from the base class
 * through FeatureMember.
 */
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML.Geometry;
using ModelJakosci;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ExControls;

namespace GMLRejestrGruntow {
    [DisplayName("Arkusz ewidencyjny")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_ArkuszEwidencyjny : RejFeatureMember, IGeom {
        public EGB_ArkuszEwidencyjny eGB_ArkuszEwidencyjny;

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember { get => eGB_ArkuszEwidencyjny; }

        /// <summary>
        /// Labels the sheet by IdArkusza, the same value shown in the Identyfikator column.
        /// </summary>
        [Browsable(false)]
        public string Label { get => IdArkusza; }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Identyfikator arkusza ewidencyjnego (NRP)")]
        [ColumnWidth(150)]
        public string IdArkusza { get => eGB_ArkuszEwidencyjny?.IdArkusza; }
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Relacje")]
        [DisplayName("Lokalizacja arkusza")]
        [Description("Obręb ewidencyjny")]
        [ColumnWidth(150)]
        public string LokalizacjaArkusza { get => ((RejEGB_ObrebEwidencyjny)eGB_ArkuszEwidencyjny?.LokalizacjaArkusza)?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Relacje")]
        [DisplayName("Punkty granicy")]
        [Description("Punkty granicy arkusza ewidencyjnego")]
        [ColumnWidth(200)]
        public string PunktGranicyArkusza
        {
            get
            {
                List<string> ret = new List<string>();
                // Comparing with the nullable Count() ends the loop at once when the list is null,
                // giving an empty string. Null entries keep their place as empty items, so points
                // A, null, B give "A; ; B".
                for (int i = 0; i < eGB_ArkuszEwidencyjny.PunktGranicyArkusza?.Count(); i++)
                {
                    if (eGB_ArkuszEwidencyjny.PunktGranicyArkusza[i] != null)
                        ret.Add(eGB_ArkuszEwidencyjny.PunktGranicyArkusza[i].IdPunktu);
                    else
                        ret.Add(string.Empty);
                }

                return string.Join("; ", ret);
            }
        }

        public static explicit operator RejEGB_ArkuszEwidencyjny(EGB_ArkuszEwidencyjny eGB_ArkuszEwidencyjny)
        {
            if (eGB_ArkuszEwidencyjny == null)
                return null;

            return new RejEGB_ArkuszEwidencyjny(eGB_ArkuszEwidencyjny);
        }

        public RejEGB_ArkuszEwidencyjny(EGB_ArkuszEwidencyjny eGB_ArkuszEwidencyjny)
        {
            this.eGB_ArkuszEwidencyjny = eGB_ArkuszEwidencyjny;
        }

        /// <summary>
        /// Delegates straight to the wrapped object, so unlike the properties above it needs a
        /// non-null feature.
        /// </summary>
        public override string ToString() => eGB_ArkuszEwidencyjny.ToString();
    }
}
