/*
 * Holds GML features in a Hashtable keyed by each member's Id, and converts a
 * gml:FeatureCollection element into that table and back. The XML constructor reads the root's id
 * and schema location, parses the envelope, and asks the Manager to build each featureMember. It
 * fires the Manager's progress event once per featureMember element. Adding goes through Add,
 * which stores one entry per Id and records a Blad for a repeated Id unless importMode is set.
 * Queries and ToXml walk Values in Hashtable enumeration order, which is not insertion order.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML.Geometry;


namespace SytaVio.GML
{
        /// <summary>
        /// Kolekcja, klasa frontendu programisty - lista niezbędna dla poprawnego funkcjonowania Manager
        /// </summary>
        public partial class FeatureCollection : Hashtable, IGeom, IToXml
        {
            /// <summary>
            /// The default id is "id" plus the current local time text with '-' and ':' removed.
            /// The format follows the current culture, so spaces or other separators can remain,
            /// and collections created within the same second get the same id.
            /// </summary>
            private string id = "id" + DateTime.Now.ToString().Replace("-", "").Replace(":", "");
            /// <summary>
            /// Wewnętrzny gmlId kolekcji. Odwołania tylko w trybie migracji (Manager.MigrateMode=true)
            /// </summary>
            public string Id
            {
                get { return id; }
            }

            /// <summary>
            /// Zewnętrzny gmlId kolekcji. Właściwość whitelistowana na potrzeby programu.
            /// W szczególności wykorzystywany w migracji.
            /// </summary>
            public string GmlId
            {
                get { return id; }
                // Id, GmlId and Label all read this one field, so setting GmlId also changes the
                // gml:id that ToXml writes.
                set { id = value; }
            }

            /// <summary>
            /// This default holds a namespace and schema pair separated by a space, as
            /// xsi:schemaLocation expects; the XML constructor replaces it with the attribute read
            /// from the file.
            /// </summary>
            private string schemaLocation = "http://www.gugik.gov.pl/bdsl/dane http://www.gugik.gov.pl/bdsl/dane/schemat_bdsl.xml";
            /// <summary>
            /// Lokalizacja schematu GML. Używane w migracjach i eksportach.
            /// </summary>
            public string SchemaLocation
            {
                get { return schemaLocation; }
                set { schemaLocation = value; }
            }

            /// <summary>
            /// When this stays null, Geom is empty, Srid falls back to the members, ToXml omits
            /// gml:boundedBy, and the XML constructor records error 11000.
            /// </summary>
            private Envelope boundedBy;
            /// <summary>
            /// Informacja o rozmiarze całej kolekcji w ramach warstwy.
            /// </summary>
            public GML.Geometry.Envelope BoundedBy
            {
                get { return boundedBy; }
                set { boundedBy = value; }
            }

            #region interface IGeom
            /// <summary>
            /// Metoda implementująca wymagania interfejsu GML.Geometry.GeomInterface i wymagająca implementacji.
            /// </summary>
            public GeometryCollection Geom
            {
                get
                {
                    // Only the collection's own envelope is exposed as geometry, not the members'
                    // geometries, and a new GeometryCollection is built on every read.
                    if (BoundedBy != null) return new GeometryCollection() { BoundedBy };
                    return new GeometryCollection();
                }
            }
            #endregion

            /// <summary>
            /// Wyszukuje największą rozpiętość współrzędnych spośród wszystkich obiektów wewnatrz kolekcji.
            /// </summary>
            public Envelope BoundForAllFeatureMembers
            {
                get
                {
                    // This starts from an inverted envelope so that the first bound found replaces
                    // both corners; if no member has a bound, the inverted envelope is returned as
                    // is. Example: bounds (1,2)-(5,6) and (0,4)-(3,9) give (0,2)-(5,9).
                    Envelope e = new Envelope(new Pos(double.MaxValue, double.MaxValue), new Pos(double.MinValue, double.MinValue));
                    foreach (var qq in Values)
                    {
                        // The cast throws InvalidCastException for a value that is not a
                        // FeatureMember; members that do not implement IGeom become null and are
                        // skipped. Only the first geometry of each member contributes its bound.
                        IGeom q = (FeatureMember)qq as IGeom;
                        if (q != null && q.Geom != null && q.Geom.Count > 0 && q.Geom[0].Bound != null)
                        {
                            var b = q.Geom[0].Bound;
                            e.LowerCorner.X = Math.Min(e.LowerCorner.X, b.LowerCorner.X);
                            e.LowerCorner.Y = Math.Min(e.LowerCorner.Y, b.LowerCorner.Y);
                            e.UpperCorner.X = Math.Max(e.UpperCorner.X, b.UpperCorner.X);
                            e.UpperCorner.Y = Math.Max(e.UpperCorner.Y, b.UpperCorner.Y);
                        }
                    }
        
                    return e;
                }
            }

            #region interface IGeom
            /// <summary>
            /// Metoda implementująca wymagania interfejsu GML.Geometry.GeomInterface i wymagająca implementacji.
            /// </summary>
            public string Label
            {
                get { return Id; }
            }
            #endregion

            /// <summary>
            /// Kolekcja informująca o ewentualnych błędach po sparsowaniu pliku GML. Nie używać przy tworzeniu nowych elementów.
            /// </summary>
            public List<Blad> bledy = new List<Blad>();
            /// <summary>
            /// The public field and this property return the same list; the XML constructor assigns
            /// a fresh list before parsing, so that parse's errors collect here.
            /// </summary>
            public List<Blad> Bledy { get { return bledy; } }

            /// <summary>
            /// Identyfikator układu współrzędnych kolekcji lub pierwszego obiektu posiadającego geometrię.
            /// </summary>
            public int Srid
            {
                get
                {
                    // A result of 0 means no SRID was found.
                    int srid = 0;
                    if (boundedBy != null)
                    {
                        // The SrsName is expected as "EPSG:<number>", so "EPSG:1234" yields 1234.
                        // If parsing fails, srid stays 0 and the members are not consulted,
                        // because the member scan runs only when there is no envelope.
                        int.TryParse(boundedBy.SrsName.Replace("EPSG:", ""), out srid);
                    }
                    else
                    {
                        foreach (var qq in Values)
                        {
                            IGeom q = (FeatureMember)qq as IGeom;
                            // This takes the Srid of the first member, in Hashtable order, whose
                            // first geometry has a nonzero Srid, and stops there.
                            if (q != null && q.Geom != null && q.Geom.Count > 0 && q.Geom[0] != null && q.Geom[0].Srid != 0)
                            {
                                srid = q.Geom[0].Srid;
                                break;
                            }
                        }
                    }
                    return srid;
                }
            }

            /// <summary>
            /// Klasa-constructor zbiorów parsowanych.
            /// </summary>
            /// <param name="gmlId">Unikalny identyfikator serii</param>
            /// <param name="schemaLocation">Lokalizacja schematu GML.</param>
            public FeatureCollection(string gmlId, string schemaLocation)
            {
                // A null or empty gmlId falls back to the same timestamp-based id as the field
                // initializer, while schemaLocation is stored exactly as given, null included.
                id = String.IsNullOrEmpty(gmlId) ? "id" + DateTime.Now.ToString().Replace("-", "").Replace(":", "") : gmlId;
                this.schemaLocation = schemaLocation;
            }

            /// <summary>
            /// Klasa-constructor zbiorów parsowanych.
            /// </summary>
            public FeatureCollection()
            {
            }

            /// <summary>
            /// Klasa-constructor zbiorów parsowanych.
            /// </summary>
            /// <param name="manager">Obiekt menedżerski kolekcji.</param>
            /// <param name="xmlElement">Element XMLowy CollectionElement kolekcji.</param>
            public FeatureCollection(Manager manager, XmlElement xmlElement)
            {
                id = "id" + DateTime.Now.ToString().Replace("-", "").Replace(":", "");
                schemaLocation = "http://www.gugik.gov.pl/bdsl/dane http://www.gugik.gov.pl/bdsl/dane/schemat_bdsl.xml";

                // The error list is passed by reference to every parsing helper below, so each
                // problem they report ends up in this collection's Bledy.
                this.bledy = new List<Blad>();
                // The gml:id and xsi:schemaLocation attributes of the root overwrite the defaults
                // set just above.
                id = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
                schemaLocation = xmlElement.GetAttributeFromXml("xsi:schemaLocation", ref bledy);

                int i = 0;
                // The progress total counts the root's direct child elements, gml:boundedBy
                // included, while the loop below walks gml:featureMember elements at any depth.
                // Example: one boundedBy and three featureMember children give Count 4 and Counter
                // values 0, 1 and 2.
                int totalCount = xmlElement.ChildNodes.OfType<XmlElement>().Count();
                NilReason? nilReason = null;

                FeatureMember fm = null;
                // GetElementsByTagName searches all descendants, not only direct children, so
                // every gml:boundedBy in the tree is visited and the last gml:Envelope parsed is
                // kept. Any other child element of a boundedBy is recorded as error 11001.
                foreach (XmlElement collectionElements in xmlElement.GetElementsByTagName("gml:boundedBy"))
                {
                    foreach (XmlElement envelopes in collectionElements.OfType<XmlElement>()) {
                        if (envelopes.Name == "gml:Envelope")
                        {
                            boundedBy = new Envelope(envelopes, ref nilReason, ref bledy, false, true, true);
                        }
                        else this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11001), this, "boundedBy", envelopes.Name));
                    }
                }


                foreach (XmlElement element in xmlElement.GetElementsByTagName("gml:featureMember"))
                {
                    // Manager.Create builds the concrete member type; a null result is not added,
                    // but it is still reported to the progress event with CurrentFeature set to
                    // null.
                    fm = manager.Create(element);
                    if (fm != null)
                    {
                        // Add runs with importMode false here, so a gml:id repeated in the file is
                        // stored once and recorded as error 11002.
                        Add(fm);
                    }

                    //odpowiada za zdarzenie postępu odczytu
                    manager.ProgressEventArgsProperty.Counter = i++;
                    // Counter received i before the increment, so the first feature reports 0. The
                    // same ProgressEventArgsProperty object is updated and sent again for each
                    // member.
                    manager.ProgressEventArgsProperty.Count = totalCount;
                    manager.ProgressEventArgsProperty.CurrentFeature = fm;
                    manager.FireFeatureRead(manager, manager.ProgressEventArgsProperty);

                }
                // A missing envelope is recorded as an error rather than thrown, so parsing still
                // completes.
                if (boundedBy == null) this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11000), this, "boundedBy", ""));

                // An empty collection is not treated as an error; it only produces a warning line
                // in the manager's log.
                if (this.Count == 0)
                {
                    manager.Log.WriteLine("Uwaga. W przetwarzanej serii nie zidentyfikowano ani jednego obiektu danych.");
                }
            }
            /// <summary>
            /// Zwraca ilość obiektów o nazwach z zakresu ograniczającego lub wszystkich, jeżeli lista jest nullem.
            /// </summary>
            /// <param name="featureNames">Lista featurenames</param>
            public int GetFeatureCount(List<string> featureNames)
            {
                int i = 0;

                foreach (var featureMemberX in Values)
                {
                    // The runtime class name is used, so a subclass is counted under its own name.
                    string featureName = ((FeatureMember)featureMemberX).GetType().Name;

                    // Each known prefix gets a two-letter code put in front of it, and no result
                    // starts with a prefix tested later, so a name changes at most once. Example:
                    // RB_Foo becomes PTRB_Foo, which the later PT_ test does not match. Names
                    // without these prefixes are compared unchanged.
                    if (featureName.StartsWith("ST_")) featureName = "AT" + featureName;
                    if (featureName.StartsWith("GES_") || featureName.StartsWith("ges_")) featureName = "BT" + featureName;
                    if (featureName.StartsWith("RB_")) featureName = "PT" + featureName;
                    if (featureName.StartsWith("PT_")) featureName = "OT" + featureName;
                    if (featureName.StartsWith("ZM_")) featureName = "NT" + featureName;
                    if (featureName.StartsWith("SO_")) featureName = "ET" + featureName;
                    if (featureName.StartsWith("PG_")) featureName = "GT" + featureName;
                    if (featureName.StartsWith("OB_")) featureName = "KT" + featureName;
                    if (featureName.StartsWith("GK_")) featureName = "QT" + featureName;

                    // A null list counts every member and an empty list counts none; List.Contains
                    // compares names with exact, case-sensitive string equality.
                    if (featureNames == null || (featureNames != null && featureNames.Contains(featureName)))
                        i++;
                }
                return i;
            }

            /// <summary>
            /// Klasyczna funkcja w listach wysyłająca zawartość do wnętrza.
            /// </summary>
            /// <param name="featureCollection">Kolekcja dodawanych obiektów.</param>
            /// <param name="importMode">Kolekcja dopisywana z pliku GML</param>
            public void AddRange(FeatureCollection featureCollection, bool importMode = false)
            {
                // Only the other collection's members are taken; its id, envelope and Bledy are
                // not merged.
                AddRange(featureCollection.Enumerate<FeatureMember>(), importMode);
            }
            
            /// <summary>
            /// Dodaje do kolekcji obiekty featureMember
            /// </summary>
            /// <param name="featureCollection">Dodawane obiekty.</param>
            /// <param name="importMode">Kolekcja jest importowywana z pliku GML, więc nie wieszaj błędów o podwójnych encjach, bo plik GML to by zabił</param>
            /// <exception cref="ArgumentNullException"></exception>
            /// <exception cref="InvalidCastException"></exception>
            /// <exception cref="ArgumentException"></exception>
            /// <exception cref="OutOfMemoryException"></exception>
            public void AddRange(IEnumerable<FeatureMember> featureCollection, bool importMode = false)
            {
                foreach (FeatureMember fm in featureCollection)
                {
                    // Ids already present are skipped before Add runs, so this path never records
                    // the duplicate error, whatever importMode is. An Id repeated within the
                    // incoming sequence is kept once, with the first occurrence winning. A null Id
                    // makes Hashtable.ContainsKey throw ArgumentNullException.
                    if (!ContainsKey(fm.Id)) Add(fm, importMode);
                }
            }

            /// <summary>
            /// Klasyczna funkcja w listach wysyłająca zawartość do wnętrza.
            /// </summary>
            /// <param name="featureMember">Dodawany obiekt.</param>
            /// <param name="importMode">Kolekcja jest importowywana z pliku GML, więc nie wieszaj błędów o podwójnych encjach, bo plik GML to by zabił</param>
            public void Add(FeatureMember featureMember, bool importMode = false)
            {
                // The member's Id is the Hashtable key, and a null Id throws
                // ArgumentNullException. A second member with the same Id is not stored, and
                // unless importMode is true, error 11002 naming that Id is added to Bledy.
                if (!ContainsKey(featureMember.Id))
                    Add(featureMember.Id, featureMember);
                else if(!importMode) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11002), this, "FeatureCollection", featureMember.Id));
            }

            /// <summary>
            /// Kasuje przekazaną jako atrybut ZNAJDUJĄCĄ SIĘ W KOLEKCJI :-) encję
            /// </summary>
            /// <param name="featureMember">Usuwany obiekt.</param>
            public void Remove(FeatureMember featureMember)
            {
                // Removal is by Id only, so whatever member is stored under that Id is removed,
                // not necessarily this instance; an absent Id leaves the table unchanged.
                base.Remove(featureMember.Id);
            }

            /// <summary>
            /// Zwraca kolekcję obiektów zadanego typu.
            /// </summary>
            /// <typeparam name="T">Obiekt dziedziczący z klasy FeatureMember.</typeparam>
            /// <returns>Zwraca kolekcję obiektów klasy przekazywanej jako typu generyka.</returns>
            public FeatureCollection GetFeatures<T>() where T : FeatureMember
            {
                // The result is a new collection with its own timestamp id, the default schema
                // location, no envelope and no errors. It shares the same member objects rather
                // than copies, added through the base key/value Add under their current Id.
                FeatureCollection retVal = new FeatureCollection();
                foreach (FeatureMember featureMember in Values)
                {
                    // The is test also matches subclasses of T.
                    if (featureMember is T)
                        retVal.Add(featureMember.Id, featureMember);
                }
                return retVal;
            }

            /// <summary>
            /// Tłumaczy obiekt kolekcji do postaci XMLowej.
            /// </summary>
            /// <param name="xmlDocument">Węzeł główny drzewa XML, w którego domenie tłumaczy.</param>
            /// <param name="migrateMode">Switch trybu migracji.</param>
            /// <returns>Zwraca element XMLowy w przestrzeni nazw GML.</returns>
            public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
            {
                // Every prefix is declared on the root through an attribute in the xmlns
                // namespace. Member elements created below with the same prefix and namespace are
                // therefore serialized without declarations of their own.
                XmlAttribute xmlns_xsi = xmlDocument.CreateAttribute("xmlns", "xsi", "http://www.w3.org/2000/xmlns/");
                xmlns_xsi.Value = "http://www.w3.org/2001/XMLSchema-instance";
                XmlAttribute xmlns_kr_odnosnik = xmlDocument.CreateAttribute("xmlns", "kr_odnosnik", "http://www.w3.org/2000/xmlns/");
                xmlns_kr_odnosnik.Value = "http://www.kartoteka.net/Projectsschemas/KR/odnosnik/1.0";
                XmlAttribute xmlns_xlink = xmlDocument.CreateAttribute("xmlns", "xlink", "http://www.w3.org/2000/xmlns/");
                xmlns_xlink.Value = "http://www.w3.org/1999/xlink";
                XmlAttribute xmlns_gml = xmlDocument.CreateAttribute("xmlns", "gml", "http://www.w3.org/2000/xmlns/");
                xmlns_gml.Value = "http://www.opengis.net/gml/3.2";
                XmlAttribute xmlns_xml = xmlDocument.CreateAttribute("xmlns", "xml", "http://www.w3.org/2000/xmlns/");
                xmlns_xml.Value = "http://www.w3.org/XML/1998/namespace";
                XmlAttribute xmlns_piig = xmlDocument.CreateAttribute("xmlns", "piig", "http://www.w3.org/2000/xmlns/");
                xmlns_piig.Value = "http://www.gugik.gov.pl/piig/1.0";
                XmlAttribute xmlns_cp = xmlDocument.CreateAttribute("xmlns", "cp", "http://www.w3.org/2000/xmlns/");
                xmlns_cp.Value = "http://www.opengis.net/cp/1.0";
                XmlAttribute xmlns_xs = xmlDocument.CreateAttribute("xmlns", "xs", "http://www.w3.org/2000/xmlns/");
                xmlns_xs.Value = "http://www.w3.org/2001/XMLSchema";
                XmlAttribute xmlns_ObCy = xmlDocument.CreateAttribute("xmlns", "ObCy", "http://www.w3.org/2000/xmlns/");
                xmlns_ObCy.Value = "http://www.kartoteka.net/Projectsschemas/Zdarzenie/GML/3.2/1.0";
                XmlAttribute xmlns_dt = xmlDocument.CreateAttribute("xmlns", "dt", "http://www.w3.org/2000/xmlns/");
                xmlns_dt.Value = "http://www.kartoteka.net/Projectsschemas/Dokument_tozsamosci/GML/3.2/1.0";
                XmlAttribute xmlns_md = xmlDocument.CreateAttribute("xmlns", "md", "http://www.w3.org/2000/xmlns/");
                xmlns_md.Value = "http://www.kartoteka.net/Projectsschemas/MetadaneGML/1.0";
                XmlAttribute xmlns_KRO = xmlDocument.CreateAttribute("xmlns", "KRO", "http://www.w3.org/2000/xmlns/");
                xmlns_KRO.Value = "http://www.kartoteka.net/Projectsschemas/Kartoteka_rzutu_oryginalu/GML/3.2/1.0";
                XmlAttribute xmlns_OT = xmlDocument.CreateAttribute("xmlns", "OT", "http://www.w3.org/2000/xmlns/");
                xmlns_OT.Value = "http://www.kartoteka.net/Projectsschemas/Operat_techniczny/GML/3.2/1.0";
                XmlAttribute xmlns_kro = xmlDocument.CreateAttribute("xmlns", "kro", "http://www.w3.org/2000/xmlns/");
                xmlns_kro.Value = "http://www.kartoteka.net/Projectsschemas/Kartoteka_rzutu_oryginalu/GML/3.2/1.0";

                // The gml:id takes the current id, which GmlId can change, and xsi:schemaLocation
                // takes the stored value.
                XmlAttribute gml_id = xmlDocument.CreateAttribute("gml", "id", "http://www.opengis.net/gml/3.2");
                gml_id.Value = id;
                XmlAttribute xsi_schemaLocation = xmlDocument.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                xsi_schemaLocation.Value = schemaLocation;

                XmlElement collectionElement = xmlDocument.CreateElement("gml", "FeatureCollection", "http://www.opengis.net/gml/3.2");
                
                collectionElement.Attributes.Append(xmlns_xsi);
                collectionElement.Attributes.Append(xmlns_kr_odnosnik);
                collectionElement.Attributes.Append(xmlns_xlink);
                collectionElement.Attributes.Append(xmlns_gml);
                collectionElement.Attributes.Append(xmlns_xml);
                collectionElement.Attributes.Append(xmlns_piig);
                collectionElement.Attributes.Append(xmlns_cp);
                collectionElement.Attributes.Append(xmlns_xs);
                collectionElement.Attributes.Append(xmlns_ObCy);
                collectionElement.Attributes.Append(xmlns_dt);
                collectionElement.Attributes.Append(xmlns_md);
                collectionElement.Attributes.Append(xmlns_KRO);
                collectionElement.Attributes.Append(xmlns_OT);
                collectionElement.Attributes.Append(xmlns_kro);
                collectionElement.Attributes.Append(gml_id);
                collectionElement.Attributes.Append(xsi_schemaLocation);

                //gml:boundedBy
                if (boundedBy != null)
                {
                    // The envelope is written inside a gml:boundedBy wrapper and only when one is
                    // set, placed before all members.
                    XmlElement boundedByElement = xmlDocument.CreateElement("gml", "boundedBy", "http://www.opengis.net/gml/3.2");
                    boundedByElement.AppendChild(boundedBy.ToXml(xmlDocument));
                    collectionElement.AppendChild(boundedByElement);
                }

                foreach (var v in Values)
                {
                    // Each member writes its own element without being passed migrateMode, so it
                    // uses its default. A value that is not a FeatureMember makes this cast throw
                    // InvalidCastException.
                    collectionElement.AppendChild(((FeatureMember)v).ToXml(xmlDocument));
                }
                return collectionElement;
            }

            /// <summary>
            /// Przetworzenie do foreacha z klasy kolekcji.
            /// </summary>
            public List<FeatureMember> ToList()
            {
                // The list is a snapshot: later adds or removes do not change it, but it holds the
                // same member objects.
                List<FeatureMember> retVal = new List<FeatureMember>();
                foreach (FeatureMember fm in Values)
                {
                    retVal.Add(fm);
                }
                return retVal;
            }

            /// <summary>
            /// Przetworzenie do foreacha z klasy kolekcji określonego typu.
            /// </summary>
            public List<T> ToList<T>() where T : FeatureMember
            {
                List<T> retVal = new List<T>();
                foreach (FeatureMember fm in Values)
                {
                    // Subclasses of T are included, and each match is cast to T.
                    if (fm is T)
                        retVal.Add((T)fm);
                }
                return retVal;
            }

            /// <summary>
            /// Zwraca pierwszy element spełniający predykat
            /// </summary>
            public FeatureMember First(System.Func<FeatureMember, bool> predicate = null)
            {
                // A null predicate matches any member, so First returns whichever member Hashtable
                // enumeration yields first. No match, or an empty collection, throws
                // InvalidOperationException.
                predicate ??= c => true;

                // This enumerates the table's entries directly and returns at the first match
                // without scanning further.
                System.Collections.IDictionaryEnumerator en = GetEnumerator();

                while (en.MoveNext())
                {
                    FeatureMember c = (FeatureMember)en.Value;
                    if (predicate(c)) return c;
                }
                throw new InvalidOperationException("Sequence contains no matching element");
            }

            /// <summary>
            /// Zwraca pierwszy element spełniający predykat
            /// </summary>
            public FeatureMember FirstOrDefault(System.Func<FeatureMember, bool> predicate = null, FeatureMember defaultValue = null)
            {
                // An empty collection returns defaultValue before the predicate is considered;
                // otherwise no match also returns defaultValue.
                if (Count == 0) return defaultValue;

                predicate ??= c => true;

                System.Collections.IDictionaryEnumerator en = GetEnumerator();

                while (en.MoveNext())
                {
                    FeatureMember c = (FeatureMember)en.Value;
                    if (predicate(c)) return c;
                }
                return defaultValue;
            }

            public FeatureMember FirstOrDefault(FeatureMember defaultValue = null)
            {
                // A null predicate means any member matches, so this returns the first member in
                // enumeration order, or defaultValue when the collection is empty.
                return FirstOrDefault(null, defaultValue);
            }

            public T FirstOrDefault<T>(T defaultValue) where T : FeatureMember
            {
                // This delegates with a null predicate, which makes every member match.
                return FirstOrDefault<T>(null, defaultValue);
            }
            /// <summary>
            /// Zwraca kolekcję elementów spełniających predykat.
            /// </summary>
            /// <exception cref="ArgumentNullException"></exception>
            public FeatureCollection Where(System.Func<FeatureMember, bool> predicate)
            {
                // Unlike First and FirstOrDefault, a null predicate is rejected here instead of
                // matching everything.
                if (predicate == null) throw new ArgumentNullException("predicate");
                // Matches go through Add with importMode false, but their Ids are already unique
                // in this table, so no duplicate errors arise; the result has its own id and no
                // envelope.
                FeatureCollection retVal = new FeatureCollection();
                foreach (FeatureMember c in Values)
                    if (predicate(c)) retVal.Add(c);
                return retVal;
            }

            /// <summary>
            /// Zwraca słownik identyfikatorów i obiektów kolekcji.
            /// </summary>
            public Dictionary<string, FeatureMember> ToDictionary()
            {
                // Each key is cast to string and each value to FeatureMember, so an entry stored
                // under another type through the base Hashtable Add throws InvalidCastException.
                // Keys are unique in the table, so ToDictionary meets no duplicates.
                return this.Cast<DictionaryEntry>().ToDictionary(c => (string)c.Key, c => (FeatureMember)c.Value);
            }
        }
}
