/*
 * Holds a four-part material identifier made of an enum value, a string and two integers. It can
 * be built from values or from a GML element, checked, and written back as XML. The XML
 * constructor reads the parts from the children of one wrapper element. It collects reading errors
 * in the instance's own list, then appends them to the caller's list. CheckConstraints works on
 * the current field values and returns a fresh list, so it never adds to Bledy; ToXml writes all
 * four parts in a fixed order, and ToString joins the parts that are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    ///     Profil cech GML obiektu niebedacego dziedziczeniem po FeatureMemeber
    ///     o nazwie BT_IdMaterialu (identyfikator materialu)
    /// </summary>
    public class BT_IdMaterialu : IToXml
    {

        #region Fields

        private BT_OznaczenieZasobu? pierwszyCzlon;
        private string drugiCzlon;
        private int? trzeciCzlon;
        private int? czwartyCzlon;
        /// <summary>
        /// Errors found while reading XML. Only the XML constructor fills this list, and
        /// CheckConstraints leaves it untouched because its local list of the same name hides this
        /// field.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        #endregion

        #region Properties

        public BT_OznaczenieZasobu? PierwszyCzlon { get => pierwszyCzlon; set => pierwszyCzlon = value; }
        public string DrugiCzlon { get => drugiCzlon; set => drugiCzlon = value; }
        public int? TrzeciCzlon { get => trzeciCzlon; set => trzeciCzlon = value; }
        public int? CzwartyCzlon { get => czwartyCzlon; set => czwartyCzlon = value; }
        public List<Blad> Bledy
        {
            get => bledy;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Konstruktor bezparametryczny tworzacy instancje atrybutu
        /// </summary>
        public BT_IdMaterialu()
        {
        }

        /// <summary>
        ///     Konstruktor parametryczny tworzacy instancje atrybutu
        /// </summary>
        /// <param name="pierwszyCzlon">Wartosc oznaczajaca pierwszy czlon modelu danego modelu materialowego</param>
        /// <param name="drugiCzlon">Wartosc oznaczajaca drugi czlon modelu danego modelu materialowego</param>
        /// <param name="trzeciCzlon">Wartosc oznaczajaca trzeci czlon modelu materialowego</param>
        /// <param name="czwartyCzlon">Wartosc oznaczajaca czwarty czlon modelu materialowego</param>
        public BT_IdMaterialu(BT_OznaczenieZasobu? pierwszyCzlon, string drugiCzlon, int? trzeciCzlon, int? czwartyCzlon)
        {
            this.pierwszyCzlon = pierwszyCzlon;
            this.drugiCzlon = drugiCzlon;
            this.trzeciCzlon = trzeciCzlon;
            this.czwartyCzlon = czwartyCzlon;
        }
        /// <summary>
        ///     Konstruktor przyjmujący jako argument obiekt reprezentujący instancję BT_IdMaterialu w schemacie XML Schema
        /// </summary>
        /// <param name="xmlElement">Element reprezentujący BT_IdMaterialu w schemacie XML Schema</param>
        public BT_IdMaterialu(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One nil-reason slot is passed by reference to every read below. It is not reset for
            // each part.
            NilReason? nilReason = null;
            // Only children named CachedString433 are treated as the wrapper. Any other child is
            // reported as error 10159 with its name, and reading continues with the next child.
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (child.Name == StringTable.CachedString433())
                {
                    // Parts are matched by element name, not by position, so they may appear in
                    // any order. A repeated part overwrites the earlier value, and an unknown name
                    // adds error 10082 with that name.
                    foreach (XmlElement grandchild in child.ChildNodes.OfType<XmlElement>())
                    {
                        if (grandchild.Name == StringTable.CachedString434())
                        {
                            // The enum part is read with catalog number 10160 and the field name,
                            // both handed to the helper. The helper also receives the instance's
                            // error list by reference.
                            this.pierwszyCzlon = grandchild.GetEnumByValueFromXml<BT_OznaczenieZasobu>(ref nilReason, ref this.bledy, 10160, this, StringTable.CachedString438());
                        }
                        else if (grandchild.Name == StringTable.CachedString435())
                        {
                            drugiCzlon = grandchild.GetStringFromXml(ref nilReason, ref this.bledy);
                        }
                        else if (grandchild.Name == StringTable.CachedString436())
                        {
                            trzeciCzlon = grandchild.GetIntFromXml(ref nilReason, ref this.bledy);
                        }
                        else if (grandchild.Name == StringTable.CachedString437())
                        {
                            czwartyCzlon = grandchild.GetIntFromXml(ref nilReason, ref this.bledy);
                        }
                        else
                        {
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10082), this, StringTable.CachedString439(),
                                grandchild.Name));
                        }
                    }
                }
                else { this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10159), this, StringTable.CachedString439(), child.Name)); }
            }
            // The collected errors are also copied into the caller's list. The caller sees them,
            // while Bledy keeps references to the same entries.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        ///     Funkcja sprawdzajaca ograniczenia nalozone w modelu podstawowym, na klase BT_IdMaterialu
        /// </summary>
        /// <returns>Lista bledow powstalych w wyniku sprawdzania ograniczen klasy</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Each null part gives its own error, 10083 to 10086. An instance with no parts set
            // therefore yields exactly four errors, because checks 10087 and 10088 both require
            // drugiCzlon to be non-null.
            var bledy = new List<Blad>();
            if(pierwszyCzlon == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10083), this, StringTable.CachedString438(), StringTable.CachedString50()));
            }
            if(drugiCzlon == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10084), this, StringTable.CachedString440(), StringTable.CachedString50()));
            }
            if(trzeciCzlon == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10085), this, StringTable.CachedString441(), StringTable.CachedString50()));
            }
            if(czwartyCzlon == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10086), this, StringTable.CachedString442(), StringTable.CachedString50()));
            }

            // An empty drugiCzlon passes the null check above, so it is reported separately as
            // 10087. For example, pierwszyCzlon set to a non-centralny value, drugiCzlon empty and
            // both numbers set yields only 10087.
            if(drugiCzlon != null && drugiCzlon == String.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10087), this, StringTable.CachedString440(), StringTable.CachedString50()));
            }

            // When the first part is centralny, the second part must equal one fixed string. Any
            // other non-null value is reported as 10088 with the offending value, while a null
            // second part is left to check 10084.
            if(pierwszyCzlon == BT_OznaczenieZasobu.centralny && drugiCzlon != null && drugiCzlon != StringTable.CachedString443())
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10088), this, StringTable.CachedString440(), drugiCzlon));
            }

            return bledy;
        }

        /// <summary>
        ///     Metoda tworzaca obiekt XmlElement reprezentujacy grupe pol geometrycznych obiektu
        ///     według dokumentu XML Schema
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w kontekscie ktorego ma zostac utworzony element</param>
        /// <returns>Element 'BT_IdMaterialu' wpisujacy sie w dokument xml</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Parts are appended in the same order and under the same element names that the XML
            // constructor reads. The enum goes through Dictionaries.GetValue, while the other
            // three parts are passed as they are.
            XmlElement xmlMaterial = xmlDocument.CreateElement(StringTable.CachedString36(), StringTable.CachedString439(), StringTable.CachedString3());
            xmlMaterial.AppendXmlElement(StringTable.CachedString434(), Dictionaries.GetValue(pierwszyCzlon));
            xmlMaterial.AppendXmlElement(StringTable.CachedString435(), drugiCzlon);
            xmlMaterial.AppendXmlElement(StringTable.CachedString436(), trzeciCzlon);
            xmlMaterial.AppendXmlElement(StringTable.CachedString437(), czwartyCzlon);
            return xmlMaterial;
        }

        public override string ToString()
        {
            // Parts that are set are appended in order after the starting string, with no
            // separator between them. The text lists the values but does not mark which part each
            // one came from.
            string id = StringTable.CachedString50();
            if (PierwszyCzlon != null) { id += PierwszyCzlon.ToString(); }
            if (DrugiCzlon != null) { id += DrugiCzlon.ToString(); }
            if (TrzeciCzlon != null) { id += TrzeciCzlon.ToString(); }
            if (CzwartyCzlon != null) { id += CzwartyCzlon.ToString(); }
            return id;
        }
        #endregion
    }
}
