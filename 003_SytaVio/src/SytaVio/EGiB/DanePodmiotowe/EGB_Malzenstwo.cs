/*
 * Groups two EGB_OsobaFizyczna entries under one status, with each person held either as an object
 * or, after reading XML, as a Relation reference. The argument constructor sets the person
 * objects, and the XmlElement constructor sets only the relations. CheckConstraints reports a
 * missing status, missing persons and a status other than the two marriage values. The xml flag
 * decides whether the persons are checked as relations or as objects. ToXml always writes both
 * person elements, as references built from Id or from the stored Href depending on migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.EGiB.DanePodmiotowe
{
    public class EGB_Malzenstwo : EGB_OgolnyObiekt, IPodmiotNazwany
    {
        /// <summary>
        /// Only malzenstwoObywateliPolskich and malzenstwoJedenCudzoziemiec pass SprawdzStatus
        /// here. Both are among the four members that EGB_Instytucja rejects.
        /// </summary>
        public EGB_StatusPodmiotuEwid? Status
        {
            get;
            set;
        }

        /// <summary>
        /// Klasa opisująca dane pierwszego z małżonków.
        /// </summary>
        public EGB_OsobaFizyczna? OsobaFizyczna2
        {
            get;
            set;
        }

        /// <summary>
        /// Klasa opisująca dane pierwszego z małżonków.
        /// </summary>
        public Relation? OsobaFizyczna2_relation
        {
            get;
            set;
        }

        /// <summary>
        /// Klasa opisująca dane drugiego z małżonków.
        /// </summary>
        public EGB_OsobaFizyczna? OsobaFizyczna3
        {
            get;
            set;
        }

        /// <summary>
        /// Klasa opisująca dane drugiego z małżonków.
        /// </summary>
        public Relation? OsobaFizyczna3_relation
        {
            get;
            set;
        }

        /// <summary>
        /// A null person adds an empty string to the concatenation, so the result is never null.
        /// With both persons missing, it is just the StringTable.dA() value.
        /// </summary>
        public string? Nazwa
        {
            get { return OsobaFizyczna2?.Nazwa + StringTable.dA() + OsobaFizyczna3?.Nazwa; }
        }
        
		// Tworzy instancję klasy EGB_Malzenstwo na podstawie przekazanych parametrów
        public EGB_Malzenstwo(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, EGB_StatusPodmiotuEwid? status, EGB_OsobaFizyczna osobaFizyczna2, EGB_OsobaFizyczna osobaFizyczna3, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change? podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Only the person objects are set and the _relation properties stay null.
            // CheckConstraints(true) on such an object therefore reports both persons as missing.
            Status = status;
            OsobaFizyczna2 = osobaFizyczna2;
            OsobaFizyczna3 = osobaFizyczna3;
        }

        // Parsuje element XML i na jego podstawie ustawia właściwości obiektu
        public EGB_Malzenstwo(XmlElement xmlElement) : base(xmlElement)
        {
            // Receives the status element's nil reason, which is not copied into any property.
            NilReason? test = null;
            foreach (XmlElement wezel in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string nazwaS = wezel.Name;
                // The same nine names that EGB_Instytucja skips are ignored here without an error.
                if (nazwaS == StringTable.Hj() || nazwaS == StringTable.iT() || nazwaS == StringTable.JY()
                    || nazwaS == StringTable.Jy() || nazwaS == StringTable.JZ() || nazwaS == StringTable.Jz()
                    || nazwaS == StringTable.KR() || nazwaS == StringTable.Kr() || nazwaS == StringTable.KS())
                    continue;

                if (nazwaS == StringTable.PR())
                {
                    // Ustawia status na podstawie enuma EGB_StatusPodmiotuEwid
                    Status = (EGB_StatusPodmiotuEwid?)wezel.GetEnumFromXml(ref test, ref bledy);
                }
                else if (nazwaS == StringTable.PV())
                {
                    // Ustawia obiekt OsobaFizyczna2, wykorzystując relację
                    OsobaFizyczna2_relation = new Relation(wezel, ref bledy);
                }
                else if (nazwaS == StringTable.Pv())
                {
                    // Ustawia obiekt OsobaFizyczna3, wykorzystując relację
                    OsobaFizyczna3_relation = new Relation(wezel, ref bledy);
                }
                else
                {
                    // Dodaje błąd do listy dla nieznanego elementu
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(35004), this, StringTable.PW(), wezel.Name));
                }
            }
        }

        // Sprawdza dane obiektu odwołując się do funkcji prywatnych
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors appear in call order: base, missing status, persons, then a disallowed
            // status. Missing and disallowed status never both appear, because SprawdzStatus acts
            // only on a non-null value.
            List<Blad> test = new List<Blad>();
            (test).AddRange(base.CheckConstraints(xml));
            SprawdzBrakStatusu(test);
            SprawdzOsoby(test, xml);
            SprawdzStatus(test);
            return test;
        }

        /// <summary>
        /// Any non-null status other than the two allowed members fails, and it is reported through
        /// its ToString form.
        /// </summary>
        private Blad SprawdzStatus(List<Blad> lista = null)
        {
            Blad blad = null;

            if (Status != null)
                if (Status != EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich
                    && Status != EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(35003), this, StringTable.Jq(), Status.ToString());
                    lista?.Add(blad);
                }
            return blad;
        }

        private Blad SprawdzBrakStatusu(List<Blad> lista = null)
        {
            Blad blad = null;
            if (Status == null) { blad = new Blad(KatalogBledow.BladKatalogowy(35000), this, StringTable.Jq(), StringTable.CachedString50()); lista?.Add(blad); }

            return blad;
        }

        /// <summary>
        /// With xml true, only the parsed relations count as the persons; otherwise only the
        /// objects count. Both branches use codes 35001 and 35002 but pass different StringTable
        /// arguments to Blad.
        /// </summary>
        private List<Blad> SprawdzOsoby(List<Blad> lista = null, bool xml = false)
        {
            var wynik = new List<Blad>();

            if (xml)
            {
                if (OsobaFizyczna2_relation == null) wynik.Add(new Blad(KatalogBledow.BladKatalogowy(35001), this, StringTable.Pw(), StringTable.CachedString50()));
                if (OsobaFizyczna3_relation == null) wynik.Add(new Blad(KatalogBledow.BladKatalogowy(35002), this, StringTable.PX(), StringTable.CachedString50()));
            }
            else
            {
                if (OsobaFizyczna2 == null) wynik.Add(new Blad(KatalogBledow.BladKatalogowy(35001), this, StringTable.Px(), StringTable.CachedString50()));
                if (OsobaFizyczna3 == null) wynik.Add(new Blad(KatalogBledow.BladKatalogowy(35002), this, StringTable.PY(), StringTable.CachedString50()));
            }

            lista?.AddRange(wynik);
            return wynik;
        }


        // Tworzy obiekt XmlElement na podstawie właściwości i ustawia je w zależności od konstrukcji XSD
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Needs the same base output as EGB_Instytucja.ToXml: the first element with the
            // StringTable.Kt() tag is renamed and filled.
            var element = base.ToXml(xmlDocument, migrateMode);
            var wezel = (XmlElement)element.GetElementsByTagName(StringTable.Kt())[0];
            wezel = wezel.RenameNode(StringTable.CachedString70(), StringTable.CachedString1());

            wezel.AppendXmlElement(StringTable.PR(), Status);

            // Each person element is always written. It carries a reference when the object
            // (normal mode) or the relation (migrate mode) is present, and otherwise it is
            // appended with its name alone.
            if (!migrateMode)
            {
                if (OsobaFizyczna2 != null) wezel.AppendXmlElement(StringTable.PV(), null, StringTable.CachedString52(), StringTable.Dx() + OsobaFizyczna2.Id);
                else wezel.AppendXmlElement(StringTable.PV());
                if (OsobaFizyczna3 != null) wezel.AppendXmlElement(StringTable.Pv(), null, StringTable.CachedString52(), StringTable.Dx() + OsobaFizyczna3.Id);
                else wezel.AppendXmlElement(StringTable.Pv());
            }
            else
            {
                if (OsobaFizyczna2_relation != null) wezel.AppendXmlElement(StringTable.PV(), null, StringTable.CachedString52(), OsobaFizyczna2_relation.Href);
                else wezel.AppendXmlElement(StringTable.PV());
                if (OsobaFizyczna3_relation != null) wezel.AppendXmlElement(StringTable.Pv(), null, StringTable.CachedString52(), OsobaFizyczna3_relation.Href);
                else wezel.AppendXmlElement(StringTable.Pv());
            }

            return element;
        }

        /// <summary>
        /// Null persons become empty strings in the concatenation, so two missing persons yield
        /// just the StringTable.Py() value.
        /// </summary>
        public override string ToString() => OsobaFizyczna2 + StringTable.Py() + OsobaFizyczna3;
    }
}
