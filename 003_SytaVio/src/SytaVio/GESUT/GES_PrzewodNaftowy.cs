/*
 * Handles the conduit variant whose only extra attribute is Srednica, paired with an optional
 * NilReason. The constructor lets the base read the element, takes Srednica from its child and
 * reports unrecognised child names. CheckConstraints requires Srednica to be present, as a value
 * or a NilReason, and positive when it is a value. ToXml writes it back under a renamed descendant
 * of the base-built element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodNaftowy : GES_Przewod, IPrzewodZeSrednica
    {
        private int? _srednica;

        public int? Srednica
        {
            get { return _srednica; }
            set { _srednica = value; }
        }

        /// <summary>
        /// The constructor sets this by ref. When it is set, Label omits the number and the
        /// presence check passes even with no value.
        /// </summary>
        private NilReason? _srednica_nilReason;

        public NilReason? Srednica_nilReason
        {
            get { return _srednica_nilReason; }
            set { _srednica_nilReason = value; }
        }


        /// <summary>
        /// Shows the diameter after a fixed StringTable prefix only when a value exists and no
        /// NilReason is set. For example, Srednica = 150 gives the prefix followed by "150".
        /// </summary>
        public override string Label
        {
            get
            {
                string label = StringTable.RU();
                if (!_srednica_nilReason.HasValue && Srednica.HasValue)
                {
                    label += Srednica.ToString();
                }

                return label;
            }
        }

        /// <summary>
        /// The base constructor reads the element first. This loop then looks only at element
        /// children, and the empty cases let known names through without reading them.
        /// </summary>
        public GES_PrzewodNaftowy(XmlElement xmlElement) : base(xmlElement)
        {
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string nodeName = node.Name;
                switch (nodeName)
                {
                    case var _ when nodeName == StringTable.Hj():
                        break;

                    case var _ when nodeName == StringTable.iS():
                        break;
                    case var _ when nodeName == StringTable.JW():
                        break;
                    case var _ when nodeName == StringTable.Jw():
                        break;
                    case var _ when nodeName == StringTable.JX():
                        break;
                    case var _ when nodeName == StringTable.jZ():
                        break;
                    case var _ when nodeName == StringTable.jz():
                        break;
                    case var _ when nodeName == StringTable.KA():
                        break;
                    case var _ when nodeName == StringTable.Ka():
                        break;
                    case var _ when nodeName == StringTable.KB():
                        break;
                    case var _ when nodeName == StringTable.Kb():
                        break;
                    case var _ when nodeName == StringTable.KC():
                        break;
                    case var _ when nodeName == StringTable.Kc():
                        break;
                    case var _ when nodeName == StringTable.KD():
                        break;
                    case var _ when nodeName == StringTable.Kd():
                        break;
                    case var _ when nodeName == StringTable.Fs():
                        break;
                    case var _ when nodeName == StringTable.KE():
                        break;
                    case var _ when nodeName == StringTable.Ke():
                        break;
                    case var _ when nodeName == StringTable.le():
                        break;
                    case var _ when nodeName == StringTable.lo():
                        break;
                    case var _ when nodeName == StringTable.lP():
                        break;
                    case var _ when nodeName == StringTable.lp():
                        break;
                    // The helper fills the NilReason field and bledy through ref in the same call.
                    case var _ when nodeName == StringTable.lJ():
                        Srednica = node.GetIntFromXml(ref _srednica_nilReason, ref bledy);
                        break;
                    // Unknown child names add catalogue error 312000 with the node name, and the
                    // loop carries on.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(312000), this, StringTable.Ru(), node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Base errors come first, then the presence check, then the range check; both append to
        /// the same new list.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorPustaSrednica(bledy);
            CheckErrorSrednica(bledy);
            return bledy;
        }

        /// <summary>
        /// Fails with 312001 only when Srednica has neither a value nor a NilReason.
        /// </summary>
        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null)
        {
            if (!_srednica.HasValue &&
                !_srednica_nilReason.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(312001), this, StringTable.ln(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }


        /// <summary>
        /// Checks a present value only. For example, 0 or -10 yields 312002, while null is left to
        /// CheckErrorPustaSrednica.
        /// </summary>
        protected Blad CheckErrorSrednica(IList<Blad> bledy = null)
        {
            if (_srednica != null &&
                _srednica <= 0)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(312002), this, StringTable.ln(), Srednica.ToString());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Takes the first descendant with the given tag, renames it and appends Srednica to the
        /// renamed node, then returns the base-built root.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement przewodNaftowy = (XmlElement) xmlElement.GetElementsByTagName(StringTable.lr())[0];

            przewodNaftowy = przewodNaftowy.RenameNode(StringTable.CachedString98(), StringTable.CachedString5());
            // Unlike the sewer conduit class, Srednica is appended here without first testing
            // whether a value or a NilReason exists.
            przewodNaftowy.AppendXmlElement(StringTable.lJ(), Srednica, null, null, null, null, Srednica_nilReason);

            return xmlElement;
        }
    }
}
