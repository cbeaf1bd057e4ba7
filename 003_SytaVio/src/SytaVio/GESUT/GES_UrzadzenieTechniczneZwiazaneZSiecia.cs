/*
 * Reads, validates and writes back one GESUT technical-device object held as an XML element. The
 * constructor walks the element's children and fills the private fields, recording parse problems
 * in the inherited bledy list. CheckConstraints then runs the base rules, the geometry's own rules
 * and this class's rules in a fixed order, collecting catalogue errors. ToXml builds on the base
 * output and appends this object's properties under the renamed GESUT property element. The
 * manhole link is kept two ways: a parsed Relation from input, and a resolved GES_BudowlaPodziemna
 * object that ToXml uses outside migrate mode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_UrzadzenieTechniczneZwiazaneZSiecia : GES_ObiektGESUT, IGeom
    {
        /// <summary>
        /// Holds a single primitive; if the input geometry property has several children, only the
        /// last one parsed is kept.
        /// </summary>
        private GM_Primitive _geometria;
        private GES_KsztaltUrzadz? _ksztaltUrzadz;
        private GES_RodzSieci? _rodzajSieci;
        private GES_Urzadz? _rodzajUrzadzenia;
        private GES_Przebieg? _przebieg;
        /// <summary>
        /// Each *_nilReason field pairs with the value above it, so an absent value can still be
        /// written out with a reason.
        /// </summary>
        private NilReason? _przebieg_nilReason;
        private int? _srednica;
        private NilReason? _srednica_nilReason;
        private bool? _zasobnik;
        private NilReason? _zasobnik_nilReason;
        /// <summary>
        /// Resolved object for the manhole link; the constructor never sets it, so it stays null
        /// until assigned through WlazKomora.
        /// </summary>
        private GES_BudowlaPodziemna _wlazKomora;
        /// <summary>
        /// Link as read from the input XML; ToXml uses it only in migrate mode.
        /// </summary>
        private Relation _wlazKomora_relation;

        /// <summary>
        /// Builds a new collection on every read: empty when there is no geometry, otherwise
        /// holding just that one primitive.
        /// </summary>
        public SytaVio.GML.Geometry.GeometryCollection Geom => 
            _geometria == null 
                ? new SytaVio.GML.Geometry.GeometryCollection() 
                : new SytaVio.GML.Geometry.GeometryCollection { _geometria };

        /// <summary>
        /// Only the second and third parts get a "; " prefix, so with RodzajSieci null and
        /// RodzajUrzadzenia set the label starts with "; ".
        /// </summary>
        public string Label => $"{RodzajSieci?.ToString() ?? ""}{(RodzajUrzadzenia != null ? "; " + RodzajUrzadzenia : "")}{(KsztaltUrzadz != null ? "; " + KsztaltUrzadz : "")}";

        public GM_Primitive Geometria { get => _geometria; set => _geometria = value; }
        public GES_KsztaltUrzadz? KsztaltUrzadz { get => _ksztaltUrzadz; set => _ksztaltUrzadz = value; }
        public GES_RodzSieci? RodzajSieci { get => _rodzajSieci; set => _rodzajSieci = value; }
        public GES_Urzadz? RodzajUrzadzenia { get => _rodzajUrzadzenia; set => _rodzajUrzadzenia = value; }
        public GES_Przebieg? Przebieg { get => _przebieg; set => _przebieg = value; }
        public NilReason? Przebieg_nilReason { get => _przebieg_nilReason; set => _przebieg_nilReason = value; }
        public int? Srednica { get => _srednica; set => _srednica = value; }
        public NilReason? Srednica_nilReason { get => _srednica_nilReason; set => _srednica_nilReason = value; }
        public bool? Zasobnik { get => _zasobnik; set => _zasobnik = value; }
        public NilReason? Zasobnik_nilReason { get => _zasobnik_nilReason; set => _zasobnik_nilReason = value; }
        public GES_BudowlaPodziemna WlazKomora { get => _wlazKomora; set => _wlazKomora = value; }
        public Relation WlazKomora_relation { get => _wlazKomora_relation; set => _wlazKomora_relation = value; }

        /// <summary>
        /// The base constructor runs first, so fields it fills and the bledy list exist before the
        /// children are read here.
        /// </summary>
        public GES_UrzadzenieTechniczneZwiazaneZSiecia(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Shared scratch slot for geometry, shape, network kind and device kind; the nil
            // reasons it receives are discarded, unlike those of Przebieg, Srednica and Zasobnik,
            // which go straight into their fields.
            var nilReasonOut = default(NilReason?);
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Skipped names are neither stored nor reported, which keeps them out of the
                // default branch below.
                if (IsIgnoredElement(element.Name))
                    continue;
                switch (element.Name)
                {
                    case Nazwy.Właściwość.Geometria:
                        // Each child overwrites _geometria, so the last child wins.
                        foreach (var child in element.ChildNodes.OfType<XmlElement>())
                            _geometria = GM_Primitive.Create(child, ref nilReasonOut, ref bledy);
                        break;
                    case Nazwy.Właściwość.KsztaltUrzadz:
                        // The number passed is the catalogue error code reported when the value
                        // cannot be read as this enum.
                        _ksztaltUrzadz = element.GetEnumByNameFromXml<GES_KsztaltUrzadz>(ref nilReasonOut, ref bledy,
                            304000, this, Nazwy.Właściwość.KsztaltUrzadz);
                        break;
                    case Nazwy.Właściwość.RodzajSieci:
                        _rodzajSieci = element.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReasonOut, ref bledy, 304001,
                            this, Nazwy.Właściwość.RodzajSieci);
                        break;
                    case Nazwy.Właściwość.RodzajUrzadzenia:
                        _rodzajUrzadzenia = element.GetEnumByNameFromXml<GES_Urzadz>(ref nilReasonOut, ref bledy, 304002,
                            this, Nazwy.Właściwość.RodzajUrzadzenia);
                        break;
                    case Nazwy.Właściwość.Przebieg:
                        _przebieg = element.GetEnumByNameFromXml<GES_Przebieg>(ref _przebieg_nilReason, ref bledy, 304003,
                            this, Nazwy.Właściwość.Przebieg);
                        break;
                    case Nazwy.Właściwość.Srednica:
                        _srednica = element.GetIntFromXml(ref _srednica_nilReason, ref bledy);
                        break;
                    case Nazwy.Właściwość.Zasobnik:
                        _zasobnik = element.GetBoolFromXml(ref _zasobnik_nilReason, ref bledy);
                        break;
                    case Nazwy.RelacjeObiektow.WlazKomora:
                        // Only the relation is stored; the object link _wlazKomora is left for
                        // something else to resolve.
                        _wlazKomora_relation = new Relation(element, ref bledy);
                        break;
                    default:
                        // Any child name not matched above is recorded as catalogue error 304004
                        // instead of stopping the parse.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(304004), this, Nazwy.Właściwość.Rodzaj,
                            element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true for a fixed set of element names; no other element is skipped by the
        /// constructor.
        /// </summary>
        private static bool IsIgnoredElement(string name)
        {
            return name == StringTable.Hj() || name == StringTable.iS() || name == StringTable.JW()
                   || name == StringTable.Jw() || name == StringTable.JX() || name == StringTable.jZ()
                   || name == StringTable.jz() || name == StringTable.KA() || name == StringTable.Ka()
                   || name == StringTable.KB() || name == StringTable.Kb() || name == StringTable.KC()
                   || name == StringTable.Kc() || name == StringTable.KD() || name == StringTable.Kd()
                   || name == StringTable.Fs() || name == StringTable.KE() || name == StringTable.Ke();
        }

        /// <summary>
        /// Errors appear in call order: base rules first, then the geometry's own checks, then the
        /// checks below. Each local check adds at most one error.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The geometry's own checks run only when it exists; a missing geometry is reported by
            // CheckErrorPustaGeometria.
            if (_geometria != null)
                bledy.AddRange(_geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajSieci(bledy);
            CheckErrorPustyRodzajUrzadz(bledy);
            CheckErrorPustyKsztaltUrzadz(bledy);
            CheckErrorPustyPrzebieg(bledy);
            CheckErrorSrednica(bledy);
            CheckErrorPrzebieg(bledy);
            CheckErrorGeometria304011(bledy);
            CheckErrorGeometria304012(bledy);
            CheckErrorGeometria304013(bledy);
            CheckErrorGeometria304014(bledy);
            CheckErrorGeometria304015(bledy);
            CheckErrorProjektowaneUrzadzenie(bledy);
            CheckErrorKsztaltUrzadzenia(bledy);

            return bledy;
        }

        /// <summary>
        /// Each check returns the error it found, or null, and also adds it to bledy when a list is
        /// given, so one rule can be tested alone by passing no list. Here any non-Point geometry
        /// for the listed device kinds gives 304011; a null device kind matches none of them and
        /// passes.
        /// </summary>
        protected Blad CheckErrorGeometria304011(IList<Blad> bledy = null)
        {
            if ((_geometria != null) && (!(_geometria is SytaVio.GML.Geometry.Point)) &&
                ((_rodzajUrzadzenia == GES_Urzadz.dystrybutorPaliw)
                 || (_rodzajUrzadzenia == GES_Urzadz.hydrant)
                 || (_rodzajUrzadzenia == GES_Urzadz.kratkaSciekowa)
                 || (_rodzajUrzadzenia == GES_Urzadz.slupekTelekomunikacyjny)
                 || (_rodzajUrzadzenia == GES_Urzadz.sygnalizatorSwietlny)
                 || (_rodzajUrzadzenia == GES_Urzadz.slupowaStacjaTransformatorowa)
                 || (_rodzajUrzadzenia == GES_Urzadz.trojnik)
                 || (_rodzajUrzadzenia == GES_Urzadz.wylotKanalu)
                 || (_rodzajUrzadzenia == GES_Urzadz.zasuwaLubZawor)
                 || (_rodzajUrzadzenia == GES_Urzadz.zdrojUliczny)))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304011), this, Nazwy.Właściwość.Geometria,
                    _geometria.ToWKT());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Requires a GM_Surface for the listed kinds; any other geometry type gives 304012.
        /// </summary>
        protected Blad CheckErrorGeometria304012(IList<Blad> bledy = null)
        {
            if (_geometria != null && (!(_geometria is GM_Surface)) &&
                ((_rodzajUrzadzenia == GES_Urzadz.hydrofornia)
                 || (_rodzajUrzadzenia == GES_Urzadz.kontenerTelekomunikacyjny)
                 || (_rodzajUrzadzenia == GES_Urzadz.przepompownia)
                 || (_rodzajUrzadzenia == GES_Urzadz.stacjaGazowa)
                 || (_rodzajUrzadzenia == GES_Urzadz.stacjaTransformatorowa)))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304012), this, Nazwy.Właściwość.Geometria,
                    _geometria.ToWKT());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Only odwodnienieLiniowe is checked here; it must be a GM_Curve, or 304013 is reported.
        /// </summary>
        protected Blad CheckErrorGeometria304013(IList<Blad> bledy = null)
        {
            if (_geometria != null && (!(_geometria is GM_Curve)) &&
                _rodzajUrzadzenia == GES_Urzadz.odwodnienieLiniowe)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304013), this, Nazwy.Właściwość.Geometria,
                    _geometria.ToWKT());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// The listed kinds accept either a surface or a point; a curve, for example, gives 304014.
        /// </summary>
        protected Blad CheckErrorGeometria304014(IList<Blad> bledy = null)
        {
            if (_geometria != null && !(_geometria is GM_Surface) && !(_geometria is SytaVio.GML.Geometry.Point) &&
                (_rodzajUrzadzenia == GES_Urzadz.osadnikKanalizacjiLokalnej
                 || _rodzajUrzadzenia == GES_Urzadz.studnia
                 || _rodzajUrzadzenia == GES_Urzadz.studniaGlebinowa
                 || _rodzajUrzadzenia == GES_Urzadz.studzienka
                 || _rodzajUrzadzenia == GES_Urzadz.szafaTelekomunikacyjna
                 || _rodzajUrzadzenia == GES_Urzadz.szafaElektroenergetyczna
                 || _rodzajUrzadzenia == GES_Urzadz.szafaGazowa
                 || _rodzajUrzadzenia == GES_Urzadz.wlaz
                 || _rodzajUrzadzenia == GES_Urzadz.zbiornik
                 || _rodzajUrzadzenia == GES_Urzadz.zlaczeKablowe))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304014), this, Nazwy.Właściwość.Geometria,
                    _geometria.ToWKT());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// For wywietrznik, niezidentyfikowane and inne, any of surface, curve or point is
        /// accepted; only some other geometry type gives 304015.
        /// </summary>
        protected Blad CheckErrorGeometria304015(IList<Blad> bledy = null)
        {
            if (_geometria != null && !(_geometria is GM_Surface) && !(_geometria is GM_Curve) &&
                !(_geometria is SytaVio.GML.Geometry.Point) &&
                (_rodzajUrzadzenia == GES_Urzadz.wywietrznik || _rodzajUrzadzenia == GES_Urzadz.niezidentyfikowane ||
                 _rodzajUrzadzenia == GES_Urzadz.inne))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304015), this, Nazwy.Właściwość.Geometria,
                    _geometria.ToWKT());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Because of the grouping, 304016 fires either when Istnienie is projektowany or wBudowie
        /// and the device kind is null, or whenever _przebieg is null regardless of Istnienie. The
        /// second list holds the object's version id, source and material ids, the ids joined by a
        /// separator.
        /// </summary>
        protected Blad CheckErrorProjektowaneUrzadzenie(IList<Blad> bledy = null)
        {
            if ((((Istnienie == GES_Istnienie.projektowany) || (Istnienie == GES_Istnienie.wBudowie)) &&
                 (_rodzajUrzadzenia == null)) || (_przebieg == null))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304016), this, 
                    new List<string> { StringTable.lv(), StringTable.lW(), StringTable.lw() },
                    new List<string> { StringTable.lX() + IdIIP.IdIIPWersjiObiektu + StringTable.ME() + Zrodlo.ToString() + StringTable.Me() + string.Join(StringTable.CachedString352(), IdMaterialu) });
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Reports 304010 only when both the value and its nil reason are missing. A present nil
        /// reason counts as acceptable.
        /// </summary>
        protected Blad CheckErrorPrzebieg(IList<Blad> bledy = null)
        {
            if ((_przebieg == null) && (_przebieg_nilReason == null))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304010), this, Nazwy.Właściwość.Przebieg, Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// A null diameter is not checked. Zero or negative values give 304017, for example 0 or
        /// -5, while 1 passes.
        /// </summary>
        protected Blad CheckErrorSrednica(IList<Blad> bledy = null)
        {
            if (_srednica != null)
            {
                if (_srednica <= 0)
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(304017), this, Nazwy.Właściwość.Średnica,
                        _srednica.ToString());
                    bledy?.Add(blad);
                    return blad;
                }
            }

            return null;
        }

        /// <summary>
        /// Fires on any null _przebieg, even one with a nil reason. An absent przebieg with no
        /// reason therefore yields 304009, 304010 and 304016 together.
        /// </summary>
        protected Blad CheckErrorPustyPrzebieg(IList<Blad> bledy = null)
        {
            if (_przebieg == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304009), this, Nazwy.Właściwość.Przebieg, Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Shape is required only for wlaz and studzienka; a missing shape for other kinds is not
        /// an error.
        /// </summary>
        protected Blad CheckErrorPustyKsztaltUrzadz(IList<Blad> bledy = null)
        {
            if ((_ksztaltUrzadz == null) && ((_rodzajUrzadzenia == GES_Urzadz.wlaz) ||
                                             _rodzajUrzadzenia == GES_Urzadz.studzienka))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304006), this, Nazwy.Właściwość.KsztaltUrzadz,
                    Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// The reverse of the rule above: a shape set on any known kind other than wlaz or
        /// studzienka gives 304018. A null device kind is left to CheckErrorPustyRodzajUrzadz.
        /// </summary>
        protected Blad CheckErrorKsztaltUrzadzenia(IList<Blad> bledy = null)
        {
            if (_ksztaltUrzadz != null && ((_rodzajUrzadzenia != GES_Urzadz.wlaz) &&
                                           _rodzajUrzadzenia != GES_Urzadz.studzienka) && (_rodzajUrzadzenia != null))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304018), this, Nazwy.Właściwość.KsztaltUrzadz,
                    _ksztaltUrzadz.ToString());
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Reports 304008 for a missing device kind; this is separate from the geometry checks,
        /// which skip a null kind.
        /// </summary>
        protected Blad CheckErrorPustyRodzajUrzadz(IList<Blad> bledy = null)
        {
            if (_rodzajUrzadzenia == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304008), this, Nazwy.Właściwość.RodzajUrzadzenia,
                    Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        protected Blad CheckErrorPustyRodzajSieci(IList<Blad> bledy = null)
        {
            if (_rodzajSieci == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304007), this, Nazwy.Właściwość.RodzajSieci,
                    Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            if (_geometria == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(304005), this, Nazwy.Właściwość.Geometria,
                    Nazwy.Puste);
                bledy?.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Returns the whole base element, not just the GESUT part; children are appended in the
        /// order written here, which sets their order in the output.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var gml = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with the GESUT property tag that the base output contains;
            // later appends go to the element RenameNode returns.
            var gesut = (XmlElement)gml.GetElementsByTagName(Nazwy.RelacjeObiektow.WlascPrzestrzenneGESUT)[0];
            gesut = gesut.RenameNode(Nazwy.Właściwość.UrzadzenieTechniczne, Nazwy.Właściwość.UrzadzeniaTechnicze);

            // Geometry, device kind and przebieg are written even when null, while network kind
            // and shape are written only when set.
            gesut.AppendXmlElement(Nazwy.Właściwość.Geometria,_geometria);
            if (_rodzajSieci != null)
                gesut.AppendXmlElement(Nazwy.Właściwość.RodzajSieci, Dictionaries.GetName(_rodzajSieci));
            gesut.AppendXmlElement(Nazwy.Właściwość.RodzajUrzadzenia, Dictionaries.GetName(_rodzajUrzadzenia));
            if (_ksztaltUrzadz != null)
                gesut.AppendXmlElement(Nazwy.Właściwość.KsztaltUrzadz, Dictionaries.GetName(_ksztaltUrzadz));
            // The nil reason is passed along, so a missing przebieg can still be written with its
            // reason.
            gesut.AppendXmlElement(Nazwy.Właściwość.Przebieg, Dictionaries.GetName(_przebieg), nilReason:_przebieg_nilReason);
            // Zasobnik and Srednica are written when either the value or its nil reason exists,
            // and left out only when both are null.
            if ((_zasobnik != null) || (_zasobnik_nilReason != null))
            {
                gesut.AppendXmlElement(Nazwy.Właściwość.Zasobnik, _zasobnik, nilReason: _zasobnik_nilReason);
            }
            if ((_srednica!=null) ||(_srednica_nilReason!=null))
                gesut.AppendXmlElement(Nazwy.Właściwość.Srednica, _srednica, nilReason: _srednica_nilReason);
            // Outside migrate mode the link comes from the resolved object's Id; in migrate mode
            // it comes from the Relation read at construction. In both cases the Id gets the ID
            // prefix.
            if (!migrateMode)
            {
                if (_wlazKomora != null)
                {
                    gesut.AppendXmlElement(Nazwy.RelacjeObiektow.WlazKomora, null, StringTable.CachedString52(), Nazwy.Prefiksy.ID+_wlazKomora.Id);
                }
            }
            else
            {
                if (_wlazKomora_relation != null)
                {
                    gesut.AppendXmlElement(Nazwy.RelacjeObiektow.WlazKomora, null, StringTable.CachedString52(), Nazwy.Prefiksy.ID + _wlazKomora_relation.Id);
                }
            }
            return gml;
        }
    }
}
