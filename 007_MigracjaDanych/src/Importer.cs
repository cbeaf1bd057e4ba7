/*
 * Converts strings into typed nullable values and returns null instead of throwing when a value is
 * empty or does not parse; malformed XML is the one case that throws. After features are loaded
 * into a FeatureCollection that is indexed by identifier, the CheckRelation methods look up the
 * referenced identifiers in that collection. They attach catalogue errors either to the collection
 * itself or to the referring feature. ClearTempRelations then walks every feature and resets its
 * relation properties: single references become null and reference lists are replaced by new empty
 * lists. MakeLog builds a one-line count summary.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Xml;
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;

namespace MigracjaDanych
{
    /// <summary>
    /// Apart from the logErrors flag, the methods keep no state and work only on their arguments
    /// and the collection passed in.
    /// </summary>
    public class Importer
    {
        private bool logErrors = true;

        public bool LogErrors
        {
            get { return logErrors; }
            set { logErrors = value; }
        }
        
        /// <summary>
        /// The optional argument overwrites the field initialiser, so new Importer() and new
        /// Importer(true) behave alike.
        /// </summary>
        public Importer(bool logErrors = true)
        {
            this.logErrors = logErrors;
        }

        /// <summary>
        /// Parses with DateTime.TryParse under the current culture, so the accepted date formats
        /// follow the machine's settings; an empty or unrecognised string gives null rather than an
        /// exception.
        /// </summary>
        public DateTime? ParseDateTime( string dateTime_str )
        {
            if ( DateTime.TryParse( dateTime_str, out DateTime result ) )
                return result;
            return null;
        }

        /// <summary>
        /// Returns the raw integer code rather than an enum member and parses exactly like
        /// ParseInt, so a member name given as text yields null.
        /// </summary>
        public int? ParseEnum( string enum_str )
        {
            if ( int.TryParse( enum_str, out int result ) )
                return result;
            return null;
        }

        /// <summary>
        /// Values outside the Int32 range, such as 3000000000, fail TryParse and come back as null
        /// rather than wrapping; ParseLong accepts such values.
        /// </summary>
        public int? ParseInt( string int_str )
        {
            if ( int.TryParse( int_str, out int result ) )
                return result;
            return null;
        }

        public long? ParseLong( string long_str )
        {
            if ( long.TryParse( long_str, out long result ) )
                return result;
            return null;
        }

        /// <summary>
        /// Uses double.TryParse with the current culture, so the decimal and group separators that
        /// are accepted depend on the machine's culture settings.
        /// </summary>
        public double? ParseDouble( string double_str )
        {
            if ( double.TryParse( double_str, out double result ) )
                return result;
            return null;
        }

        /// <summary>
        /// Only the exact empty string maps to null; whitespace such as a single space is returned
        /// unchanged.
        /// </summary>
        public string? ParseString( string str )
        {
            if ( str == string.Empty )
                return null;
            return str;
        }

        /// <summary>
        /// Numeric flags are checked first: "0" gives false and "1" or "-1" give true. After that,
        /// bool.TryParse accepts "true" or "false" in any letter case. Anything else, including "2"
        /// or an empty string, gives null.
        /// </summary>
        public bool? ParseBool( string bool_str )
        {
            if ( bool_str == "0" )
                return false;
            if ( bool_str == "-1" || bool_str == "1" )
                return true;
            if ( bool.TryParse( bool_str, out bool result ) )
                return result;
            return null;
        }

        /// <summary>
        /// Matches member names ignoring letter case, so names that differ only in case map to the
        /// same member; no match gives null.
        /// </summary>
        public NilReason? ParseNilReason( string nilReason_str )
        {
            if ( Enum.TryParse<NilReason>( nilReason_str, true, out NilReason result ) )
                return result;
            return null;
        }

        public XmlElement? ParseXmlElement( string xml )
        {
            XmlDocument doc = new XmlDocument();
            // Empty input returns null before any parsing. Otherwise malformed XML makes LoadXml
            // throw an XmlException, which this method does not catch.
            if ( xml == string.Empty )
                return null;
            // Wraps the fragment in a synthetic root that declares the gml, gmd, gco, gss, gts,
            // gsr, xlink and xsi prefixes. This lets a fragment that uses those prefixes without
            // its own declarations still load.
            string xmlWithNS = $"" +
                $"<root xmlns:gss=\"http://www.isotc211.org/2005/gss\" xmlns:gts=\"http://www.isotc211.org/2005/gts\" xmlns:gsr=\"http://www.isotc211.org/2005/gsr\" " +
                $"xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:gco=\"http://www.isotc211.org/2005/gco\" xmlns:gmd=\"http://www.isotc211.org/2005/gmd\" " +
                $"xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:gml=\"http://www.opengis.net/gml/3.2\">" +
                $"{xml}" +
                $"</root>";
            doc.LoadXml( xmlWithNS );
            // Takes the first child of the root, which is the first node of the fragment; any
            // sibling nodes after it are not returned, and the element stays owned by the local
            // document.
            return (XmlElement?)doc.FirstChild.FirstChild;
        }

        public Area? ParseArea( string value_str, string uom_str, string precyzja_str )
        {
            double? value = ParseDouble( value_str );
            UOM? uom = null;
            Precyzja? precyzja = null;
            // GetNameByAttributeValue maps the stored code to an enum member name, which
            // Enum.Parse then converts; an unknown code leaves the unit or precision null instead
            // of failing.
            if ( SytaVio.Dictionaries.GetNameByAttributeValue( typeof( UOM ), uom_str ) != null )
                uom = (UOM?)Enum.Parse( typeof( UOM ), SytaVio.Dictionaries.GetNameByAttributeValue( typeof( UOM ), uom_str ) );
            if ( SytaVio.Dictionaries.GetNameByAttributeValue( typeof( Precyzja ), precyzja_str ) != null )
                precyzja = (Precyzja?)Enum.Parse( typeof( Precyzja ), SytaVio.Dictionaries.GetNameByAttributeValue( typeof( Precyzja ), precyzja_str ) );
            // An Area is built only when the number parses. A unit or precision without a value
            // gives null, while a value with no recognised unit still produces an Area whose unit
            // is null.
            if ( value != null )
                return new Area( value, uom, precyzja );
            return null;
        }

        public Log MakeLog( FeatureCollection featureCollection, List<Blad> bledy, int count, bool migrateMode )
        {
            Log logTmp = new Log();
            // The wording switches on migrateMode; for example, count 12 with migrateMode false
            // writes the imported-objects line ending in 12.
            if ( !migrateMode )
                logTmp.WriteLine( "Zaimportowano obiektów: " + count );
            else
                logTmp.WriteLine( "Migrowano obiektów: " + count );
            return logTmp;
        }

        /// <summary>
        /// Checks a reference from feature id1 to feature id2. The if/else chain records at most
        /// one error per call.
        /// </summary>
        public void CheckRelation( FeatureCollection featureCollection, string relationName,
            string? id1, string? id2, NilReason? nilReason = null, bool voidable = false )
        {
            // If id1 is null or absent there is no feature to attach to, so 11003 goes on the
            // collection. Otherwise 11003 goes on feature id1 when id2 is null on a non-voidable
            // relation, or when id2 is given but not found. A voidable relation may leave id2 null
            // only with a nilReason. For example, voidable true, id2 null and nilReason null
            // records 11005, while any nilReason records nothing.
            if ( id1 == null || ( id1 != null && !featureCollection.ContainsKey( id1 ) ) )
                featureCollection.bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( ( !voidable && id2 == null ) || ( id2 != null && !featureCollection.ContainsKey( id2 ) ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( voidable && id2 == null && nilReason == null )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11005 ), featureCollection, relationName, id1 ) );
        }

        /// <summary>
        /// Uses the same first step as CheckRelation for id1. After that, at least one of id2 to
        /// id5 must be set, and each one that is set must be present in the collection.
        /// </summary>
        public void CheckRelationPodmiot( FeatureCollection featureCollection, string relationName,
            string? id1, string? id2, string? id3, string? id4, string? id5 )
        {
            // Only the first failing condition is reported, and always as 11003 on feature id1.
            // For example, id2 null with id3 and id4 both absent gives a single error, raised by
            // the id3 check.
            if ( id1 == null || ( id1 != null && !featureCollection.ContainsKey( id1 ) ) )
                featureCollection.bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id2 == null && id3 == null && id4 == null && id5 == null )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id2 != null && !featureCollection.ContainsKey( id2 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id3 != null && !featureCollection.ContainsKey( id3 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id4 != null && !featureCollection.ContainsKey( id4 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id5 != null && !featureCollection.ContainsKey( id5 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
        }

        /// <summary>
        /// Follows the same rule as CheckRelationPodmiot with three candidate targets: id1 must
        /// exist, at least one of id2 to id4 must be set, and every set one must exist.
        /// </summary>
        public void CheckRelationPrzedmiot( FeatureCollection featureCollection, string relationName,
            string? id1, string? id2, string? id3, string? id4 )
        {
            // Again only one 11003 error is added per call. For example, id2 absent and id4 absent
            // report only the id2 failure on feature id1.
            if ( id1 == null || ( id1 != null && !featureCollection.ContainsKey( id1 ) ) )
                featureCollection.bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id2 == null && id3 == null && id4 == null )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id2 != null && !featureCollection.ContainsKey( id2 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id3 != null && !featureCollection.ContainsKey( id3 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
            else if ( id4 != null && !featureCollection.ContainsKey( id4 ) )
                ( (FeatureMember)featureCollection[id1] ).Bledy.Add( new Blad( KatalogBledow.BladKatalogowy( 11003 ), featureCollection, relationName, id1 ) );
        }

        /// <summary>
        /// Passed by ref, but only the features inside the collection are modified; the collection
        /// reference itself is not reassigned here.
        /// </summary>
        public void ClearTempRelations( ref FeatureCollection featureCollection )
        {
            // Every feature is visited; a type with no branch below keeps its relations, apart
            // from the legal-basis reset applied to any EGB_OgolnyObiekt.
            foreach ( FeatureMember featureMember in featureCollection.Values )
            {
                // This check stands outside the else-if chain, so the legal-basis reference and
                // its nilReason are cleared in addition to whatever type-specific branch below
                // also matches.
                if ( featureMember is EGB_OgolnyObiekt )
                {
                    ( (EGB_OgolnyObiekt)featureMember ).PodstawaPrawnaUtworzeniaWersjiObiektu = null;
                    ( (EGB_OgolnyObiekt)featureMember ).PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null;
                }
                // The remaining checks form one else-if chain, so a feature matching several of
                // these types gets only the earliest branch, and reordering them changes which
                // properties get reset. References become null and lists are replaced with new
                // empty lists, so a list obtained before this call keeps its old contents.
                if ( featureMember is EGB_Malzenstwo )
                {
                    ( (EGB_Malzenstwo)featureMember ).OsobaFizyczna2 = null;
                    ( (EGB_Malzenstwo)featureMember ).OsobaFizyczna3 = null;
                }
                else if ( featureMember is EGB_PodmiotGrupowy )
                    ( (EGB_PodmiotGrupowy)featureMember ).OsobaFizyczna4 = new List<EGB_OsobaFizyczna?>();
                else if ( featureMember is EGB_ZarzadSpolkiWspolnotyGruntowej )
                {
                    ( (EGB_ZarzadSpolkiWspolnotyGruntowej)featureMember ).WspolnotaGruntowa = null;
                    ( (EGB_ZarzadSpolkiWspolnotyGruntowej)featureMember ).OsobaFizyczna1 = new List<EGB_OsobaFizyczna?>();
                }
                else if ( featureMember is EGB_JednostkaEwidencyjna )
                {
                    ( (EGB_JednostkaEwidencyjna)featureMember ).PunktGranicyJednostkiEwidencyjnej = new List<EGB_PunktGraniczny?>();
                    ( (EGB_JednostkaEwidencyjna)featureMember ).PunktGranicyJednostkiEwidencyjnej_nilReason = new List<NilReason?>();
                }
                else if ( featureMember is EGB_ObrebEwidencyjny )
                {
                    ( (EGB_ObrebEwidencyjny)featureMember ).PunktGranicyObrebu = new List<EGB_PunktGraniczny?>();
                    ( (EGB_ObrebEwidencyjny)featureMember ).PunktGranicyObrebu_nilReason = new List<NilReason?>();
                    ( (EGB_ObrebEwidencyjny)featureMember ).LokalizacjaObrebu = null;
                }
                else if ( featureMember is EGB_ArkuszEwidencyjny )
                {
                    ( (EGB_ArkuszEwidencyjny)featureMember ).PunktGranicyArkusza = new List<EGB_PunktGraniczny?>();
                    ( (EGB_ArkuszEwidencyjny)featureMember ).PunktGranicyArkusza_nilReason = new List<NilReason?>();
                    ( (EGB_ArkuszEwidencyjny)featureMember ).LokalizacjaArkusza = null;
                }
                else if ( featureMember is EGB_KonturUzytkuGruntowego )
                    ( (EGB_KonturUzytkuGruntowego)featureMember ).LokalizacjaUzytku = null;
                else if ( featureMember is EGB_KonturKlasyfikacyjny )
                    ( (EGB_KonturKlasyfikacyjny)featureMember ).LokalizacjaKonturu = null;
                else if ( featureMember is EGB_JednostkaRejestrowaGruntow )
                    ( (EGB_JednostkaRejestrowaGruntow)featureMember ).LokalizacjaJRG = null;
                else if ( featureMember is EGB_JednostkaRejestrowaBudynkow )
                {
                    ( (EGB_JednostkaRejestrowaBudynkow)featureMember ).LokalizacjaJRB = null;
                    ( (EGB_JednostkaRejestrowaBudynkow)featureMember ).JRGZwiazanaZJRB = new List<EGB_JednostkaRejestrowaGruntow>();
                }
                else if ( featureMember is EGB_JednostkaRejestrowaLokali )
                {
                    ( (EGB_JednostkaRejestrowaLokali)featureMember ).LokalizacjaJRL = null;
                    ( (EGB_JednostkaRejestrowaLokali)featureMember ).JRGZwiazanaZJRL = new List<EGB_JednostkaRejestrowaGruntow>();
                    ( (EGB_JednostkaRejestrowaLokali)featureMember ).NieruchomoscWspolnaDlaLokalu = new List<EGB_Budynek>();
                }
                else if ( featureMember is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST )
                {
                    ( (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)featureMember ).PodmiotUdzialuWeWladaniu = null;
                    ( (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)featureMember ).PrzedmiotUdzialuWladania = null;
                }
                else if ( featureMember is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST )
                {
                    ( (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)featureMember ).PodmiotUdzialuGZ = null;
                    ( (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)featureMember ).PrzedmiotUdzialuGZ1 = null;
                }
                else if ( featureMember is EGB_UdzialWlasnosci )
                {
                    ( (EGB_UdzialWlasnosci)featureMember ).PodmiotUdzialuWlasnosci = null;
                    ( (EGB_UdzialWlasnosci)featureMember ).PrzedmiotUdzialuWlasnosci = null;
                    ( (EGB_UdzialWlasnosci)featureMember ).UdzialWNieruchomosciWspolnej = null;
                    ( (EGB_UdzialWlasnosci)featureMember ).UdzialWNieruchomosciWspolnej_nilReason = null;
                    ( (EGB_UdzialWlasnosci)featureMember ).UdzialWeWladaniuGruntem = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST?>();
                    ( (EGB_UdzialWlasnosci)featureMember ).UdzialZwiazany = null;
                    ( (EGB_UdzialWlasnosci)featureMember ).UdzialZwiazany_nilReason = null;
                }
                else if ( featureMember is EGB_UdzialDzierzawy )
                {
                    ( (EGB_UdzialDzierzawy)featureMember ).PodmiotUdzialuDzierzawy = null;
                    ( (EGB_UdzialDzierzawy)featureMember ).PrzedmiotUdzialuDzierzawy = null;
                }
                else if ( featureMember is EGB_Dzierzawa )
                    ( (EGB_Dzierzawa)featureMember ).BudynekObjetyDzierzawa = new List<EGB_Budynek?>();
                else if ( featureMember is EGB_DzialkaEwidencyjna )
                {
                    ( (EGB_DzialkaEwidencyjna)featureMember ).LokalizacjaDzialki1 = null;
                    ( (EGB_DzialkaEwidencyjna)featureMember ).Jrg2 = null;
                    ( (EGB_DzialkaEwidencyjna)featureMember ).KlasouzytekWGranicachDzialki = new List<EGB_Klasouzytek?>();
                    ( (EGB_DzialkaEwidencyjna)featureMember ).PunktGranicyDzialki = new List<EGB_PunktGraniczny?>();
                    ( (EGB_DzialkaEwidencyjna)featureMember ).PunktGranicyDzialki_nilReason = new List<NilReason?>();
                }
                else if ( featureMember is EGB_Budynek )
                    ( (EGB_Budynek)featureMember ).DzialkaZabudowanaBudynkiem = new List<EGB_DzialkaEwidencyjna?>();
                else if ( featureMember is EGB_BlokBudynku )
                    ( (EGB_BlokBudynku)featureMember ).BudynekZWyodrebnionymBlokiemBudynku = null;
                else if ( featureMember is EGB_ObiektTrwaleZwiazanyZBudynkiem )
                    ( (EGB_ObiektTrwaleZwiazanyZBudynkiem)featureMember ).BudynekZElementamiTrwaleZwiazanymi = null;
                else if ( featureMember is EGB_LokalSamodzielny )
                {
                    ( (EGB_LokalSamodzielny)featureMember ).AdresLokalu = null;
                    ( (EGB_LokalSamodzielny)featureMember ).BudynekZWyodrebnionymLokalem = null;
                }
                else if ( featureMember is EGB_PomieszczeniePrzynalezneDoLokalu )
                    ( (EGB_PomieszczeniePrzynalezneDoLokalu)featureMember ).LokalizacjaPomieszczeniaPrzynaleznego = null;
            }
        }
    }
}
