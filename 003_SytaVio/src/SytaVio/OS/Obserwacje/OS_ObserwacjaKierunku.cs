using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

// Obserwacja, w wyniku której mamy wyznaczony jedynie kierunek do określonego celu
namespace SytaVio.OS.Obserwacje
{
    /// <summary>
    /// Klasa - OS_ObserwacjaKierunku
    /// </summary>
    public partial class OS_ObserwacjaKierunku : OS_Obserwacja
    {
        private OS_OgolnyPunktOsnowy celTMP;
        /// <summary>
        /// Właściwość - Określone w rzutach wskazywane punkty wskazywane - wskazuje na cel (jeśli jest to punkt on wcześniej w bazie musiał zostać dopisany)
        /// </summary>
        public OS_OgolnyPunktOsnowy CelTMP { get => celTMP; set => celTMP = value; }
        private List<Angle> kierunek = new List<Angle>();
        /// <summary>
        /// Właściwość - Kierunek wyrażony w grados (gon), przejściowo dopuszcza się jednostkę degree (stopień)
        /// </summary>
        public List<Angle> Kierunek { get => kierunek; set => kierunek = value; }
        private List<Angle> mKier = new List<Angle>();
        /// <summary>
        /// Właściwość - Błąd średni kierunku, mKier = m0 * 10^(-4)/sqrt(p), gdzie m0 jest wielkością umowną a p miarą ciężaru. Jednostka [mgon]
        /// </summary>
        public List<Angle> MKier { get => mKier; set => mKier = value; }

        /// <summary>
        /// Konstruktor klasy OS_ObserwacjaKierunku
        /// </summary>
        /// <param name="gmlid"></param>
        /// <param name="wskazujeStanowisko"></param>
        /// <param name="celTMP"></param>
        /// <param name="kierunek"></param>
        /// <param name="mKier"></param>
        public OS_ObserwacjaKierunku(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, OS_OgolnyPunktOsnowy celTMP, List<Angle> kierunek, List<Angle> mKier) : base(gmlid, wskazujeStanowisko)
        {
            // The given lists are stored by reference and may be null; the checks and ToXml treat
            // null the same as empty.
            this.celTMP = celTMP;
            this.kierunek = kierunek;
            this.mKier = mKier;
        }

