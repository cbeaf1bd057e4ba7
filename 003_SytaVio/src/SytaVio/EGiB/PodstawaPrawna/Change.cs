/*
 * Models a change record that is built from constructor arguments or parsed from a GML element,
 * then checked by CheckConstraints and written back by ToXml. Parsing fills the scalar fields and
 * stores the document and technical-survey links as Relation objects. The constructor instead
 * takes resolved EGB_OperatTechniczny and BT_Dokument lists. ToXml writes the links from one set
 * or the other depending on migrateMode. Parse problems and rule violations both become Blad
 * entries that carry a catalogue code, the object and an attribute name.
 */
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PodstawaPrawna
{
  /// <summary>
  /// Adds change dates, number, description and two link lists, each held both as resolved objects
  /// and as parsed Relation entries.
  /// </summary>
  public class EGB_Zmiana : EGB_ReferencyjnyObiektPrzestrzenny
  {
    #region Właściwości
    public DateTime? StartObiekt { get; set; }
    public DateTime? DataAkceptacjiZmiany { get; set; }
    public DateTime? DataPrzyjeciaZgloszeniaZmiany { get; set; }
    public string NrZmiany { get; set; }
    public string OpisZmiany { get; set; }
    private List<EGB_OperatTechniczny> _operatTechniczny = new List<EGB_OperatTechniczny>();
    /// <summary>
    /// Assigning null stores an empty list, so reading the resolved list never yields null; the
    /// Relation lists have no such guard, which is why later loops test them for null.
    /// </summary>
    public List<EGB_OperatTechniczny> OperatTechniczny { get => _operatTechniczny; set { _operatTechniczny = value == null ? new List<EGB_OperatTechniczny>() : value; }}
    private List<Relation> _operatTechniczny_relation = new List<Relation>();
    public List<Relation> OperatTechniczny_relation { get => _operatTechniczny_relation; set => _operatTechniczny_relation = value; }
    private List<BT_Dokument> _dokument1 = new List<BT_Dokument>();
    public List<BT_Dokument> Dokument1 { get => _dokument1; set { _dokument1 = value == null ? new List<BT_Dokument>() : value; }}
    private List<Relation> _dokument1_relation = new List<Relation>();
    public List<Relation> Dokument1_relation { get => _dokument1_relation; set => _dokument1_relation = value; }
    #endregion

    #region Konstruktory
    /// <summary>
    /// A null operatTechniczny or dokument1 becomes an empty list, and the Relation lists stay
    /// empty, so an object built here writes links only outside migrateMode.
    /// </summary>
    public EGB_Zmiana(DateTime? dataAkceptacjiZmiany, DateTime? dataPrzyjeciaZgloszeniaZmiany, string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, string nrZmiany = null, string opisZmiany = null, List<EGB_OperatTechniczny> operatTechniczny = null, List<BT_Dokument> dokument1 = null) : base(gmlId, identifier, idIIP)
    {
      this.StartObiekt = startObiekt;
      this.DataAkceptacjiZmiany = dataAkceptacjiZmiany;
      this.DataPrzyjeciaZgloszeniaZmiany = dataPrzyjeciaZgloszeniaZmiany;
      this.NrZmiany = nrZmiany;
      this.OpisZmiany = opisZmiany;
      if (operatTechniczny != null)
        this.OperatTechniczny = operatTechniczny;
      else
        this.OperatTechniczny = new List<EGB_OperatTechniczny>();
      if (dokument1 != null)
        this.Dokument1 = dokument1;
      else
        this.Dokument1 = new List<BT_Dokument>();
    }
    /// <summary>
    /// The base constructor handles the shared attributes, so this loop skips the gml identifier
    /// and IdIIP. Any unknown child name is logged as 48005 instead of being thrown. Nil reasons on
    /// these elements go into the scratch defaultNilReason and are not kept.
    /// </summary>
    public EGB_Zmiana(XmlElement xmlElement) : base(xmlElement)
    {
      NilReason? defaultNilReason = null;
            foreach (var childElement in xmlElement.ChildNodes.OfType<XmlElement>())
      {
        switch (childElement.Name)
        {
          case GUGiK_GML_8_4.GmlIdentifier:
          case GUGiK_GML_8_4.ObiektPrzestrzenny_IdIIP:
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_StartObiekt:
            // A missing or unparsable value is logged here as 10029 while parsing;
            // CheckConstraints separately reports a null StartObiekt as 10032.
            this.StartObiekt = childElement.GetDateTimeFromXml(ref defaultNilReason, ref bledy);
            if (this.StartObiekt == null)
              bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10029), this, GUGiK_GML_8_4.ObiektPrzestrzenny_StartObiekt, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_DataAkceptacjiZmiany:
            this.DataAkceptacjiZmiany = childElement.GetDateTimeFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_DataPrzyjeciaZgloszeniaZmiany:
            this.DataPrzyjeciaZgloszeniaZmiany = childElement.GetDateTimeFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_NrZmiany:
            this.NrZmiany = childElement.GetStringFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_OpisZmiany:
            this.OpisZmiany = childElement.GetStringFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_Zmiana_Dokument1:
            // Links are kept unresolved; Dokument1 and OperatTechniczny stay empty after parsing.
            this.Dokument1_relation.Add(new Relation(childElement, ref bledy));
            break;
          case GUGiK_GML_8_4.ObiektReferencyjny_Identyfikator:
            // Elements named ObiektReferencyjny_Identyfikator are read as links to technical
            // survey records.
            this.OperatTechniczny_relation.Add(new Relation(childElement, ref bledy));
            break;
          default:
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48005), this, GUGiK_GML_8_4._EGB_Zmiana, childElement.Name));
            break;
        }
      }
    }
    #endregion

    #region Metody
    /// <summary>
    /// Returns the base results followed by this class's checks in a fixed order, collecting rather
    /// than throwing. An object missing both dates gets 48000 and 48001 but not 48004.
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false)
    {
      List<Blad> wyniki = new List<Blad>();
      wyniki.AddRange(base.CheckConstraints(xml));
      Blad_StartObiekt(wyniki);
      Blad_DataAkceptacjiZmiany2(wyniki);
      Blad_DataPrzyjeciaZgloszeniaZmiany(wyniki);
      ValidateRelationPowinien3(xml, wyniki);
      Blad_NrZmiany(wyniki);
      Blad_OpisZmiany(wyniki);
      Blad_DataAkceptacjiZmiany3(wyniki);
      return wyniki;
    }
    /// <summary>
    /// Reports 48004 when acceptance precedes receipt, e.g. acceptance one day before the notice
    /// was received. The same instant or later passes, and a null in either date skips the
    /// comparison.
    /// </summary>
    private void Blad_DataAkceptacjiZmiany3(List<Blad> wyniki)
    {
      if (this.DataAkceptacjiZmiany != null && this.DataPrzyjeciaZgloszeniaZmiany != null && this.DataAkceptacjiZmiany < this.DataPrzyjeciaZgloszeniaZmiany)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(48004), this, GUGiK_GML_8_4.EGB_Zmiana_DataAkceptacjiZmiany, DataAkceptacjiZmiany.ToString()));
    }
    /// <summary>
    /// Optional text: null means absent and passes, while an empty string is reported as 48003;
    /// NrZmiany follows the same rule with 48002.
    /// </summary>
    private void Blad_OpisZmiany(List<Blad> wyniki)
    {
      if (OpisZmiany != null && OpisZmiany == string.Empty)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(48003), this, GUGiK_GML_8_4.EGB_Zmiana_OpisZmiany, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_NrZmiany(List<Blad> wyniki)
    {
      if (NrZmiany != null && NrZmiany == string.Empty)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(48002), this, GUGiK_GML_8_4.EGB_Zmiana_NrZmiany, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_DataPrzyjeciaZgloszeniaZmiany(List<Blad> wyniki)
    {
      if (this.DataPrzyjeciaZgloszeniaZmiany == null)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(48001), this, GUGiK_GML_8_4.EGB_Zmiana_DataPrzyjeciaZgloszeniaZmiany, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_DataAkceptacjiZmiany2(List<Blad> wyniki)
    {
      if (this.DataAkceptacjiZmiany == null)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(48000), this, GUGiK_GML_8_4.EGB_Zmiana_DataAkceptacjiZmiany, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_StartObiekt(List<Blad> wyniki)
    {
      if (this.StartObiekt == null)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(10032), this, GUGiK_GML_8_4.ObiektPrzestrzenny_StartObiekt, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    /// <summary>
    /// Each Relation validates itself, so link errors follow the date checks in the result.
    /// </summary>
    private void ValidateRelationPowinien3(bool xml, List<Blad> wyniki)
    {
      if (OperatTechniczny_relation != null)
        foreach (var relation in OperatTechniczny_relation)
          wyniki.AddRange(relation.CheckConstraints(xml));
      if (this.Dokument1_relation != null)
        foreach (var relation in this.Dokument1_relation)
          wyniki.AddRange(relation.CheckConstraints(xml));
    }
    /// <summary>
    /// Takes the first descendant with the feature-member tag, renames it to the change tag and
    /// appends the children in this order, then returns the outer element. Appends go to the node
    /// that RenameNode returns, hence the reassignment.
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
      XmlElement zmianaElement = base.ToXml(xmlDocument, migrateMode);
      XmlElement featureMemberElement = (XmlElement)zmianaElement.GetElementsByTagName(GUGiK_GML_8_4.FeatureMemberElement)[0];
      featureMemberElement = featureMemberElement.RenameNode(GUGiK_GML_8_4.EGB_Zmiana, GUGiK_GML_8_4.DefaultNamespace);

      featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_StartObiekt, this.StartObiekt);
      featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_DataAkceptacjiZmiany, this.DataAkceptacjiZmiany);
      featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_DataPrzyjeciaZgloszeniaZmiany, this.DataPrzyjeciaZgloszeniaZmiany.Krotka());
      if (this.NrZmiany != null)
        featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_NrZmiany, this.NrZmiany);
      if (this.OpisZmiany != null)
        featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_OpisZmiany, this.OpisZmiany);

      // Outside migrateMode each href is the gml id prefix plus the Id of a resolved object. In
      // migrateMode the hrefs kept from parsing are written unchanged, so a parsed object writes
      // its links back without resolving them.
      if (!migrateMode)
      {
        if (this.Dokument1 != null)
          foreach (var dokument in this.Dokument1)
            featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_Dokument1, null, GUGiK_GML_8_4.XlinkNamespace, GUGiK_GML_8_4.GMLIdNamespacePrefix + dokument.Id);
        if (this.OperatTechniczny != null)
          foreach (var operat in this.OperatTechniczny)
            featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.ObiektReferencyjny_Identyfikator, null, GUGiK_GML_8_4.XlinkNamespace, GUGiK_GML_8_4.GMLIdNamespacePrefix + operat.Id);
      }
      else
      {
        if (this.Dokument1_relation != null)
          foreach (var relation in this.Dokument1_relation)
            featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_Zmiana_Dokument1, null, GUGiK_GML_8_4.XlinkNamespace, relation.Href);
        if (this.OperatTechniczny_relation != null)
          foreach (var relation in this.OperatTechniczny_relation)
            featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.ObiektReferencyjny_Identyfikator, null, GUGiK_GML_8_4.XlinkNamespace, relation.Href);
      }
      return zmianaElement;
    }
    public override string ToString()
    {
      // Returns the no-data marker only when the number is null; an empty number is returned as it
      // is.
      return this.NrZmiany ?? GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut;
    }
    #endregion
  }
}
