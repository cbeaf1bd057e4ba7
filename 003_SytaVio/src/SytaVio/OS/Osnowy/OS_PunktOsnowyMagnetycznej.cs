using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;
using Schema;

namespace SytaVio.OS.Osnowy
{
    /// <summary>
    /// Klasa służy do opisu Punktów Osnowy Magnetycznej. Jest to forma graficzna, która zawiera informację o polu magnetycznym Ziemi w danym punkcie na powierzchni. Dane te zwracane są w postaci wielkości określających: natężenie pola magnetycznego (H), kąt zboczenia z południka magnetycznego (D), kąt zboczenia z płaszczyzny równoleżnikowej (Z), które są lepiej znane jako: deklinancja magnetyczna, inklinacja magnetyczna. Posiada również informacje o rocznych zmianach rocznych i stałych elementów pola magnetycznego oraz elementach geodezyjnych.
    /// </summary>
    public sealed class OS_PunktOsnowyMagnetycznej : OS_OgolnyPunktOsnowy
    {
        ///// <summary>
        ///// Atrybut zawiera deklinancję magnetyczną (kąt zboczenia z meridianu magnetycznego). Jest to kąt, jaki igła magnetyczna tworzy z meridianem magnetycznym obserwatora. Mierzy się ją od północnej części meridianu magnetycznego w prawo od zera do 360° zgodnie z ruchem wskazówek zegara.
        ///// </summary>
        private Angle deklinacja;

        ///// <summary>
        ///// Atrybut zawiera deklinancję magnetyczną (kąt zboczenia z meridianu magnetycznego). Jest to kąt, jaki igła magnetyczna tworzy z meridianem magnetycznym obserwatora. Mierzy się ją od północnej części meridianu magnetycznego w prawo od zera do 360° zgodnie z ruchem wskazówek zegara. Atrybut opcjonalny.
        ///// </summary>
        private Angle mDekl;

        ///// <summary>
        ///// Atrybut zawiera inklinancję magnetyczną (kąt zboczenia z płaszczyzny równoleżnikowej). Jest to kąt, jaki igła magnetyczna tworzy z płaszczyzną poziomą. Wszystkie dodatnie wartości kąta, oznaczają zanurzenie igły. Wartości ujemne oznaczają wynurzenie igły. Mierzony w płaszczyźnie południka magnetycznego od zera do 90°.
        ///// </summary>
        private Angle inklinacja;

        ///// <summary>
        ///// Atrybut zawiera inklinancję magnetyczną (kąt zboczenia z płaszczyzny równoleżnikowej). Jest to kąt, jaki igła magnetyczna tworzy z płaszczyzną poziomą. Wszystkie dodatnie wartości kąta, oznaczają zanurzenie igły. Wartości ujemne oznaczają wynurzenie igły. Mierzony w płaszczyźnie południka magnetycznego od zera do 90°. Atrybut opcjonalny.
        ///// </summary>
        private Angle mInkl;

        ///// <summary>
        ///// Atrybut reprezentujący graniczną datę ważności deklinacji i inklinacji w formacie rok-miesiąc-dzień GMT (Epoka).
        ///// </summary>
        private DateTime? epoka;

        ///// <summary>
        ///// NatH - obliczone roczne zmiany natężenia poziomego składnika pola magnetycznego (H). Natężenie pola magnetycznego Ziemi jest wektorem charakteryzującym podatność obiektu na przyciąganie przez pole magnetyczne. Natężenie pola magnetycznego wyrażane jest w jednostkach nT tj. nanoteslach.
        ///// </summary>
        private double? natH;

        ///// <summary>
        ///// MH - pomierzone roczne zmiany natężenia poziomego składnika pola magnetycznego (H). Natężenie pola magnetycznego Ziemi jest wektorem charakteryzującym podatność obiektu na przyciąganie przez pole magnetyczne. Natężenie pola magnetycznego wyrażane jest w jednostkach nT tj. nanoteslach. Atrybut opcjonalny.
        ///// </summary>
        private double? mH;

        ///// <summary>
        ///// NatVF - obliczone roczne zmiany natężenia pionowego składnika pola magnetycznego. Opcjonalny.
        ///// </summary>
        private double? natVF;

        ///// <summary>
        ///// MVF - pomierzone roczne zmiany natężenia pionowego składnika pola magnetycznego. Atrybut opcjonalny.
        ///// </summary>
        private double? mVF;

        ///// <summary>
        ///// NatX - obliczona roczna zmiana natężenia północnej składowej (X) pola magnetycznego. Opcjonalny.
        ///// </summary>
        private double? natX;

        ///// <summary>
        ///// MX - pomierzona roczna zmiana natężenia północnej składowej (X) pola magnetycznego. Opcjonalny.
        ///// </summary>
        private double? mX;

