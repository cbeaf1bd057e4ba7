/*
 * Reads and writes an RCW_OpisLokalu object. The XML constructor walks the child elements of one
 * element and fills scalar properties, a list of address relations and a list of installation
 * values, recording parse problems in the inherited bledy list. The second constructor builds the
 * same object from plain values. ToXml lets the base class build the element, renames one of its
 * descendants and appends this class's fields to it. It picks address links from AdresLokalu or
 * from the relation list depending on migrateMode, and writes each optional value together with
 * its paired NilReason.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;

using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.ModelPodstawowy;

namespace SytaVio.RCW
{
    /// <summary>
    /// Klasa: Opis lokalu
    /// </summary>
    public sealed class RCW_OpisLokalu : RCW_OgolnyObiekt
    {
        /// <summary>
        /// Filled only through the AdresLokalu property. The XML constructor leaves it empty and
        /// collects address references in relacjeAdresowLokalu instead.
        /// </summary>
        private List<EGB_Adres> adresyLokalu = new List<EGB_Adres>();
        private List<Relation> relacjeAdresowLokalu = new List<Relation>();
        /// <summary>
        /// Holds one entry for each non-empty installation element read from XML, in document order
        /// and including repeats.
        /// </summary>
        private List<RCW_UzbrojenieBudynkuLokalu?> instalacjeLokalu = new List<RCW_UzbrojenieBudynkuLokalu?>();
        /// <summary>
        /// One nil reason per optional value. The XML constructor sets them through ref arguments,
        /// and ToXml passes each back out beside its matching value.
        /// </summary>
        private NilReason? cenaLokaluNilReason;
        private NilReason? funkcjaLokaluNilReason;
        private NilReason? instalacjeNilReason;
        private NilReason? nrKondygnacjiNilReason;
        private NilReason? stawkaPodatkuVATNilReason;
        private NilReason? wartoscLokaluNilReason;
		
        public RCW_OpisLokalu(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared nil reason for IdLokalu, LiczbaIzb, PowUzytkowaLokalu and RodzajLokalu, which
            // have no nil-reason property of their own, so whatever the readers put into it is
            // dropped when the constructor ends.
            NilReason? nilReason = null;
            // Only element children are examined. Matching is by name, so element order does not
            // matter. A repeated scalar element overwrites the earlier value, while repeated
            // address and installation elements accumulate.
            foreach (XmlElement el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
					switch (el.Name)
 		            {
						// These six names are accepted without action here, so they do not reach
						// the default error branch.
						case var someVal when someVal == Schema.StringTable.Hj() || someVal == Schema.StringTable.ic()
							|| someVal == Schema.StringTable.iW() || someVal == Schema.StringTable.iw()
							|| someVal == Schema.StringTable.iX() || someVal == Schema.StringTable.ix():
						break;
						case var someVal when someVal == Schema.StringTable.kW():
						IdLokalu = el.GetStringFromXml(ref nilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.kw():
						LiczbaIzb = el.GetIntFromXml(ref nilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.kX():
						PowUzytkowaLokalu = new Area(el, ref nilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.kx():
						// The code 604001, this object and a string table entry are passed to the
						// enum reader for any error it records. The other enum reads use 604002
						// and 604003 in the same way.
						RodzajLokalu = el.GetEnumByValueFromXml<EGB_RodzajLokalu>(ref nilReason, ref bledy, 604001, this, Schema.StringTable.LB());
						break;
						case var someVal when someVal == Schema.StringTable.kY():
						// Only the reference is stored; no address object is built from it here.
						relacjeAdresowLokalu.Add(new Relation(el, ref bledy));
						break;
						case var someVal when someVal == Schema.StringTable.ky():
						CenaLokalu = el.GetDoubleFromXml(ref cenaLokaluNilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.kZ():
						FunkcjaLokaluNiemieszkalnego = el.GetEnumByValueFromXml<RCW_FunkcjaLokalu>(ref funkcjaLokaluNilReason, ref bledy, 604002, this, Schema.StringTable.Lb());
						break;
						case var someVal when someVal == Schema.StringTable.kz():
						// The element's text is read first. When it is empty, continue moves on to
						// the next child element, so no entry is added, though this first read can
						// already set instalacjeNilReason through its ref argument.
						if (String.IsNullOrEmpty(el.GetStringFromXml(ref instalacjeNilReason, ref bledy))) continue;
                            instalacjeLokalu.Add(el.GetEnumByValueFromXml<RCW_UzbrojenieBudynkuLokalu>(ref instalacjeNilReason, ref bledy, 604003, this, Schema.StringTable.LC()));
						break;
						case var someVal when someVal == Schema.StringTable.LA():
						NrKondygnacji = el.GetIntFromXml(ref nrKondygnacjiNilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.kN():
						StawkaPodatkuVAT = el.GetDoubleFromXml(ref stawkaPodatkuVATNilReason, ref bledy);
						break;
						case var someVal when someVal == Schema.StringTable.La():
						WartoscLokalu = el.GetDoubleFromXml(ref wartoscLokaluNilReason, ref bledy);
						break;
						default :
                        // Any element name not matched above is recorded as catalog error 604000
                        // together with the offending name, and parsing continues with the next
                        // child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(604000), this, Schema.StringTable.Lc(), el.Name));
                        break;					
					}
            }
        }

		public string IdLokalu { get; set; }
		public int? LiczbaIzb { get; set; }
        public Area PowUzytkowaLokalu { get; set; }
        public EGB_RodzajLokalu? RodzajLokalu { get; set; }
        public List<EGB_Adres> AdresLokalu { get => adresyLokalu; set => adresyLokalu = value; }
        public List<Relation> AdresLokalu_relation { get => relacjeAdresowLokalu; set => relacjeAdresowLokalu = value; }
        public double? CenaLokalu { get; set; }
        public NilReason? CenaLokalu_nilreason { get => cenaLokaluNilReason; set => cenaLokaluNilReason = value; }
        public RCW_FunkcjaLokalu? FunkcjaLokaluNiemieszkalnego { get; set; }
        public NilReason? FunkcjaLokaluNiemieszkalnego_nilreason { get => funkcjaLokaluNilReason; set => funkcjaLokaluNilReason = value; }
        public List<RCW_UzbrojenieBudynkuLokalu?> InstalacjeWLokalu { get => instalacjeLokalu; set => instalacjeLokalu = value; }
        public NilReason? InstalacjeWLokalu_nilreason { get => instalacjeNilReason; set => instalacjeNilReason = value; }
        public int? NrKondygnacji { get; set; }
        public NilReason? NrKondygnacji_nilreason { get => nrKondygnacjiNilReason; set => nrKondygnacjiNilReason = value; }
        public double? StawkaPodatkuVAT { get; set; }
        public NilReason? StawkaPodatkuVAT_nilreason { get => stawkaPodatkuVATNilReason; set => stawkaPodatkuVATNilReason = value; }
        public double? WartoscLokalu { get; set; }
        public NilReason? WartoscLokalu_nilreason { get => wartoscLokaluNilReason; set => wartoscLokaluNilReason = value; }
        /// <summary>
        /// Builds the object from values. Null address or installation lists become empty lists,
        /// and AdresLokalu_relation keeps its initial empty list, so all three list properties are
        /// non-null afterwards.
        /// </summary>
        public RCW_OpisLokalu(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string idLokalu, int? liczbaIzb, Area powUzytkowaLokalu, EGB_RodzajLokalu? rodzajLokalu, List<EGB_Adres> adresLokalu, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, double? cenaLokalu = null, NilReason? cenaLokalu_nilreason = null, RCW_FunkcjaLokalu? funkcjaLokaluNiemieszkalnego = null, NilReason? funkcjaLokaluNiemieszkalnego_nilreason = null, List<RCW_UzbrojenieBudynkuLokalu?> instalacjeWLokalu = null, NilReason? instalacjeWLokalu_nilreason = null, int? nrKondygnacji = null, NilReason? nrKondygnacji_nilreason = null, double? stawkaPodatkuVAT = null, NilReason? stawkaPodatkuVAT_nilreason = null, double? wartoscLokalu = null, NilReason? wartoscLokalu_nilreason = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            IdLokalu = idLokalu;
            LiczbaIzb = liczbaIzb;
            PowUzytkowaLokalu = powUzytkowaLokalu;
            RodzajLokalu = rodzajLokalu;
            AdresLokalu = adresLokalu ?? new List<EGB_Adres>();
            CenaLokalu = cenaLokalu;
            CenaLokalu_nilreason = cenaLokalu_nilreason;
            FunkcjaLokaluNiemieszkalnego = funkcjaLokaluNiemieszkalnego;
            FunkcjaLokaluNiemieszkalnego_nilreason = funkcjaLokaluNiemieszkalnego_nilreason;
            InstalacjeWLokalu = instalacjeWLokalu ?? new List<RCW_UzbrojenieBudynkuLokalu?>();
            InstalacjeWLokalu_nilreason = instalacjeWLokalu_nilreason;
            NrKondygnacji = nrKondygnacji;
            NrKondygnacji_nilreason = nrKondygnacji_nilreason;
            StawkaPodatkuVAT = stawkaPodatkuVAT;
            StawkaPodatkuVAT_nilreason = stawkaPodatkuVAT_nilreason;
            WartoscLokalu = wartoscLokalu;
            WartoscLokalu_nilreason = wartoscLokalu_nilreason;

        }

		/// <summary>
		/// Adds no checks of its own and returns a new list holding the base class results.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml=false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));            
            return bledy;

        }

        /// <summary>
        /// Metoda konwertuje klasę do formatu XML.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the outer element. The first descendant with the ji tag name is then
            // renamed, and every field below is appended to that renamed node rather than to
            // element, which is what gets returned.
            XmlElement element = base.ToXml(xmlDocument, migrateMode);

			XmlElement xmlObj = (XmlElement)element.GetElementsByTagName(Schema.StringTable.ji())[0];
            xmlObj = xmlObj.RenameNode(Schema.StringTable.CachedString156(), Schema.StringTable.CachedString11());

            // Fields are appended in the order that follows. The XML constructor matches by name,
            // so only the output depends on this order.
            xmlObj.AppendXmlElement(Schema.StringTable.kW(), IdLokalu);
            xmlObj.AppendXmlElement(Schema.StringTable.kw(), LiczbaIzb);
			xmlObj.AppendXmlElement(Schema.StringTable.kX(), PowUzytkowaLokalu);

            xmlObj.AppendXmlElement(Schema.StringTable.kx(), RodzajLokalu);
            xmlObj.AppendXmlElement(Schema.StringTable.ky(), CenaLokalu, null, null, null, null, CenaLokalu_nilreason);

			// When FunkcjaLokaluNiemieszkalnego is null nothing is appended, so its nil reason is
			// not written either.
			if (FunkcjaLokaluNiemieszkalnego.HasValue)
            {
					xmlObj.AppendXmlElement(Schema.StringTable.kZ(), FunkcjaLokaluNiemieszkalnego, null, null, null, null, FunkcjaLokaluNiemieszkalnego_nilreason);
            }
            // Three cases: one element per installation value; else a single element carrying the
            // nil reason; else a single element with no value. An empty list with no nil reason
            // therefore still yields one element.
            if (InstalacjeWLokalu != null && InstalacjeWLokalu.Count > 0)
            {
                foreach (var el in InstalacjeWLokalu)
                {
                    xmlObj.AppendXmlElement(Schema.StringTable.kz(), el.GetValue());
                }
            }
            else if (InstalacjeWLokalu_nilreason.HasValue)
            {
xmlObj.AppendXmlElement(Schema.StringTable.kz(), null, null, null, null, null, InstalacjeWLokalu_nilreason);
            } else
            {
		xmlObj.AppendXmlElement(Schema.StringTable.kz(), null);
            }

		  xmlObj.AppendXmlElement(Schema.StringTable.LA(), NrKondygnacji, null, null, null, null, NrKondygnacji_nilreason);

xmlObj.AppendXmlElement(Schema.StringTable.kN(), StawkaPodatkuVAT, null, null, null, null, StawkaPodatkuVAT_nilreason);	
        xmlObj.AppendXmlElement(Schema.StringTable.La(), WartoscLokalu, null, null, null, null, WartoscLokalu_nilreason);	
			
            // In normal mode address links are built from AdresLokalu, and in migrate mode the
            // stored relation hrefs are copied unchanged. The XML constructor fills only the
            // relation list, so an object read from XML and written with migrateMode false, with
            // no addresses set afterwards, gets the single empty element.
            if (!migrateMode)
            {
                if (AdresLokalu != null && AdresLokalu.Count > 0)
                {
                    foreach (var el in AdresLokalu)
                    {
                        // The link is the Dx string followed directly by the address Id, so an
                        // address with Id 12 gives that string with 12 appended.
                        xmlObj.AppendXmlElement(Schema.StringTable.kY(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + el.Id);
                    }
                }
                else
                {
xmlObj.AppendXmlElement(Schema.StringTable.kY(), null);
                }
            }
            else
            {
                if (AdresLokalu_relation != null && AdresLokalu_relation.Count > 0)
                {
                    foreach (var el in AdresLokalu_relation)
                    {
                        xmlObj.AppendXmlElement(Schema.StringTable.kY(), null, Schema.StringTable.CachedString52(), el.Href);
                    }
                }
                else
                {
xmlObj.AppendXmlElement(Schema.StringTable.kY(), null);
                }
            }


            return element;
        }
    }
}
