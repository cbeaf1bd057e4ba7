/*
 * Models two BDOT500 objects built on BDZ_ObiektBDOT500, each with its own XML reading, validation
 * and XML writing. BDZ_ObiektPrzyrodniczy holds any geometry primitive, an optional boolean flag
 * and a kind, and its checks tie the allowed geometry class to the kind. BDZ_Szuwary holds only a
 * surface and checks only that it is present. In both, the XML constructor lets the base read
 * first, skips thirteen names, parses the known children and logs unknown ones in the bledy list
 * shared with the base. CheckConstraints puts base and geometry errors ahead of the local ones,
 * and ToXml appends to the base's properties element.
 */
namespace SytaVio.BDOT500.Inne;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;







/// <summary>
/// Implements IGeom through two members. Geom wraps geometria in a new one-item collection on each
/// call, or returns an empty collection when geometria is null. Label always returns the same table
/// string.
/// </summary>
public class BDZ_ObiektPrzyrodniczy : BDZ_ObiektBDOT500, SytaVio.GML.Geometry.IGeom {
    
    
    /// <summary>
    /// Any primitive class may be stored here; which classes are acceptable depends on
    /// rodzajObPrzyrodn and is enforced only by the CheckErrorPustaGeometria* methods.
    /// </summary>
    private SytaVio.GML.Geometry.GM_Primitive geometria;
    
    /// <summary>
    /// Optional flag: null means it was not given, and ToXml then writes no element for it.
    /// </summary>
    private bool? pomnikPrzyr;
    
    /// <summary>
    /// Nullable kind; null is reported as 412003 and turns off all three kind/geometry rules.
    /// </summary>
    private BDZ_RodzajObPrzyrodn? rodzajObPrzyrodn;
    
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
    /// Powierzchnia lub linia określająca geometrię obiektu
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
    /// Wartość TRUE wskazuje, że obiekt jest pomnikiem przyrody.
    /// </summary>
    public bool? PomnikPrzyr {
        get {
            return this.pomnikPrzyr;
        }
        set {
            this.pomnikPrzyr = value;
        }
    }
    
