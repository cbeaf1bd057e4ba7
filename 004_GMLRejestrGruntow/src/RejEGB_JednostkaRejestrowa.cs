/*
 * Wraps an EGB_JednostkaRejestrowa for display by copying its Jrg, Jrb and Jrl parts into three
 * fields. Every getter then answers from the first non-null field, checked in the fixed order jrg,
 * jrb, jrl. FeatureMember, the rebuilt EGB_JednostkaRejestrowa and IdJednostkiRejestrowej
 * therefore always agree on which part they use, and all give null when the three fields are null.
 * The explicit cast is the null-tolerant way to create one, and ToString shows the identifier or
 * an empty string.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("JednostkaRejestrowa"), 
        Category("Prawa do nieruchomości"),
        TypeConverter(typeof(ExpandableObjectConverter))]
    public class RejEGB_JednostkaRejestrowa : RejFeatureMember
    {
        /// <summary>
        /// If more than one of these is set, every getter uses jrg before jrb and jrb before jrl,
        /// so the later ones stay hidden.
        /// </summary>
        public EGB_JednostkaRejestrowaGruntow jrg;
        public EGB_JednostkaRejestrowaBudynkow jrb;
        public EGB_JednostkaRejestrowaLokali jrl;

        /// <summary>
        /// Wskazuje element w bazie danych
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                if (jrg != null) 
                    return jrg;
                if (jrb != null) 
                    return jrb;
                if (jrl != null) 
                    return jrl;
                return null;
            }
        }

        public EGB_JednostkaRejestrowa EGB_JednostkaRejestrowa
        {
            get
            {
                // Builds a new EGB_JednostkaRejestrowa on each read, so two reads give separate
                // objects wrapping the same part.
                if (jrg != null)
                    return new EGB_JednostkaRejestrowa(jrg);
                if (jrb != null)
                    return new EGB_JednostkaRejestrowa(jrb);
                if (jrl != null)
                    return new EGB_JednostkaRejestrowa(jrl);
                return null;
            }
        }

        [Browsable(true), DisplayIndex(11), 
            Category("Atrybuty"),
            DisplayName("Id jednostki rejestrowej"),
            Description("Identyfikator jednostki rejestrowej"),
            ColumnWidth(500)]
        public string IdJednostkiRejestrowej
        {
            get
            {
                if (jrg != null)
                    return jrg.IdJednostkiRejestrowej;
                if (jrb != null)
                    return jrb.IdJednostkiRejestrowej;
                if (jrl != null)
                    return jrl.IdJednostkiRejestrowej;
                return null;
            }
        }        
        public static explicit operator RejEGB_JednostkaRejestrowa(EGB_JednostkaRejestrowa eGB_JednostkaRejestrowa)
        {
            // Null is handled here because the constructor reads the argument's members directly
            // and would throw NullReferenceException on null.
            if (eGB_JednostkaRejestrowa == null)
                return null;
            return new RejEGB_JednostkaRejestrowa(eGB_JednostkaRejestrowa);
        }

        public RejEGB_JednostkaRejestrowa(EGB_JednostkaRejestrowa eGB_JednostkaRejestrowa)
        {
            this.jrg = eGB_JednostkaRejestrowa.Jrg;
            this.jrb = eGB_JednostkaRejestrowa.Jrb;
            this.jrl = eGB_JednostkaRejestrowa.Jrl;
        }

        public override string ToString()
        {
            return IdJednostkiRejestrowej ?? string.Empty;
        }
    }
}
