/*
 * Wraps an enum value of type T so a property grid can show its dictionary code, name, alias and
 * description, each looked up through Dictionaries. Explicit casts convert between T and the
 * wrapper in both directions, Id reports the code, and CompareTo orders wrappers by their text.
 */
using ExControls;
using SytaVio;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    public class DictionaryEnum<T> : Expandable, IComparable where T : struct, IConvertible
    {
        private T enumType;
        public DictionaryEnum(T enumType)
        {
            this.enumType = enumType;
        }

        public static explicit operator DictionaryEnum<T>(T enumType)
        {
            return new DictionaryEnum<T>(enumType);
        }

        public static explicit operator T(DictionaryEnum<T> dictionaryEnum)
        {
            // Casting a null wrapper throws NullReferenceException.
            return dictionaryEnum.enumType;
        }

        [Browsable(false)]
        override public string Id
        {
            get { return Kod; }
			// Assignments are discarded, so Id always follows Kod.
			set {}
        }

        public int CompareTo(object o)
        {
            // Culture-sensitive comparison of both ToString results; a null argument throws.
            return String.Compare(this.ToString(), o.ToString());
        }

        [Category("Atrybuty słownikowe")]
        [DisplayName("Wartość")]
        [Description("Wartość słownikowa")]
        public T Wartosc
        {
            get { return enumType; }
        }

        [Category("Atrybuty słownikowe")]
        [DisplayName("Kod")]
        [Description("Kod słownikowy")]
        public string Kod
        {
            // T is only constrained to struct, so its name is parsed back into a boxed Enum that
            // the Dictionaries lookups accept; the other three properties use the same conversion.
            get { return Dictionaries.GetValue((Enum)Enum.Parse(typeof(T), enumType.ToString())); }
        }

        [Category("Atrybuty słownikowe")]
        [DisplayName("Nazwa")]
        [Description("Nazwa słownikowa")]
        public string Nazwa
        {
            get { return Dictionaries.GetName((Enum)Enum.Parse(typeof(T), enumType.ToString())); }
        }

        [Category("Atrybuty słownikowe")]
        [DisplayName("Alias")]
        [Description("Alias słownikowy")]
        public string Alias
        {
            get { return Dictionaries.GetAlias((Enum)Enum.Parse(typeof(T), enumType.ToString())); }
        }

        [Category("Atrybuty słownikowe")]
        [DisplayName("Opis")]
        [Description("Opis słownikowy")]
        public string Opis
        {
            get { return Dictionaries.GetDescription((Enum)Enum.Parse(typeof(T), enumType.ToString())); }
        }
    }

}
