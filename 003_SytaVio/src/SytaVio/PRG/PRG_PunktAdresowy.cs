/*
 * Models an address point with four optional strings: miejscowosc, numerPorzadkowy, ulica and
 * kodPocztowy. The XML constructor lets the base read gmlId and IdIIP, then maps each known child
 * element to one field and reports unknown ones. CheckConstraints treats null as absent and flags
 * only empty strings. ToXml writes only the non-null fields under the inner element produced by
 * the base and renamed here.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.PRG
{
    public class PRG_PunktAdresowy : PRG_ReferencyjnyObiektPrzestrzenny
    {
        private string miejscowosc;
        private string numerPorzadkowy;
        private string ulica;
        private string kodPocztowy;

        public string Miejscowosc
        {
            get
            {
                return this.miejscowosc;
            }
            set
            {
                this.miejscowosc = value;
            }
        }

        public string NumerPorzadkowy
        {
            get
            {
                return this.numerPorzadkowy;
            }
            set
            {
                this.numerPorzadkowy = value;
            }
        }

        public string Ulica
        {
            get
            {
                return this.ulica;
            }
            set
            {
                this.ulica = value;
            }
        }

        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowy;
            }
            set
            {
                this.kodPocztowy = value;
            }
        }

        /// <summary>
        /// Every address field defaults to null, which CheckConstraints accepts.
        /// </summary>
        public PRG_PunktAdresowy(string gmlId, Identifier identifier, BT_Identyfikator idIIP, string miejscowosc = null, string numerPorzadkowy = null,
            string ulica = null, string kodPocztowy = null) : base(gmlId, identifier, idIIP)
        {
            this.miejscowosc = miejscowosc;
            this.numerPorzadkowy = numerPorzadkowy;
            this.ulica = ulica;
            this.kodPocztowy = kodPocztowy;
        }

        /// <summary>
        /// Read errors go into the caller's bledy argument. That parameter hides the inherited
        /// bledy field, which the base constructor fills on its own, so errors end up in two
        /// separate lists.
        /// </summary>
        public PRG_PunktAdresowy(XmlElement xmlElement, ref List<Blad> bledy) : base(xmlElement)
        {
            // All four string reads share this one nil-reason variable, and it is never stored, so
            // a nil reason given for any address field does not survive reading.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = element.Name;
                // Children with these two names are skipped rather than reported as unknown.
                if (name == StringTable.CachedString747() || name == StringTable.CachedString444())
                    continue;

                // Each known name overwrites its field, so a duplicated child keeps the last
                // value. Any other name is added as error 10115.
                if (name == StringTable.CachedString942())
                    miejscowosc = element.GetStringFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString943())
                    numerPorzadkowy = element.GetStringFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString944())
                    ulica = element.GetStringFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString945())
                    kodPocztowy = element.GetStringFromXml(ref nilReason, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10115), this, StringTable.CachedString937(), element.Name));
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> l = new List<Blad>();
            l.AddRange(base.CheckConstraints(xml));
            // The checks compare with string.Empty, not IsNullOrEmpty. A null miejscowosc passes,
            // but "" gives error 100000, and the same pattern yields 100001 to 100003 for the
            // other three fields.
            if (miejscowosc == string.Empty)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(100000), this, StringTable.CachedString946(), StringTable.CachedString50()));
            if (numerPorzadkowy == string.Empty)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(100001), this, StringTable.CachedString947(), StringTable.CachedString50()));
            if (ulica == string.Empty)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(100002), this, StringTable.CachedString948(), StringTable.CachedString50()));
            if (kodPocztowy == string.Empty)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(100003), this, StringTable.CachedString949(), StringTable.CachedString50()));
            return l;
        }

        /// <summary>
        /// Looks up the element by the name the base gave it. Index [0] throws if that element is
        /// missing.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            XmlElement obiektXml = (XmlElement)xml.GetElementsByTagName(StringTable.CachedString892())[0];
            // The element returned by RenameNode is used from here on, so the appends below go
            // into the renamed element.
            obiektXml = obiektXml.RenameNode(StringTable.CachedString950(), StringTable.CachedString341());
            // A null field is left out of the output. An empty string is still written, even
            // though CheckConstraints reports it.
            if (miejscowosc != null)
                obiektXml.AppendXmlElement(StringTable.CachedString942(), miejscowosc);
            if (numerPorzadkowy != null)
                obiektXml.AppendXmlElement(StringTable.CachedString943(), numerPorzadkowy);
            if (ulica != null)
                obiektXml.AppendXmlElement(StringTable.CachedString944(), ulica);
            if (kodPocztowy != null)
                obiektXml.AppendXmlElement(StringTable.CachedString945(), kodPocztowy);
            return xml;
        }
    }
}
