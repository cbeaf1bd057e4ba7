/*
 * Models a hydrotechnical structure of the BDOT500 model as a base object plus one geometry
 * primitive and a structure kind, and moves it between XML and memory. The XML constructor lets
 * the base class read first, then walks the child elements. It skips a fixed set of names, parses
 * the geometry and the kind, and logs any other name as error 401000 in the bledy list it shares
 * with the base. CheckConstraints gathers base and geometry errors, then runs three local checks
 * that depend only on the two fields declared here. ToXml extends the base element by appending
 * geometry and kind to its properties element.
 */
namespace SytaVio.BDOT500.Budowle;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;







/// <summary>
/// Implements IGeom through two members. Geom builds a new collection on each call, holding
/// geometria, or an empty one when geometria is null. Label always returns the same table string.
/// </summary>
public class BDZ_BudowlaHydrotechniczna : BDZ_ObiektBDOT500, SytaVio.GML.Geometry.IGeom {
    
    
    /// <summary>
    /// Single geometry primitive of the object. Every check in this class treats null as the
    /// missing-geometry case, reported as 401002.
    /// </summary>
    private SytaVio.GML.Geometry.GM_Primitive geometria;
    
    /// <summary>
    /// Nullable kind: null means the value is absent, which is reported as 401003 and also switches
    /// off the kind/geometry match in CheckErrorGeometria.
    /// </summary>
    private BDZ_RodzajBudHydro? rodzajBudHydro;
    
    /// <summary>
    /// GML Geometry / Rzutowanie obiektu
    /// </summary>
    public SytaVio.GML.Geometry.GeometryCollection Geom
        => (this.geometria != null) ? new SytaVio.GML.Geometry.GeometryCollection {
                this.geometria,
            } : new SytaVio.GML.Geometry.GeometryCollection();
    
    /// <summary>
    /// Nazwa obiektu
    /// </summary>
    public string Label
        => global::Schema.StringTable.CachedString50();
    
    /// <summary>
    /// Geometria obiektu
    /// </summary>
    public SytaVio.GML.Geometry.GM_Primitive Geometria {
        get {
            return this.geometria;
        }
        set {
            this.geometria = value;
        }
    }
    
