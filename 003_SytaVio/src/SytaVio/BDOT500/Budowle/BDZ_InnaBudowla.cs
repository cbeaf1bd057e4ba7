/*
 * Models an inna budowla with one main geometry, an optional GM_Curve kierunkowa line and two
 * optional enum kinds, built either from explicit arguments or by reading the child elements of an
 * XML element. While reading XML, unknown child elements are added to the inherited bledy list and
 * reading carries on, so a partly valid element still yields an object. CheckConstraints later
 * runs the base checks, then each geometry's own checks, then presence checks, then rules that tie
 * rodzajBudInn to the allowed geometry types. ToXml extends the base output by renaming one of its
 * elements and appending this class's values under it.
 */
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
    public class BDZ_InnaBudowla : BDZ_ObiektBDOT500, IGeom
    {

        // Geometria obiektu

        private GM_Primitive geometria;

        /// <summary>
        /// Optional second line. CheckErrorPoliliniaKierunkowa requires it only when rodzajBudInn
        /// is murekOporowy and geometria is a GM_Surface.
        /// </summary>
        private GM_Curve poliliniaKierunkowa;

        /// <summary>
        /// Both kinds start null. A null rodzajBudInn is reported by CheckErrorPustaRodzajBudInn
        /// and switches off every geometry-type rule, while a null rodzajPodp is simply left out by
        /// ToXml.
        /// </summary>
        private BDZ_RodzajBudInn? rodzajBudInn = null;
        private BDZ_RodzajPodp? rodzajPodp = null;

        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, so adding to it never changes the
                // fields. geometria comes before poliliniaKierunkowa, and the result is empty when
                // both are null.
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
        /// Informacja o rodzaju budowli innej
        /// </summary>
        public BDZ_RodzajBudInn? RodzajBudInn

        {
            get { return rodzajBudInn; }
            set { rodzajBudInn = value; }
        }

        /// <summary>
        /// Informacja o rodzaju podpory
        /// </summary>
        public BDZ_RodzajPodp? RodzajPodp

        {

            get { return rodzajPodp; }
            set { rodzajPodp = value; }
        }

        public BDZ_InnaBudowla(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Primitive geometria, BDZ_RodzajBudInn? rodzajBudInn, GM_Curve poliliniaKierunkowa = null, BDZ_RodzajPodp? rodzajPodp = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {

            this.geometria = geometria; this.poliliniaKierunkowa = poliliniaKierunkowa; this.rodzajBudInn = rodzajBudInn; this.rodzajPodp = rodzajPodp;
            RodzajPunkt = rodzajPunkt;

        }

        /// <summary>
        /// Konstruktor obiektu na podstawie pliku XML.
        /// </summary>
        public BDZ_InnaBudowla(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason slot is passed by ref to every parse below, so each call may
            // overwrite it. It is a local and is not kept after the constructor ends.
            NilReason? areaValue_nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = element.Name;

                // Names matched here are skipped without setting anything or adding to bledy. Any
                // name not matched here or in the branches below reaches the final else and is
                // reported.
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
                    // Each element child is parsed into geometria in turn, so when several are
                    // present only the last one is kept.
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        geometria = GM_Primitive.Create(child, ref areaValue_nilReason, ref bledy, true, true, false);
                    }
                }
                else if (name == StringTable.Qv())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // As with geometria, the last element child wins, and it is read as a
                        // GM_Curve.
                        poliliniaKierunkowa = GM_Curve.Create(child, ref areaValue_nilReason, ref bledy, true, true, false);
                    }
                }
                else if (name == StringTable.qU())
                {
                    // Parse problems are added to bledy with the code given here. A null result is
                    // later reported by CheckErrorPustaRodzajBudInn.
                    rodzajBudInn = element.GetEnumByNameFromXml<BDZ_RodzajBudInn>(ref areaValue_nilReason, ref bledy, 405001, this, StringTable.qV());
                }
                else if (name == StringTable.qu())
                {
                    rodzajPodp = element.GetEnumByNameFromXml<BDZ_RodzajPodp>(ref areaValue_nilReason, ref bledy, 405002, this, StringTable.qv());
                }
                else
                {
                    // The unexpected child is recorded with its element name, and the loop goes on
                    // with the next sibling.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(405000), this, StringTable.qW(), element.Name));
                }

            }



        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {

            // This local list hides the inherited bledy field, so errors gathered while reading
            // XML are not part of this result. A new list is made on each call, so repeated calls
            // do not pile up.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null) bledy.AddRange(poliliniaKierunkowa.CheckConstraints(xml));

            // Sprawdzenie wymaganych atrybutów
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustaRodzajBudInn(bledy);

            // Sprawdzenie zgodności geometrii i typu obiektu

            CheckErrorGeometriaEstrada(bledy);
            // Each rule below first checks that geometria and rodzajBudInn are not null. A missing
            // value therefore gives only the presence error above and no second, type-mismatch
            // error.
            CheckErrorGeometriaMurekPrzepust(bledy);
            CheckErrorGeometriaPodpora(bledy);
            CheckErrorGeometriaReklama(bledy);
            CheckErrorPoliliniaKierunkowa(bledy);

            return bledy;
        }

        /// <summary>
        /// Returns the error it creates, or null. When bledy is null the error is only returned, so
        /// one rule can be tested without a list. Example: murekOporowy with a GM_Surface and no
        /// kierunkowa line yields a 405009 error, while the same kind with a GM_Curve geometry
        /// passes.
        /// </summary>
        protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajBudInn != null && rodzajBudInn == BDZ_RodzajBudInn.murekOporowy &&
                geometria is GM_Surface && poliliniaKierunkowa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405009), this, StringTable.PE(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// For reklamaLubTablicaInformacyjna and inna, GM_Curve, Point and GM_Surface are accepted.
        /// Any other geometry fails, and its runtime type name goes into the message.
        /// </summary>
        protected Blad CheckErrorGeometriaReklama(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajBudInn != null &&
                (rodzajBudInn == BDZ_RodzajBudInn.reklamaLubTablicaInformacyjna
                || rodzajBudInn == BDZ_RodzajBudInn.inna)
                && !(geometria is GM_Curve)
                && !(geometria is Point)
                && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405008), this, StringTable.jU(), geometria.GetType().Name);
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// podpora accepts only Point or GM_Surface, so any other geometry type is reported with
        /// its runtime type name.
        /// </summary>
        protected Blad CheckErrorGeometriaPodpora(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajBudInn != null &&
                rodzajBudInn == BDZ_RodzajBudInn.podpora
                && !(geometria is Point)
                && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405007), this, StringTable.jU(), geometria.GetType().Name);
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// murekOporowy and przepust accept GM_Curve or GM_Surface. A geometry of any other type
        /// fails.
        /// </summary>
        protected Blad CheckErrorGeometriaMurekPrzepust(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria != null && rodzajBudInn != null &&
                (rodzajBudInn == BDZ_RodzajBudInn.murekOporowy
                || rodzajBudInn == BDZ_RodzajBudInn.przepust)
                && !(geometria is GM_Curve) && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405006), this, StringTable.jU(), geometria.GetType().Name);
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        protected Blad CheckErrorGeometriaEstrada(IList<Blad> bledy = null)
        {
            Blad blad = null;

            // These six kinds accept only GM_Surface. For example, peron with a GM_Curve geometria
            // gives a 405005 error naming the curve's runtime type.
            if (geometria != null && rodzajBudInn != null &&
                (rodzajBudInn == BDZ_RodzajBudInn.estrada
                || rodzajBudInn == BDZ_RodzajBudInn.peron
                || rodzajBudInn == BDZ_RodzajBudInn.rampa
                || rodzajBudInn == BDZ_RodzajBudInn.smietnik
                || rodzajBudInn == BDZ_RodzajBudInn.trybuna
                || rodzajBudInn == BDZ_RodzajBudInn.wiataPrzystankowa)
                && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405005), this, StringTable.jU(), geometria.GetType().Name);
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }



        protected Blad CheckErrorPustaRodzajBudInn(IList<Blad> bledy = null)
        {
            Blad blad = null;

            // Only null counts as missing here. Unlike the nil-reason handling of some attributes,
            // rodzajBudInn has no nil alternative in this class.
            if (rodzajBudInn == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405004), this, StringTable.qV(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;

            if (geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(405003), this, StringTable.jU(), StringTable.CachedString50());
                if (bledy != null) bledy.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement vro_XmlElement = base.ToXml(xmlDocument, migrateMode);

            // The first element in the base output with tag StringTable.KX() is renamed. All
            // class-specific children go under the element that RenameNode returns, while the base
            // root is what this method returns.
            XmlElement budIn = (XmlElement)vro_XmlElement.GetElementsByTagName(StringTable.KX())[0];
            budIn = budIn.RenameNode(StringTable.CachedString114(), StringTable.CachedString7());

            // geometria and rodzajBudInn are always written, even when CheckConstraints would
            // report them as missing. rodzajPodp and the kierunkowa line are added after them, and
            // only when set.
            budIn.AppendXmlElement(StringTable.QE(), geometria);
            budIn.AppendXmlElement(StringTable.qU(), rodzajBudInn.GetName());
            if (rodzajPodp != null)
            {
                budIn.AppendXmlElement(StringTable.qu(), rodzajPodp.GetName());
            }
            if (poliliniaKierunkowa != null)
            {
                budIn.AppendXmlElement(StringTable.Qv(), poliliniaKierunkowa);
            }

            return vro_XmlElement;
        }
    }
}