        /// <summary>
        /// Konstruktor klasy OS_ObserwacjaKierunku
        /// </summary>
        /// <param name="xmlElement"></param>
        public OS_ObserwacjaKierunku(XmlElement xmlElement) : base(xmlElement)
        {
            // A single nil reason is shared by every kierunek and mKier child, and each Angle
            // constructor may update it by ref, so later children see what earlier ones set.
            NilReason? nilReason = default(NilReason?);

            foreach (var childNodeXmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNodeXmlElement.Name)
                {
                    // Listed only so it does not fall through to the default branch and get
                    // reported as an unknown element; this constructor reads nothing from it.
                    case "wskazujeStanowisko":
                        break;
                    case "celTMP":
                        celTMP = new OS_OgolnyPunktOsnowy(childNodeXmlElement);
                        break;

                    case "kierunek":
                        // Each repeated kierunek element is appended in document order, so the
                        // list order follows the file and duplicates are kept.
                        kierunek.Add(new Angle(childNodeXmlElement, ref nilReason, ref bledy));
                        break;
                    case "mKier":
                        mKier.Add(new Angle(childNodeXmlElement, ref nilReason, ref bledy));
                        break;
                    default:
                        // An unrecognised child does not stop parsing; it is recorded as error
                        // 515000 with its element name, and the loop continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(515000), this, "Wystąpił nowy element", childNodeXmlElement.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> listaBledow = new List<Blad>();
            // Base class errors come first, then target, angle and presence checks, so the
            // returned list keeps that order.
            listaBledow.AddRange(base.CheckConstraints(xml));
            this.CheckCelTMP(listaBledow, xml);
            this.CheckAngles(listaBledow, xml);
            this.CheckIdTarget(listaBledow);
            CheckAngles(listaBledow);
            CheckMuAngles(listaBledow);
            CheckIdAngles(listaBledow);
            CheckUomAngles(listaBledow);
            return listaBledow;
        }

        /// <summary>
        /// Metoda - Sprawdza wszystkie kierunki
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        private List<Blad> CheckAngles(List<Blad> collectErrors, bool xml = false)
        {
            List<Blad> temp = new List<Blad>();
            // Null or empty lists add nothing here; their absence is reported separately as 515002
            // and 515003.
            if (kierunek != null && kierunek.Count != 0)
            {
                foreach (var angleTMP in kierunek)
                {
                    temp.AddRange(angleTMP.CheckConstraints(xml));
                }
            }
            if (mKier != null && mKier.Count != 0)
            {
                foreach (var angleTMP in mKier)
                {
                    temp.AddRange(angleTMP.CheckConstraints(xml));
                }
            }
            // A null collector is allowed; the errors are still returned to the caller.
            collectErrors?.AddRange(temp); // Conditional Operator
            return temp;
        }

        /// <summary>
        /// Metoda - Czy celTMP spełnia wszystkie warunki
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <param name="xml"></param>
        /// <returns></returns> 
        private List<Blad> CheckCelTMP(List<Blad> collectErrors = null, bool xml = false)
        {
            List<Blad> temp = new List<Blad>();
            // A missing target is not reported here; CheckIdTarget reports it as 515001.
            if (celTMP != null)
            {
                temp.AddRange(celTMP.CheckConstraints(xml));
            }
            // A null collector is allowed; the errors are still returned to the caller.
            collectErrors?.AddRange(temp); // Conditional Operator
            return temp;
        }

        /// <summary>
        /// Metoda - Czy występuje celTMP
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <returns></returns>
        private Blad CheckIdTarget(List<Blad> collectErrors)
        {
            Blad checkErrorResult = null;
            if (celTMP == null)
            {
                checkErrorResult = new Blad(KatalogBledow.BladKatalogowy(515001), this, "celTMP", "null");
                collectErrors?.Add(checkErrorResult); // Conditional Operator
            }
            return checkErrorResult;
        }

        /// <summary>
        /// Metoda - Czy występuje element kierunek (nie puste)
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <returns></returns>
        private Blad CheckAngles(List<Blad> collectErrors)
        {
            Blad checkErrorResult = null;
            if (kierunek == null || kierunek.Count == 0)
            {
                checkErrorResult = new Blad(KatalogBledow.BladKatalogowy(515002), this, "kierunek", "null");
                collectErrors?.Add(checkErrorResult); // Conditional Operator
            }
            return checkErrorResult;
        }

        /// <summary>
        /// Metoda - Czy występuje element mKier
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <returns></returns>
        private Blad CheckMuAngles(List<Blad> collectErrors)
        {
            Blad checkErrorResult = null;
            if (mKier == null || mKier.Count == 0)
            {
                checkErrorResult = new Blad(KatalogBledow.BladKatalogowy(515003), this, "mKier", "null");
                collectErrors?.Add(checkErrorResult); // Conditional Operator
            }
            return checkErrorResult;
        }

        /// <summary>
        /// Metoda - Czy element uom "kierunek" przyjmuje wartość "gon".
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <returns></returns>
        private Blad CheckIdAngles(List<Blad> collectErrors)
        {
            Blad checkErrorResult = null;
            // When kierunek is null, angles is null too, so the null test must come before
            // angles.Count() in the condition below.
            IEnumerable<Angle> angles = kierunek?.Where(e => e.Uom != UOM.g);
            if (kierunek != null && angles.Count() != 0)
            {
                // Every angle not in grads is listed in one error, one per line.
                checkErrorResult = new Blad(KatalogBledow.BladKatalogowy(515004), this, "kierunek", string.Join(Environment.NewLine, angles)); // NewLine
                collectErrors?.Add(checkErrorResult);
            }
            return checkErrorResult;
        }

        /// <summary>
        /// Metoda - Czy element uom "mkier" przyjmuje wartość "gon".
        /// </summary>
        /// <param name="collectErrors"></param>
        /// <returns></returns>
        private Blad CheckUomAngles(List<Blad> collectErrors)
        {
            Blad checkErrorResult = null;
            // When mKier is null, angles is null too, so the null test must come before
            // angles.Count() in the condition below.
            IEnumerable<Angle> angles = mKier?.Where(e => e.Uom != UOM.g);
            if (mKier != null && angles.Count() != 0)
            {
                // Every error value not in grads is listed in one error, one per line.
                checkErrorResult = new Blad(KatalogBledow.BladKatalogowy(515005), this, "mKier", string.Join(Environment.NewLine, angles)); // NewLine
                collectErrors?.Add(checkErrorResult);
            }
            return checkErrorResult;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement Obserwacja = base.ToXml(xmlDocument, migrateMode);
            // The base class writes a generic "obserwacja" element; the first one found is renamed
            // to this type's name in the GML namespace.
            XmlElement obserwacjaKierunku = (XmlElement)Obserwacja.GetElementsByTagName("obserwacja")[0];
            // RenameNode returns a new node, so the variable is reassigned before children are
            // appended to it.
            obserwacjaKierunku = obserwacjaKierunku.RenameNode(gmlObserwacjaKierunku_LocalName, GmlConstants.gml_namespaceURI);

            // celTMP is always written, as an empty element when the target is null, so the
            // element is never absent from the output.
            if (celTMP != null)
            {
                obserwacjaKierunku.AppendXmlElement("celTMP", celTMP);
            }
            else obserwacjaKierunku.AppendXmlElement("celTMP");

            if (kierunek != null && kierunek.Count() != 0)
            {
                // Null entries are skipped; if every entry is null, a single empty kierunek
                // element is written instead.
                if (kierunek.Any(e => e != null))
                {
                    foreach (Angle angleTMP in kierunek.Where(e => e != null)) // Conditional Operator
                    {
                        obserwacjaKierunku.AppendXmlElement("kierunek", angleTMP);
                    }
                }
                else obserwacjaKierunku.AppendXmlElement("kierunek");
            }
            else obserwacjaKierunku.AppendXmlElement("kierunek");

            if (mKier != null && mKier.Count() != 0)
            {
                // Null entries are skipped; if every entry is null, a single empty mKier element
                // is written instead.
                if (mKier.Any(e => e != null))
                {
                    foreach (Angle angleTMP in mKier.Where(e => e != null))// Conditional Operator
                    {
                        obserwacjaKierunku.AppendXmlElement("mKier", angleTMP);
                    }
                }
                else obserwacjaKierunku.AppendXmlElement("mKier");
            }
            else obserwacjaKierunku.AppendXmlElement("mKier");
            // The outer element from the base class is returned, not the renamed child.
            return Obserwacja;
        }
    }
}
