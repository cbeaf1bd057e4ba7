/*
 * Reads, checks and writes back one conduit record of this kind, which carries a Srednica value, a
 * Tloczny flag, a TypKanal value and two dimensions, each paired with an optional NilReason. The
 * constructor lets the base class read the element first, then fills these fields from the child
 * elements and adds a Blad to bledy for any child name it does not recognise. CheckConstraints
 * adds this class's rules to the base rules, and ToXml adds this class's children to the element
 * the base builds. Throughout, a field counts as present when either its value or its NilReason is
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodKanalizacyjny : GES_Przewod, IPrzewodZeSrednica, IPrzewodWymiarowany
    {
        /// <summary>
        /// Null means no value was read or assigned; the checks below treat it as missing only when
        /// _srednica_nilReason is also null.
        /// </summary>
        private int? _srednica;

        public int? Srednica
        {
            get { return _srednica; }
            set { _srednica = value; }
        }

        /// <summary>
        /// The constructor fills this through ref. A set NilReason stops Label from showing the
        /// number and makes the presence checks treat Srednica as accounted for.
        /// </summary>
        private NilReason? _srednica_nilReason;

        public NilReason? Srednica_nilReason
        {
            get { return _srednica_nilReason; }
            set { _srednica_nilReason = value; }
        }

        private bool? _tloczny;

        public bool? Tloczny
        {
            get { return _tloczny; }
            set { _tloczny = value; }
        }

        private NilReason? _tloczny_nilReason;

        public NilReason? Tloczny_nilReason
        {
            get { return _tloczny_nilReason; }
            set { _tloczny_nilReason = value; }
        }

        private GES_TypKanal? _typKanal;

        public GES_TypKanal? TypKanal
        {
            get { return _typKanal; }
            set { _typKanal = value; }
        }

        private NilReason? _typKanal_nilReason;

        public NilReason? TypKanal_nilReason
        {
            get { return _typKanal_nilReason; }
            set { _typKanal_nilReason = value; }
        }

        /// <summary>
        /// The two dimensions follow the same value-plus-NilReason pattern and are checked together
        /// in CheckErrorKrotnoscWymiarow.
        /// </summary>
        private int? _wymiarPionowy;

        public int? WymiarPionowy
        {
            get { return _wymiarPionowy; }
            set { _wymiarPionowy = value; }
        }

        private NilReason? _wymiarPionowy_nilReason;

        public NilReason? WymiarPionowy_nilReason
        {
            get { return _wymiarPionowy_nilReason; }
            set { _wymiarPionowy_nilReason = value; }
        }

        private int? _wymiarPoziomy;

        public int? WymiarPoziomy
        {
            get { return _wymiarPoziomy; }
            set { _wymiarPoziomy = value; }
        }

        private NilReason? _wymiarPoziomy_nilReason;

        public NilReason? WymiarPoziomy_nilReason
        {
            get { return _wymiarPoziomy_nilReason; }
            set { _wymiarPoziomy_nilReason = value; }
        }


        /// <summary>
        /// Appends the Srednica digits to a fixed StringTable prefix only when a value exists and
        /// no NilReason is set. For example, Srednica = 300 gives the prefix followed by "300",
        /// while Srednica = 300 with a NilReason gives the bare prefix.
        /// </summary>
        public override string Label
        {
            get
            {
                string label = StringTable.Rq();
                if (!_srednica_nilReason.HasValue && Srednica.HasValue)
                {
                    label += Srednica.ToString();
                }

                return label;
            }
        }

        /// <summary>
        /// The base constructor runs first, so the loop only sorts out children this class handles
        /// or deliberately lets through.
        /// </summary>
        public GES_PrzewodKanalizacyjny(XmlElement xmlElement) : base(xmlElement)
        {
            // OfType keeps only element children, so text and comment nodes never reach the switch
            // or the error branch.
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string nodeName = node.Name;
                // The guards are tested in order and the first match wins. The empty cases accept
                // those names without reading anything here, so they do not fall into the default
                // error.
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
                    case var _ when nodeName == StringTable.lJ():
                        // The NilReason field goes by ref so the helper can set it on the same
                        // read. bledy also goes by ref to collect any parse problem.
                        Srednica = node.GetIntFromXml(ref _srednica_nilReason, ref bledy);
                        break;
                    case var _ when nodeName == StringTable.RR():
                        Tloczny = node.GetBoolFromXml(ref _tloczny_nilReason, ref bledy);
                        break;
                    case var _ when nodeName == StringTable.Rr():
                        // Unlike the other reads, the enum read also receives catalogue code
                        // 313001, this object and a StringTable string.
                        TypKanal = node.GetEnumByNameFromXml<GES_TypKanal>(ref _typKanal_nilReason, ref bledy, 313001, this, StringTable.RS());
                        break;
                    case var _ when nodeName == StringTable.lj():
                        WymiarPoziomy = node.GetIntFromXml(ref _wymiarPoziomy_nilReason, ref bledy);
                        break;
                    case var _ when nodeName == StringTable.lK():
                        WymiarPionowy = node.GetIntFromXml(ref _wymiarPionowy_nilReason, ref bledy);
                        break;
                    // Any child name not listed above adds a catalogue 313000 error carrying the
                    // offending node name; parsing then continues with the next child.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(313000), this, StringTable.Rs(), node.Name));
                        break;
                }
            }
        }


        /// <summary>
        /// Builds a fresh list starting with the base errors, then runs this class's checks in a
        /// fixed order. Each check appends its own Blad, so the result order follows the order of
        /// these calls.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorPustyTloczny(bledy);
            CheckErrorPustyTypKanal(bledy);
            CheckErrorSrednica(bledy);
            CheckErrorWymiarPionowy(bledy);
            CheckErrorWymiarPoziomy(bledy);
            CheckErrorKrotnoscWymiarow(bledy);
            CheckErrorKrotnoscSrednicy(bledy);
            return bledy;
        }

        /// <summary>
        /// Applies only when Srednica is wholly absent, with no value and no NilReason. In that
        /// case both dimensions must be present. For example, Srednica absent, WymiarPionowy = 400
        /// and WymiarPoziomy absent yields 313007. With both dimensions given, the method returns
        /// null.
        /// </summary>
        protected Blad CheckErrorKrotnoscWymiarow(IList<Blad> bledy = null)
        {
            if (!_srednica.HasValue && !Srednica_nilReason.HasValue)
            {
                if ((!_wymiarPionowy.HasValue && !WymiarPionowy_nilReason.HasValue) ||
                    (!_wymiarPoziomy.HasValue && !WymiarPoziomy_nilReason.HasValue))
                {
                    // Both dimension values are formatted into the message; a null int? boxes to
                    // null and formats as an empty string.
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(313007), this, new List<string>() {StringTable.ll(), StringTable.lM()},
                        new List<string>() {string.Format(StringTable.RT(), _wymiarPionowy), string.Format(StringTable.lN(), _wymiarPoziomy)});
                    if (bledy != null)
                        bledy?.Add(blad);
                    return blad;
                }
            }
            return null;
        }

        /// <summary>
        /// Fires only when Srednica and both dimensions all lack both value and NilReason. In that
        /// case CheckErrorKrotnoscWymiarow also fires, so one empty record yields both 313007 and
        /// 313008.
        /// </summary>
        protected Blad CheckErrorKrotnoscSrednicy(IList<Blad> bledy = null)
        {
            if (!_wymiarPionowy.HasValue && !_wymiarPoziomy.HasValue && !_srednica.HasValue &&
                !WymiarPionowy_nilReason.HasValue &&
                !WymiarPoziomy_nilReason.HasValue && !Srednica_nilReason.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313008), this, StringTable.ln(), StringTable.CachedString51());
                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Each CheckError method returns its Blad or null and appends to bledy only when a list is
        /// given, so it can also be called alone to test one rule.
        /// </summary>
        protected Blad CheckErrorPustyTloczny(IList<Blad> bledy = null)
        {
            if (!_tloczny.HasValue &&
                !_tloczny_nilReason.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313002), this, StringTable.Rt(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// TypKanal is required in the same way: it must have a value or a NilReason.
        /// </summary>
        protected Blad CheckErrorPustyTypKanal(IList<Blad> bledy = null)
        {
            if (!_typKanal.HasValue &&
                !_typKanal_nilReason.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313003), this, StringTable.RS(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Only a present value is range-checked. For example, 0 or -5 gives 313004, while null
        /// passes here whatever its NilReason.
        /// </summary>
        protected Blad CheckErrorSrednica(IList<Blad> bledy = null)
        {
            if (_srednica != null &&
                _srednica <= 0)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313004), this, StringTable.ln(), Srednica.ToString());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// The same non-positive rule as Srednica, here with code 313005 for WymiarPionowy.
        /// </summary>
        protected Blad CheckErrorWymiarPionowy(IList<Blad> bledy = null)
        {
            if (_wymiarPionowy != null && _wymiarPionowy <= 0)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313005), this, StringTable.ll(), _wymiarPionowy.ToString());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// The same rule with code 313006 for WymiarPoziomy.
        /// </summary>
        protected Blad CheckErrorWymiarPoziomy(IList<Blad> bledy = null)
        {
            if (_wymiarPoziomy != null && _wymiarPoziomy <= 0)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(313006), this, StringTable.lM(), _wymiarPoziomy.ToString());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Lets the base build the element tree first, then adds this class's children to one of
        /// its descendants.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            // Takes the first descendant with this tag name; later appends go to it, not to the
            // root.
            XmlElement przewodKanalizacyjny = (XmlElement) xmlElement.GetElementsByTagName(StringTable.lr())[0];
            // RenameNode returns the node to work on, so the variable is reassigned and the
            // appends below target the renamed node.
            przewodKanalizacyjny = przewodKanalizacyjny.RenameNode(StringTable.CachedString97(), StringTable.CachedString5());

            // The optional children are written only when a value or a NilReason exists. TypKanal
            // and Tloczny are passed unconditionally. Child order in the output follows the order
            // of these calls.
            if (Srednica != null || Srednica_nilReason != null)
            {
                przewodKanalizacyjny.AppendXmlElement(StringTable.lJ(), Srednica, null, null, null, null,
                    Srednica_nilReason);
            }

            // TypKanal is written through Dictionaries.GetName rather than as the raw enum value.
            przewodKanalizacyjny.AppendXmlElement(StringTable.Rr(), Dictionaries.GetName(TypKanal), null, null, null, null,
                TypKanal_nilReason);

            if (WymiarPionowy != null || WymiarPionowy_nilReason != null)
            {
                przewodKanalizacyjny.AppendXmlElement(StringTable.lK(), WymiarPionowy, null, null, null, null,
                    WymiarPionowy_nilReason);
            }

            if (WymiarPoziomy != null || WymiarPoziomy_nilReason != null)
            {
                przewodKanalizacyjny.AppendXmlElement(StringTable.lj(), WymiarPoziomy, null, null, null, null,
                    WymiarPoziomy_nilReason);
            }

            przewodKanalizacyjny.AppendXmlElement(StringTable.RR(), Tloczny, null, null, null, null,
                Tloczny_nilReason);

            // Returns the root built by the base, not the renamed descendant.
            return xmlElement;
        }
    }
}