    /// <summary>
    /// Rodzaj obiektu przyrodniczego.
    /// </summary>
    public BDZ_RodzajObPrzyrodn? RodzajObPrzyrodn {
        get {
            return this.rodzajObPrzyrodn;
        }
        set {
            this.rodzajObPrzyrodn = value;
        }
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_ObiektPrzyrodniczy"
    /// </summary>
    public BDZ_ObiektPrzyrodniczy(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, System.DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, SytaVio.GML.Geometry.GM_Primitive geometria, BDZ_RodzajObPrzyrodn? rodzajObPrzyrodn, bool? pomnikPrzyr = null, System.DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, System.DateTime? koniecObiekt = null, System.Collections.Generic.List<string> dokument = null, System.Collections.Generic.List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, System.Collections.Generic.List<string> informacja = null, System.Collections.Generic.List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)

        : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {

        // Values are stored as given, with no validation; CheckConstraints reports problems later.
        this.geometria = geometria;

        this.pomnikPrzyr = pomnikPrzyr;

        this.rodzajObPrzyrodn = rodzajObPrzyrodn;
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_ObiektPrzyrodniczy" na podstawie węzła xml
    /// </summary>
    public BDZ_ObiektPrzyrodniczy(XmlElement xmlElement) : 
            base(xmlElement) {
        // nilReason is shared by ref across every parse call in the loop and is never reset
        // between them.
        NilReason? nilReason;
        nilReason = null;
        // Only element children are visited; other node kinds are passed over silently.
        foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>()) {
            string nazwa = xmlNode.Name;
            // The thirteen names here are skipped without error, so they never reach the 412000
            // branch below.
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
            // Each element inside the geometry wrapper overwrites geometria, so the last child
            // wins. An empty wrapper leaves the field unchanged.
            if (nazwa == global::Schema.StringTable.QE()) {
                foreach (XmlElement child in xmlNode.ChildNodes.OfType<XmlElement>()) {
                    this.geometria = SytaVio.GML.Geometry.GM_Primitive.Create(child, ref nilReason, ref bledy, true, true, false);
                }
            }
            else if (nazwa == global::Schema.StringTable.qe()) {
                // The flag is parsed by GetBoolFromXml, which also receives nilReason and bledy.
                this.pomnikPrzyr = xmlNode.GetBoolFromXml(ref nilReason, ref bledy);
            }
            else if (nazwa == global::Schema.StringTable.qF()) {
                // The kind is looked up by enum member name; a bad name is left to the helper,
                // which receives bledy, this object and code 412001.
                this.rodzajObPrzyrodn = xmlNode.GetEnumByNameFromXml<BDZ_RodzajObPrzyrodn>(ref nilReason, ref bledy, 412001, this, global::Schema.StringTable.qf());
            }
            else {
                // An unexpected child is logged as 412000 with its node name, and parsing
                // continues with the next child.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(412000), this, global::Schema.StringTable.qG(), xmlNode.Name));
            }
        }
    }
    
    /// <summary>
    /// Metoda wykonuje wybrane oraz wszystkie podrzędne metody sprawdzania obiektu
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false) {
        // Order of the result: base errors, then the geometry's own errors, then missing geometry,
        // missing kind and the three kind-specific geometry rules.
        List<Blad> wynik = new();
        wynik.AddRange(base.CheckConstraints(xml));
        // The geometry's own checks run only when it exists; the null case is reported by
        // CheckErrorPustaGeometria.
        if (this.geometria != null) {
            wynik.AddRange(this.geometria.CheckConstraints(xml));
        }
        // Each local check adds to wynik itself, so the returned Blad values are not needed here.
        this.CheckErrorPustaGeometria(wynik);
        this.CheckErrorPustyRodzajObPrzyrodn(wynik);
        this.CheckErrorPustaGeometriaDrzew(wynik);
        this.CheckErrorPustaGeometriaWodospad(wynik);
        this.CheckErrorPustaGeometriaInny(wynik);


        return wynik;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustaGeometriaInny.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustaGeometriaInny(IList<Blad> bledy = null) {
        // Applies only when both geometry and kind are present and the kind is inny; every other
        // case returns null.
        Blad blad = null;
        if (this.geometria != null) {
            if (this.rodzajObPrzyrodn.HasValue) {
                if (this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.inny) {
                    // The two nested tests together accept a GM_Curve, a GM_Surface or a Point.
                    // For example, a surface passes here, while any other primitive class gives
                    // 412006.
                    if (!(this.geometria is SytaVio.GML.Geometry.GM_Curve)) {
                        if (!((this.geometria is SytaVio.GML.Geometry.GM_Surface) || (this.geometria is SytaVio.GML.Geometry.Point))) {
                            // Unlike the empty-field checks, the message carries the geometry's
                            // runtime class name instead of the fixed table string.
                            blad = new Blad(KatalogBledow.BladKatalogowy(412006), this, global::Schema.StringTable.jU(), this.geometria.GetType().Name);
                            if (bledy != null) {
                                bledy.Add(blad);
                            }
                        }
                    }
                }
            }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustaGeometriaWodospad.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustaGeometriaWodospad(IList<Blad> bledy = null) {
        // Applies only when both fields are present and the kind is wodospad.
        Blad blad = null;
        if (this.geometria != null) {
            if (this.rodzajObPrzyrodn.HasValue) {
                if (this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.wodospad) {
                    // wodospad accepts only a curve. For example, a wodospad given a GM_Surface
                    // reports 412005, and the message carries the surface object's class name.
                    if (!(this.geometria is SytaVio.GML.Geometry.GM_Curve)) {
                        blad = new Blad(KatalogBledow.BladKatalogowy(412005), this, global::Schema.StringTable.jU(), this.geometria.GetType().Name);
                        if (bledy != null) {
                            bledy.Add(blad);
                        }
                    }
                }
            }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustaGeometriaDrzew.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustaGeometriaDrzew(IList<Blad> bledy = null) {
        // Applies only when both fields are present and the kind is one of drzewoIglaste,
        // drzewoLisciaste or zrodlo.
        Blad blad = null;
        if (this.geometria != null) {
            if (this.rodzajObPrzyrodn.HasValue) {
                if (((this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.drzewoIglaste) 
                            || ((this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.drzewoLisciaste) 
                            || (this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.zrodlo)))) {
                    // These three kinds accept only a Point. For example, zrodlo given a curve
                    // reports 412004, while the wodospad and inny rules stay silent for that kind.
                    if (!(this.geometria is SytaVio.GML.Geometry.Point)) {
                        blad = new Blad(KatalogBledow.BladKatalogowy(412004), this, global::Schema.StringTable.jU(), this.geometria.GetType().Name);
                        if (bledy != null) {
                            bledy.Add(blad);
                        }
                    }
                }
            }
        }

        return blad;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustyRodzajObPrzyrodn.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustyRodzajObPrzyrodn(IList<Blad> bledy = null) {
        Blad blad = null;
        // Only a null kind counts as empty; any enum value, including inny, passes.
        if(this.rodzajObPrzyrodn == null) {
            blad = new Blad(KatalogBledow.BladKatalogowy(412003), this, global::Schema.StringTable.qf(), global::Schema.StringTable.CachedString50());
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
        // Depends only on the geometry field; the kind rules skip a null geometry, so 412002 is
        // the only error reported for that case.
        if(this.geometria == null) {
            blad = new Blad(KatalogBledow.BladKatalogowy(412002), this, global::Schema.StringTable.jU(), global::Schema.StringTable.CachedString50());
                if (bledy != null) {
                        bledy.Add(blad);
                }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda eksportuje obiekt klasy BDZ_ObiektPrzyrodniczy do formatu .xml
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
        // The base builds the shared part of the element; this override appends only the fields
        // declared in this class.
        XmlElement element = base.ToXml(xmlDocument, migrateMode);
        // The first descendant whose tag matches the KX() name in the base output serves as the
        // properties element.
        XmlElement propertiesElement = ((XmlElement)(element.GetElementsByTagName(global::Schema.StringTable.KX())[0]));
        // propertiesElement is reassigned to what RenameNode returns, so the appends below go to
        // that element.
        propertiesElement = propertiesElement.RenameNode(global::Schema.StringTable.CachedString121(), global::Schema.StringTable.CachedString7());
        // Geometry and kind are always appended, even when null, in that order.
        propertiesElement.AppendXmlElement(global::Schema.StringTable.QE(), this.geometria);
        propertiesElement.AppendXmlElement(global::Schema.StringTable.qF(), Dictionaries.GetName(this.rodzajObPrzyrodn));
        // The flag is written only when it was set, so null leaves no element in the output; on
        // re-reading, pomnikPrzyr then stays null.
        if(this.pomnikPrzyr != null) {
            propertiesElement.AppendXmlElement(global::Schema.StringTable.qe(), this.pomnikPrzyr);
        }
        return element;
    }
}




/// <summary>
/// Implements IGeom through two members. Geom wraps geometria in a new one-item collection, or
/// returns an empty one when geometria is null. Label returns the same table string as the other
/// classes.
/// </summary>
public class BDZ_Szuwary : BDZ_ObiektBDOT500, SytaVio.GML.Geometry.IGeom {
    
    
    /// <summary>
    /// Typed as GM_Surface, so the compiler already forbids other primitive classes. Presence is
    /// the only thing left for CheckConstraints to test.
    /// </summary>
    private SytaVio.GML.Geometry.GM_Surface geometria;
    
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
    /// Powierzchnia lub linia określająca geometrię obiektu
    /// </summary>
    public SytaVio.GML.Geometry.GM_Surface Geometria {
        get {
            return this.geometria;
        }
        set {
            this.geometria = value;
        }
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_Szuwary"
    /// </summary>
    public BDZ_Szuwary(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, System.DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, SytaVio.GML.Geometry.GM_Surface geometria, System.DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, System.DateTime? koniecObiekt = null, System.Collections.Generic.List<string> dokument = null, System.Collections.Generic.List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, System.Collections.Generic.List<string> informacja = null, System.Collections.Generic.List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)

        : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {

        // Stored as given; a null surface is reported later as 413001.
        this.geometria = geometria;
    }
    
    /// <summary>
    /// Konstruktor klasy "BDZ_Szuwary" na podstawie węzła xml
    /// </summary>
    public BDZ_Szuwary(XmlElement xmlElement) : 
            base(xmlElement) {
        // nilReason is shared by ref with every geometry parse in the loop and is never reset.
        NilReason? nilReason;
        nilReason = null;
        // Only element children are visited; other node kinds are ignored.
        foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>()) {
            string nazwa = xmlNode.Name;
            // The same thirteen names as in the other classes are skipped without error.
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
            if (nazwa == global::Schema.StringTable.QE()) {
                foreach (XmlElement child in xmlNode.ChildNodes.OfType<XmlElement>()) {
                    // Parsing goes through GM_Surface.Create, not GM_Primitive.Create; each child
                    // overwrites the field, so the last child wins.
                    this.geometria = SytaVio.GML.Geometry.GM_Surface.Create(child, ref nilReason, ref bledy, true, true, false);
                }
            }
            else {
                // Any child other than the geometry wrapper is logged as 413000 with its node
                // name, and parsing continues.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(413000), this, global::Schema.StringTable.qg(), xmlNode.Name));
            }
        }
    }
    
    /// <summary>
    /// Metoda wykonuje wybrane oraz wszystkie podrzędne metody sprawdzania obiektu
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false) {
        // Base errors come first, then the surface's own errors, then the missing-surface check.
        // This class has no kind, so no geometry-class rule follows.
        List<Blad> wynik = new();
        wynik.AddRange(base.CheckConstraints(xml));
        // The surface's checks run only when it exists; the null case is handled by
        // CheckErrorPustaGeometria.
        if (this.geometria != null) {
            wynik.AddRange(this.geometria.CheckConstraints(xml));
        }
        // The check adds to wynik itself; its return value is not used.
        this.CheckErrorPustaGeometria(wynik);
        


        return wynik;
    }
    
    /// <summary>
    /// Metoda sprawdza czy zachodzi błąd PustaGeometria.
    /// </summary>
    /// <param name="bledy">Lista znalezionych błędów</param>
    /// <returns>Zwraca obiekt z identyfikatorem błędu oraz opisem błędu, 
    ///     w przypadku nie wykrycia błędu zwracana jest wartość <c>null</c>.</returns>
    protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
        Blad blad = null;
        // Reports 413001 only when the surface is null; otherwise it returns null and adds
        // nothing.
        if(this.geometria == null) {
            blad = new Blad(KatalogBledow.BladKatalogowy(413001), this, global::Schema.StringTable.jU(), global::Schema.StringTable.CachedString50());
                if (bledy != null) {
                        bledy.Add(blad);
                }
        }
        return blad;
    }
    
    /// <summary>
    /// Metoda eksportuje obiekt klasy BDZ_Szuwary do formatu .xml
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
        // The base builds the shared element; this override appends only the surface.
        XmlElement element = base.ToXml(xmlDocument, migrateMode);
        // The first descendant whose tag matches the KX() name is taken as the properties element.
        XmlElement propertiesElement = ((XmlElement)(element.GetElementsByTagName(global::Schema.StringTable.KX())[0]));
        // propertiesElement is reassigned to the element RenameNode returns, so the geometry is
        // appended there.
        propertiesElement = propertiesElement.RenameNode(global::Schema.StringTable.CachedString122(), global::Schema.StringTable.CachedString7());
        // The surface is appended even when null; it is the only field added by this class.
        propertiesElement.AppendXmlElement(global::Schema.StringTable.QE(), this.geometria);
        return element;
    }
}
