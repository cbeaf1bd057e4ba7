/*
 * Models a pole or mast network object. The XML constructor fills the geometry, network kinds,
 * pole kind and lamp flag from child elements, CheckConstraints validates them through a chain of
 * rule checks, and ToXml writes them into the element produced by the base class. Each CheckError
 * method adds its error to the list it is given and also returns it, so it can be run alone
 * without a list. The properties set the fields with no checks, so invalid values set in code only
 * surface when CheckConstraints runs.
 */
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.GESUT
{
    // klasa GES_SlupIMaszt
    public class GES_SlupIMaszt : GES_ObiektGESUT, GML.Geometry.IGeom
    {
        // ATRYBUTY
        // atrybut geometria

        private GML.Geometry.GM_Primitive geometryka;

        /// <summary>
        /// Entries may be null, and the setter can replace the whole list with null; Label,
        /// CheckErrorRodzajSieci and ToXml all handle a null list.
        /// </summary>
        private List<GES_RodzSieci?> rodzajSieci = new List<GES_RodzSieci?>();

        private GES_RodzSlup? rodzajSlup;

        private bool? zLatarnia;

        //WLASNOSCI
        public GML.Geometry.GeometryCollection Geom
        {
            // Builds a new collection on each call: one item when geometry is set and empty
            // otherwise, so callers never get null.
            get { if (Geometria != null) return new GML.Geometry.GeometryCollection() { Geometria }; else return new GML.Geometry.GeometryCollection(); }
        }
        public string Label
        {
            get
            {
                // Starts from the StringTable prefix, then appends the network kinds joined with
                // commas and, if set, the separator and the pole kind. Null entries join as empty
                // text. Example: elektroenergetyczny and telekomunikacyjny with no pole kind give
                // the prefix followed by "elektroenergetyczny, telekomunikacyjny".
                string label = StringTable.CachedString50();
                if (rodzajSieci != null)
                {
                    label += string.Join(", ", rodzajSieci);
                }
                if (rodzajSlup != null)
                {
                    label += StringTable.LabelSeparator() + rodzajSlup.ToString();
                }
                return label;
            }
        }
        public GML.Geometry.GM_Primitive Geometria
        {
            get
            {
                return geometryka;
            }
            set
            {
                geometryka = value;
            }
        }
        public List<GES_RodzSieci?> RodzajSieci
        {
            get { return rodzajSieci; }
            set { rodzajSieci = value; }
        } //implementacja properties zgodnie z kontraktem metod
        public GES_RodzSlup? RodzajSlup
        {
            get { return rodzajSlup; }
            set { rodzajSlup = value; }
        }
        public bool? ZLatarnia
        {
            get { return zLatarnia; }
            set { zLatarnia = value; }
        }

        // KONSTRUKTORY
        public GES_SlupIMaszt(XmlElement xmlElement) : base(xmlElement) //konstruktor na podstawie obiektu XmlElement
        {
            // One nilReason is passed by reference to every read in the loop, so each helper
            // receives whatever earlier reads left in it.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>()) //przegladanie dziedzicznych potomkow wezla XmlElement
            {
                string elementName = element.Name; // nazwa aktualnie przegladanego elementu
                switch (elementName) // switch na podstawie nazwy elementu
                {
                    case var value when value == StringTable.GeometriaElementName(): // przypisanie wartosci do geometryka
                        {
                            // Every child element is parsed; if there are several, the last one
                            // replaces the earlier ones.
                            foreach (XmlElement xmlElementPrzestrzen in element.ChildNodes.OfType<XmlElement>()) //przegladanie dziedzicznych potomkow wezla XmlElement
                            {
                                this.geometryka = GML.Geometry.GM_Primitive.Create(xmlElementPrzestrzen, ref nilReason, ref bledy, true, true, false);
                            }
                            break;
                        }
                    case var value when value == StringTable.RodzajSieciElementName():
                        {
                            // Empty or missing text is skipped, while each non-empty occurrence
                            // adds one entry, so repeated elements build the list in document
                            // order.
                            if (!String.IsNullOrEmpty(element.GetStringFromXml(ref nilReason, ref bledy)))
                                rodzajSieci.Add(element.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 305002, this, StringTable.RodzajSieciFieldName()));
                            break;
                        }
                    case var value when value == StringTable.RodzajSlupElementName():
                        {
                            this.rodzajSlup = element.GetEnumByNameFromXml<GES_RodzSlup>(ref nilReason, ref bledy, 306001, this, StringTable.RodzajSlupFieldName());
                            break;
                        }
                    case var value when value == StringTable.ZLatarniaElementName():
                        {
                            this.zLatarnia = element.GetBoolFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    // These names are consumed by the base constructor. Listing them here keeps
                    // them out of the default branch, which would report them as unknown.
                    case var value when value == StringTable.InheritedElementName1() || value == StringTable.IdIIPElementName() ||
                                        value == StringTable.InheritedElementName2() || value == StringTable.InheritedElementName3() ||
                                        value == StringTable.InheritedElementName4() || value == StringTable.InheritedElementName5() ||
                                        value == StringTable.InheritedElementName6() || value == StringTable.InheritedElementName7() ||
                                        value == StringTable.InheritedElementName8() || value == StringTable.InheritedElementName9() ||
                                        value == StringTable.InheritedElementName10() || value == StringTable.InheritedElementName11() ||
                                        value == StringTable.InheritedElementName12() || value == StringTable.InheritedElementName13() ||
                                        value == StringTable.InheritedElementName14() || value == StringTable.InheritedElementName15() ||
                                        value == StringTable.InheritedElementName16() || value == StringTable.InheritedElementName17():
                        {
                            // elementy odczytywane w klasie bazowej
                            break;
                        }
                    // Any other child element yields error 306000 carrying the element's name, and
                    // parsing continues with the next child.
                    default:
                        //rejestrowanie bledow do rekordu
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(306000), // utworzenie nowego polem w rekordzie wyliczeniowym bledu
                                                this, StringTable.UnknownElementFieldName(), element.Name));
                        break;
                } // zakonczenie switch
            } // zakonczenie for each i petli budujacej obiekt w sposob zgodny ze schematem gml

        } // konstruktor GES_SlupIMaszt

        //METODY
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>(); // inicjalizacja obiektu przechowujacego informacje o bledach

            // Errors are collected in this order: base errors, then the geometry's own errors,
            // then the rules below in the order they are called.
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometryka != null)
                bledy.AddRange(geometryka.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustaRodzajSlup(bledy);
            CheckErrorRodzajSieci(bledy);
            CheckErrorLiniePowierzchniowe(bledy);
            CheckErrorSlupIMaszt(bledy);

            return bledy;
        } //metoda do sprawdzania ograniczen obiektu
        protected Blad CheckErrorSlupIMaszt(IList<Blad> bledy = null)
        {
            // For latarnia or masztOswietleniowy, a set zLatarnia of either true or false gives
            // error 306006, so the flag must stay null for these kinds. Other kinds accept any
            // value.
            if (rodzajSlup == GES_RodzSlup.latarnia || rodzajSlup == GES_RodzSlup.masztOswietleniowy)
            {
                if (zLatarnia != null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(306006), this, StringTable.ZLatarniaFieldName(), zLatarnia.ToString());
                    bledy?.Add(blad);
                    return blad;
                }
            }
            return null;
        }
        protected Blad CheckErrorLiniePowierzchniowe(IList<Blad> bledy = null)
        {
            // For slupLaczony with geometry present, only a surface or a curve is accepted, and
            // any other primitive type gives error 306005. Missing geometry is left to
            // CheckErrorPustaGeometria.
            if (rodzajSlup == GES_RodzSlup.slupLaczony && geometryka != null)
            {
                if (!(geometryka is GML.Geometry.GM_Surface) && !(geometryka is GML.Geometry.GM_Curve))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(306005), this, StringTable.GeometriaFieldName(), StringTable.CachedString50());
                    bledy?.Add(blad);
                    return blad;
                }
            }
            return null;
        }
        protected List<Blad> CheckErrorRodzajSieci(IList<Blad> bledy = null)
        {
            // Returns null for a null list. Otherwise it returns one error 306004 for each entry
            // outside the four allowed kinds, or an empty list when all pass. A null entry matches
            // none of the four and is reported too. Example: [elektroenergetyczny, null] gives one
            // error.
            if (rodzajSieci != null)
            {
                List<Blad> bledy_w_petrli = new List<Blad>();
                foreach (GES_RodzSieci? elem in rodzajSieci)
                {
                    if (elem != GES_RodzSieci.elektroenergetyczny && elem != GES_RodzSieci.telekomunikacyjny &&
                        elem != GES_RodzSieci.niezidentyfikowany && elem != GES_RodzSieci.inny)
                    {
                        Blad blad = new Blad(KatalogBledow.BladKatalogowy(306004), this, StringTable.RodzajSieciFieldName(), StringTable.CachedString50());
                        bledy_w_petrli.Add(blad);
                        bledy?.Add(blad);
                    }
                }
                return bledy_w_petrli;
            }
            return null;
        }
        protected Blad CheckErrorPustaRodzajSlup(IList<Blad> bledy = null)
        {
            if (rodzajSlup == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(306003), this, StringTable.RodzajSlupFieldName(), StringTable.CachedString50());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            // Missing geometry gives error 306002. CheckErrorLiniePowierzchniowe skips null
            // geometry, so among the rules here only this one reports it.
            if (geometryka == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(306002), this, StringTable.GeometriaFieldName(), StringTable.CachedString50());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);
            // Takes the first descendant with the GESUT object tag from the base output and
            // renames it. The result of RenameNode is kept and used for all later appends.
            XmlElement xmlObiektGESUT = (XmlElement)xmlElem.GetElementsByTagName(StringTable.ObiektGESUTTagName())[0];
            xmlObiektGESUT = xmlObiektGESUT.RenameNode(StringTable.CachedString92(), StringTable.CachedString5()); //czesc renamowania
            // The appends run in a fixed order (geometry, network kinds, pole kind, lamp flag),
            // and this fixes the order of the child elements in the output.
            xmlObiektGESUT.AppendXmlElement(StringTable.GeometriaElementName(), Geometria);
            // A null or empty list still writes one empty network kind element, and each null
            // entry writes an empty element in its place, so the element appears at least once.
            if (rodzajSieci == null || rodzajSieci.Count == 0)
            {
                xmlObiektGESUT.AppendXmlElement(StringTable.RodzajSieciElementName(), null);
            }
            else
            {
                foreach (GES_RodzSieci? elem in rodzajSieci)
                {
                    if (elem == null)
                    {
                        xmlObiektGESUT.AppendXmlElement(StringTable.RodzajSieciElementName(), null);
                        continue;
                    }
                    GES_RodzSieci item_elem = elem.Value;
                    xmlObiektGESUT.AppendXmlElement(StringTable.RodzajSieciElementName(), Dictionaries.GetName(item_elem));
                }
            }
            xmlObiektGESUT.AppendXmlElement(StringTable.RodzajSlupElementName(), Dictionaries.GetName(rodzajSlup));
            // The lamp flag is written only when set; unlike the other fields, no empty element is
            // written in its place.
            if (zLatarnia != null)
            {
                xmlObiektGESUT.AppendXmlElement(StringTable.ZLatarniaElementName(), zLatarnia);
            }
            // Returns the base element, which now holds the renamed and extended object element.
            return xmlElem;
        }
    }
}