    /// <summary>
    /// Rodzaj elementu budowli hydrotechnicznej
    /// </summary>
    public BDZ_RodzajBudHydro? RodzajBudHydro {
        get {
            return this.rodzajBudHydro;
        }
        set {
            this.rodzajBudHydro = value;
        }
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_BudowlaHydrotechniczna"
    /// </summary>
    public BDZ_BudowlaHydrotechniczna(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, System.DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, SytaVio.GML.Geometry.GM_Primitive geometria, BDZ_RodzajBudHydro? rodzajBudHydro, System.DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, System.DateTime? koniecObiekt = null, System.Collections.Generic.List<string> dokument = null, System.Collections.Generic.List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, System.Collections.Generic.List<string> informacja = null, System.Collections.Generic.List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)

        : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {

        // Values are stored exactly as given and nothing is validated here, so a null geometry or
        // kind only shows up later in CheckConstraints.
        this.geometria = geometria;

        this.rodzajBudHydro = rodzajBudHydro;
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_BudowlaHydrotechniczna" na podstawie węzła xml
    /// </summary>
    public BDZ_BudowlaHydrotechniczna(XmlElement xmlElement) : 
            base(xmlElement) {
        // One nilReason variable is passed by ref to every parse call below and is never reset
        // between them.
        NilReason? nilReason;
        nilReason = null;
        // Only element children are visited; text, comments and other node kinds are passed over
        // silently.
        foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>()) {
            string nazwa = xmlNode.Name;
            // The thirteen names listed here are skipped without an error, which keeps them out of
            // the 401000 branch at the end of the loop.
            if (nazwa == global::Schema.StringTable.Hj()
                    || nazwa == global::Schema.StringTable.iU()
                    || nazwa == global::Schema.StringTable.jG()
                    || nazwa == global::Schema.StringTable.QD()
                    || nazwa == global::Schema.StringTable.jH()
                    || nazwa == global::Schema.StringTable.Qd()
                    || nazwa == global::Schema.StringTable.KU()
                    || nazwa == global::Schema.StringTable.Ku()
                    || nazwa == global::Schema.StringTable.KV()
                    || nazwa == global::Schema.StringTable.Kv()
                    || nazwa == global::Schema.StringTable.KW()
                    || nazwa == global::Schema.StringTable.jg()
                    || nazwa == global::Schema.StringTable.Kw()) {
                continue;
            }
            // Each element inside the geometry wrapper is parsed in turn and overwrites geometria,
            // so with several children the last one wins. An empty wrapper leaves the field
            // unchanged.
            if (nazwa == global::Schema.StringTable.QE()) {
                foreach (XmlElement child in xmlNode.ChildNodes.OfType<XmlElement>()) {
                    this.geometria = SytaVio.GML.Geometry.GM_Primitive.Create(child, ref nilReason, ref bledy, true, true, false);
                }
            }
            else if (nazwa == global::Schema.StringTable.qH()) {
                // The kind is looked up by enum member name. How a bad name is handled is left to
                // GetEnumByNameFromXml, which receives bledy, this object and code 401001.
                this.rodzajBudHydro = xmlNode.GetEnumByNameFromXml<BDZ_RodzajBudHydro>(ref nilReason, ref bledy, 401001, this, global::Schema.StringTable.qh());
            }
            else {
                // An unexpected child does not stop parsing: it is logged as 401000 with the
                // node's own name, and the loop moves on to the next child.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(401000), this, global::Schema.StringTable.qI(), xmlNode.Name));
            }
        }
    }
    
    /// <summary>
    /// Metoda wykonuje wybrane oraz wszystkie podrzędne metody sprawdzania obiektu
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false) {
        // Order of the result: base-class errors, then the geometry's own errors, then missing
        // geometry, missing kind and kind/geometry mismatch. An object with no problems yields an
        // empty list.
        List<Blad> wynik = new();
        wynik.AddRange(base.CheckConstraints(xml));
        // The geometry's own checks run only when it exists; a null geometry is handled by
        // CheckErrorPustaGeometria instead.
        if (this.geometria != null) {
            wynik.AddRange(this.geometria.CheckConstraints(xml));
        }
        // The local checks add to wynik themselves, so their return values are ignored here.
        this.CheckErrorPustaGeometria(wynik);
        this.CheckErrorPustyRodzajBudHydro(wynik);
        this.CheckErrorGeometria(wynik);


        return wynik;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd Geometria.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorGeometria(IList<Blad> bledy = null) {
        // blad stays null unless a rule fails. The two rule groups below test disjoint kinds, so
        // at most one error is added per call.
        Blad blad = null;
        // With no kind or no geometry nothing is checked, so such an object gets only 401003 or
        // 401002, never 401004 as well.
        if ((this.rodzajBudHydro.HasValue 
                    && (this.geometria != null))) {
            // jazRuchomyLubZastawkaPietrzaca, jazStaly and inna accept a surface or a curve; any
            // other primitive class gives 401004. Kinds outside both groups have no geometry rule
            // at all.
            if (((this.rodzajBudHydro == BDZ_RodzajBudHydro.jazRuchomyLubZastawkaPietrzaca) 
                        || ((this.rodzajBudHydro == BDZ_RodzajBudHydro.jazStaly) 
                        || (this.rodzajBudHydro == BDZ_RodzajBudHydro.inna)))) {
                if (!((this.geometria is SytaVio.GML.Geometry.GM_Surface) 
                            || (this.geometria is SytaVio.GML.Geometry.GM_Curve))) {
                    blad = new Blad(KatalogBledow.BladKatalogowy(401004), this, global::Schema.StringTable.qh(), global::Schema.StringTable.CachedString50());
                    if (bledy != null) {
                        bledy.Add(blad);
                    }
                }
            }
            // sluza and zapora are stricter and accept only a surface. For example, a zapora given
            // a GM_Curve fails here with 401004, although the same curve would pass for jazStaly.
            if (((this.rodzajBudHydro == BDZ_RodzajBudHydro.sluza) 
                        || (this.rodzajBudHydro == BDZ_RodzajBudHydro.zapora))) {
                if (!(this.geometria is SytaVio.GML.Geometry.GM_Surface)) {
                    blad = new Blad(KatalogBledow.BladKatalogowy(401004), this, global::Schema.StringTable.qh(), global::Schema.StringTable.CachedString50());
                    if (bledy != null) {
                        bledy.Add(blad);
                    }
                }
            }
        }
        // Lets callers that pass no list read the result directly; when a list was passed, the
        // same object is also stored in it.
        return blad;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustyRodzajBudHydro.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustyRodzajBudHydro(IList<Blad> bledy = null) {
        Blad blad = null;
        // Only a null kind counts as empty; every enum value passes.
        if(this.rodzajBudHydro == null) {
            blad = new Blad(KatalogBledow.BladKatalogowy(401003), this, global::Schema.StringTable.qh(), global::Schema.StringTable.CachedString50());
                if (bledy != null) {
                        bledy.Add(blad);
                }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustaGeometria.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
        Blad blad = null;
        // Depends on nothing but the geometry field, so it reports 401002 whatever the kind is.
        if(this.geometria == null) {
            blad = new Blad(KatalogBledow.BladKatalogowy(401002), this, global::Schema.StringTable.jU(), global::Schema.StringTable.CachedString50());
                if (bledy != null) {
                        bledy.Add(blad);
                }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda eksportuje obiekt klasy BDZ_BudowlaHydrotechniczna do formatu .xml
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
        // The base builds the shared part of the element first; this override only adds the fields
        // declared in this class.
        XmlElement element = base.ToXml(xmlDocument, migrateMode);
        // The first descendant whose tag matches the KX() name in the base output is taken as the
        // properties element.
        XmlElement propertiesElement = ((XmlElement)(element.GetElementsByTagName(global::Schema.StringTable.KX())[0]));
        // propertiesElement is reassigned to whatever RenameNode returns, so the two appends below
        // go to that returned element.
        propertiesElement = propertiesElement.RenameNode(global::Schema.StringTable.CachedString110(), global::Schema.StringTable.CachedString7());
        // Geometry is written before the kind, and both are appended even when null; their order
        // in the output follows these calls.
        propertiesElement.AppendXmlElement(global::Schema.StringTable.QE(), this.geometria);
        // The kind is written through Dictionaries.GetName rather than as a raw enum value.
        propertiesElement.AppendXmlElement(global::Schema.StringTable.qH(), Dictionaries.GetName(this.rodzajBudHydro));
        return element;
    }
}
