using System.Xml;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML.Geometry;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// Opis wektora odnośnika kierunkowego.
    /// </summary>

    public class KR_Odnosnik : IGeom, IToXml
    {
        /// <summary>
        /// The list starts empty, so an element with no kr:polozenie child yields zero points,
        /// which CheckConstraints reports as error 10164.
        /// </summary>
        private List<Point> polozenie = new List<Point>();
        /// <summary>
        /// Kolekcja punktów tworzących składowe odnośnika. Wymagane są 3 punkty.
        /// </summary>
        public List<Point> Polozenie
        {
            get { return polozenie; }
            // The setter accepts null, so every member below checks Polozenie for null before
            // using it.
            set { polozenie = value; }
        }

        private List<Blad> bledy = new List<Blad>();

        /// <summary>
        /// Kolekcja informująca o ewentualnych błędach po sparsowaniu pliku GML. Nie używać przy tworzeniu nowych elementów.
        /// </summary>
        public List<Blad> Bledy
        {
            get { return bledy; }
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="polozenie">Kolekcja punktów tworzących składowe odnośnika.</param>
        public KR_Odnosnik(List<Point> polozenie)
        {
            // A null argument leaves the empty list from the field initializer in place.
            if (polozenie != null) this.Polozenie = polozenie;
            else polozenie = new List<Point>();
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="xmlElement">Element XMLowy, który zostanie przetłumaczony na obiekt.</param>
        public KR_Odnosnik(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One value is shared by every point parsed in this element and passed by reference,
            // so a point may change what the next one receives.
            NilReason? nilReason = null;

            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Each element child of kr:polozenie becomes one point, in document order. Any
                // other child is recorded as error 10163 with its name, and parsing continues.
                if (childNode.Name == "kr:polozenie")
                {
                    foreach (XmlElement childNode2 in childNode.ChildNodes.OfType<XmlElement>())
                    {
                        Polozenie.Add(new Point(childNode2, ref nilReason, ref bledy, true, true, true));
                    }
                }
                else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10163), this, "KR_Odnosnik", childNode.Name));
            }
        }

        /// <summary>
        /// Metoda sprawdzająca ograniczenia zdefiniowane w schemacie GML.
        /// Powinna być wykonywana po zakończeniu ewentualnych zmian w projekcie ze switchem XML = true.
        /// Powinniśmy usunąć wszystkie skutki znalezionych niezgodności. Jeżeli zostawimy błędy,
        /// moduł ExportXML zwróci błędy!
        /// </summary>
        /// <param name="xml">W przypadku eksportu XMLa wystawiamy switcha na true!</param>
        /// <returns>Kolekcja wykrytych niezgodności z GML. Jeżeli kolekcja jest pusta, nie wykryto błędów.</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list hides the field, so errors gathered while parsing are not returned
            // here.
            List<Blad> bledy = new List<Blad>();

            //linia sprawdza czy wszystkie punkty składowe są walidne
            if (Polozenie != null)
            {
                // Point errors come first and the count error last. A null list yields only the
                // count error.
                foreach (Point polozenie in Polozenie)
                {
                    bledy.AddRange(polozenie.CheckConstraints(xml));
                }
            }

            //linia sprawdza czy w składowych wektora znajdują się 3 elementy
            if (Polozenie == null || Polozenie.Count != 3)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10164), this, "KR_Odnosnik", ""));

            return bledy;
        }

        /// <summary>
        ///Metoda tłumacząca obiekt klasy na dokument XML.
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w ramach którego powstanie element.</param>
        /// <param name="migrateMode">Switch trybu migracji.</param>
        /// <returns>Zwraca element XMLowy.</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The kr_odnosnik prefix matches the namespace declared under that prefix on the root
            // by FeatureCollection.ToXml.
            XmlElement retVal = xmlDocument.CreateElement("kr_odnosnik", "KR_Odnosnik", "http://www.kartoteka.net/Projectsschemas/KR/odnosnik/1.0");

            if (Polozenie != null)
                foreach (Point polozenieItem in Polozenie)
                {
                    // One kr:polozenie wrapper is written per point, so three points give three
                    // wrappers. The parser accepts this form as well as several points in one
                    // wrapper.
                    retVal.AppendXmlElement("kr:polozenie", polozenieItem);
                }
            else retVal.AppendXmlElement("kr:polozenie");

            return retVal;
        }

        /// <summary>
        /// Metoda parsująca obiekt na tekst w formacie WKT.
        /// </summary>
        /// <returns>Zwraca string wspoznaczny zawartość geometrii obiektu.</returns>
        public override string ToString()
        {
            string retVal = "";
            if (Polozenie != null)
                foreach (Point polozenie in Polozenie)
                {
                    // Point texts are joined with no separator.
                    retVal += polozenie.ToWKT();
                }
            return retVal;
        }

        #region interface IGeom
        /// <summary>
        /// Metoda implementująca wymagania interfejsu GML.Geometry.GeomInterface i wymagająca implementacji.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                GeometryCollection geometryCollection = new GeometryCollection();
                if (Polozenie != null)
                {
                    foreach (var polozenie in Polozenie)
                    {
                        // Points keep list order, so Geom[0] is the first point. FeatureCollection
                        // takes a member's extent and SRID only from Geom[0].
                        geometryCollection.Add(polozenie);
                    }
                }
                return geometryCollection;
            }
        }

        /// <summary>
        /// Metoda implementująca wymagania interfejsu GML.Geometry.GeomInterface i wymagająca implementacji.
        /// </summary>
        public string Label
        {
            get { return this.ToString(); }
        }

        #endregion
    }
}
