/*
 * Holds the fields GES_PrzewodElektroenergetyczny adds to GES_Przewod: Wiazka, a conductor count,
 * Oswietleniowy and a GES_TypElektr value, with the last three each paired with a NilReason. The
 * constructor lets the base parse the element first, then reads these children and logs any
 * unexpected child in bledy as catalogue error 310000. CheckConstraints takes the base errors and
 * then runs five rule checks; each check returns its Blad or null, and adds it to a list when one
 * is passed. ToXml extends the base output by renaming one element and appending these fields to
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodElektroenergetyczny : GES_Przewod, IPrzewodKablowy
    {
        bool? _wiazka;

        public bool? Wiazka
        {
            get
            {
                return _wiazka;
            }
            set
            {
                _wiazka = value;
            }
        }

        int? _liczbaPrzewodow;

        public int? LiczbaPrzewodow
        {
            get
            {
                return _liczbaPrzewodow;
            }
            set
            {
                _liczbaPrzewodow = value;
            }
        }

        /// <summary>
        /// Set when the source gives a nil reason instead of a count. Label, CheckErrorWiazka,
        /// CheckErrorPustyTypElektr-style checks and ToXml decide whether a count is present by
        /// reading this together with _liczbaPrzewodow.
        /// </summary>
        NilReason? _liczbaPrzewodow_nilReason;

        public NilReason? LiczbaPrzewodow_nilReason
        {
            get
            {
                return _liczbaPrzewodow_nilReason;
            }
            set
            {
                _liczbaPrzewodow_nilReason = value;
            }
        }

        bool? _oswietleniowy;

        public bool? Oswietleniowy
        {
            get
            {
                return _oswietleniowy;
            }
            set
            {
                _oswietleniowy = value;
            }
        }

        NilReason? _oswietleniowy_nilReason;

        public NilReason? Oswietleniowy_nilReason
        {
            get
            {
                return _oswietleniowy_nilReason;
            }
            set
            {
                _oswietleniowy_nilReason = value;
            }
        }

        GES_TypElektr? _typElektr;

        public GES_TypElektr? TypElektr
        {
            get
            {
                return _typElektr;
            }
            set
            {
                _typElektr = value;
            }
        }

        NilReason? _typElektr_nilReason;

        public NilReason? TypElektr_nilReason
        {
            get
            {
                return _typElektr_nilReason;
            }
            set
            {
                _typElektr_nilReason = value;
            }
        }

        /// <summary>
        /// Starts from a fixed prefix and appends the count only when it has a value and no nil
        /// reason. A count of 3 gives the prefix followed by "3"; a missing or nil-reasoned count
        /// leaves just the prefix.
        /// </summary>
        public override string Label
        {
            get
            {
                string ret = StringTable.Rh();
                if (!_liczbaPrzewodow_nilReason.HasValue && _liczbaPrzewodow.HasValue) ret += _liczbaPrzewodow.ToString();
                return ret;
            }
        }


        /// <summary>
        /// The base constructor has already read the same element; this loop handles only the
        /// children this class owns.
        /// </summary>
        public GES_PrzewodElektroenergetyczny(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            // OfType<XmlElement> drops text, comment and other non-element nodes, so only element
            // children are matched by name.
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = item.Name;
                // Children with these names are skipped here without error. A name removed from
                // this list falls through to the last branch and is logged as error 310000.
                if (name == StringTable.Hj() || name == StringTable.iS() || name == StringTable.JW() || name == StringTable.Jw()
                    || name == StringTable.JX() || name == StringTable.jZ() || name == StringTable.jz() || name == StringTable.KA()
                    || name == StringTable.Ka() || name == StringTable.KB() || name == StringTable.Kb() || name == StringTable.KC()
                    || name == StringTable.Kc() || name == StringTable.KD() || name == StringTable.Kd() || name == StringTable.Fs()
                    || name == StringTable.KE() || name == StringTable.Ke() || name == StringTable.le() || name == StringTable.lo()
                    || name == StringTable.lP() || name == StringTable.lp())
                    continue;

                // Each known child fills its field and, where one exists, its nil-reason field,
                // with parse problems added to bledy. The enum parse also receives catalogue code
                // 310001 and this object for its error reporting.
                if (name == StringTable.RI())
                    _wiazka = item.GetBoolFromXml(out nilReason, ref bledy);
                else if (name == StringTable.Ri())
                    _liczbaPrzewodow = item.GetIntFromXml(out _liczbaPrzewodow_nilReason, ref bledy);
                else if (name == StringTable.RJ())
                    _oswietleniowy = item.GetBoolFromXml(out _oswietleniowy_nilReason, ref bledy);
                else if (name == StringTable.Rj())
                    _typElektr = item.GetEnumByNameFromXml<GES_TypElektr>(out _typElektr_nilReason, ref bledy, 310001, this, StringTable.RK());
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(310000), this, StringTable.Rk(), item.Name));
            }
        }
        /// <summary>
        /// Base errors come first, then this class's checks in a fixed order. Each check adds at
        /// most one Blad, so the list grows by zero to five entries beyond the base ones.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));

            CheckErrorPustyOswietleniowy(errors);
            CheckErrorPustyTypElektr(errors);
            CheckErrorLiczbaPrzewodow(errors);
            CheckErrorTypElektr(errors);
            CheckErrorWiazka(errors);

            return errors;
        }
        /// <summary>
        /// Fails when Wiazka is true and the count is 1 or less, or when there is neither a count
        /// nor a nil reason. For example, Wiazka true with a count of 1 fails and a count of 2
        /// passes. A missing count that has a nil reason also passes.
        /// </summary>
        protected Blad CheckErrorWiazka(IList<Blad> bledy = null)
        {
            if (Wiazka.HasValue && Wiazka == true && ((LiczbaPrzewodow.HasValue && LiczbaPrzewodow <= 1) || (!LiczbaPrzewodow.HasValue && !LiczbaPrzewodow_nilReason.HasValue)))
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(310006), this, new List<string> { StringTable.RL(), StringTable.Rl() }, new List<string> { Wiazka.ToString(), LiczbaPrzewodow.ToString() });

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }

        /// <summary>
        /// Fails only when TypElektr is najwyzszegoNapiecia and the inherited Funkcja is anything
        /// other than przesylowy. An unset TypElektr never fails this check.
        /// </summary>
        protected Blad CheckErrorTypElektr(IList<Blad> bledy = null)
        {
            if (TypElektr.HasValue && TypElektr.Value == GES_TypElektr.najwyzszegoNapiecia && Funkcja != GES_Funkcja.przesylowy)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(310005), this, StringTable.RM(), Funkcja.ToString());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }
        /// <summary>
        /// Rejects a count of zero or a negative count. An unset count passes this check.
        /// </summary>
        protected Blad CheckErrorLiczbaPrzewodow(IList<Blad> bledy = null)
        {
            if (LiczbaPrzewodow.HasValue && LiczbaPrzewodow <= 0)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(310004), this, StringTable.Rm(), LiczbaPrzewodow.ToString());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }

        /// <summary>
        /// Reports TypElektr as empty only when there is neither a value nor a nil reason, so an
        /// explicit nil reason counts as filled.
        /// </summary>
        protected Blad CheckErrorPustyTypElektr(IList<Blad> bledy = null)
        {
            if (this.TypElektr == null && !_typElektr_nilReason.HasValue)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(310003), this, StringTable.RK(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }
        /// <summary>
        /// Applies the same rule as CheckErrorPustyTypElektr to Oswietleniowy, under catalogue code
        /// 310002.
        /// </summary>
        protected Blad CheckErrorPustyOswietleniowy(IList<Blad> bledy = null)
        {
            if (this.Oswietleniowy == null && !_oswietleniowy_nilReason.HasValue)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(310002), this, StringTable.RN(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }

        /// <summary>
        /// Builds on the base XML and writes this class's fields after it.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first descendant with this tag name. RenameNode's result is kept because
            // the appends below must go into the renamed element.
            XmlElement xmlElementPrzewodyElektro = (XmlElement)xmlElement.GetElementsByTagName(StringTable.lr())[0];
            xmlElementPrzewodyElektro = xmlElementPrzewodyElektro.RenameNode(StringTable.CachedString95(), StringTable.CachedString5());
            // Appends run in this order, so the output lists TypElektr, Oswietleniowy, Wiazka and
            // then the count. Wiazka is written without a nil reason.
            xmlElementPrzewodyElektro.AppendXmlElement(StringTable.Rj(), Dictionaries.GetName(_typElektr), nilReason: _typElektr_nilReason);
            xmlElementPrzewodyElektro.AppendXmlElement(StringTable.RJ(), _oswietleniowy, nilReason: _oswietleniowy_nilReason);
            xmlElementPrzewodyElektro.AppendXmlElement(StringTable.RI(), Wiazka);
            // The count element is left out when there is neither a value nor a nil reason; the
            // three appends above are called unconditionally.
            if (_liczbaPrzewodow_nilReason.HasValue || _liczbaPrzewodow.HasValue)
                xmlElementPrzewodyElektro.AppendXmlElement(StringTable.Ri(), _liczbaPrzewodow, nilReason: _liczbaPrzewodow_nilReason);
            return xmlElement;
        }
    }
}
