/*
 * Abstract base for the feature wrappers: each subclass supplies FeatureMember, and every shared
 * column is derived from it on each read, with no state of its own. Optional data is found by
 * casting the feature to IGeom, EGB_OgolnyObiekt or the versioning interfaces, and a feature
 * lacking one gets a null cell. ToString and CompareTo use the feature's own text, so lists of
 * wrappers sort by what they display.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.ComponentModel;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using ExControls;
using System.Linq;

namespace GMLRejestrGruntow
{
    [DisplayName("Feature member")]
    [Category("Feature member")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class RejFeatureMember : IComparable
    {
        /// <summary>
        /// Subclasses return their wrapped object; it may be null, and the members below check for
        /// that.
        /// </summary>
        public abstract FeatureMember FeatureMember { get; }

        [Browsable(false)]
        public GeometryCollection Geom => (FeatureMember as IGeom)?.Geom;

        /// <summary>
        /// Display indexes 251 to 255 place these shared columns after the 11 to 22 used by
        /// subclass attributes.
        /// </summary>
        [Browsable(true)]
        [VisibleAttribute(false)]
        [DisplayIndex(251)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa obiektu")]
        [Description("Nazwa klasu obiektów")]
        [ColumnWidth(250)]
        public string Nazwa => (FeatureMember is null) ? null : Dictionaries.GetAlias((Prezentacja.KlasaObiektu)Enum.Parse(typeof(Prezentacja.KlasaObiektu), FeatureMember.GetType().Name));

        [Browsable(true)]
        [DisplayIndex(252)]
        [Category("Atrybuty")]
        [DisplayName("Id IIP")]
        [Description("Identyfikator lokalny IIP")]
        [ColumnWidth(230)]
        public string LokalnyId => ((FeatureMember as IObiektWersjonowany)as IReferencyjnyObiektPrzestrzenny)?.IdIIP?.LokalnyId;
        [Browsable(true)]
        [DisplayIndex(253)]
        [Category("Relacje")]
        [DisplayName("Nr zmiany")]
        [Description("Podstawa prawna utworzenia wersji obiektu")]
        [ColumnWidth(150)]
        public virtual string PodstawaPrawnaUtworzeniaWersjiObiektu => ((RejEGB_Zmiana)(FeatureMember as EGB_OgolnyObiekt)?.PodstawaPrawnaUtworzeniaWersjiObiektu)?.ToString();
        [Browsable(true)]
        [DisplayIndex(254)]
        [Category("Atrybuty")]
        [DisplayName("Operat")]
        [Description("Informacja o operacie")]
        [ColumnWidth(100)]
        public virtual string OperatTechniczny
        {
            get
            {
                EGB_OgolnyObiekt obiekt = FeatureMember as EGB_OgolnyObiekt;
                if (obiekt?.PodstawaPrawnaUtworzeniaWersjiObiektu == null)
                    return null;

                // The text of each operat is joined with ";" and no space.
                return string.Join<EGB_OperatTechniczny>(";", obiekt.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny);
            }
        }
        [Browsable(true)]
        [DisplayIndex(255)]
        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria obiektu")]
        [ColumnWidth(250)]
        public string Geometria => ((FeatureMember as IGeom)?.Geom)?.ToString();

        /// <summary>
        /// Orders wrappers by their display text with culture-sensitive string.Compare, so two
        /// wrappers with the same text compare equal.
        /// </summary>
        public virtual int CompareTo(object o) => string.Compare(ToString(), o.ToString());
        public override string ToString() => (FeatureMember is null) ? string.Empty : FeatureMember.ToString();
    }
}