        /// <summary>
        /// NatY - obliczona roczna zmiana natężenia wschodniej składowej (Y) pola magnetycznego. Opcjonalny.
        /// </summary>
        private double? natY;

        /// <summary>
        /// MY - pomierzona roczna zmiana natężenia wschodniej składowej (Y) pola magnetycznego. Opcjonalny.
        /// </summary>
        private double? mY;

        /// <summary>
        /// NatZ - obliczona roczna zmiana natężenia pionowej składowej (Z) pola magnetycznego. Opcjonalny.
        /// </summary>
        private double? natZ;

        /// <summary>
        /// MZ - pomierzona roczna zmiana natężenia pionowej składowej (Z) pola magnetycznego. Opcjonalny.
        /// </summary>
        private double? mZ;

        /// <summary>
        /// Atrybut zawiera deklinancję magnetyczną (kąt zboczenia z meridianu magnetycznego). Jest to kąt, jaki igła magnetyczna tworzy z meridianem magnetycznym obserwatora. Mierzy się ją od północnej części meridianu magnetycznego w prawo od zera do 360° zgodnie z ruchem wskazówek zegara.
        /// </summary>
        public Angle Deklinacja { get => deklinacja; set => deklinacja = value; }

        /// <summary>
        /// Atrybut zawiera deklinancję magnetyczną (kąt zboczenia z meridianu magnetycznego). Jest to kąt, jaki igła magnetyczna tworzy z meridianem magnetycznym obserwatora. Mierzy się ją od północnej części meridianu magnetycznego w prawo od zera do 360° zgodnie z ruchem wskazówek zegara. Atrybut opcjonalny.
        /// </summary>
        public Angle MDekl { get => mDekl; set => mDekl = value; }

        /// <summary>
        /// Atrybut zawiera inklinancję magnetyczną (kąt zboczenia z płaszczyzny równoleżnikowej). Jest to kąt, jaki igła magnetyczna tworzy z płaszczyzną poziomą. Wszystkie dodatnie wartości kąta, oznaczają zanurzenie igły. Wartości ujemne oznaczają wynurzenie igły. Mierzony w płaszczyźnie południka magnetycznego od zera do 90°.
        /// </summary>
        public Angle Inklinacja { get => inklinacja; set => inklinacja = value; }

        /// <summary>
        /// Atrybut zawiera inklinancję magnetyczną (kąt zboczenia z płaszczyzny równoleżnikowej). Jest to kąt, jaki igła magnetyczna tworzy z płaszczyzną poziomą. Wszystkie dodatnie wartości kąta, oznaczają zanurzenie igły. Wartości ujemne oznaczają wynurzenie igły. Mierzony w płaszczyźnie południka magnetycznego od zera do 90°. Atrybut opcjonalny.
        /// </summary>
        public Angle MInkl { get => mInkl; set => mInkl = value; }

        /// <summary>
        /// Atrybut reprezentujący graniczną datę ważności deklinacji i inklinacji w formacie rok-miesiąc-dzień GMT (Epoka).
        /// </summary>
        public DateTime? Epoka { get => epoka; set => epoka = value; }

        /// <summary>
        /// NatH - obliczone roczne zmiany natężenia poziomego składnika pola magnetycznego (H). Natężenie pola magnetycznego Ziemi jest wektorem charakteryzującym podatność obiektu na przyciąganie przez pole magnetyczne. Natężenie pola magnetycznego wyrażane jest w jednostkach nT tj. nanoteslach.
        /// </summary>
        public double? NatH { get => natH; set => natH = value; }

        /// <summary>
        /// MH - pomierzone roczne zmiany natężenia poziomego składnika pola magnetycznego (H). Natężenie pola magnetycznego Ziemi jest wektorem charakteryzującym podatność obiektu na przyciąganie przez pole magnetyczne. Natężenie pola magnetycznego wyrażane jest w jednostkach nT tj. nanoteslach. Atrybut opcjonalny.
        /// </summary>
        public double? MH { get => mH; set => mH = value; }

        /// <summary>
        /// NatVF - obliczone roczne zmiany natężenia pionowego składnika pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? NatVF { get => natVF; set => natVF = value; }

        /// <summary>
        /// MVF - pomierzone roczne zmiany natężenia pionowego składnika pola magnetycznego. Atrybut opcjonalny.
        /// </summary>
        public double? MVF { get => mVF; set => mVF = value; }

        /// <summary>
        /// NatX - obliczona roczna zmiana natężenia północnej składowej (X) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? NatX { get => natX; set => natX = value; }

        /// <summary>
        /// MX - pomierzona roczna zmiana natężenia północnej składowej (X) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? MX { get => mX; set => mX = value; }

