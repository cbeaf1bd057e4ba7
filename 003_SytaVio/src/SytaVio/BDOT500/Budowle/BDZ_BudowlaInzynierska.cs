using SytaVio.BDOT500.RzezbaTerenu;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500.Budowle
{
	/// <summary>
	/// Metoda służąca do informowania o zakreślonych obiektach powierzchniowych nieokreślonych
	/// i nieposiadających swoich odrębnych kategorii.
	/// </summary>
	public class BDZ_BudowlaInzynierska : BDZ_ObiektBDOT500, IGeom
    {
        #region P
        /// <summary>
        /// Zbiór pojedynczych geometrii
        /// </summary>
        public GeometryCollection Geom => geometriaPowierzchni != null
            ? new GeometryCollection()
                {geometriaPowierzchni}
            : new GeometryCollection();

        /// <summary>
        /// Atrybut służący do identyfikacji
        /// </summary>
        public string Label => StringTable.CachedString50();
        #endregion
        #region Atrybuty
        /// <summary>
        /// Obiekt powierzchniowy zakreślony w granicach obiektu
        /// </summary>
        public GM_Surface Geometria { get => geometriaPowierzchni; set => geometriaPowierzchni = value; }

        /// <summary>
        /// Określa rodzaj budowli inżynieryjnej w przyjętej klasyfikacji
        /// </summary>
        public BDZ_RodzajBudInz? RodzajBudInz { get => rodzajBudowli; set => rodzajBudowli = value; }

        /// <summary>
        /// Określa materiał konstrukcyjny najbardziej reprezentatywny dla budynku, jako odrębny element ewidencji budynków (jeżeli występuje)
        /// </summary>
        public BDZ_RodzajInzMat? RodzajMatKonstr { get => rodzajMaterialu; set => rodzajMaterialu = value; }

        /// <summary>
        /// Określa rodzaj konstrukcji budowli inżynieryjnej
        /// </summary>
        public List<BDZ_RodzKomun?> RodzajKomun { get=>rodzajeKomunikacji; set=>rodzajeKomunikacji=value; }

        /// <summary>
        /// Informuje dlaczego pole nie zostało wypełnione
        /// </summary>
        public NilReason? RodzajKomun_nilReason { get => rodzajKomunNil; set => rodzajKomunNil = value; }
        #endregion
        #region A
        /// <summary>
        /// Obiekt powierzchniowy zakreślony w granicach obiektu
        /// </summary>
        GM_Surface geometriaPowierzchni = null;

        /// <summary>
        /// Określa rodzaj budowli inżynieryjnej w przyjętej klasyfikacji
        /// </summary>
        private BDZ_RodzajBudInz? rodzajBudowli = null;

        /// <summary>
        /// Określa materiał konstrukcyjny najbardziej reprezentatywny dla budynku, jako odrębny element ewidencji budynków (jeżeli występuje)
        /// </summary>
        private BDZ_RodzajInzMat? rodzajMaterialu = null;

        /// <summary>
        /// Określa rodzaj konstrukcji budowli inżynieryjnej
        /// </summary>
        private List<BDZ_RodzKomun?> rodzajeKomunikacji = new List<BDZ_RodzKomun?>();

        /// <summary>
        /// Informuje dlaczego pole nie zostało wypełnione
        /// </summary>
        private NilReason? rodzajKomunNil = null;
        #endregion
        #region M

        /// <summary>
        /// <para>Konstruktor używany w Bellania</para>
        /// <para>Metoda służąca do informowania o zakreślonych obiektach powierzchniowych nieokreślonych i nieposiadających swoich odrębnych kategorii.</para>
        /// </summary>
        /// <param name="identifier">Unikalny identyfikator nadawany podczas tworzenia nowego obiektu</param>
        /// <param name="gmlId">Identyfikator obiektu (gml:id)</param>
        /// <param name="startObiekt">Data wpisania do systemu obiektu (Bellania)</param> 
        /// <param name="cyklZyciaObiektu">Określa cykl życia obiektu (Bellania)</param>
        /// <param name="idIIP">Identyfikator IIP (Bellania)</param>
        /// <param name="dokument">Dokumenty źródłowe (Bellania)</param>
        /// <param name="zrodlo">Informuje, z jakiego dokumentu pochodzi zakreślony przebieg krawędzi</param>
        /// <param name="dataPomiaru">Data pomiaru, którego źródłem jest pracownia geodezyjna</param>
        /// <param name="dataPomiaru_nilReason">Informuje dlaczego pole nie zostało wypełnione</param>
        /// <param name="koniecObiekt">Data usunięcia obiektu z bazy danych systemu (Bellania)</param>
        /// <param name="idMaterialu">Jednoznaczny identyfikator materiału źródłowego</param>
        /// <param name="informacja">Informacja o dodatkowych okolicznościach wymagających przekazania wraz z danymi BDOT500</param>
        /// <param name="geometria">Obiekt powierzchniowy zakreślony w granicach obiektu</param>
        /// <param name="rodzajBudInz">Określa rodzaj budowli inżynieryjnej w przyjętej klasyfikacji</param>
        /// <param name="rodzajMatKonstr">Określa materiał konstrukcyjny najbardziej reprezentatywny dla budynku, jako odrębny element ewidencji budynków (jeżeli występuje)</param>
        /// <param name="rodzajKomun">Określa rodzaj konstrukcji budowli inżynieryjnej</param>
        /// <param name="rodzajKomun_nilReason">Informuje dlaczego pole nie zostało wypełnione</param>
        /// <param name="rodzajPunkt">Wskazuje punkt o określonej wysokości</param>
        public BDZ_BudowlaInzynierska(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu,
            BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajBudInz? rodzajBudInz, BDZ_RodzajInzMat? rodzajMatKonstr = null, List<BDZ_RodzKomun?> rodzajKomun = null, NilReason? rodzajKomun_nilReason = null, DateTime? dataPomiaru = null,
            NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null,
            List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null,
            List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            // No validation happens here. Missing geometry or a missing kind is only reported
            // later by CheckConstraints, so an incomplete object can still be built.
            geometriaPowierzchni = geometria;
            rodzajBudowli = rodzajBudInz;
            rodzajMaterialu = rodzajMatKonstr;
            rodzajKomunNil = rodzajKomun_nilReason;
            // Callers may pass null. The object then starts with an empty list, so a parsed or
            // built object begins with a list rather than null.
            rodzajeKomunikacji = rodzajKomun ?? new List<BDZ_RodzKomun?>();
        }

        /// <summary>
        /// Konstruktor używany przy parsowaniu GML z formy XmlElement obiektu BDZ_BudowlaInzynierska
        /// </summary>
        /// <param name="xmlElement">Plik w formacie XmlElement obiektu BDZ_BudowlaInzynierska</param>
        public BDZ_BudowlaInzynierska(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One shared holder receives the nil reasons for geometry, kind and material. It is a
            // local, so those reasons are not kept on the object. Only the communication kind
            // keeps its own nil reason.
            NilReason? NR = null;
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // These element names are accepted and ignored here, so they do not reach the
                    // default branch and are not reported as unknown.
                    case var pominiety when pominiety == StringTable.Hj() || pominiety == StringTable.iU()
                        || pominiety == StringTable.jG() || pominiety == StringTable.QD() || pominiety == StringTable.jH()
                        || pominiety == StringTable.Qd() || pominiety == StringTable.KU() || pominiety == StringTable.Ku()
                        || pominiety == StringTable.KV() || pominiety == StringTable.Kv() || pominiety == StringTable.KW()
                        || pominiety == StringTable.jg() || pominiety == StringTable.Kw():
                        break;

                    case var @case when @case == StringTable.QE():
                        // Each child element is parsed in turn. If there are several, the last one
                        // overwrites the earlier ones.
                        foreach (var mv in element.ChildNodes.OfType<XmlElement>())
                        {
                            geometriaPowierzchni = GM_Surface.Create(mv, ref NR, ref bledy);
                        }

                        break;
                    case var case1 when case1 == StringTable.qi():
                        {
                            // The code passed here (402001) is the one recorded if the text does
                            // not match a known kind.
                            rodzajBudowli = element.GetEnumByNameFromXml<BDZ_RodzajBudInz>(ref NR, ref bledy, 402001, this, StringTable.qj());
                            break;
                        }

                    case var case2 when case2 == StringTable.qJ():
                        {
                            rodzajMaterialu = element.GetEnumByNameFromXml<BDZ_RodzajInzMat>(ref NR, ref bledy, 402002, this, StringTable.qK());
                            break;
                        }

                    case var case3 when case3 == StringTable.Qr():
                        {
                            // Checking the text first means an element with no value adds no
                            // entry. Any nil reason it carries is still written into
                            // rodzajKomunNil through the ref argument.
                            if (!string.IsNullOrEmpty(element.GetStringFromXml(ref rodzajKomunNil, ref bledy)))
                            {
                                // Each occurrence adds one entry, so repeated elements build the
                                // list in document order. Duplicates are kept.
                                rodzajeKomunikacji.Add(element.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomunNil, ref bledy, 402003, this, StringTable.Qt()));
                            }

                            break;
                        }

                    default:
                        {
                            // Any child element not listed above is recorded as error 402000
                            // together with its name. Parsing then continues with the next
                            // element.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(402000), this, StringTable.qk(), element.Name));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Zwracaza wszystkie napotkane nieprawidłowości jako listę
        /// </summary>
        /// <param name="xml">true, gdy sprawdza napotykane nieprawidłowości, tworząc jednocześnie XmlElement</param>
        /// <returns>Napotkane nieprawidłowości</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The geometry's own checks run only when a geometry exists. Its absence is reported
            // separately as 402004 just below.
            if (Geometria != null) bledy.AddRange(Geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajBudInz(bledy);
            CheckErrorRodzajKomun(bledy);
            return bledy;
        }

        /// <summary>
        /// Sprawdza atrybut RodzajKomun
        /// </summary>
        /// <param name="bledy">Lista, do której dopiszemy nieprawidłowości</param>
        /// <returns>Błąd napotkany podczas sprawdzania</returns>
        protected Blad CheckErrorRodzajKomun(IList<Blad> bledy = null)
        {
            Blad bl = null;
            // The communication kind is required only when the structure kind is kladka. An empty
            // list is still accepted when a nil reason is set. The error is returned even when no
            // list is given, so a caller can test this one rule alone.
            if (RodzajBudInz != null)
                if (RodzajBudInz == BDZ_RodzajBudInz.kladka)
                    if (rodzajeKomunikacji == null || rodzajeKomunikacji.Count == 0)
                        if (!rodzajKomunNil.HasValue)
                        {
                            bl = new Blad(KatalogBledow.BladKatalogowy(402006), this, StringTable.qj(), StringTable.CachedString50());
                            bledy?.Add(bl);
                        }
            return bl;
        }
        /// <summary>
        /// Sprawdza atrybut RodzajBudInz
        /// </summary>
        /// <param name="bledy">Lista, do której dopiszemy nieprawidłowości</param>
        /// <returns>Błąd napotkany podczas sprawdzania</returns>
        protected Blad CheckErrorPustyRodzajBudInz(IList<Blad> bledy = null)
        {
            Blad bl = null;
            // Error 402005 is raised whenever the structure kind is unset, whatever else is filled
            // in.
            if (RodzajBudInz == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(402005), this, StringTable.qj(), StringTable.CachedString50());
                bledy?.Add(bl);
            }
            return bl;
        }
        /// <summary>
        /// Sprawdza atrybut Geom
        /// </summary>
        /// <param name="bledy">Lista, do której dopiszemy nieprawidłowości</param>
        /// <returns>Błąd napotkany podczas sprawdzania</returns>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad bl = null;
            if (Geometria == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(402004), this, StringTable.jU(), StringTable.CachedString50());
                bledy?.Add(bl);
            }
            return bl;
        }
        /// <summary>
        /// Tworzy XmlElement obiektu BDZ_BudowlaInzynierska
        /// </summary>
        /// <param name="xmlDocument">Plik XmlDocument do którego zostanie wpisany nowy XmlElement</param>
        /// <param name="migrateMode">Zmiana trybu zapisu na BDOT10k</param>
        /// <returns>Plik w formacie XmlElement obiektu BDZ_BudowlaInzynierska</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = base.ToXml(xmlDocument, migrateMode);
            // This needs the base output to contain an element with this tag. Only the first match
            // is used.
            XmlElement element2 = (XmlElement)element.GetElementsByTagName(StringTable.KX())[0];
            // Appends below go to the returned node, so the reassignment must stay.
            element2 = element2.RenameNode(StringTable.CachedString111(), StringTable.CachedString7());
            // The kind is always written, even when it was never set.
            element2.AppendXmlElement(StringTable.qi(), Dictionaries.GetName(rodzajBudowli));
            if (rodzajMaterialu != null)
            {
                element2.AppendXmlElement(StringTable.qJ(), Dictionaries.GetName(rodzajMaterialu));
            }

            // A non-empty list takes precedence. The nil reason is written only when there are no
            // entries.
            if (rodzajeKomunikacji != null && rodzajeKomunikacji.Count > 0)
            {
                foreach (BDZ_RodzKomun? rk in rodzajeKomunikacji)
                {
                    element2.AppendXmlElement(StringTable.Qr(), Dictionaries.GetName(rk));
                }
            }
            else if (rodzajKomunNil.HasValue) 
            {
                // This writes a single element with no value, carrying only the nil reason.
                element2.AppendXmlElement(StringTable.Qr(), null,null,null,null,null,rodzajKomunNil);
            }
            // Children are appended in call order, so geometry comes after the attributes in this
            // type's output.
            element2.AppendXmlElement(StringTable.QE(), geometriaPowierzchni);
            return element;
        }
		#endregion
	}
}
