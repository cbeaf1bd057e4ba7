/*
 * Models an azimuth observation that can be built from given values or read from an XML element,
 * checked against catalogued rules, and written back to XML. The XML constructor collects
 * azimuths, their mean errors, the geodetic system and the target point, and logs parse problems
 * into the error list from the base class. CheckConstraints runs the base checks, then the nested
 * checks of each angle and of the target point, then this class's own 5110xx rules, all into one
 * list. ToXml extends the base element and appends the target point, the angles and the system in
 * that order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using System;

namespace SytaVio.OS.Obserwacje
{
    /// <summary>
    /// Klasa reprezentująca obserwację azymutu.
    /// </summary>
    public class OS_ObserwacjaAzymutu : OS_Obserwacja
    {
        /// <summary>
        /// Both angle lists start empty so the XML constructor can add to them directly; the value
        /// constructor replaces them with the caller's lists, which may be null, and every check
        /// below tests for null first.
        /// </summary>
        private List<Angle> _azymut = new List<Angle>();
        private List<Angle> _mAzymut = new List<Angle>();
        private OS_OgolnyPunktOsnowy _celTMP;
        private Relation _celTmpRelation;
        private BT_UkladGeod? _ukladGeod;

        public List<Angle> Azymut { get => _azymut; set => _azymut = value; }
        public OS_OgolnyPunktOsnowy CelTMP { get => _celTMP; set => _celTMP = value; }
        public List<Angle> MAzymut { get => _mAzymut; set => _mAzymut = value; }
        public BT_UkladGeod? UkladGeod { get => _ukladGeod; set => _ukladGeod = value; }
        public Relation CelTMP_relation { get => _celTmpRelation; set => _celTmpRelation = value; }


        /// <summary>
        /// Konstruktor klasy OS_ObserwacjaAzymutu tworzący obiekt z podanych wartości.
        /// </summary>
        public OS_ObserwacjaAzymutu(string gmlId, OS_OgolnyPunktOsnowy wskazujeStanowisko,
    List<Angle> azymut, List<Angle> mAzymut, BT_UkladGeod? ukladGeod, OS_OgolnyPunktOsnowy celTMP)
            : base(gmlId, wskazujeStanowisko)
        {
            // The lists are stored as given rather than copied, so later changes by the caller
            // show up in this observation.
            _azymut = azymut;
            _mAzymut = mAzymut;
            _ukladGeod = ukladGeod;
            _celTMP = celTMP;
        }

        /// <summary>
        /// Konstruktor generujący klasę z podanego elementu xml.
        /// Jeśli taki element jest prawidłowo sparsowalny, klasa tworzona jest zgodnie z xml. 
        /// </summary>
        /// <param name="xmlElement">Element xml z którego tworzona jest instancja klasy.</param>
        public OS_ObserwacjaAzymutu(XmlElement xmlElement)
            :base(xmlElement)
        {
            // One nilReason variable is passed by reference to every child parse, so a value set
            // while reading one child is still there when the next child is read.
            NilReason? nilReason = null;
            foreach (var el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (el.Name)
                {
                    // This child is skipped in this loop and does not count as unknown.
                    case NazwyStatyczne.os_wskazujeStanowisko:
                        break;
                    case NazwyStatyczne.BS_rectANGLE:
                        // Each repeated rectANGLE child adds one entry, so three such children
                        // give a list of three azimuths.
                        _azymut.Add(new Angle(el, ref nilReason, ref bledy));
                        break;
                    case NazwyStatyczne.BS_mrectANGLE:
                        _mAzymut.Add(new Angle(el, ref nilReason, ref bledy)); 
                        break;
                    case NazwyStatyczne.os_ukladGeod:
                        // If ukladGeod or celTMP occurs more than once, each later occurrence
                        // overwrites the earlier one.
                        _ukladGeod = el.GetEnumByNameFromXml<BT_UkladGeod>(ref nilReason, ref bledy, 511008, this, nameof(UkladGeod));
                        break;
                    case NazwyStatyczne.os_celTMP:
                        _celTMP = new OS_OgolnyPunktOsnowy(el);
                        break;
                    default:
                        // Any child name not matched above is reported as error 511000, with the
                        // element name attached, and parsing continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(511000), this, nameof(OS_ObserwacjaAzymutu), el.Name));
                        break;
                }
            }
        }

        /// <summary>
        ///  511001:   brak elementu bs:rectANGLE.
        ///  511002:   brak elementu bs:mrectANGLE.
        ///  511003:   brak elementu os:celTMP.
        ///  511004:   brak elementu os:ukladGeod.
        ///  511005:   element os:ukladGeod ma wartość PUWPBG, gdy punkt os:WskazujeStanowisko jest klasy 3.
        ///  511006:   element bs:rectANGLE wypełniony w jednostce innej niż grady.
        ///  511007:   element bs:mrectANGLE wypełniony w jednostce innej niż grady.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledyZbiorcze = new List<Blad>();

            // Errors are appended in call order: base errors first, then the nested angle errors,
            // the target point errors, and 511001, 511003, 511002, 511004 to 511007. The lists
            // returned by the helpers are ignored, because each helper also appends to the shared
            // list.
            bledyZbiorcze.AddRange(base.CheckConstraints(xml));
            Check510002(bledyZbiorcze, xml);
            Check510005(bledyZbiorcze, xml);
            Sprawdz511001(bledyZbiorcze);
            Sprawdz511003(bledyZbiorcze);
            Sprawdz511002(bledyZbiorcze);
            Sprawdz511004(bledyZbiorcze);
            Sprawdz511005(bledyZbiorcze);
            Sprawdz511006(bledyZbiorcze);
            Sprawdz511007(bledyZbiorcze);

            return bledyZbiorcze;
        }

        /// <summary>
        /// Delegates to the target point's own CheckConstraints. A missing target is left to
        /// Sprawdz511003 here.
        /// </summary>
        private List<Blad> Check510005(List<Blad> bledyZbiorcze = null, bool xml = false)
        {
            var bledy = new List<Blad>();
            if (_celTMP != null)
            {
                bledy.AddRange(_celTMP.CheckConstraints(xml));
            }

            bledyZbiorcze?.AddRange(bledy);
            return bledy;
        }

        /// <summary>
        /// Gathers every nested error from both the azimuths and their mean errors, passing the xml
        /// flag through. Null or empty lists add nothing, because 511001 and 511002 report those
        /// cases.
        /// </summary>
        private List<Blad> Check510002(List<Blad> bledyZbiorcze, bool xml = false)
        {
            var check = new List<Blad>();

            if (_azymut != null && _azymut.Count != 0)
            {
                foreach (var e in _azymut)
                {
                    check.AddRange(e.CheckConstraints(xml));
                }
            }

            if (_mAzymut != null && _mAzymut.Count != 0)
            {
                foreach (var e in _mAzymut)
                {
                    check.AddRange(e.CheckConstraints(xml));
                }
            }

            bledyZbiorcze?.AddRange(check);
            return check;
        }

        private Blad Sprawdz511001(List<Blad> bledyZbiorcze)
        {
            Blad blad = null;
            // A null list and an empty list are both treated as a missing rectANGLE.
            if (_azymut == null || _azymut.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511001), this, nameof(Azymut), Schema.StringTable.CachedString50());
                bledyZbiorcze?.Add(blad);
            }
            return blad;
        }

        private Blad Sprawdz511002(List<Blad> bledyZbiorcze)
        {
            Blad blad = null;
            if (_mAzymut == null || _mAzymut.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511002), this, nameof(MAzymut), Schema.StringTable.CachedString50());
                bledyZbiorcze?.Add(blad);
            }

            return blad;
        }

        private Blad Sprawdz511003(List<Blad> bledyZbiorcze)
        {
            Blad blad = null;
            if (_celTMP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511003), this, nameof(CelTMP), Schema.StringTable.CachedString50());
                bledyZbiorcze?.Add(blad);
            }

            return blad;
        }

        private Blad Sprawdz511004(List<Blad> bledyZbiorcze = null)
        {
            Blad blad = null;
            // Any system value counts as present here. Only a null value triggers 511004.
            if (!_ukladGeod.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511004), this, nameof(Azymut), Schema.StringTable.CachedString50());
                bledyZbiorcze?.Add(blad);
            }
            return blad;
        }

        private Blad Sprawdz511005(List<Blad> bledyZbiorcze = null)
        {
            Blad blad = null;
            // Both conditions must hold. If the station is class 3 and the system is PUWPBG,
            // 511005 is raised. A null system compares unequal to PUWPBG, so it never raises
            // 511005; that case is left to 511004.
            if (WskazujeStanowisko != null && WskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia)
            {
                if (_ukladGeod == BT_UkladGeod.PUWPBG)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(511005), this, nameof(Azymut), Schema.StringTable.CachedString50());
                    bledyZbiorcze?.Add(blad);
                }
            }
            return blad;
        }

        private Blad Sprawdz511006(List<Blad> bledyZbiorcze = null)
        {
            Blad blad = null;
            // The query is lazy and is null when the list is null. The null test on the next line
            // short-circuits before Count() runs.
            var tmpList = _azymut?.Where(a => a.Uom != UOM.g);
            if (_azymut != null && tmpList.Count() != 0)
            {
                // The offending angles are joined with ':' into the error detail. For azimuths in
                // g, then another unit, then g, only the middle one is listed.
                blad = new Blad(KatalogBledow.BladKatalogowy(511006), this, nameof(MAzymut), string.Join(":", tmpList));
                bledyZbiorcze?.Add(blad);
            }

            return blad;
        }

        private Blad Sprawdz511007(List<Blad> bledyZbiorcze = null)
        {
            Blad blad = null;
            // Follows the same scheme as 511006, applied to the mean-error list.
            var tmpList = _mAzymut?.Where(a => a.Uom != UOM.g);
            if (_mAzymut != null && tmpList.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511007), this, nameof(MAzymut), string.Join(":", tmpList));
                bledyZbiorcze?.Add(blad);
            }

            return blad;
        }
        /// <summary>
        /// Tworzy element XmlElement w oparciu o obiekt.
        /// </summary>
        /// <param name="xmlDocument">XmlDokument, w ramach którego tworzony jest element Xml, stąd też posiada obsługę XmlNameTable.</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the outer element. Its first abstractGML descendant is then renamed
            // from the generic observation name to the azimuth observation name, and this class's
            // children are appended inside it.
            var xml_obs = base.ToXml(xmlDocument, migrateMode); 
            
            XmlElement ObservationElement = ((XmlElement)xml_obs.GetElementsByTagName(NazwyStatyczne.abstractGML)[0]).RenameNode( NazwyStatyczne.BT_Observation, NazwyStatyczne.os_ObserwacjaAzymutu);
            // The target element is always appended; when there is no target it is appended by
            // name only.
            if (CelTMP != null)
            {
                ObservationElement.AppendXmlElement(NazwyStatyczne.os_celTMP, CelTMP);
            }
            else
            {
                ObservationElement.AppendXmlElement(NazwyStatyczne.os_celTMP);
            }
            // Null entries are skipped. If the list is null, empty, or holds only nulls, a single
            // rectANGLE is appended by name only, so the element is never left out.
            if ( _azymut != null && _azymut.Count != 0) 
            {
                if (_azymut.Any(a => a != null))
                {
                    foreach (var azymut in _azymut.Where(a => a != null))
                    {
                        ObservationElement.AppendXmlElement(NazwyStatyczne.BS_rectANGLE, azymut);
                    }
                }
                else
                {
                    ObservationElement.AppendXmlElement(NazwyStatyczne.BS_rectANGLE);
                }
            }
            else
            {
                ObservationElement.AppendXmlElement(NazwyStatyczne.BS_rectANGLE);
            }
            // Follows the same null and empty handling as for the azimuths, for the mean errors.
            if (_mAzymut != null && _mAzymut.Count != 0)
            {
                if (_mAzymut.Any(a => a != null))
                {
                    foreach (var mazymut in _mAzymut.Where(a => a != null))
                    {
                        ObservationElement.AppendXmlElement(NazwyStatyczne.BS_mrectANGLE, mazymut);
                    }
                }
                else
                {
                    ObservationElement.AppendXmlElement(NazwyStatyczne.BS_mrectANGLE);
                }
            }
            else
            {
                ObservationElement.AppendXmlElement(NazwyStatyczne.BS_mrectANGLE);
            }
            // The system is written last, as its dictionary name, and is written even when
            // UkladGeod is null.
            ObservationElement.AppendXmlElement(NazwyStatyczne.os_ukladGeod, Dictionaries.GetName(UkladGeod));
            // The outer element from the base is returned, not the renamed inner one.
            return xml_obs;
        }
    }
}
