/*
 * Models an umocnienie (drogowe, kolejowe or wodne) with a main geometry, an optional GM_Curve
 * kierunkowa line, a required rodzajUmocn and a material kind that may be given either as a value
 * or as a nil reason. The XML constructor reads known child elements into these fields and adds an
 * error to the inherited bledy list for each unknown one. CheckConstraints combines the base
 * checks, each geometry's own checks, presence checks and rules tying rodzajUmocn to geometry
 * types. ToXml renames one element of the base output and appends the values under it, writing the
 * material together with its nil reason.
 */
using SytaVio.BDOT500.RzezbaTerenu;
using SytaVio.GML;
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
    /// Reprezentuje powierzchniowy lub liniowy obiekt konstrukcyjny umacniający drogę kolejową lub wodną lub zbocze wysokiego podwyższenia terenu.
    /// </summary>
    public class BDZ_UmocnienieDrogoweKolejoweLubWodne : BDZ_ObiektBDOT500, IGeom
    {

        // Geometria obiektu

        private GM_Primitive geometria;

        /// <summary>
        /// Optional. Required only when rodzajUmocn is scianaOporowa and geometria is a GM_Surface,
        /// and otherwise just written and checked when present.
        /// </summary>
        private GM_Curve poliliniaKierunkowa;

        private BDZ_RodzajUmocn? rodzajUmocn = null;
        /// <summary>
        /// The material is valid when either this value or rodzajMatUmocn_nilReason is set.
        /// CheckErrorPustyRodzajMatUmocn fails only when both are null.
        /// </summary>
        private BDZ_RodzajMatUmocn? rodzajMatUmocn = null;
        private NilReason? rodzajMatUmocn_nilReason = null;

        public GeometryCollection Geom
        {
            get
            {
                // Built anew on each read: geometria first, then the kierunkowa line, leaving out
                // whichever is null.
                GeometryCollection geom = new GeometryCollection();
                if (geometria != null)
                {
                    geom.Add(geometria);
                }
                if (poliliniaKierunkowa != null)
                {
                    geom.Add(poliliniaKierunkowa);
                }

                return geom;
            }
        }

        public string Label { get => StringTable.CachedString50(); }

        public GM_Primitive Geometria

        {

            get { return geometria; }

            set { geometria = value; }

        }

        public GM_Curve PoliliniaKierunkowa
        {
            get { return poliliniaKierunkowa; }
            set { poliliniaKierunkowa = value; }
        }

        /// <summary>
        /// Rodzaj wysokiego umocnienia drogowego lub kolejowego.
        /// </summary>
        public BDZ_RodzajUmocn? RodzajUmocn

        {
            get { return rodzajUmocn; }
            set { rodzajUmocn = value; }
        }

        /// <summary>
        /// Materiał wysokiego umocnienia drogowego, kolejowego lub wodnego.
        /// </summary>
        public BDZ_RodzajMatUmocn? RodzajMatUmocn

        {
            get { return rodzajMatUmocn; }
            set { rodzajMatUmocn = value; }
        }

        public NilReason? RodzajMatUmocn_nilReason

        {
            get { return rodzajMatUmocn_nilReason; }
            set { rodzajMatUmocn_nilReason = value; }
        }

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        public BDZ_UmocnienieDrogoweKolejoweLubWodne(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Primitive geometria, BDZ_RodzajUmocn? rodzajUmocn, GM_Curve poliliniaKierunkowa = null, BDZ_RodzajMatUmocn? rodzajMatUmocn = null, NilReason? rodzajMatUmocn_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {

            this.geometria = geometria; this.poliliniaKierunkowa = poliliniaKierunkowa; this.rodzajUmocn = rodzajUmocn; this.rodzajMatUmocn = rodzajMatUmocn; this.rodzajMatUmocn_nilReason = rodzajMatUmocn_nilReason;

        }

        /// <summary>
        /// Konstruktor obiektu na podstawie pliku XML.
        /// </summary>
        public BDZ_UmocnienieDrogoweKolejoweLubWodne(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by the geometry and rodzajUmocn parses and thrown away afterwards. The
            // material parse instead writes into the stored rodzajMatUmocn_nilReason field.
            NilReason? areaValue_nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = element.Name;

                // These names are passed over with no field set and no error. Every other name is
                // either handled below or reported.
                if (name == StringTable.Hj()
                    || name == StringTable.iU()
                    || name == StringTable.jG()
                    || name == StringTable.QD()
                    || name == StringTable.jH()
                    || name == StringTable.Qd()
                    || name == StringTable.KU()
                    || name == StringTable.Ku()
                    || name == StringTable.KV()
                    || name == StringTable.Kv()
                    || name == StringTable.KW()
                    || name == StringTable.jg()
                    || name == StringTable.Kw())
                {
                    continue;
                }

                if (name == StringTable.QE())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // Each element child overwrites geometria, so only the last one survives.
                        geometria = GM_Primitive.Create(child, ref areaValue_nilReason, ref bledy, true, true, false);
                    }
                }
                else if (name == StringTable.Qv())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // The last element child wins here too, and it is read as a GM_Curve.
                        poliliniaKierunkowa = GM_Curve.Create(child, ref areaValue_nilReason, ref bledy, true, true, false);
                    }
                }
                else if (name == StringTable.qw())
                {
                    rodzajUmocn = element.GetEnumByNameFromXml<BDZ_RodzajUmocn>(ref areaValue_nilReason, ref bledy, 406001, this, StringTable.qx());
                }
                else if (name == StringTable.qX())
                {
                    // Passing the field by ref keeps any nil reason from the XML. That stored
                    // reason lets the material check pass without a value, and ToXml writes it
                    // back.
                    rodzajMatUmocn = element.GetEnumByNameFromXml<BDZ_RodzajMatUmocn>(ref rodzajMatUmocn_nilReason, ref bledy, 406002, this, StringTable.qY());
                }
                else
                {
                    // Reported with the element's name, and reading continues with the next
                    // sibling.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(406000), this, StringTable.qy(), element.Name));
                }

            }



        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {

            // A new local list that hides the inherited bledy, so errors gathered while reading
            // XML are not included and repeated calls do not pile up.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null) bledy.AddRange(poliliniaKierunkowa.CheckConstraints(xml));

            // Sprawdzenie wymaganych atrybutów
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajUmocn(bledy);
            // Passes when only a nil reason is present. Example: rodzajMatUmocn null with
            // rodzajMatUmocn_nilReason set adds nothing, but with both null it adds a 406005
            // error.
            CheckErrorPustyRodzajMatUmocn(bledy);

            // Sprawdzenie zgodności geometrii i typu obiektu

            CheckErrorGeometriaScianyOporowejIOstrogi(bledy);
            // Both type rules skip themselves when geometria or rodzajUmocn is null, so a missing
            // value gives only its presence error above.
            CheckErrorPoliliniaKierunkowa(bledy);

            return bledy;
        }

        /// <summary>
        /// Returns the created error, or null, and adds it to bledy only when a list is given.
        /// Example: scianaOporowa as a GM_Surface with no kierunkowa line fails, while
        /// scianaOporowa as a GM_Curve passes.
        /// </summary>
        protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajUmocn != null && rodzajUmocn == BDZ_RodzajUmocn.scianaOporowa &&
                geometria is GM_Surface && poliliniaKierunkowa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(406007), this, StringTable.PE(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }
        
        /// <summary>
        /// scianaOporowa and ostroga accept GM_Curve or GM_Surface. Any other geometry is reported
        /// with its runtime type name, and the other kinds are not restricted here.
        /// </summary>
        protected Blad CheckErrorGeometriaScianyOporowejIOstrogi(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajUmocn != null &&
                (rodzajUmocn == BDZ_RodzajUmocn.scianaOporowa
                || rodzajUmocn == BDZ_RodzajUmocn.ostroga)
                && !(geometria is GM_Curve) && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(406006), this, StringTable.jU(), geometria.GetType().Name);
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }
        
        protected Blad CheckErrorPustyRodzajMatUmocn(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (rodzajMatUmocn == null && rodzajMatUmocn_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(406005), this, StringTable.qY(), StringTable.CachedString51());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        protected Blad CheckErrorPustyRodzajUmocn(IList<Blad> bledy = null)
        {
            Blad blad = null;

            // Only null counts as missing, because rodzajUmocn has no nil-reason alternative in
            // this class.
            if (rodzajUmocn == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(406004), this, StringTable.qx(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(406003), this, StringTable.jU(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement vro_XmlElement = base.ToXml(xmlDocument, migrateMode);

            // The first element of the base output with tag StringTable.KX() is renamed, and the
            // children below are added under the element that RenameNode returns. The base root is
            // still what is returned.
            XmlElement budIn = (XmlElement)vro_XmlElement.GetElementsByTagName(StringTable.KX())[0];
            budIn = budIn.RenameNode(StringTable.CachedString115(), StringTable.CachedString7());

            budIn.AppendXmlElement(StringTable.QE(), geometria);
            // geometria and rodzajUmocn are always written, even when CheckConstraints would
            // report them as missing.
            budIn.AppendXmlElement(StringTable.qw(), rodzajUmocn.GetName());
            // Written on every call, with rodzajMatUmocn_nilReason passed along so a value that is
            // absent but has a nil reason still appears.
            budIn.AppendXmlElement(StringTable.qX(), rodzajMatUmocn.GetName(), null, null, null, null, rodzajMatUmocn_nilReason);
            if (poliliniaKierunkowa != null)
            {
                budIn.AppendXmlElement(StringTable.Qv(), poliliniaKierunkowa);
            }

            return vro_XmlElement;
        }
    }
}
