/*
 * Models a group subject made of EGB_Instytucja, EGB_OsobaFizyczna and EGB_Malzenstwo members,
 * with full and short names, NIP, REGON, a status and two addresses, and converts it to and from
 * XML. Each member and address link is held twice. The typed constructor and the setters fill
 * lists of resolved objects. The XML constructor fills Relation objects instead. CheckConstraints
 * validates the fields and, through its xml flag, picks which set of links to count. ToXml writes
 * the links from the objects in normal mode and copies the stored Relation hrefs in migrate mode.
 */
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
namespace SytaVio.EGiB.DanePodmiotowe
{
  /// -------------------------------------------------------------------------------------------------
  #region EGB_PodmiotGrupowy

  public class EGB_PodmiotGrupowy : EGB_OgolnyObiekt
                                  , IPodmiotNazwany
  {
    /// <summary>
    /// Each member kind has an object list and a matching Relation list. All six start empty, so a
    /// freshly constructed object never exposes a null list before any setter runs.
    /// </summary>
    List<EGB_Instytucja> instytucjaList = new List<EGB_Instytucja>();
    List<Relation> instytucjaRelations = new List<Relation>();
    List<EGB_OsobaFizyczna> osobaFizycznaList = new List<EGB_OsobaFizyczna>();
    List<Relation> osobaFizycznaRelations = new List<Relation>();
    List<EGB_Malzenstwo> malzenstwoList = new List<EGB_Malzenstwo>();
    List<Relation> malzenstwoRelations = new List<Relation>();

    #region Konstruktory

    /// <summary>
    /// Builds the object from in-memory values. Links go only into the object lists, so the
    /// Relation lists stay empty, and checkLiczbaRelacji must then be called with xml false to see
    /// these members.
    /// </summary>
    public EGB_PodmiotGrupowy(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string nazwaPelna, NilReason? nazwaPelna_nilReason, string nazwaSkrocona, NilReason? nazwaSkrocona_nilReason, string nip, NilReason? nip_nilReason, string regon, NilReason? regon_nilReason, EGB_StatusPodmiotuEwid? status, List<EGB_Instytucja> instytucja = null, List<EGB_Malzenstwo> malzenstwo3 = null, List<EGB_OsobaFizyczna> osobaFizyczna4 = null, EGB_Adres adresPodmiotuGrupowego = null, EGB_Adres adresDoKoresGrupy = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
    {
      this.NazwaPelna_nilReason = nazwaPelna_nilReason;
      this.NazwaPelna = nazwaPelna;
      this.NazwaSkrocona_nilReason = nazwaSkrocona_nilReason;
      this.NazwaSkrocona = nazwaSkrocona;
      this.Nip_nilReason = nip_nilReason;
      this.Nip = nip;
      this.Regon_nilReason = regon_nilReason;
      this.Regon = regon;
      this.Status = status;
      // A null argument becomes a new empty list, the same rule the list setters apply, so the
      // counts in checkLiczbaRelacji can call Count without a null test.
      if (instytucja != null)
        this.instytucjaList = instytucja;
      else
        this.instytucjaList = new List<EGB_Instytucja>();
      if (malzenstwo3 != null)
        this.malzenstwoList = malzenstwo3;
      else
        this.malzenstwoList = new List<EGB_Malzenstwo>();
      if (osobaFizyczna4 != null)
        this.osobaFizycznaList = osobaFizyczna4;
      else
        this.osobaFizycznaList = new List<EGB_OsobaFizyczna>();
      this.AdresPodmiotuGrupowego = adresPodmiotuGrupowego;
      this.AdresDoKoresGrupy = adresDoKoresGrupy;
    }

    /// <summary>
    /// Reads the object from an XML element after the base constructor has handled its part. Member
    /// and address links are kept only as Relation objects, so the object lists stay empty.
    /// Problems found while reading are appended to bledy.
    /// </summary>
    public EGB_PodmiotGrupowy(XmlElement xmlElement) : base(xmlElement)
    {
      NilReason? statusNilReason = null;
      foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
      {
        string name = child.Name;
        // Child elements with these names are passed over without any error. Any name that matches
        // none of the branches below ends in error 37011.
        if (name == StringTable.Hj() || name == StringTable.iT() || name == StringTable.JY()
          || name == StringTable.Jy() || name == StringTable.JZ() || name == StringTable.Jz()
          || name == StringTable.KR() || name == StringTable.Kr() || name == StringTable.KS())
        {
          continue;
        }
        else if (name == StringTable.PO())
        {
          // The ref argument lets the helper store a nil reason straight into the backing field,
          // so a nilled element leaves NazwaPelna null with NazwaPelna_nilReason set.
          NazwaPelna = ExtensionMethods.GetStringFromXml(child, ref nazwaPelnaNilReason, ref bledy);
        }
        else if (name == StringTable.PP())
        {
          NazwaSkrocona = ExtensionMethods.GetStringFromXml(child, ref nazwaSkroconaNilReason, ref bledy);
        }
        else if (name == StringTable.Pp())
        {
          Nip = ExtensionMethods.GetStringFromXml(child, ref nipNilReason, ref bledy);
        }
        else if (name == StringTable.Pq())
        {
          Regon = ExtensionMethods.GetStringFromXml(child, ref regonNilReason, ref bledy);
        }
        else if (name == StringTable.PR())
        {
          // The enum is read as an int and cast to EGB_StatusPodmiotuEwid. When no value is read,
          // Status stays null, and checkStatus later reports that.
          int? statusValue = ExtensionMethods.GetEnumFromXml(child, ref statusNilReason, ref bledy);
          Status = statusValue.HasValue ? (EGB_StatusPodmiotuEwid?)statusValue.Value : null;
        }
        else if (name == StringTable.pk())
        {
          // These elements may repeat, and each occurrence adds one Relation. These lists are what
          // checkLiczbaRelacji counts when xml is true and what ToXml writes back in migrate mode.
          instytucjaRelations.Add(new Relation(child, ref bledy));
        }
        else if (name == StringTable.pL())
        {
          malzenstwoRelations.Add(new Relation(child, ref bledy));
        }
        else if (name == StringTable.pl())
        {
          osobaFizycznaRelations.Add(new Relation(child, ref bledy));
        }
        else if (name == StringTable.pM())
        {
          // A single-valued link: if the element repeats, each one overwrites the previous
          // Relation, so only the last is kept.
          AdresPodmiotuGrupowego_relation = new Relation(child, ref bledy);
        }
        else if (name == StringTable.pm())
        {
          AdresDoKoresGrupy_relation = new Relation(child, ref bledy);
        }
        else
        {
          // The error records this object, a name from the string table and the unexpected child's
          // name.
          bledy.Add(new Blad(KatalogBledow.BladKatalogowy(37011), this, StringTable.pN(), child.Name));
        }
      }
    }
    #endregion
    #region StringOrNil

    public string NazwaPelna { get; set; }

    /// <summary>
    /// Each text field is paired with a nullable NilReason. The nil checks count the field as
    /// missing only when both the text and its nil reason are null.
    /// </summary>
    NilReason? nazwaPelnaNilReason = new NilReason?();

    public NilReason? NazwaPelna_nilReason
    {
      get
      {
        return nazwaPelnaNilReason;
      }
      set
      {
        nazwaPelnaNilReason = value;
      }
    }
    #endregion
    #region GrupaParametrow

    public EGB_StatusPodmiotuEwid? Status { get; set; }
    #endregion
    #region StringOrNil

    public string NazwaSkrocona { get; set; }

    NilReason? nazwaSkroconaNilReason = new NilReason?();

    public NilReason? NazwaSkrocona_nilReason
    {
      get
      {
        return nazwaSkroconaNilReason;
      }
      set
      {
        nazwaSkroconaNilReason = value;
      }
    }
    #endregion
    #region StringOrNil

    public string Nip { get; set; }

    NilReason? nipNilReason = new NilReason?();

    public NilReason? Nip_nilReason
    {
      get
      {
        return nipNilReason;
      }
      set
      {
        nipNilReason = value;
      }
    }
    #endregion
    #region StringOrNil

    public string Regon { get; set; }

    NilReason? regonNilReason = new NilReason?();

    public NilReason? Regon_nilReason
    {
      get
      {
        return regonNilReason;
      }
      set
      {
        regonNilReason = value;
      }
    }
    #endregion
    #region ArrayRelation

    /// <summary>
    /// The setter turns null into an empty list, so this getter never returns null. The Relation
    /// list setters below have no such guard.
    /// </summary>
    public List<EGB_Instytucja> Instytucja
    {
      get
      {
        return instytucjaList;
      }
      set
      {
        if (value == null)
          value = new List<EGB_Instytucja>();
        instytucjaList = value;
      }
    }

    /// <summary>
    /// Holds links read from XML. checkRelations validates each one, and migrate-mode ToXml writes
    /// each Href back unchanged.
    /// </summary>
    public List<Relation> Instytucja_relation
    {
      get
      {
        return instytucjaRelations;
      }
      set
      {
        instytucjaRelations = value;
      }
    }
    #endregion
    #region ArrayRelation

    public List<EGB_Malzenstwo> Malzenstwo3
    {
      get
      {
        return malzenstwoList;
      }
      set
      {
        if (value == null)
          value = new List<EGB_Malzenstwo>();
        malzenstwoList = value;
      }
    }

    public List<Relation> Malzenstwo3_relation
    {
      get
      {
        return malzenstwoRelations;
      }
      set
      {
        malzenstwoRelations = value;
      }
    }
    #endregion
    #region ArrayRelation

    public List<EGB_OsobaFizyczna> OsobaFizyczna4
    {
      get
      {
        return osobaFizycznaList;
      }
      set
      {
        if (value == null)
          value = new List<EGB_OsobaFizyczna>();
        osobaFizycznaList = value;
      }
    }

    public List<Relation> OsobaFizyczna4_relation
    {
      get
      {
        return osobaFizycznaRelations;
      }
      set
      {
        osobaFizycznaRelations = value;
      }
    }
    #endregion
    #region SingleRelation

    /// <summary>
    /// The address is kept as an object, which normal-mode ToXml writes, and separately as a
    /// Relation, which is read from XML, validated and written in migrate mode.
    /// </summary>
    public EGB_Adres AdresPodmiotuGrupowego { get; set; }

    public Relation AdresPodmiotuGrupowego_relation { get; set; }
    #endregion
    #region SingleRelation

    public EGB_Adres AdresDoKoresGrupy { get; set; }

    public Relation AdresDoKoresGrupy_relation { get; set; }
    #endregion

    /// <summary>
    /// Returns the short name when it is non-null, else the full name, else a fixed fallback. An
    /// empty but non-null short name is returned as is, unlike in ToString.
    /// </summary>
    string IPodmiotNazwany.Nazwa => NazwaSkrocona ?? NazwaPelna ?? StringTable.CachedString50();

    #region Walidacja

    /// <summary>
    /// Gathers all errors: the base object's first, then those of the relation links, then the
    /// field rules. The xml flag goes to the relation checks and decides which link set
    /// checkLiczbaRelacji counts. The single results each check returns are not used here.
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false)
    {
      var results = new List<Blad>();
      results.AddRange(base.CheckConstraints(xml));

      checkRelations(results, xml);
      checkStatus(results);
      checkNazwaPelna_NazwaSkrocona(results);
      checkNazwaSkrocona_NazwaPelna(results);
      checkNip_nilReason(results);
      checkRegon_nilReason(results);
      checkNazwa(results);
      checkNazwaskrocona(results);
      checkNip_value(results);
      checkRegon_value(results);
      checkStatusWartosc(results);
      checkLiczbaRelacji(results, xml);
      return results;
    }

    #endregion
    #region Walidacje

    #region Status
    /// <summary>
    /// Each check below returns the error it found, or null. It also adds that error to results
    /// when a list is passed, so it can run alone or inside CheckConstraints.
    /// </summary>
    Blad checkStatus(List<Blad> results = null)
    {
      Blad result = null;
      if (Status == null)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37000), this, StringTable.Jq(), StringTable.CachedString51());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region NazwaPelna_NazwaSkrocona
    Blad checkNazwaPelna_NazwaSkrocona(List<Blad> results = null)
    {
      Blad result = null;
      // Error 37001 arises only when there is neither a value nor a nil reason. A set nil reason
      // makes a missing full name acceptable.
      if (NazwaPelna == null && NazwaPelna_nilReason == null)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37001), this, StringTable.FX(), StringTable.CachedString51());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region NazwaSkrocona_NazwaPelna
    Blad checkNazwaSkrocona_NazwaPelna(List<Blad> results = null)
    {
      Blad result = null;
      if (NazwaSkrocona == null && NazwaSkrocona_nilReason == null)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37002), this, StringTable.Fx(), StringTable.CachedString51());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Nip_nilReason
    Blad checkNip_nilReason(List<Blad> results = null)
    {
      Blad result = null;
      if (Nip == null && Nip_nilReason == null)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37003), this, StringTable.Pt(), StringTable.CachedString51());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Regon_nilReason
    Blad checkRegon_nilReason(List<Blad> results = null)
    {
      Blad result = null;
      if (Regon == null && Regon_nilReason == null)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37004), this, StringTable.PT(), StringTable.CachedString51());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Nazwa
    Blad checkNazwa(List<Blad> results = null)
    {
      Blad result = null;
      // Covers what the nil check lets through, a full name that is present but empty, reported as
      // 37005. The three checks that follow apply the same rule to the short name, NIP and REGON.
      if (NazwaPelna != null && NazwaPelna == string.Empty)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37005), this, StringTable.FX(), StringTable.CachedString50());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Nazwaskrocona
    Blad checkNazwaskrocona(List<Blad> results = null)
    {
      Blad result = null;
      if (NazwaSkrocona != null && NazwaSkrocona == string.Empty)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37006), this, StringTable.Fx(), StringTable.CachedString50());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Nip_value
    Blad checkNip_value(List<Blad> results = null)
    {
      Blad result = null;
      if (Nip != null && Nip == string.Empty)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37007), this, StringTable.Pt(), StringTable.CachedString50());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Regon_value
    Blad checkRegon_value(List<Blad> results = null)
    {
      Blad result = null;
      if (Regon != null && Regon == string.Empty)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37008), this, StringTable.PT(), StringTable.CachedString50());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region StatusWartosc
    Blad checkStatusWartosc(List<Blad> results = null)
    {
      Blad result = null;
      // Only these two statuses are allowed. Any other value is reported as 37009 together with
      // its enum name, while a null status is left to checkStatus.
      if (Status != null && Status != EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej && Status != EGB_StatusPodmiotuEwid.spolkaCywilna)
      {
        {
          result = new Blad(KatalogBledow.BladKatalogowy(37009), this, StringTable.Jq(), Status.ToString());
          results?.Add(result);
        }
      }
      return result;
    }
    #endregion
    #region Relations
    /// <summary>
    /// Collects the errors of each stored Relation into its own list: the group address first, then
    /// every institution, natural person and marriage link. It appends that list to results when
    /// one is given and returns it.
    /// </summary>
    List<Blad> checkRelations(List<Blad> results = null, bool xml = false)
    {
      var results2 = new List<Blad>();
      if (AdresPodmiotuGrupowego_relation != null)
      {
        results2.AddRange(AdresPodmiotuGrupowego_relation.CheckConstraints(xml));
      }
      if (Instytucja_relation != null)
      {
        foreach (var targetData in Instytucja_relation)
        {
          results2.AddRange(targetData.CheckConstraints(xml));
        }
      }
      if (OsobaFizyczna4_relation != null)
      {
        foreach (var targetData in OsobaFizyczna4_relation)
        {
          results2.AddRange(targetData.CheckConstraints(xml));
        }
      }
      if (Malzenstwo3_relation != null)
      {
        foreach (var targetData in Malzenstwo3_relation)
        {
          results2.AddRange(targetData.CheckConstraints(xml));
        }
      }
      results?.AddRange(results2);
      return results2;
    }
    #endregion
    #region LiczbaRelacji
    /// <summary>
    /// Requires at least two members across the three kinds. With xml true it counts the Relation
    /// lists read from XML, otherwise the object lists. For example, one institution plus one
    /// marriage gives 2 and passes. A single natural person gives 1 and yields error 37010 carrying
    /// the text "1".
    /// </summary>
    Blad checkLiczbaRelacji(List<Blad> results = null, bool xml = false)
    {
      Blad result = null;
      if (xml == true)
      {
        var sum = Instytucja_relation.Count + OsobaFizyczna4_relation.Count + Malzenstwo3_relation.Count;
        if (sum < 2)
        {
          {
            result = new Blad(KatalogBledow.BladKatalogowy(37010), this, StringTable.iC(), sum.ToString());
            results?.Add(result);
          }
        }
      }
      else
      {
        var sum = Instytucja.Count + OsobaFizyczna4.Count + Malzenstwo3.Count;
        if (sum < 2)
        {
          {
            result = new Blad(KatalogBledow.BladKatalogowy(37010), this, StringTable.iC(), sum.ToString());
            results?.Add(result);
          }
        }
      }
      return result;
    }
    #endregion
    #endregion
    #region ToXML

    /// <summary>
    /// Extends the element built by the base class. It takes the first descendant with the
    /// StringTable.Kt() tag, renames it, and appends the fields and links. The write order here is
    /// status, full name, short name, REGON, NIP, while the reader matches children by name.
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
      XmlElement ret = base.ToXml(xmlDocument, migrateMode);
      var el = (XmlElement)ret.GetElementsByTagName(StringTable.Kt())[0];

      // The element returned by RenameNode replaces el, so every later append goes to the renamed
      // element rather than the one first found.
      el = el.RenameNode(StringTable.CachedString71(), StringTable.CachedString1());
      el.AppendXmlElement(StringTable.PR(), Status);
      el.AppendXmlElement(StringTable.PO(), NazwaPelna, nilReason: NazwaPelna_nilReason);
      el.AppendXmlElement(StringTable.PP(), NazwaSkrocona, nilReason: NazwaSkrocona_nilReason);
      el.AppendXmlElement(StringTable.Pq(), Regon, nilReason: Regon_nilReason);
      el.AppendXmlElement(StringTable.Pp(), Nip, nilReason: Nip_nilReason);
      // Normal mode writes links from the resolved objects, each one as a prefix plus the object's
      // Id. Migrate mode instead copies the Href of each Relation as it was read, so links never
      // resolved into objects can still be written out.
      if (!migrateMode)
      {
        if (Instytucja != null)
        {
          foreach (var item in Instytucja)
          {
            // Each member becomes an empty element with one attribute, named by CachedString52.
            // Its value is the Dx() prefix followed by the member's Id.
            el.AppendXmlElement(StringTable.pk(), null, StringTable.CachedString52(), StringTable.Dx() + item.Id);
          }
        }
        if (Malzenstwo3 != null)
        {
          foreach (var item in Malzenstwo3)
          {
            el.AppendXmlElement(StringTable.pL(), null, StringTable.CachedString52(), StringTable.Dx() + item.Id);
          }
        }
        if (OsobaFizyczna4 != null)
        {
          foreach (var item in OsobaFizyczna4)
          {
            el.AppendXmlElement(StringTable.pl(), null, StringTable.CachedString52(), StringTable.Dx() + item.Id);
          }
        }
        if (AdresPodmiotuGrupowego != null)
        {
          el.AppendXmlElement(StringTable.pM(), null, StringTable.CachedString52(), StringTable.Dx() + AdresPodmiotuGrupowego.Id);
        }
        if (AdresDoKoresGrupy != null)
        {
          el.AppendXmlElement(StringTable.pm(), null, StringTable.CachedString52(), StringTable.Dx() + AdresDoKoresGrupy.Id);
        }
      }
      else
      {
        // In migrate mode the object lists are ignored. An object built by the typed constructor
        // has empty Relation lists, so it writes no link elements here.
        if (Instytucja_relation != null)
        {
          foreach (var item in Instytucja_relation)
          {
            el.AppendXmlElement(StringTable.pk(), null, StringTable.CachedString52(), item.Href);
          }
        }
        if (Malzenstwo3_relation != null)
        {
          foreach (var item in Malzenstwo3_relation)
          {
            el.AppendXmlElement(StringTable.pL(), null, StringTable.CachedString52(), item.Href);
          }
        }
        if (OsobaFizyczna4_relation != null)
        {
          foreach (var item in OsobaFizyczna4_relation)
          {
            el.AppendXmlElement(StringTable.pl(), null, StringTable.CachedString52(), item.Href);
          }
        }
        if (AdresPodmiotuGrupowego_relation != null)
        {
          el.AppendXmlElement(StringTable.pM(), null, StringTable.CachedString52(), AdresPodmiotuGrupowego_relation.Href);
        }
        if (AdresDoKoresGrupy_relation != null)
        {
          el.AppendXmlElement(StringTable.pm(), null, StringTable.CachedString52(), AdresDoKoresGrupy_relation.Href);
        }
      }
      return ret;
    }
    #endregion

    /// <summary>
    /// Prefers a non-empty short name. An empty or null short name falls back to the full name, and
    /// then to the same fixed fallback string that IPodmiotNazwany.Nazwa uses.
    /// </summary>
    public override string ToString()
    {
      if (!String.IsNullOrEmpty(NazwaSkrocona))
        return NazwaSkrocona ?? StringTable.CachedString50();
      else
        return NazwaPelna ?? StringTable.CachedString50();
    }
  }
  #endregion
}
