/*
 * Reads, validates and writes back one magnetic observation made of many parallel value lists
 * (Angle lists, nullable doubles and nullable times) plus one BT_Zbior magnetogram. The XmlElement
 * constructor fills the lists one child element at a time and appends parse problems to the
 * inherited bledy list. CheckConstraints first runs the base checks, then the nested Angle and
 * magnetogram checks, then the local rules, and returns every error it found. ToXml takes the
 * element built by the base class, renames its observation child and appends the lists in a fixed
 * order, leaving out null entries.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.OS.Obserwacje
{
    /// <summary>
    /// Each list can hold any number of values, and the lists are never checked against each other
    /// for equal length, so one index does not have to match the same entry in a sibling list.
    /// </summary>
    public class OS_ObserwacjaMagnetyczna : OS_Obserwacja
    {
        /// <summary>
        /// Every list starts empty. The XML constructor can then call Add straight away, because C#
        /// runs field initializers before the base constructor and before the constructor body.
        /// </summary>
        private List<Angle> deklinacja = new List<Angle>();
        public List<Angle> Deklinacja
        {
            get { return deklinacja; }
            set { deklinacja = value; }
        }

        private List<Angle> mDekl = new List<Angle>();
        public List<Angle> MDekl
        {
            get { return mDekl; }
            set { mDekl = value; }
        }

        private List<Angle> inklinacja = new List<Angle>();
        public List<Angle> Inklinacja
        {
            get { return inklinacja; }
            set { inklinacja = value; }
        }

        private List<Angle> mInkl = new List<Angle>();
        public List<Angle> MInkl
        {
            get { return mInkl; }
            set { mInkl = value; }
        }

        private List<double?> mH = new List<double?>();
        public List<double?> MH
        {
            get { return mH; }
            set { mH = value; }
        }

        private List<double?> mVF = new List<double?>();
        public List<double?> MVF
        {
            get { return mVF; }
            set { mVF = value; }
        }

        private List<double?> mX = new List<double?>();
        public List<double?> MX
        {
            get { return mX; }
            set { mX = value; }
        }

        private List<double?> mY = new List<double?>();
        public List<double?> MY
        {
            get { return mY; }
            set { mY = value; }
        }

        private List<double?> mZ = new List<double?>();
        public List<double?> MZ
        {
            get { return mZ; }
            set { mZ = value; }
        }

        private List<double?> natH = new List<double?>();
        public List<double?> NatH
        {
            get { return natH; }
            set { natH = value; }
        }

        private List<double?> natVF = new List<double?>();
        public List<double?> NatVF
        {
            get { return natVF; }
            set { natVF = value; }
        }

        private List<double?> natX = new List<double?>();
        public List<double?> NatX
        {
            get { return natX; }
            set { natX = value; }
        }

        private List<double?> natY = new List<double?>();
        public List<double?> NatY
        {
            get { return natY; }
            set { natY = value; }
        }

        private List<double?> natZ = new List<double?>();
        public List<double?> NatZ
        {
            get { return natZ; }
            set { natZ = value; }
        }

        private List<DateTime?> momentObserwacji = new List<DateTime?>();
        public List<DateTime?> MomentObserwacji
        {
            get { return momentObserwacji; }
            set { momentObserwacji = value; }
        }
        
        /// <summary>
        /// A single value rather than a list. When the XML contains several IG children, each one
        /// replaces the previous, so the last one wins.
        /// </summary>
        private BT_Zbior magnetogram;
        public BT_Zbior Magnetogram
        {
            get { return magnetogram; }
            set { magnetogram = value; }
        }

        /// <summary>
        /// Keeps the caller's list instances by reference, without copying them. Later changes the
        /// caller makes to those lists are therefore seen by this object. A null list is accepted
        /// here: the checks and ToXml test for null before using a list.
        /// </summary>
        public OS_ObserwacjaMagnetyczna(string gmlid, OS_OgolnyPunktOsnowy wskazujeKierunek,
            List<Angle> deklinacja, List<Angle> mDekl, List<Angle> inklinacja,
            List<Angle> mInkl, List<double?> mH, List<double?> mVF, List<double?> mX, List<double?> mY,
            List<double?> mZ, List<double?> natH, List<double?> natVF, List<double?> natX, List<double?> natY,
            List<double?> natZ, List<DateTime?> momentObserwacji, BT_Zbior magnetogram)
            : base(gmlid, wskazujeKierunek)
        {
            this.deklinacja = deklinacja;
            this.mDekl = mDekl;
            this.inklinacja = inklinacja;
            this.mInkl = mInkl;
            this.mH = mH;
            this.mVF = mVF;
            this.mX = mX;
            this.mY = mY;
            this.mZ = mZ;
            this.natH = natH;
            this.natVF = natVF;
            this.natX = natX;
            this.natY = natY;
            this.natZ = natZ;
            this.momentObserwacji = momentObserwacji;
            this.magnetogram = magnetogram;
        }

        /// <summary>
        /// Goes through the element children in document order. Each child is matched by its name
        /// to one list and appended, so repeated children add more entries, and the order of
        /// children in the input does not matter.
        /// </summary>
        public OS_ObserwacjaMagnetyczna(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason variable is passed by ref to every parse call in the loop. Whatever
            // one child writes into it is still there when the next child is parsed, and it is not
            // read again in this constructor.
            NilReason? nilReason = null;
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = childNode.Name;
                // Children with this name are accepted without being stored and without raising an
                // error.
                if (name == StringTable.HD())
                {
                    continue;
                }
                else if (name == StringTable.IE())
                {
                    // Angle values are built from the whole child element, whereas the numeric
                    // lists below go through GetDoubleFromXml and may receive null entries.
                    deklinacja.Add(new Angle(childNode, ref nilReason, ref bledy));
                }
                else if (name == StringTable.Ie())
                {
                    mDekl.Add(new Angle(childNode, ref nilReason, ref bledy));
                }
                else if (name == StringTable.IF())
                {
                    inklinacja.Add(new Angle(childNode, ref nilReason, ref bledy));
                }
                else if (name == StringTable.If())
                {
                    mInkl.Add(new Angle(childNode, ref nilReason, ref bledy));
                }
                else if (name == StringTable.IG())
                {
                    // Assigned rather than added, so an earlier magnetogram child is dropped
                    // without any error being reported.
                    magnetogram = new BT_Zbior(childNode, ref bledy);
                }
                else if (name == StringTable.Ig())
                {
                    mH.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.IH())
                {
                    mVF.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Ih())
                {
                    mX.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.II())
                {
                    mY.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Ii())
                {
                    mZ.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.IJ())
                {
                    natH.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Ij())
                {
                    natVF.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.IK())
                {
                    natX.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Ik())
                {
                    natY.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.IL())
                {
                    natZ.Add(childNode.GetDoubleFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Hf())
                {
                    // Observation times are parsed as nullable DateTime values. A value that
                    // GetDoubleFromXml or GetDateTimeFromXml returns as null is still stored as an
                    // entry.
                    momentObserwacji.Add(childNode.GetDateTimeFromXml(ref nilReason, ref bledy));
                }
                else
                {
                    // Any child name not listed above is reported as catalogue error 516000 with
                    // the offending name, and parsing continues with the next child.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(516000), this, StringTable.Il(), childNode.Name));
                }
            }
        }

        /// <summary>
        /// Collects errors into a fresh list instead of the bledy list filled during parsing.
        /// Calling it twice therefore returns the same errors twice without piling them up.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // The two-argument call binds to the list-returning overload, which passes xml on to
            // the nested magnetogram and Angle checks.
            CheckM(bledy, xml);
            CheckWektorInd(bledy, xml);

            // With one argument both CheckM overloads fit. C# prefers the candidate that needs no
            // default parameter, so this call binds to the Blad-returning overload that reports a
            // missing magnetogram.
            CheckM(bledy);
            CheckMagSfera(bledy);
            CheckDeklinacjaUom(bledy);
            CheckInklinacjaUom(bledy);
            CheckMInklUom(bledy);
            CheckMDeklUom(bledy);

            return bledy;
        }

        /// <summary>
        /// Returns only the magnetogram's own errors and also appends them to bledy when that list
        /// is given. A null magnetogram adds nothing here, because the other CheckM overload
        /// reports it.
        /// </summary>
        private List<Blad> CheckM(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyLokalne = new List<Blad>();
            if (magnetogram != null)
            {
                bledyLokalne.AddRange(magnetogram.CheckConstraints(xml));
            }
            bledy?.AddRange(bledyLokalne);
            return bledyLokalne;
        }

        /// <summary>
        /// Runs each Angle's own CheckConstraints over inklinacja, mInkl, deklinacja and mDekl in
        /// that order, so the errors come back grouped by list.
        /// </summary>
        private List<Blad> CheckWektorInd(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyLokalne = new List<Blad>();
            if (inklinacja != null && inklinacja.Count() != 0)
            {
                foreach (Angle angle in inklinacja)
                {
                    bledyLokalne.AddRange(angle.CheckConstraints(xml));
                }
            }
            if (mInkl != null && mInkl.Count() != 0)
            {
                foreach (Angle angle in mInkl)
                {
                    bledyLokalne.AddRange(angle.CheckConstraints(xml));
                }
            }
            if (deklinacja != null && deklinacja.Count() != 0)
            {
                foreach (Angle angle in deklinacja)
                {
                    bledyLokalne.AddRange(angle.CheckConstraints(xml));
                }
            }
            if (mDekl != null && mDekl.Count() != 0)
            {
                foreach (Angle angle in mDekl)
                {
                    bledyLokalne.AddRange(angle.CheckConstraints(xml));
                }
            }
            bledy?.AddRange(bledyLokalne);
            return bledyLokalne;
        }

        /// <summary>
        /// Reports error 516001 when no magnetogram has been set, whether because the XML had no IG
        /// child or because the constructor received null.
        /// </summary>
        private Blad CheckM(List<Blad> bledy)
        {
            Blad blad = null;
            if (magnetogram == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(516001), this, StringTable.IM(), StringTable.CachedString50());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// wskazujeStanowisko is inherited. When it is present and its KlasaOsn is
        /// OS_KlasaOsnowy.Trzecia, error 516002 is raised, and a missing value is not an error.
        /// </summary>
        private Blad CheckMagSfera(List<Blad> bledy)
        {
            Blad blad = null;
            if (wskazujeStanowisko != null)
            {
                if (wskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(516002), this, StringTable.CachedString50(), StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad CheckInklinacjaUom(List<Blad> bledy)
        {
            Blad blad = null;
            // Where is lazy, so the filter runs only when Count is called inside the if. Every
            // angle whose Uom is not UOM.g ends up in x. For example, with three angles of which
            // one has a different unit, Count is 1 and a single error lists that one angle.
            var x = inklinacja?.Where(k => k.Uom != UOM.g);
            if (inklinacja != null && x.Count() != 0)
            {
                // Raises one error for the whole list, not one error per angle. The offending
                // angles are joined with the StringTable.dV() separator to form the message
                // detail.
                blad = new Blad(KatalogBledow.BladKatalogowy(516003), this, StringTable.Im(), String.Join(StringTable.dV(), x));
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckMInklUom(List<Blad> bledy)
        {
            Blad blad = null;
            // Follows the same pattern as CheckInklinacjaUom but reads mInkl and uses error
            // 516004.
            var x = mInkl?.Where(k => k.Uom != UOM.g);
            if (mInkl != null && x.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(516004), this, StringTable.IN(), String.Join(StringTable.dV(), x));
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckDeklinacjaUom(List<Blad> bledy)
        {
            Blad blad = null;
            // Follows the same pattern for deklinacja with error 516005. A null list yields a null
            // x, and the && in the next line skips Count, so nothing is thrown.
            var x = deklinacja?.Where(k => k.Uom != UOM.g);
            if (deklinacja != null && x.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(516005), this, StringTable.In(), String.Join(StringTable.dV(), x));
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckMDeklUom(List<Blad> bledy)
        {
            Blad blad = null;
            // Follows the same pattern for mDekl with error 516006.
            var x = mDekl?.Where(k => k.Uom != UOM.g);
            if (mDekl != null && x.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(516006), this, StringTable.IO(), String.Join(StringTable.dV(), x));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Builds on the element the base class produces and returns that outer element, while all
        /// the magnetic values go inside the renamed observation child.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first descendant with the HE tag. If the base output has no such element,
            // indexing [0] yields null and the RenameNode call on the next line fails.
            XmlElement obserwacjaXml = (XmlElement)(xmlElement.GetElementsByTagName(StringTable.HE())[0]);
            // RenameNode hands back the node that should be used from now on, so the reference is
            // reassigned. Every append that follows targets the renamed node.
            obserwacjaXml = obserwacjaXml.RenameNode(StringTable.CachedString151(), StringTable.CachedString9());

            // Null entries are skipped. For example, deklinacja = [a, null, b] writes two IE
            // elements, so reading the XML back gives a two-entry list and the indexes no longer
            // line up with sibling lists.
            if (deklinacja != null && deklinacja.Count() != 0)
            {
                if (deklinacja.Any(k => k != null))
                {
                    foreach (var item in deklinacja.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IE(), item);
                    }
                }
            }
            if (mDekl != null && mDekl.Count() != 0)
            {
                if (mDekl.Any(k => k != null))
                {
                    foreach (var item in mDekl.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ie(), item);
                    }
                }
            }
            if (inklinacja != null && inklinacja.Count() != 0)
            {
                if (inklinacja.Any(k => k != null))
                {
                    foreach (var item in inklinacja.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IF(), item);
                    }
                }
            }
            if (mInkl != null && mInkl.Count() != 0)
            {
                if (mInkl.Any(k => k != null))
                {
                    foreach (var item in mInkl.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.If(), item);
                    }
                }
            }
            // When the list is null, empty or holds only nulls, the else branch still calls
            // AppendXmlElement with null, unlike every other list, which is simply left out.
            if (momentObserwacji != null && momentObserwacji.Count() != 0 && momentObserwacji.Any(k => k != null))
            {
                foreach (var item in momentObserwacji.Where(k => k != null))
                {
                    obserwacjaXml.AppendXmlElement(StringTable.Hf(), item);
                }
            }
            else
            {
                obserwacjaXml.AppendXmlElement(StringTable.Hf(), null);
            }
            // Called even when magnetogram is null, so whatever AppendXmlElement does with a null
            // value decides the output.
            obserwacjaXml.AppendXmlElement(StringTable.IG(), magnetogram);
            // From here each nat list is written just before its matching m list (H, VF, X, Y, Z).
            // This order differs from the field order, and the parser reads back any order because
            // it matches children by name.
            if (natH != null && natH.Count() != 0)
            {
                if (natH.Any(k => k != null))
                {
                    foreach (var item in natH.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IJ(), item);
                    }
                }
            }
            if (mH != null && mH.Count() != 0)
            {
                if (mH.Any(k => k != null))
                {
                    foreach (var item in mH.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ig(), item);
                    }
                }
            }
            if (natVF != null && natVF.Count() != 0)
            {
                if (natVF.Any(k => k != null))
                {
                    foreach (var item in natVF.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ij(), item);
                    }
                }
            }
            if (mVF != null && mVF.Count() != 0)
            {
                if (mVF.Any(k => k != null))
                {
                    foreach (var item in mVF.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IH(), item);
                    }
                }
            }
            if (natX != null && natX.Count() != 0)
            {
                if (natX.Any(k => k != null))
                {
                    foreach (var item in natX.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IK(), item);
                    }
                }
            }
            if (mX != null && mX.Count() != 0)
            {
                if (mX.Any(k => k != null))
                {
                    foreach (var item in mX.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ih(), item);
                    }
                }
            }
            if (natY != null && natY.Count() != 0)
            {
                if (natY.Any(k => k != null))
                {
                    foreach (var item in natY.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ik(), item);
                    }
                }
            }
            if (mY != null && mY.Count() != 0)
            {
                if (mY.Any(k => k != null))
                {
                    foreach (var item in mY.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.II(), item);
                    }
                }
            }
            if (natZ != null && natZ.Count() != 0)
            {
                if (natZ.Any(k => k != null))
                {
                    foreach (var item in natZ.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.IL(), item);
                    }
                }
            }
            // The last group, mZ, uses the same null-skipping rule, so an all-null list writes no
            // Ii element at all.
            if (mZ != null && mZ.Count() != 0)
            {
                if (mZ.Any(k => k != null))
                {
                    foreach (var item in mZ.Where(k => k != null))
                    {
                        obserwacjaXml.AppendXmlElement(StringTable.Ii(), item);
                    }
                }
            }
            return xmlElement;
        }
    }
}
