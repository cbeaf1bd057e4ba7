/*
 * Holds one fractional share in holding a registration unit: a numerator and denominator, register
 * subgroup, kind of holding, validity dates with optional nil reasons, the subject holding the
 * share and the unit it applies to. An instance is built either from explicit values or by parsing
 * an XmlElement, where unknown children go into the inherited `bledy` list. CheckConstraints then
 * reports missing or out-of-range values as catalogue errors in a new list. ToXml writes the same
 * values back under the element produced by the base class, and ToString gives a short "name +
 * numerator/denominator" label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    /// <remarks/>
    public class EGB_UdzialWeWladaniuNieruchomosciaSPLubJST : EGB_OgolnyObiekt
    {

        /// <summary>
        /// Share numerator; null is reported by sprawdzLicznik and a negative value by
        /// sprawdzLicznikNieujemny, while zero passes both.
        /// </summary>
        private long? licznikUlamkaOkreslajacegoWartoscUdzialuField;

        /// <summary>
        /// Share denominator; null is reported by sprawdzMianownik, and zero or negative by
        /// sprawdzLicznikVsMianownik.
        /// </summary>
        private long? mianownikUlamkaOkreslajacegoWartoscUdzialuField;

        private EGB_PodgrupaRej? podgrupaRejField;

        private EGB_RodzajWladania? rodzajWladaniaField;

        private System.DateTime? waznoscOdField;

        /// <summary>
        /// Nil reason paired with waznoscOdField; sprawdzWaznoscOd treats the date as given when
        /// either this or the date is set.
        /// </summary>
        private NilReason? waznoscOdFieldNilReasonField;

        private System.DateTime? waznoscDoField;

        private NilReason? waznoscDoFieldNilReasonField;

        /// <summary>
        /// Subject holding the share; a null value is reported with catalogue error 45005.
        /// </summary>
        private EGB_Podmiot podmiotUdzialuWeWladaniuField;

        /// <summary>
        /// Registration unit the share applies to; a null value is reported with catalogue error
        /// 45006.
        /// </summary>
        private EGB_JednostkaRejestrowa przedmiotUdzialuWladaniaField;

		public long? LicznikUlamkaOkreslajacegoWartoscUdzialu
        {
            get => this.licznikUlamkaOkreslajacegoWartoscUdzialuField;
            set => this.licznikUlamkaOkreslajacegoWartoscUdzialuField = value;
        }

		public long? MianownikUlamkaOkreslajacegoWartoscUdzialu
        {
            get => this.mianownikUlamkaOkreslajacegoWartoscUdzialuField;
            set => this.mianownikUlamkaOkreslajacegoWartoscUdzialuField = value;
        }

		public EGB_PodgrupaRej? PodgrupaRej
        {
            get => this.podgrupaRejField;
            set => this.podgrupaRejField = value;
        }

		public EGB_RodzajWladania? RodzajWladania
        {
            get => this.rodzajWladaniaField;
            set => this.rodzajWladaniaField = value;
        }

		public System.DateTime? WaznoscOd
        {
            get => this.waznoscOdField;
            set => this.waznoscOdField = value;
        }

		public NilReason? WaznoscOd_nilReason
        {
            get => this.waznoscOdFieldNilReasonField;
            set => this.waznoscOdFieldNilReasonField = value;
        }

		public System.DateTime? WaznoscDo
        {
            get => this.waznoscDoField;
            set => this.waznoscDoField = value;
        }

		public NilReason? WaznoscDo_nilReason
        {
            get => this.waznoscDoFieldNilReasonField;
            set => this.waznoscDoFieldNilReasonField = value;
        }

		public EGB_Podmiot PodmiotUdzialuWeWladaniu
        {
            get => this.podmiotUdzialuWeWladaniuField;
            set => this.podmiotUdzialuWeWladaniuField = value;
        }

		public EGB_JednostkaRejestrowa PrzedmiotUdzialuWladania
        {
            get => this.przedmiotUdzialuWladaniaField;
            set => this.przedmiotUdzialuWladaniaField = value;
        }

        /// <summary>
        /// Passes the shared object metadata to the base constructor and stores the share values
        /// without validating them, so invalid values only show up when CheckConstraints is called.
        /// </summary>
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(string gmlId, Identifier identifier,BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, long? licznikUlamkaOkreslajacegoWartoscUdzialu, long? mianownikUlamkaOkreslajacegoWartoscUdzialu, 
            EGB_PodgrupaRej? podgrupaRej, EGB_RodzajWladania? rodzajWladania, EGB_Podmiot podmiotUdzialuWeWladaniu, EGB_JednostkaRejestrowa przedmiotUdzialuWladania, DateTime? waznoscOd = null, 
            NilReason? waznoscOd_nilReason = null, DateTime? waznoscDo = null, NilReason? waznoscDo_nilReason = null, DateTime? koniecObiekt = null, 
            DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) 
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.licznikUlamkaOkreslajacegoWartoscUdzialuField = licznikUlamkaOkreslajacegoWartoscUdzialu;
            this.mianownikUlamkaOkreslajacegoWartoscUdzialuField = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            this.podgrupaRejField = podgrupaRej;
            this.rodzajWladaniaField = rodzajWladania;
            this.podmiotUdzialuWeWladaniuField = podmiotUdzialuWeWladaniu;
            this.przedmiotUdzialuWladaniaField = przedmiotUdzialuWladania;
            this.waznoscOdFieldNilReasonField = waznoscOd_nilReason;
            this.waznoscOdField = waznoscOd;
            this.waznoscDoFieldNilReasonField = waznoscDo_nilReason;
            this.waznoscDoField = waznoscDo;
        }
		
        /// <summary>
        /// The base constructor reads the common object elements, and this loop reads only the
        /// share-specific child elements in document order; a repeated element overwrites the
        /// earlier value.
        /// </summary>
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason shared by the kind, numerator, denominator and subgroup readers;
            // it is never stored, so a nil reason on those elements is lost and only the two dates
            // keep theirs.
            NilReason? xr_nilReason = null;
            foreach (XmlElement el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (el.Name)
                {
                    case EGiB_nazwy.IdentifierCecha:
                    case EGiB_nazwy.IdIIPCecha:
                    case EGiB_nazwy.StartObiektCecha:
                    case EGiB_nazwy.StartWersjaObiektCecha:
                    case EGiB_nazwy.KoniecObiektCecha:
                    case EGiB_nazwy.KoniecWersjaObiektCecha:
                    case EGiB_nazwy.PodstawaPrawnaUtworzeniaWersjiObiektuZwiazek:
                    case EGiB_nazwy.PodstawaPrawnaUsunieciaObiektuZwiazek:
                    case EGiB_nazwy.DokumentZwiazek: break;
                    case EGiB_nazwy.Rodzaj_cecha: rodzajWladaniaField = (EGB_RodzajWladania?)el.GetEnumFromXml(ref xr_nilReason, ref bledy); break;
                    case EGiB_nazwy.LicznikUlamkaOkreslajacegoWartoscUdzialucecha: licznikUlamkaOkreslajacegoWartoscUdzialuField = el.GetLongFromXml(ref xr_nilReason,ref bledy); break;
                    case EGiB_nazwy.MianownikUlamkaOkreslajacegoWartoscUdzialucecha: mianownikUlamkaOkreslajacegoWartoscUdzialuField = el.GetLongFromXml(ref xr_nilReason, ref bledy); break;
                    // Unlike the kind, the subgroup is matched by its value text; the number
                    // 45000, this object and the element name are passed along with the error
                    // list.
                    case EGiB_nazwy.PodgrupaRejCecha: podgrupaRejField = el.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref xr_nilReason, ref bledy, 45000, this, EGiB_nazwy.PodgrupaRejCecha); break;
                    // The date readers write straight into the matching nil-reason fields by
                    // reference, so a nil element keeps its reason for ToXml and for the validity
                    // checks.
                    case EGiB_nazwy.WaznoscOdCecha: waznoscOdField = el.GetDateTimeFromXml(ref waznoscOdFieldNilReasonField,ref bledy); break;
                    case EGiB_nazwy.WaznoscDoCecha: waznoscDoField = el.GetDateTimeFromXml(ref waznoscDoFieldNilReasonField, ref bledy); break;
                    case EGiB_nazwy.PodmiotUdzialuWeWladaniuZwiazek: podmiotUdzialuWeWladaniuField = new EGB_Podmiot(el, ref bledy); break;
                    case EGiB_nazwy.PrzedmiotUdzialuWladaniaZwiazek: przedmiotUdzialuWladaniaField = new EGB_JednostkaRejestrowa(el, ref bledy); break;

                    // Any child with an unrecognised name adds catalogue error 45011 naming that
                    // element, and parsing goes on with the next child.
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45011), this, EGiB_nazwy.Atrybut, el.Name)); break;
                }
            }
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia w modelu pojęciowym
        /// </summary>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml=false)
        {
            // Base errors come first and each check then appends independently, so one object can
            // yield several errors; for example a null numerator gives only 45001, because the
            // later comparison checks skip null.
            List<Blad> Bledy = new List<Blad>();
            Bledy.AddRange(base.CheckConstraints(xml));
            sprawdzLicznik(Bledy);
            sprawdzMianownik(Bledy);
            sprawdzPodgrupeRej(Bledy);
            sprawdzRodzajWladania(Bledy);
            sprawdzPodmiotUdzialuWeWladaniu(Bledy);
            sprawdzJednostkaRejestrowaUdzialuWeWladaniu(Bledy);
            sprawdzWaznoscOd(Bledy);
            sprawdzWaznoscDo(Bledy);
            sprawdzLicznikNieujemny(Bledy);
            sprawdzLicznikVsMianownik(Bledy);
            return Bledy;
        }

        private void sprawdzLicznikVsMianownik(List<Blad> bledy)
        {
            // With a null denominator the lifted comparison is false, so null is reported only by
            // sprawdzMianownik; a denominator of 0 adds 450101 with the text "0".
            if (mianownikUlamkaOkreslajacegoWartoscUdzialuField <= 0)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(450101), this, EGiB_nazwy.MianownikUlamkaOkreslajacegoWartoscUdzialucecha, mianownikUlamkaOkreslajacegoWartoscUdzialuField.ToString()));
            }
        }

        private void sprawdzLicznikNieujemny(List<Blad> bledy)
        {
            // Numerator -1 adds 45009 with "-1"; 0 and null pass here.
            if (licznikUlamkaOkreslajacegoWartoscUdzialuField < 0)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45009), this, EGiB_nazwy.LicznikUlamkaOkreslajacegoWartoscUdzialucecha, licznikUlamkaOkreslajacegoWartoscUdzialuField.ToString()));
            }
        }

        private void sprawdzWaznoscDo(List<Blad> bledy)
        {
            // A nil reason alone satisfies this check, so an element written as nil with a reason
            // passes even though the date is null.
            if (waznoscDoField==null && waznoscDoFieldNilReasonField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45008), this, EGiB_nazwy.WaznoscDoZwiazek, EGiB_nazwy.Atrybut));
            }

        }

        private void sprawdzWaznoscOd(List<Blad> bledy)
        {
            if (waznoscOdField==null && waznoscOdFieldNilReasonField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45007), this, EGiB_nazwy.WaznoscOdCecha, EGiB_nazwy.Atrybut));
            }

        }

        private void sprawdzJednostkaRejestrowaUdzialuWeWladaniu(List<Blad> bledy)
        {
            if (przedmiotUdzialuWladaniaField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45006), this, EGiB_nazwy.PrzedmiotUdzialuWladaniaZwiazek, EGiB_nazwy.Zwiazek));

            }
        }

        private void sprawdzPodmiotUdzialuWeWladaniu(List<Blad> bledy)
        {
            if (podmiotUdzialuWeWladaniuField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45005), this, EGiB_nazwy.PodmiotUdzialuWeWladaniuZwiazek, EGiB_nazwy.Zwiazek));
            }

        }

        private void sprawdzRodzajWladania(List<Blad> bledy)
        {
            if (rodzajWladaniaField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45004), this, EGiB_nazwy.RodzajWladaniacecha, EGiB_nazwy.Zwiazek));

            }
        }

        private void sprawdzPodgrupeRej(List<Blad> bledy)
        {
            if (podgrupaRejField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45003), this, EGiB_nazwy.PodgrupaRejCecha, EGiB_nazwy.Zwiazek));

            }
        }

        private void sprawdzMianownik(List<Blad> bledy)
        {
            if (mianownikUlamkaOkreslajacegoWartoscUdzialuField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45002), this, EGiB_nazwy.MianownikUlamkaOkreslajacegoWartoscUdzialucecha, EGiB_nazwy.Zwiazek));

            }
        }

        private void sprawdzLicznik(List<Blad> bledy)
        {
            if (licznikUlamkaOkreslajacegoWartoscUdzialuField == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45001), this, EGiB_nazwy.LicznikUlamkaOkreslajacegoWartoscUdzialucecha, EGiB_nazwy.Zwiazek));

            }
        }

        /// <summary>
        /// Builds on the base element and fills the share values into its first descendant named
        /// EGiB_nazwy.Przedmiot; indexing [0] relies on the base output containing such an element.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
        {
            XmlElement udzialWeWladaniu = base.ToXml(xmlDocument, migrateMode);
            var rodzajElement = (XmlElement)udzialWeWladaniu.GetElementsByTagName(EGiB_nazwy.Przedmiot)[0];
            // RenameNode returns the element to keep using, so the variable is reassigned before
            // any child is appended to it.
            rodzajElement = rodzajElement.RenameNode(EGiB_nazwy.PrawaDoNieruchomosci, EGiB_nazwy.Przestrzen);
            // The order of these appends sets the order of the child elements in the output.
            rodzajElement.AppendXmlElement(EGiB_nazwy.Rodzaj_cecha, rodzajWladaniaField);
            rodzajElement.AppendXmlElement(EGiB_nazwy.LicznikUlamkaOkreslajacegoWartoscUdzialucecha, licznikUlamkaOkreslajacegoWartoscUdzialuField);
            rodzajElement.AppendXmlElement(EGiB_nazwy.MianownikUlamkaOkreslajacegoWartoscUdzialucecha, mianownikUlamkaOkreslajacegoWartoscUdzialuField);
            // The subgroup is written through Dictionaries.GetValue, which matches the parse side
            // reading it by value.
            rodzajElement.AppendXmlElement(EGiB_nazwy.PodgrupaRejCecha, Dictionaries.GetValue(podgrupaRejField));
            // Dates are written in the form returned by Krotka, with the stored nil reason passed
            // along for the case where the date is absent.
            rodzajElement.AppendXmlElement(EGiB_nazwy.WaznoscOdCecha, waznoscOdField.Krotka(), null, null, null, null, waznoscOdFieldNilReasonField);
            rodzajElement.AppendXmlElement(EGiB_nazwy.WaznoscDoCecha, waznoscDoField.Krotka(), null, null, null, null, waznoscDoFieldNilReasonField);
            // When migrateMode is set it is also passed to the related subject and unit; otherwise
            // the overload without it is used.
            if (migrateMode)
            {
                rodzajElement.AppendXmlElement(EGiB_nazwy.PodmiotUdzialuWeWladaniuZwiazek, podmiotUdzialuWeWladaniuField, migrateMode: migrateMode);
                rodzajElement.AppendXmlElement(EGiB_nazwy.PrzedmiotUdzialuWladaniaZwiazek, przedmiotUdzialuWladaniaField, migrateMode: migrateMode);
            }
            else
            {
                rodzajElement.AppendXmlElement(EGiB_nazwy.PodmiotUdzialuWeWladaniuZwiazek, podmiotUdzialuWeWladaniuField);
                rodzajElement.AppendXmlElement(EGiB_nazwy.PrzedmiotUdzialuWladaniaZwiazek, przedmiotUdzialuWladaniaField);
            }
            return udzialWeWladaniu;
        }

        public override string ToString()
        {
            // For numerator 3 and denominator 4 the result is the name constant followed by "3/4";
            // with only the denominator 4 it ends in "/4", and with neither it is just the
            // constant.
            string udzial = EGiB_nazwy.UdzialWeWladaniu;
            if(LicznikUlamkaOkreslajacegoWartoscUdzialu!=null)
                udzial += LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            if(MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
                udzial = $"{udzial}/{MianownikUlamkaOkreslajacegoWartoscUdzialu}";

            return udzial;
        }

    }
}