        /// <summary>
        /// NatY - obliczona roczna zmiana natężenia wschodniej składowej (Y) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? NatY { get => natY; set => natY = value; }

        /// <summary>
        /// MY - pomierzona roczna zmiana natężenia wschodniej składowej (Y) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? MY { get => mY; set => mY = value; }

        /// <summary>
        /// NatZ - obliczona roczna zmiana natężenia pionowej składowej (Z) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? NatZ { get => natZ; set => natZ = value; }

        /// <summary>
        /// MZ - pomierzona roczna zmiana natężenia pionowej składowej (Z) pola magnetycznego. Opcjonalny.
        /// </summary>
        public double? MZ { get => mZ; set => mZ = value; }

        /// <summary>
        /// Konstruktor klasy odczytujący reprezentację xml punktu magnetycznego.
        /// </summary>
        /// <param name="xmlElement">Element xml punktu magnetycznego</param>
        public OS_PunktOsnowyMagnetycznej(XmlElement xmlElement) : base(xmlElement)
        {
            // A single nilReason is passed by reference to every property reader in this loop, so
            // whatever one reader sets is seen by the readers that follow it; it is never reset
            // between elements.
            NilReason? nilReason = null;

            // elementy odczytywane przez klasę bazową
            var inheritedNames = new[]
            {
                StringTable.CachedString747(), StringTable.CachedString748(), StringTable.CachedString444(),
                StringTable.CachedString1006(), StringTable.CachedString1009(), StringTable.CachedString951(),
                StringTable.CachedString1181(), StringTable.CachedString953(), StringTable.CachedString1182(),
                StringTable.CachedString1007(), StringTable.CachedString1008(), StringTable.CachedString1010(),
                StringTable.CachedString708(), StringTable.CachedString1015(), StringTable.CachedString1016(),
                StringTable.CachedString1019(), StringTable.CachedString1020(), StringTable.CachedString1183(),
                StringTable.CachedString1022(), StringTable.CachedString1184(), StringTable.CachedString1024(),
                StringTable.CachedString1025(), StringTable.CachedString1011(), StringTable.CachedString1012(),
                StringTable.CachedString1013(), StringTable.CachedString1014(), StringTable.CachedString1018(),
                StringTable.CachedString685(), StringTable.CachedString1026(), StringTable.CachedString715()
            };

            // odczyt wektorów własności i składowych
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                var name = element.Name;

                // Names already consumed by the base constructor are skipped here so that they are
                // not reported as unknown elements by the final else branch.
                if (inheritedNames.Contains(name))
                    continue;

                // Each recognised element simply overwrites its field, so if an element appears
                // twice, the last occurrence wins and no duplicate error is raised.
                if (name == StringTable.CachedString840())
                    deklinacja = new Angle(element, ref nilReason, ref bledy);
                else if (name == StringTable.CachedString841())
                    mDekl = new Angle(element, ref nilReason, ref bledy);
                else if (name == StringTable.CachedString842())
                    inklinacja = new Angle(element, ref nilReason, ref bledy);
                else if (name == StringTable.CachedString843())
                    mInkl = new Angle(element, ref nilReason, ref bledy);
                else if (name == StringTable.CachedString1191())
                    epoka = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString850())
                    natH = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString845())
                    mH = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString851())
                    natVF = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString846())
                    mVF = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString852())
                    natX = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString847())
                    mX = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString853())
                    natY = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString848())
                    mY = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString854())
                    natZ = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString849())
                    mZ = element.GetDoubleFromXml(ref nilReason, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, StringTable.CachedString1189(), element.Name));
            }
        }

        /// <summary>
        /// Metoda służy do sprawdzania ograniczeń klasy związanych ze specyfikacją obiektu.
        /// </summary>
        /// <param name="xml">opcja sprawdzania ograniczeń dla poprawnego dokumentu w formacie xml</param>
        /// <returns>Lista wykrytych błędów</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            // Base constraints are added first, so the specific errors of this class always follow
            // the general point errors in the returned list.
            bledy.AddRange(base.CheckConstraints(xml));
            // Each check both appends to the list and returns its own error; the return value is
            // ignored here, and a null list only skips the append.
            EpokaIsNull(bledy);
            DekIsNotDegrees(bledy);
            MDekIsNotDegrees(bledy);
            InkIsNotDegrees(bledy);
            MInIsNotDegrees(bledy);
            OstrzezenieInne7(bledy);
            return bledy;
        }

        /// <summary>
        /// The epoch is required: a missing or unreadable epoch element leaves the field null and
        /// produces error 506003.
        /// </summary>
        private Blad EpokaIsNull(List<Blad> bledy)
        {
            Blad blad = null;

            if (epoka is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506003), this, StringTable.CachedString673(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad DekIsNotDegrees(List<Blad> bledy)
        {
            Blad blad = null;

            // An absent declination is not an error here; the unit check runs only when the angle
            // was read.
            if (!(deklinacja is null))
            {
                var uom = deklinacja.Uom;

                // Only UOM.g is accepted for declination; any other unit yields error 506004
                // carrying the unit's text.
                if (uom != UOM.g)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(506004), this, StringTable.CachedString859(), uom.ToString() ?? StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad MDekIsNotDegrees(List<Blad> bledy)
        {
            Blad blad = null;

            // The same unit rule applies to the optional measured declination, with error 506005.
            if (!(mDekl is null))
            {
                var uom = mDekl.Uom;

                if (uom != UOM.g)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(506005), this, StringTable.CachedString860(), uom.ToString() ?? StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad InkIsNotDegrees(List<Blad> bledy)
        {
            Blad blad = null;

            // The same unit rule applies to inclination, with error 506006.
            if (!(inklinacja is null))
            {
                var uom = inklinacja.Uom;

                if (uom != UOM.g)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(506006), this, StringTable.CachedString857(), uom.ToString() ?? StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad MInIsNotDegrees(List<Blad> bledy)
        {
            Blad blad = null;

            // The same unit rule applies to the optional measured inclination, with error 506007.
            if (!(mInkl is null))
            {
                var uom = mInkl.Uom;

                if (uom != UOM.g)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(506007), this, StringTable.CachedString858(), uom.ToString() ?? StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad OstrzezenieInne7(List<Blad> bledy)
        {
            Blad blad = null;

            // A point of OS_KlasaOsnowy.Trzecia class is reported with catalogue entry 506008,
            // under the name OstrzezenieInne7; the point is still read and written as usual.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506008), this, StringTable.CachedString674(), Dictionaries.GetName(klasaOsn));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Metoda służy do konwersji obiektu do postaci elementu xml
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlElement = base.ToXml(xmlDocument, migrateMode);

            // This takes the first descendant with this tag name and casts it; if the base output
            // contains no such element, indexing yields null and the calls below fail.
            var propertiesXml = (XmlElement)xmlElement.GetElementsByTagName(StringTable.CachedString1037())[0];

            // The result of RenameNode is reassigned because the renamed node is used from here on
            // and the later appends must go to it, not to the old reference.
            propertiesXml = propertiesXml.RenameNode(StringTable.CachedString142(), StringTable.CachedString9());

            // Angles are written only when present, each with its unit as an attribute, in a fixed
            // order that places them before the epoch.
            if (deklinacja != null) propertiesXml.AppendXmlElement(StringTable.CachedString840(), deklinacja, StringTable.CachedString30(), (deklinacja?.Uom).ToString());
            if (mDekl != null) propertiesXml.AppendXmlElement(StringTable.CachedString841(), mDekl, StringTable.CachedString30(), (mDekl?.Uom).ToString());
            if (inklinacja != null) propertiesXml.AppendXmlElement(StringTable.CachedString842(), inklinacja, StringTable.CachedString30(), (inklinacja?.Uom).ToString());
            if (mInkl != null) propertiesXml.AppendXmlElement(StringTable.CachedString843(), mInkl, StringTable.CachedString30(), (mInkl?.Uom).ToString());

            // The epoch is appended without a null check, so its element is always written, even
            // when the field is null and the value fails the 506003 check.
            propertiesXml.AppendXmlElement(StringTable.CachedString665(), epoka.Krotka());
            // The remaining annual-change values are each written only when they have a value, in
            // fixed element order.
            if (natH != null) propertiesXml.AppendXmlElement(StringTable.CachedString850(), natH);
            if (mH != null) propertiesXml.AppendXmlElement(StringTable.CachedString845(), mH);
            if (natVF != null) propertiesXml.AppendXmlElement(StringTable.CachedString851(), natVF);
            if (mVF != null) propertiesXml.AppendXmlElement(StringTable.CachedString846(), mVF);
            if (natX != null) propertiesXml.AppendXmlElement(StringTable.CachedString852(), natX);
            if (mX != null) propertiesXml.AppendXmlElement(StringTable.CachedString847(), mX);
            if (natY != null) propertiesXml.AppendXmlElement(StringTable.CachedString853(), natY);
            if (mY != null) propertiesXml.AppendXmlElement(StringTable.CachedString848(), mY);
            if (natZ != null) propertiesXml.AppendXmlElement(StringTable.CachedString854(), natZ);
            if (mZ != null) propertiesXml.AppendXmlElement(StringTable.CachedString849(), mZ);
            return xmlElement;
        }
    }
}
