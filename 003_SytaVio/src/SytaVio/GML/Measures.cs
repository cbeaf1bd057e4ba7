using System.Collections.Generic;
using System.Xml;

namespace SytaVio
{
    /// <summary>
    /// Unit of measure; the dictionary value is the unit attribute's text.
    /// </summary>
    public enum UOM
    {
        [Enum(nameof(g), nameof(g))] g,
        [Enum(nameof(ha), nameof(ha))] ha,
        [Enum(nameof(m), nameof(m))] m,
        [Enum(nameof(m2), nameof(m2))] m2,
        [Enum(nameof(HA), nameof(HA))] HA,
        [Enum(nameof(M2), nameof(M2))] M2,
        [Enum(nameof(MetrKwadratowy), nameof(MetrKwadratowy))] MetrKwadratowy,
        [Enum(nameof(Item1), nameof(Item1))] Item1
    }

    /// <summary>
    /// How a measured value is written: the number of its decimal places, or how it was found.
    /// </summary>
    public enum Precyzja
    {
        [Enum(nameof(calkowita), nameof(calkowita))] calkowita,
        [Enum(nameof(dwaMiejscaPoPrzecinku), nameof(dwaMiejscaPoPrzecinku))] dwaMiejscaPoPrzecinku,
        [Enum(nameof(czteryMiejscaPoPrzecinku), nameof(czteryMiejscaPoPrzecinku))] czteryMiejscaPoPrzecinku,
        [Enum(nameof(Dziesiec), nameof(Dziesiec))] Dziesiec,
        [Enum(nameof(szacowany), nameof(szacowany))] szacowany,
        [Enum(nameof(Istnieje), nameof(Istnieje))] Istnieje,
        [Enum(nameof(BrakDanych), nameof(BrakDanych))] BrakDanych,
        [Enum(nameof(gt10_tys_m2), nameof(gt10_tys_m2))] gt10_tys_m2,
        [Enum(nameof(P2), nameof(P2))] P2,
        [Enum(nameof(Dokladnosc1), nameof(Dokladnosc1))] Dokladnosc1,
        [Enum(nameof(Dokladnosc_002), nameof(Dokladnosc_002))] Dokladnosc_002
    }

    /// <summary>
    /// A GML measure: a number with its unit attribute. The precision is taken from the number
    /// of decimal places written.
    /// </summary>
    public abstract class MeasureType
    {
        public double? Value { get; set; }

        public UOM? Uom { get; set; }

        public Precyzja? Precyzja { get; set; }

        protected MeasureType(double? value, UOM? uom, Precyzja? precyzja)
        {
            Value = value;
            Uom = uom;
            Precyzja = precyzja;
        }

        protected MeasureType(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            Value = xmlElement.GetDoubleFromXml(ref nilReason, ref bledy);
            if (Value == null)
                return;
            string uom = xmlElement.GetAttributeFromXml(Schema.StringTable.CachedString30(), ref bledy);
            string name = uom == null ? null : Dictionaries.GetNameByAttributeValue(typeof(UOM), uom);
            if (name != null)
                Uom = (UOM)System.Enum.Parse(typeof(UOM), name);
            string text = xmlElement.InnerText.Trim();
            int separator = text.IndexOfAny(new[] { '.', ',' });
            switch (separator < 0 ? 0 : text.Length - separator - 1)
            {
                case 0: Precyzja = SytaVio.Precyzja.calkowita; break;
                case 2: Precyzja = SytaVio.Precyzja.dwaMiejscaPoPrzecinku; break;
                case 4: Precyzja = SytaVio.Precyzja.czteryMiejscaPoPrzecinku; break;
            }
        }

        /// <summary>
        /// Reading reports a missing value or unit, so nothing is added here.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            return new List<Blad>();
        }

        /// <summary>
        /// Appends the measure to parent as the element name, with its unit attribute.
        /// </summary>
        public XmlElement ToXml(XmlElement parent, string name, bool migrateMode = false)
        {
            return parent.AppendXmlElement(name, this, migrateMode: migrateMode);
        }

        /// <summary>
        /// The value with as many decimal places as its precision.
        /// </summary>
        public override string ToString()
        {
            switch (Precyzja)
            {
                case SytaVio.Precyzja.calkowita: return Value?.ToString("0") ?? string.Empty;
                case SytaVio.Precyzja.dwaMiejscaPoPrzecinku: return Value?.ToString("0.00") ?? string.Empty;
                case SytaVio.Precyzja.czteryMiejscaPoPrzecinku: return Value?.ToString("0.0000") ?? string.Empty;
                default: return Value?.ToString() ?? string.Empty;
            }
        }
    }

    public class Area : MeasureType
    {
        public Area(double? value, UOM? uom = null, Precyzja? precyzja = null) : base(value, uom, precyzja)
        {
        }

        public Area(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy)
        {
        }
    }

    public class Distance : MeasureType
    {
        public Distance(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy)
        {
        }
    }

    public class Angle : MeasureType
    {
        public Angle(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy)
        {
        }
    }

    public class Radius : MeasureType
    {
        public Radius(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy)
        {
        }
    }
}
