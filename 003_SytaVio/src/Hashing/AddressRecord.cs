/*
 * Holds a list of string lines plus the kraj, miejscowosc, ulica, numer and kodPocztowy strings as
 * private fields.
 */
using System.Collections.Generic;

namespace Hashing
{
    internal class AddressRecord
    {
        List<string> linie;
        string kraj;
        string miejscowosc;
        string ulica;
        string numer;
        string kodPocztowy;
    }
}
