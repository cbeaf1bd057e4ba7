/*
 * Models a technical survey record as a versioned object that is built from arguments or parsed
 * from a GML element, then validated by CheckConstraints and serialised by ToXml. Two mandatory
 * attributes, the PZGIK acceptance date and the PZGIK identifier, each keep a NilReason beside the
 * value. Parsing fills that reason, the mandatory check accepts either a value or a reason, and
 * ToXml writes both. The three optional attributes have no nil reason and are only checked for
 * empty text.
 */
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PodstawaPrawna
{
  /// <summary>
  /// Adds the drawing-up date, creator, description and the two PZGIK attributes to the versioned
  /// base.
  /// </summary>
  public class EGB_OperatTechniczny : EGB_ObiektWersjonowany
  {
    #region Właściwości
    public DateTime? DataSporzadzenia { get; set; }
    public string NazwaTworcy { get; set; }
    public string OpisOperatu { get; set; }
    public DateTime? DataPrzyjeciaDoPZGIK { get; set; }
    /// <summary>
    /// Set from the XML nil reason during parsing; a non-null reason lets a missing
    /// DataPrzyjeciaDoPZGIK pass check 40001.
    /// </summary>
    private NilReason? _dataPrzyjeciaDoPZGIK_nilReason;
    public NilReason? DataPrzyjeciaDoPZGIK_nilReason { get => _dataPrzyjeciaDoPZGIK_nilReason; set => _dataPrzyjeciaDoPZGIK_nilReason = value; }
    public string IdentyfikatorOperatuWgPZGIK { get; set; }
    /// <summary>
    /// Plays the same role for IdentyfikatorOperatuWgPZGIK and check 40002.
    /// </summary>
    private NilReason? _identyfikatorOperatuWgPZGIK_nilReason;
    public NilReason? IdentyfikatorOperatuWgPZGIK_nilReason { get => _identyfikatorOperatuWgPZGIK_nilReason; set => _identyfikatorOperatuWgPZGIK_nilReason = value; }
    #endregion

    #region Konstruktory
    public EGB_OperatTechniczny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? dataPrzyjeciaDoPZGIK, string identyfikatorOperatuWgPZGIK, NilReason? dataPrzyjeciaDoPZGIK_nilReason = null, NilReason? identyfikatorOperatuWgPZGIK_nilReason = null, DateTime? dataSporzadzenia = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, string nazwaTworcy = null, string opisOperatu = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
    {
      this.DataSporzadzenia = dataSporzadzenia;
      this.NazwaTworcy = nazwaTworcy;
      this.OpisOperatu = opisOperatu;
      this.DataPrzyjeciaDoPZGIK_nilReason = dataPrzyjeciaDoPZGIK_nilReason;
      this.DataPrzyjeciaDoPZGIK = dataPrzyjeciaDoPZGIK;
      this.IdentyfikatorOperatuWgPZGIK_nilReason = identyfikatorOperatuWgPZGIK_nilReason;
      this.IdentyfikatorOperatuWgPZGIK = identyfikatorOperatuWgPZGIK;
    }
    /// <summary>
    /// Identity and versioning elements are skipped because this constructor does not read them;
    /// any other unknown name is logged as 40008.
    /// </summary>
    public EGB_OperatTechniczny(XmlElement xmlElement) : base(xmlElement)
    {
      // The optional attributes share this scratch value, so any nil reason they carry is
      // discarded.
      NilReason? defaultNilReason = null;
      foreach (var childElement in xmlElement.ChildNodes.OfType<XmlElement>())
      {
        switch (childElement.Name)
        {
          case GUGiK_GML_8_4.GmlIdentifier:
          case GUGiK_GML_8_4.ObiektPrzestrzenny_IdIIP:
          case GUGiK_GML_8_4.ObiektWersjonowany_StartObiekt:
          case GUGiK_GML_8_4.ObiektWersjonowany_StartWersjaObiekt:
          case GUGiK_GML_8_4.ObiektWersjonowany_KoniecObiekt:
          case GUGiK_GML_8_4.ObiektWersjonowany_KoniecWersjaObiekt:
            break;
          case GUGiK_GML_8_4.EGB_OperatTechniczny_DataSporzadzenia:
            this.DataSporzadzenia = childElement.GetDateTimeFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_OperatTechniczny_NazwaTworcy:
            this.NazwaTworcy = childElement.GetStringFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_OperatTechniczny_OpisOperatu:
            this.OpisOperatu = childElement.GetStringFromXml(ref defaultNilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_OperatTechniczny_DataPrzyjeciaDoPZGIK:
            // Passing the backing field by ref stores this element's nil reason on the object,
            // unlike the optional attributes.
            this.DataPrzyjeciaDoPZGIK = childElement.GetDateTimeFromXml(ref _dataPrzyjeciaDoPZGIK_nilReason, ref bledy);
            break;
          case GUGiK_GML_8_4.EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK:
            this.IdentyfikatorOperatuWgPZGIK = childElement.GetStringFromXml(ref _identyfikatorOperatuWgPZGIK_nilReason, ref bledy);
            break;
          default:
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40008), this, GUGiK_GML_8_4._EGB_OperatTechniczny, childElement.Name));
            break;
        }
      }
    }
    #endregion

    #region Metody
    /// <summary>
    /// Runs the base checks, then the mandatory checks 40001 and 40002, then the empty-text checks
    /// 40003 to 40005, only collecting results.
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false)
    {
      List<Blad> wyniki = new List<Blad>();
      wyniki.AddRange(base.CheckConstraints(xml));
      Blad_DataPrzyjeciaDoPZGIK(wyniki);
      Blad_IdentyfikatorOperatuWgPZGIK(wyniki);
      Blad_NazwaTworcy3(wyniki);
      Blad_OpisOperatu3(wyniki);
      Blad_IdentyfikatorOperatuWgPZGIK3(wyniki);
      return wyniki;
    }
    /// <summary>
    /// An identifier that is present but empty passes 40002 and is caught here as 40005.
    /// </summary>
    private void Blad_IdentyfikatorOperatuWgPZGIK3(List<Blad> wyniki)
    {
      if (IdentyfikatorOperatuWgPZGIK != null && IdentyfikatorOperatuWgPZGIK == string.Empty)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(40005), this, GUGiK_GML_8_4.EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_OpisOperatu3(List<Blad> wyniki)
    {
      // Null means the optional description is absent and passes; only an empty string is
      // reported.
      if (OpisOperatu != null && OpisOperatu == string.Empty)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(40004), this, GUGiK_GML_8_4.EGB_OperatTechniczny_OpisOperatu, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_NazwaTworcy3(List<Blad> wyniki)
    {
      if (NazwaTworcy != null && NazwaTworcy == string.Empty)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(40003), this, GUGiK_GML_8_4.EGB_OperatTechniczny_NazwaTworcy, GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut));
    }
    private void Blad_IdentyfikatorOperatuWgPZGIK(List<Blad> wyniki)
    {
      // Fails only when both the value and the nil reason are null. An absent element gives 40002,
      // while a nil element with a reason passes. The date check below applies the same rule with
      // 40001.
      if (this.IdentyfikatorOperatuWgPZGIK == null && this.IdentyfikatorOperatuWgPZGIK_nilReason == null)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(40002), this, GUGiK_GML_8_4.EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK, GUGiK_GML_8_4.AtrybutObowiazkowyAtrybut));
    }
    private void Blad_DataPrzyjeciaDoPZGIK(List<Blad> wyniki)
    {
      if (this.DataPrzyjeciaDoPZGIK == null && this.DataPrzyjeciaDoPZGIK_nilReason == null)
        wyniki.Add(new Blad(KatalogBledow.BladKatalogowy(40001), this, GUGiK_GML_8_4.EGB_OperatTechniczny_DataPrzyjeciaDoPZGIK, GUGiK_GML_8_4.AtrybutObowiazkowyAtrybut));
    }
    /// <summary>
    /// Optional elements are written only when set. The two mandatory ones are always appended
    /// together with their nil reasons, so a record with a reason but no value still produces the
    /// element. Dates pass through Krotka before writing.
    /// </summary>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
      XmlElement operatTechnicznyElement = base.ToXml(xmlDocument, migrateMode);
      XmlElement featureMemberElement = (XmlElement)operatTechnicznyElement.GetElementsByTagName(GUGiK_GML_8_4.FeatureMemberElement)[0];
      // Appends must target the node that RenameNode returns, so the variable is reassigned while
      // the outer element is what gets returned.
      featureMemberElement = featureMemberElement.RenameNode( GUGiK_GML_8_4.EGB_OperatTechniczny, GUGiK_GML_8_4.DefaultNamespace);

      if (this.DataSporzadzenia != null)
        featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_OperatTechniczny_DataSporzadzenia, this.DataSporzadzenia.Krotka());
      if (this.NazwaTworcy != null)
        featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_OperatTechniczny_NazwaTworcy, this.NazwaTworcy);
      if (this.OpisOperatu != null)
        featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_OperatTechniczny_OpisOperatu, this.OpisOperatu);
      featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_OperatTechniczny_DataPrzyjeciaDoPZGIK, this.DataPrzyjeciaDoPZGIK.Krotka(), nilReason: this.DataPrzyjeciaDoPZGIK_nilReason);
      featureMemberElement.AppendXmlElement(GUGiK_GML_8_4.EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK, this.IdentyfikatorOperatuWgPZGIK, nilReason: this.IdentyfikatorOperatuWgPZGIK_nilReason);

      return operatTechnicznyElement;
    }
    public override string ToString()
    {
      // Uses the PZGIK identifier as display text, falling back to the no-data marker only when it
      // is null.
      return this.IdentyfikatorOperatuWgPZGIK ?? GUGiK_GML_8_4.AtrybutBrakuDanychAtrybut;
    }
    #endregion
  }
}
