using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.Dzierzawa
{
    /// <summary>
    /// Udział we Władaniu.
    /// Obiekt opisujący udział w prawie do dzierżawy.
    /// </summary>
    public class EGB_UdzialDzierzawy : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Wielkość udziału wyrażona ułamkiem zwykłym.
        /// </summary>
        private String udzial;
        /// <summary>
        /// Podmiot prawa będący przedmiotem udziału.
        /// </summary>
        private EGB_Podmiot podmiotUdzialuDzierzawy;
        /// <summary>
        /// Przedmiot udziału, obiekt, którego dotyczy udział.
        /// </summary>
        private EGB_Dzierzawa przedmiotUdzialuDzierzawy;
        /// <summary>
        /// Relacja do przedmiotu udziału dzierżawy
        /// </summary>
        private Relation przedmiotUdzialuDzierzawy_relation;

        /// <summary>
        /// Wielkość udziału wyrażona ułamkiem zwykłym.
        /// </summary>
        public String Udzial { get => udzial; set => udzial = value; }
        /// <summary>
        /// Podmiot prawa będący przedmiotem udziału.
        /// </summary>
        public EGB_Podmiot PodmiotUdzialuDzierzawy { get => podmiotUdzialuDzierzawy; set => podmiotUdzialuDzierzawy = value; }
        /// <summary>
        /// Przedmiot udziału, obiekt, którego dotyczy udział.
        /// </summary>
        public EGB_Dzierzawa PrzedmiotUdzialuDzierzawy { get => przedmiotUdzialuDzierzawy; set => przedmiotUdzialuDzierzawy = value; }
        /// <summary>
        /// Relacja do przedmiotu udziału dzierżawy
        /// </summary>
        public Relation PrzedmiotUdzialuDzierzawy_relation { get => przedmiotUdzialuDzierzawy_relation; set => przedmiotUdzialuDzierzawy_relation = value; }

        /// <summary>
        /// Konstruktor inicjujący pola potrzebne by obiekt był poprawny wg modelu konceptualnego
        /// </summary>
        /// <param name="gmlId">Identyfikator obiektu GML</param>
        /// <param name="identifier">Element nadrzędny Identifier</param>
        /// <param name="idIIP">Atrybut opisujący unikalny identyfikator obiektu w ramach jednego zasobu IIP.</param>
        /// <param name="startObiekt">Atrybut opisujący najwcześniejszy czas istnienia obiektu w świecie rzeczywistym.</param>
        /// <param name="startWersjaObiekt">Atrybut opisujący czas wprowadzenia wersji obiektu do bazy danych.</param>
        /// <param name="koniecObiekt">Atrybut opisujący najpóźniejszy czas istnienia obiektu w świecie rzeczywistym.</param>
        /// <param name="koniecWersjaObiekt">Atrybut opisujący czas usunięcia wersji obiektu z bazy danych.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">Relacja do podstawy prawnej ewidencjonowania wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Przyczyna braku podstawy prawnej ewidencjonowania wersji obiektu.</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">Relacja do podstawy prawnej usunięcia ewidencjonowania wersji obiektu.</param>
        /// <param name="dokument2">Sekcja opisująca dokumenty powiązane z obiektem.</param>
        /// <param name="udzial">Wielkość udziału wyrażona ułamkiem zwykłym.</param>
        /// <param name="podmiotUdzialuDzierzawy">Podmiot prawa będący przedmiotem udziału.</param>
        /// <param name="przedmiotUdzialuDzierzawy">Przedmiot udziału, obiekt, którego dotyczy udział.</param>
        public EGB_UdzialDzierzawy(String gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, String udzial, EGB_Podmiot podmiotUdzialuDzierzawy, EGB_Dzierzawa przedmiotUdzialuDzierzawy,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt,
                  koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // The constructor only stores the arguments. Nothing is validated until
            // CheckConstraints runs.
            this.udzial = udzial;
            this.podmiotUdzialuDzierzawy = podmiotUdzialuDzierzawy;
            this.przedmiotUdzialuDzierzawy = przedmiotUdzialuDzierzawy;
        }
        /// <summary>
        /// Konstruktor inicjujący obiekt na podstawie obiektu XML
        /// </summary>
        /// <param name="xmlElement">Obiekt reprezentujący obiekt</param>
        public EGB_UdzialDzierzawy(XmlElement xmlElement)
            : base(xmlElement)
        {
            // A single nil-reason holder is shared by every text field read in this loop. The
            // value it receives is not kept on the object.
            NilReason? nilReasonHelperEnumVariable = null;
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.Name)
                {
                    // Child elements with these names are skipped here without producing any
                    // error.
                    case var someVal
                    when
                        string.Compare(someVal, StringTable.Hj()) == 0
                        || string.Compare(someVal, StringTable.iT()) == 0
                        || string.Compare(someVal, StringTable.JY()) == 0
                        || string.Compare(someVal, StringTable.Jy()) == 0
                        || string.Compare(someVal, StringTable.JZ()) == 0
                        || string.Compare(someVal, StringTable.Jz()) == 0
                        || string.Compare(someVal, StringTable.KR()) == 0
                        || string.Compare(someVal, StringTable.Kr()) == 0
                        || string.Compare(someVal, StringTable.KS()) == 0:
                        break;
                    case var someVal
                     when string.Compare(someVal, StringTable.NE()) == 0:
                        udzial = item.GetStringFromXml(ref nilReasonHelperEnumVariable, ref bledy);
                        break;

                    case var someVal
                     when string.Compare(someVal, StringTable.Ne()) == 0:
                        podmiotUdzialuDzierzawy = new EGB_Podmiot(item, ref bledy);
                        break;

                    case var someVal
                     when string.Compare(someVal, StringTable.NF()) == 0:
                        przedmiotUdzialuDzierzawy_relation = new Relation(item, ref bledy);
                        break;

                    // An unexpected child element is recorded as error 43004, and parsing
                    // continues with the next element.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43004), this, StringTable.Nf(), item.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Klasa wbudowanych ograniczeń w modelu
        /// </summary>
        /// <returns>Lista wykrytych bledow ograniczen</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledyOgolne = new List<Blad>();
            bledyOgolne.AddRange(base.CheckConstraints(xml));

            // Relation checks run first. Their errors come before this class's own errors in the
            // returned list.
            CheckPrzedmiotUdzialuDzierzawyRelation(xml, bledyOgolne);
            CheckUdzial(bledyOgolne);
            CheckPodmiotUdzialuDzierzawy(bledyOgolne);

            // The object the share concerns is checked in one of two ways. When xml is true, the
            // relation read from XML is checked; otherwise the live object reference is checked.
            // Both cases report the same catalogue error 43002.
            CheckPrzedmiotUdzialuDzierzawy(xml, bledyOgolne);
            // An empty share string is reported as 43003, separately from a missing share (43000
            // in CheckUdzial). A value is either null or empty, so at most one of the two errors
            // is added.
            if (!(udzial == null) && udzial == String.Empty)
            {
                bledyOgolne.Add(new Blad(KatalogBledow.BladKatalogowy(43003), this, StringTable.NG(), StringTable.CachedString50()));
            }
            return bledyOgolne;
        }

        private void CheckPodmiotUdzialuDzierzawy(List<Blad> lista)
        {
            if (podmiotUdzialuDzierzawy == null)
            {
                lista.Add(new Blad(KatalogBledow.BladKatalogowy(43001), this, StringTable.Ng(), StringTable.CachedString50()));
            }
        }

        private void CheckUdzial(List<Blad> lista)
        {
            if (udzial == null)
            {
                lista.Add(new Blad(KatalogBledow.BladKatalogowy(43000), this, StringTable.NG(), StringTable.CachedString50()));
            }
        }

        private void CheckPrzedmiotUdzialuDzierzawyRelation(bool xml, List<Blad> lista)
        {
            if (przedmiotUdzialuDzierzawy_relation != null)
            { lista.AddRange(przedmiotUdzialuDzierzawy_relation.CheckConstraints(xml)); }
        }

        private void CheckPrzedmiotUdzialuDzierzawy(bool xml, List<Blad> lista)
        {
            if (!xml)
            {
                if (przedmiotUdzialuDzierzawy == null)
                {
                    lista.Add(new Blad(KatalogBledow.BladKatalogowy(43002), this, StringTable.Nh(), StringTable.CachedString50()));
                }
            }
            else
            {
                if (przedmiotUdzialuDzierzawy_relation == null)
                {
                    lista.Add(new Blad(KatalogBledow.BladKatalogowy(43002), this, StringTable.NH(), StringTable.CachedString50()));
                }
            }
        }

        /// <summary>
        /// Converter na format XML
        /// </summary>
        /// <param name="xmlDocument">Główny obiekt drzewa XML</param>
        /// <returns>Efekt reprezentowany w postaci XML</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement to = base.ToXml(xmlDocument, migrateMode);
            // Looks up the first element with this tag inside the output of the base class. The
            // cast and the [0] index assume the base output always contains one; if it does not,
            // this line throws.
            XmlElement eot = (XmlElement)to.GetElementsByTagName(StringTable.Kt())[0];
            // Renames the element produced by the base class so it carries this type's element
            // name. The fields below are appended to the renamed node, so the rename has to come
            // first.
            eot = eot.RenameNode(StringTable.an(), StringTable.CachedString1());

            // Elements are appended in a fixed order: share, then the object the share concerns,
            // then the subject. Changing the order of these calls changes the order of elements in
            // the output.
            eot.AppendXmlElement(StringTable.NE(), udzial);

            // Outside migrate mode, the link to the object the share concerns is built from the
            // live object, as a prefix plus its Id. In migrate mode the Href read from XML is
            // written back unchanged, so links survive even when the target objects were never
            // resolved.
            if (!migrateMode)
            {
                if (przedmiotUdzialuDzierzawy != null)
                {
                    eot.AppendXmlElement(StringTable.NF(), null, StringTable.CachedString52(), StringTable.Dx() + przedmiotUdzialuDzierzawy.Id);
                }
                else
                {
                    // With no linked object, an empty element is still written, so the element is
                    // always present in the output.
                    eot.AppendXmlElement(StringTable.NF());
                }

                eot.AppendXmlElement(StringTable.Ne(), podmiotUdzialuDzierzawy);
                return to;
            }

            if (przedmiotUdzialuDzierzawy_relation != null)
            {
                eot.AppendXmlElement(StringTable.NF(), null, StringTable.CachedString52(), przedmiotUdzialuDzierzawy_relation.Href);
            }
            else
            {
                eot.AppendXmlElement(StringTable.NF());
            }

            // In migrate mode the subject is appended with the extra trailing flag set. Outside
            // migrate mode that flag keeps its default.
            eot.AppendXmlElement(StringTable.Ne(), podmiotUdzialuDzierzawy, null, null, null, null, null, true);
            return to;
        }

        /// <summary>
        /// Konwerter do wyrazu tekstowego
        /// </summary>
        /// <returns>Wyraz tekstowy reprezentujący efekt metodv</returns>
        public override string ToString()
        {
            // Both PrzedmiotUdzialuDzierzawy and PodmiotUdzialuDzierzawy must be non-null here, or
            // this throws NullReferenceException.
            return PrzedmiotUdzialuDzierzawy.ToString() + StringTable.NI() + PodmiotUdzialuDzierzawy.ToString() + StringTable.Ni();
        }

    }
}
