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
	/// Metoda służąca do informowania o budowlach związanych z instalacjami sportowymi
	/// oraz o innych budowlach nie wymienionych w poprzednich, szczegółowych klasach
	/// BDOT500.
	/// </summary>
	public class BDZ_BudowlaSportowa : BDZ_ObiektBDOT500, IGeom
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
        /// Określa rodzaj budowli sportowej w przyjętej klasyfikacji
        /// </summary>
        public BDZ_RodzajBudSport? RodzajBudSport { get => rodzajBudowli; set => rodzajBudowli = value; }

        /// <summary>
        /// Określa rodzaj zadaszenia na budowli sportowej koszyk, bramka, basen, trybuna, kort tenisowy
        /// </summary>
        public BDZ_RodzajZadasz? RodzajZadaszenia { get => zadaszenie; set => zadaszenie = value; }

        /// <summary>
        /// Informuje dlaczego pole nie zostało wypełnione
        /// </summary>
        public NilReason? RodzajZadaszenia_nilReason { get => zadaszenieNil; set => zadaszenieNil = value; }
        #endregion
        #region A
        /// <summary>
        /// Obiekt powierzchniowy zakreślony w granicach obiektu
        /// </summary>
        GM_Surface geometriaPowierzchni = null;

        /// <summary>
        /// Określa rodzaj budowli sportowej w przyjętej klasyfikacji
        /// </summary>
        private BDZ_RodzajBudSport? rodzajBudowli = null;

        /// <summary>
        /// Określa rodzaj zadaszenia na budowli sportowej koszyk, bramka, basen, trybuna, kort tenisowy
        /// </summary>
        private BDZ_RodzajZadasz? zadaszenie = null;

        /// <summary>
        /// Informuje dlaczego pole nie zostało wypełnione
        /// </summary>
        private NilReason? zadaszenieNil = null;
        #endregion
        #region M

        /// <summary>
        /// <para>Konstruktor używany w Bellania</para>
        /// <para>Metoda służąca do informowania o budowlach związanych z instalacjami sportowymi oraz o innych budowlach nie wymienionych w poprzednich, szczegółowych klasach BDOT500.</para>
        /// </summary>
        /// <param name="gmlId">Identyfikator obiektu (gml:id)</param>
        /// <param name="identifier">Unikalny identyfikator nadawany podczas tworzenia nowego obiektu</param>
        /// <param name="idIIP">Identyfikator IIP (Bellania)</param>
        /// <param name="startObiekt">Data wpisania do systemu obiektu (Bellania)</param>
        /// <param name="cyklZyciaObiektu">Określa cykl życia obiektu (Bellania)</param>
        /// <param name="zrodlo">Informuje, z jakiego dokumentu pochodzi zakreślony przebieg krawędzi</param>
        /// <param name="dataPomiaru">Data pomiaru, którego źródłem jest pracownia geodezyjna</param>
        /// <param name="dataPomiaru_nilReason">Informuje dlaczego pole nie zostało wypełnione</param>
        /// <param name="koniecObiekt">Data usunięcia obiektu z bazy danych systemu (Bellania)</param>
        /// <param name="dokument">Dokumenty źródłowe (Bellania)</param>
        /// <param name="idMaterialu">Jednoznaczny identyfikator materiału źródłowego (Bellania)</param>
        /// <param name="informacja">Informacja o dodatkowych okolicznościach wymagających przekazania wraz z danymi BDOT500 (Bellania)</param>
        /// <param name="geometria">Obiekt powierzchniowy zakreślony w granicach obiektu</param>
        /// <param name="rodzajBudSport">Określa rodzaj budowli sportowej w przyjętej klasyfikacji</param>
        /// <param name="rodzajZadaszenia">Określa rodzaj zadaszenia na budowli sportowej koszyk, bramka, basen, trybuna, kort tenisowy</param>
        /// <param name="rodzajZadaszenia_nilReason">Informuje dlaczego pole nie zostało wypełnione</param>
        /// <param name="rodzajPunkt">Wskazuje punkt o określonej wysokości (Bellania)</param>
        public BDZ_BudowlaSportowa(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt,
            BT_CyklZyciaInfo cyklZyciaObiektu,
            BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajBudSport? rodzajBudSport,
            BDZ_RodzajZadasz? rodzajZadaszenia = null, NilReason? rodzajZadaszenia_nilReason = null,
            DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null,
            List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null,
            List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason,
                koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            // The roofing value and its nil reason are stored independently. Neither is checked
            // against the other.
            geometriaPowierzchni = geometria;
            rodzajBudowli = rodzajBudSport;
            zadaszenieNil = rodzajZadaszenia_nilReason;
            zadaszenie = rodzajZadaszenia;
        }

        /// <summary>
        /// Konstruktor używany przy parsowaniu GML z formy XmlElement obiektu BDZ_BudowlaSportowa
        /// </summary>
        /// <param name="xmlElement">Plik w formacie XmlElement obiektu BDZ_BudowlaSportowa</param>
        public BDZ_BudowlaSportowa(XmlElement xmlElement) : base(xmlElement)
        {
            // Nil reasons for geometry and kind go to this local and are not stored on the object.
            NilReason? NR = null;
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // These element names are accepted and skipped, so they are not reported as
                    // unknown below.
                    case var pominiety when pominiety == StringTable.Hj() || pominiety == StringTable.iU()
                        || pominiety == StringTable.jG() || pominiety == StringTable.QD() || pominiety == StringTable.jH()
                        || pominiety == StringTable.Qd() || pominiety == StringTable.KU() || pominiety == StringTable.Ku()
                        || pominiety == StringTable.KV() || pominiety == StringTable.Kv() || pominiety == StringTable.KW()
                        || pominiety == StringTable.jg() || pominiety == StringTable.Kw():
                        break;

                    case var @case when @case == StringTable.QE():
                        {
                            // Each child element is parsed in turn. If there are several, the last
                            // one wins.
                            foreach (var mv in element.ChildNodes.OfType<XmlElement>())
                            {
                                geometriaPowierzchni = GM_Surface.Create(mv, ref NR, ref bledy);
                            }

                            break;
                        }

                    case var case1 when case1 == StringTable.qL():
                        {
                            // The code passed here (403001) is recorded when the text is not a
                            // known sport-structure kind.
                            rodzajBudowli = element.GetEnumByNameFromXml<BDZ_RodzajBudSport>(ref NR, ref bledy, 403001, this,
                                StringTable.qM());
                            break;
                        }

                    case var case2 when case2 == StringTable.ql():
                        {
                            // Unlike the kind, the roofing's nil reason is kept on the object,
                            // because it is passed through zadaszenieNil.
                            zadaszenie = element.GetEnumByNameFromXml<BDZ_RodzajZadasz>(ref zadaszenieNil, ref bledy, 403002, this,
                                StringTable.qm());
                            break;
                        }

                    default:
                        {
                            // Any unrecognised child element is recorded as error 403000 with its
                            // name, and parsing continues.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(403000), this, StringTable.qN(), element.Name));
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
            // The geometry's own checks run only when it exists. A missing geometry is reported as
            // 403003 below.
            if (Geometria != null) bledy.AddRange(Geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajBudSport(bledy);
            CheckErrorZadaszenie(bledy);
            return bledy;
        }
        /// <summary>
        /// Sprawdza atrybut RodzajZadasz
        /// </summary>
        /// <param name="bledy">Lista, do której dopiszemy nieprawidłowości</param>
        /// <returns>Błąd napotkany podczas sprawdzania</returns>
        protected Blad CheckErrorZadaszenie(IList<Blad> bledy = null)
        {
            Blad bl = null;
            // Roofing is required only for basen and kortTenisowy. Only an actual value satisfies
            // this check: a nil reason alone still raises 403005. The error is returned even when
            // no list is given.
            if (RodzajBudSport != null)
                if (RodzajBudSport == BDZ_RodzajBudSport.basen || RodzajBudSport == BDZ_RodzajBudSport.kortTenisowy)
                    if (!zadaszenie.HasValue)
                    {
                        bl = new Blad(KatalogBledow.BladKatalogowy(403005), this, StringTable.qm(), StringTable.CachedString50());
                        bledy?.Add(bl);
                    }
            return bl;
        }
        /// <summary>
        /// Sprawdza atrybut RodzajBudSport
        /// </summary>
        /// <param name="bledy">Lista, do której dopiszemy nieprawidłowości</param>
        /// <returns>Błąd napotkany podczas sprawdzania</returns>
        protected Blad CheckErrorPustyRodzajBudSport(IList<Blad> bledy = null)
        {
            Blad bl = null;
            // Error 403004 is raised whenever the sport-structure kind is unset.
            if (RodzajBudSport == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(403004), this, StringTable.qM(), StringTable.CachedString50());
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
                bl = new Blad(KatalogBledow.BladKatalogowy(403003), this, StringTable.jU(), StringTable.CachedString50());
                bledy?.Add(bl);
            }
            return bl;
        }
        /// <summary>
        /// Tworzy XmlElement obiektu BDZ_BudowlaSportowa
        /// </summary>
        /// <param name="xmlDocument">Plik XmlDocument do którego zostanie wpisany nowy XmlElement</param>
        /// <param name="migrateMode">Zmiana trybu zapisu na BDOT10k</param>
        /// <returns>Plik w formacie XmlElement obiektu BDZ_BudowlaSportowa</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = base.ToXml(xmlDocument, migrateMode);
            // This needs the base output to contain an element with this tag. Only the first match
            // is used.
            XmlElement element2 = (XmlElement)element.GetElementsByTagName(StringTable.KX())[0];
            // Later appends go to the returned node, so the reassignment is needed.
            element2 = element2.RenameNode(StringTable.CachedString112(), StringTable.CachedString7());
            // In this type geometry is appended first, before the kind and roofing. Output order
            // follows call order.
            element2.AppendXmlElement(StringTable.QE(), geometriaPowierzchni);
            element2.AppendXmlElement(StringTable.qL(), Dictionaries.GetName(rodzajBudowli));
            // The roofing element is written only when a roofing value is set. Its nil reason
            // travels with that element.
            if (zadaszenie != null)
            {
                element2.AppendXmlElement(StringTable.ql(), Dictionaries.GetName(zadaszenie), null, null, null, null, zadaszenieNil);
            }

            return element;
        }
        #endregion
    }
}
