/*
 * Holds one entity's registry data: full and short name, NIP, REGON, the register name and number,
 * a status, and a seat address and a correspondence address. Each optional text value has its own
 * NilReason. Data comes in either through the full-argument constructor, which takes the addresses
 * as EGB_Adres objects, or through the XmlElement constructor, which fills the text fields and
 * keeps the addresses only as Relation references. CheckConstraints collects base, relation,
 * missing-value, empty-value and status errors into one list. ToXml adds the same fields to the
 * element built by the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.EGiB.DanePodmiotowe
{
    /// <summary>
    /// Validation treats an optional text field as present when its value or its NilReason is set.
    /// NazwaPelna and Status have no NilReason, so they count as present only with a value.
    /// </summary>
    public class EGB_Instytucja : EGB_OgolnyObiekt, IPodmiotNazwany
    {
        /// <summary>
        /// Has no companion NilReason, so a null value here is always reported by
        /// SprawdzNazwaPelna, and there is no way to mark it as deliberately absent.
        /// </summary>
        private string? nazwaPelna;
        /// <summary>
        /// Passes SprawdzStatus only when its numeric value is 3..47 and it is not one of four
        /// excluded members. A null is reported by SprawdzBrakStatusu instead.
        /// </summary>
        private EGB_StatusPodmiotuEwid? status;
        private string? nazwaRejestruOsobPrawnych;
        private NilReason? nazwaRejestruOsobPrawnych_nilReason;
        private NilReason? regon_nilReason;
        private NilReason? nazwaSkrocona_nilReason;
        private string? nazwaSkrocona;
        private NilReason? nip_nilReason;
        private string? nip;
        private string? regon;
        private string? nrRejestruOsobPrawnych;
        private NilReason? nrRejestruOsobPrawnych_nilReason;
        /// <summary>
        /// The two forms of each address are independent: the EGB_Adres object is what ToXml writes
        /// in normal mode, and the Relation read from XML is what it writes in migrate mode.
        /// Nothing in this class fills one from the other.
        /// </summary>
        private EGB_Adres? adresInstytucji;
        private Relation? adresInstytucji_relation;
        private EGB_Adres? adresDoKoresInstytucji;
        private Relation? adresDoKoresInstytucji_relation;

        /// <summary>
        /// Nazwa pełna, pod którą instytucja występuje w rejestrze ewidencji gruntów i budynków.
        /// </summary>
        public string? NazwaPelna
        {
            get { return nazwaPelna; }
            set { nazwaPelna = value; }
        }

        /// <summary>
        /// Stored without a NilReason, so ToXml writes the status element with the value alone.
        /// </summary>
        public EGB_StatusPodmiotuEwid? Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Nazwa rejestru, w którym prowadzona jest ewidencja danej instytucji.
        /// </summary>
        public string? NazwaRejestruOsobPrawnych
        {
            get { return nazwaRejestruOsobPrawnych; }
            set { nazwaRejestruOsobPrawnych = value; }
        }

        /// <summary>
        /// Nazwa rejestru, w którym prowadzona jest ewidencja danej instytucji.
        /// </summary>
        public NilReason? NazwaRejestruOsobPrawnych_nilReason
        {
            get { return nazwaRejestruOsobPrawnych_nilReason; }
            set { nazwaRejestruOsobPrawnych_nilReason = value; }
        }

        /// <summary>
        /// Nazwa skrócona, pod którą instytucja występuje w rejestrze ewidencji gruntów i budynków.
        /// </summary>
        public string? NazwaSkrocona
        {
            get { return nazwaSkrocona; }
            set { nazwaSkrocona = value; }
        }

        /// <summary>
        /// Nazwa skrócona, pod którą instytucja występuje w rejestrze ewidencji gruntów i budynków.
        /// </summary>
        public NilReason? NazwaSkrocona_nilReason
        {
            get { return nazwaSkrocona_nilReason; }
            set { nazwaSkrocona_nilReason = value; }
        }

        /// <summary>
        /// Numer identyfikacji podatkowej instytucji.
        /// </summary>
        public string? Nip
        {
            get { return nip; }
            set { nip = value; }
        }

        /// <summary>
        /// Numer identyfikacji podatkowej instytucji.
        /// </summary>
        public NilReason? Nip_nilReason
        {
            get { return nip_nilReason; }
            set { nip_nilReason = value; }
        }

        /// <summary>
        /// Numer rejestrowy danej instytucji, w przypadku jego istnienia.
        /// </summary>
        public string? NrRejestruOsobPrawnych
        {
            get { return nrRejestruOsobPrawnych; }
            set { nrRejestruOsobPrawnych = value; }
        }

        /// <summary>
        /// Numer rejestrowy danej instytucji, w przypadku jego istnienia.
        /// </summary>
        public NilReason? NrRejestruOsobPrawnych_nilReason
        {
            get { return nrRejestruOsobPrawnych_nilReason; }
            set { nrRejestruOsobPrawnych_nilReason = value; }
        }

        /// <summary>
        /// Numer identyfikacyjny REGON instytucji.
        /// </summary>
        public string? Regon
        {
            get { return regon; }
            set { regon = value; }
        }

        /// <summary>
        /// Numer identyfikacyjny REGON instytucji.
        /// </summary>
        public NilReason? Regon_nilReason
        {
            get { return regon_nilReason; }
            set { regon_nilReason = value; }
        }

        /// <summary>
        /// Adres siedziby instytucji zawarty w EGiB.
        /// </summary>
        public EGB_Adres? AdresInstytucji
        {
            get { return adresInstytucji; }
            set { adresInstytucji = value; }
        }

        /// <summary>
        /// Adres siedziby instytucji zawarty w EGiB.
        /// </summary>
        public Relation? AdresInstytucji_relation
        {
            get { return adresInstytucji_relation; }
            set { adresInstytucji_relation = value; }
        }

        /// <summary>
        /// Adres, na który instytucja żąda dostarczania pism w toczących się postępowaniach.
        /// </summary>
        public EGB_Adres? AdresDoKoresInstytucji
        {
            get { return adresDoKoresInstytucji; }
            set { adresDoKoresInstytucji = value; }
        }

        /// <summary>
        /// Adres, na który instytucja żąda dostarczania pism w toczących się postępowaniach.
        /// </summary>
        public Relation? AdresDoKoresInstytucji_relation
        {
            get { return adresDoKoresInstytucji_relation; }
            set { adresDoKoresInstytucji_relation = value; }
        }

        /// <summary>
        /// Returns the short name whenever it is not null, even when it is empty. For example,
        /// NazwaSkrocona "" with NazwaPelna "Urząd" gives "", whereas ToString falls back to
        /// "Urząd" in that case.
        /// </summary>
        public string? Nazwa
        {
            get { return NazwaSkrocona ?? NazwaPelna; }
        }

        /// <summary>
        /// Passes the common object fields to the base constructor and stores the rest as given.
        /// The _relation fields stay null, so SprawdzRelacje adds nothing for such an object and
        /// migrate-mode ToXml writes no address references for it.
        /// </summary>
        public EGB_Instytucja(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string? nazwaPelna, EGB_StatusPodmiotuEwid? status, string? nazwaRejestruOsobPrawnych, NilReason? nazwaRejestruOsobPrawnych_nilReason, string? nazwaSkrocona, NilReason? nazwaSkrocona_nilReason, string? nip, NilReason? nip_nilReason, string? nrRejestruOsobPrawnych, NilReason? nrRejestruOsobPrawnych_nilReason, string? regon, NilReason? regon_nilReason, EGB_Adres adresInstytucji = null, EGB_Adres adresDoKoresInstytucji = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change? podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.nazwaPelna = nazwaPelna;
            this.status = status;
            this.nazwaRejestruOsobPrawnych_nilReason = nazwaRejestruOsobPrawnych_nilReason;
            this.nazwaRejestruOsobPrawnych = nazwaRejestruOsobPrawnych;
            this.nazwaSkrocona_nilReason = nazwaSkrocona_nilReason;
            this.nazwaSkrocona = nazwaSkrocona;
            this.nip_nilReason = nip_nilReason;
            this.nip = nip;
            this.nrRejestruOsobPrawnych_nilReason = nrRejestruOsobPrawnych_nilReason;
            this.nrRejestruOsobPrawnych = nrRejestruOsobPrawnych;
            this.regon_nilReason = regon_nilReason;
            this.regon = regon;
            this.adresInstytucji = adresInstytucji;
            this.adresDoKoresInstytucji = adresDoKoresInstytucji;
        }

        /// <summary>
        /// Reads the child elements after the base constructor has processed the same element.
        /// Names are compared as the qualified XmlElement.Name, so a child matches only if its
        /// prefix and local name are exactly the StringTable value.
        /// </summary>
        public EGB_Instytucja(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by the full-name and status reads; whatever nil reason they yield is not
            // copied into any field.
            NilReason? nilReason = null;
            foreach (var wezel in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string nazwaWezla = wezel.Name;
                // A child whose name equals any of these nine StringTable values is skipped
                // without an error, and this constructor assigns it to no field.
                if (nazwaWezla == StringTable.Hj() || nazwaWezla == StringTable.iT() || nazwaWezla == StringTable.JY()
                    || nazwaWezla == StringTable.Jy() || nazwaWezla == StringTable.JZ() || nazwaWezla == StringTable.Jz()
                    || nazwaWezla == StringTable.KR() || nazwaWezla == StringTable.Kr() || nazwaWezla == StringTable.KS())
                    continue;

                // Each recognised name sets one field, and its nil reason goes straight into the
                // matching _nilReason field. A repeated element overwrites the value from the
                // earlier one. Address elements produce only Relation objects, leaving the
                // EGB_Adres fields null here. Any other name adds a 27014 error that carries the
                // element's name.
                if (nazwaWezla == StringTable.PO())
                    nazwaPelna = wezel.GetStringFromXml(ref nilReason, ref bledy);
                else if (nazwaWezla == StringTable.Po())
                    nazwaRejestruOsobPrawnych = wezel.GetStringFromXml(ref nazwaRejestruOsobPrawnych_nilReason, ref bledy);
                else if (nazwaWezla == StringTable.PP())
                    nazwaSkrocona = wezel.GetStringFromXml(ref nazwaSkrocona_nilReason, ref bledy);
                else if (nazwaWezla == StringTable.Pp())
                    nip = wezel.GetStringFromXml(ref nip_nilReason, ref bledy);
                else if (nazwaWezla == StringTable.PQ())
                    nrRejestruOsobPrawnych = wezel.GetStringFromXml(ref nrRejestruOsobPrawnych_nilReason, ref bledy);
                else if (nazwaWezla == StringTable.Pq())
                    regon = wezel.GetStringFromXml(ref regon_nilReason, ref bledy);
                else if (nazwaWezla == StringTable.PR())
                    status = (EGB_StatusPodmiotuEwid?)wezel.GetEnumFromXml(ref nilReason, ref bledy);
                else if (nazwaWezla == StringTable.Pr())
                    adresInstytucji_relation = new Relation(wezel, ref bledy);
                else if (nazwaWezla == StringTable.PS())
                    adresDoKoresInstytucji_relation = new Relation(wezel, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(27014), this, StringTable.Ps(), wezel.Name));
            }
        }

        /// <summary>
        /// Errors appear in call order: base, relations, missing values, empty strings, then an
        /// out-of-range status. A field cannot produce both of its errors: null with no nil reason
        /// gives only the missing error, while "" passes the missing check and gives only the empty
        /// error. Status likewise gets exactly one of SprawdzBrakStatusu or SprawdzStatus.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> lista = new List<Blad>();
            lista.AddRange(base.CheckConstraints(xml));
            SprawdzRelacje(lista, xml);
            SprawdzNazwaPelna(lista);
            SprawdzBrakStatusu(lista);
            SprawdzNazwaRejestru(lista);
            SprawdzNazwaSkrocona(lista);
            SprawdzNip(lista);
            SprawdzNrRejestru(lista);
            SprawdzRegon(lista);
            SprawdzPustaNazwaPelna(lista);
            SprawdzPustaNazwaRejestru(lista);
            SprawdzPustyNrRejestru(lista);
            SprawdzPustaNazwaSkrocona(lista);
            SprawdzPustyNip(lista);
            SprawdzPustyRegon(lista);
            SprawdzStatus(lista);
            return lista;
        }

        /// <summary>
        /// Like every Sprawdz helper here, it adds its error to the list when one is given and also
        /// returns it, or returns null when the check passes. It fires only for the exact empty
        /// string; null is left to SprawdzRegon, and a value of " " passes.
        /// </summary>
        private Blad SprawdzPustyRegon(List<Blad> lista)
        {
            Blad blad = null;
            if (regon != null && regon == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27012), this, StringTable.PT(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Catches a NIP of exactly ""; a null NIP is judged by SprawdzNip instead.
        /// </summary>
        private Blad SprawdzPustyNip(List<Blad> lista)
        {
            Blad blad = null;
            if (nip != null && nip == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27011), this, StringTable.Pt(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Catches a short name of exactly ""; Nazwa still returns such a value, while ToString
        /// skips it.
        /// </summary>
        private Blad SprawdzPustaNazwaSkrocona(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaSkrocona != null && nazwaSkrocona == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27010), this, StringTable.Fx(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Reports 27009 for "" only; a null register number belongs to SprawdzNrRejestru.
        /// </summary>
        private Blad SprawdzPustyNrRejestru(List<Blad> lista)
        {
            Blad blad = null;
            if (nrRejestruOsobPrawnych != null && nrRejestruOsobPrawnych == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27009), this, StringTable.PU(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Reports 27008 for "" only; a null register name belongs to SprawdzNazwaRejestru.
        /// </summary>
        private Blad SprawdzPustaNazwaRejestru(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaRejestruOsobPrawnych != null && nazwaRejestruOsobPrawnych == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27008), this, StringTable.Pu(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Covers the case SprawdzNazwaPelna lets through: a full name that is set but empty.
        /// </summary>
        private Blad SprawdzPustaNazwaPelna(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaPelna != null && nazwaPelna == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27007), this, StringTable.FX(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Accepts a numeric value in 3..47 inclusive, but rejects the four listed members even
        /// when their value lies inside that range. For example, a status cast from 2 or 48 fails,
        /// and so does spolkaCywilna. The rejected value is reported through status.ToString().
        /// </summary>
        private Blad SprawdzStatus(List<Blad> lista)
        {
            Blad blad = null;
            if (status.HasValue)
            {
                EGB_StatusPodmiotuEwid wartosc = status.Value;
                if ((int)wartosc < 3 || (int)wartosc > 47 || wartosc is
                    EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej or
                    EGB_StatusPodmiotuEwid.spolkaCywilna or
                    EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich or
                    EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(27013), this, StringTable.Jq(), status.ToString());
                    lista?.Add(blad);
                }
            }
            return blad;
        }

        /// <summary>
        /// A nil reason alone satisfies this presence check, so REGON may be left out if the reason
        /// is recorded. The error fires only when both are null. The next four checks follow the
        /// same rule for their fields.
        /// </summary>
        private Blad SprawdzRegon(List<Blad> lista)
        {
            Blad blad = null;
            if (regon == null && regon_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27006), this, StringTable.PT(), StringTable.CachedString51());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Fails only when both the register number and its nil reason are null.
        /// </summary>
        private Blad SprawdzNrRejestru(List<Blad> lista)
        {
            Blad blad = null;
            if (nrRejestruOsobPrawnych == null && nrRejestruOsobPrawnych_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27005), this, StringTable.PU(), StringTable.CachedString51());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Fails only when both the NIP and its nil reason are null.
        /// </summary>
        private Blad SprawdzNip(List<Blad> lista)
        {
            Blad blad = null;
            if (nip == null && nip_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27004), this, StringTable.Pt(), StringTable.CachedString51());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Fails only when both the short name and its nil reason are null.
        /// </summary>
        private Blad SprawdzNazwaSkrocona(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaSkrocona == null && nazwaSkrocona_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27003), this, StringTable.Fx(), StringTable.CachedString51());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Fails only when both the register name and its nil reason are null.
        /// </summary>
        private Blad SprawdzNazwaRejestru(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaRejestruOsobPrawnych == null && nazwaRejestruOsobPrawnych_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27002), this, StringTable.Pu(), StringTable.CachedString51());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Status has no nil reason, so null always fails here. A non-null value is judged by
        /// SprawdzStatus.
        /// </summary>
        private Blad SprawdzBrakStatusu(List<Blad> lista)
        {
            Blad blad = null;
            if (status == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27001), this, StringTable.Jq(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Only null fails here; "" passes and is reported by SprawdzPustaNazwaPelna.
        /// </summary>
        private Blad SprawdzNazwaPelna(List<Blad> lista)
        {
            Blad blad = null;
            if (nazwaPelna == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27000), this, StringTable.FX(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Checks only the relations read from XML, and passes the xml flag unchanged to
        /// Relation.CheckConstraints. Relations left null, as after the full-argument constructor,
        /// add nothing.
        /// </summary>
        private List<Blad> SprawdzRelacje(List<Blad> lista, bool xml)
        {
            var wynik = new List<Blad>();

            if (adresInstytucji_relation != null) wynik.AddRange(adresInstytucji_relation.CheckConstraints(xml));
            if (adresDoKoresInstytucji_relation != null) wynik.AddRange(adresDoKoresInstytucji_relation.CheckConstraints(xml));

            lista?.AddRange(wynik);
            return wynik;
        }

        /// <summary>
        /// Needs the base output to contain an element with the StringTable.Kt() tag name. The
        /// first such descendant in document order is renamed, and the node RenameNode returns is
        /// the one that receives the fields.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = base.ToXml(xmlDocument, migrateMode);
            var wezel = (XmlElement)element.GetElementsByTagName(StringTable.Kt())[0];
            wezel = wezel.RenameNode(StringTable.CachedString69(), StringTable.CachedString1());

            // Appends in a fixed order, which sets the element order in the output whatever order
            // the input had. Status and the full name are written without a nil reason argument;
            // every other field passes its stored NilReason with its value.
            wezel.AppendXmlElement(StringTable.PR(), status);
            wezel.AppendXmlElement(StringTable.PO(), nazwaPelna);
            wezel.AppendXmlElement(StringTable.PP(), nazwaSkrocona, null, null, null, null, nazwaSkrocona_nilReason);
            wezel.AppendXmlElement(StringTable.Pq(), regon, null, null, null, null, regon_nilReason);
            wezel.AppendXmlElement(StringTable.Pp(), nip, null, null, null, null, nip_nilReason);
            wezel.AppendXmlElement(StringTable.Po(), nazwaRejestruOsobPrawnych, null, null, null, null, nazwaRejestruOsobPrawnych_nilReason);
            wezel.AppendXmlElement(StringTable.PQ(), nrRejestruOsobPrawnych, null, null, null, null, nrRejestruOsobPrawnych_nilReason);
            // Normal mode builds each reference from StringTable.Dx() and the address object's Id,
            // while migrate mode copies the Href parsed from XML. An object read from XML
            // therefore writes address references only in migrate mode, and one built with
            // addresses writes them only in normal mode.
            if (!migrateMode)
            {
                if (adresInstytucji != null) wezel.AppendXmlElement(StringTable.Pr(), null, StringTable.CachedString52(), StringTable.Dx() + adresInstytucji.Id);
                if (adresDoKoresInstytucji != null) wezel.AppendXmlElement(StringTable.PS(), null, StringTable.CachedString52(), StringTable.Dx() + adresDoKoresInstytucji.Id);
            }
            else
            {
                if (adresInstytucji_relation != null) wezel.AppendXmlElement(StringTable.Pr(), null, StringTable.CachedString52(), adresInstytucji_relation.Href);
                if (adresDoKoresInstytucji_relation != null) wezel.AppendXmlElement(StringTable.PS(), null, StringTable.CachedString52(), adresDoKoresInstytucji_relation.Href);
            }
            return element;
        }

        /// <summary>
        /// Uses the short name when it is neither null nor empty, then the full name, then
        /// StringTable.CachedString50().
        /// </summary>
        public override string ToString() =>
            !string.IsNullOrEmpty(NazwaSkrocona) ? NazwaSkrocona ?? StringTable.CachedString50() : NazwaPelna ?? StringTable.CachedString50();
    }
}
