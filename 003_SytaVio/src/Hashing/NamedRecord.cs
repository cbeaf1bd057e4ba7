/*
 * Extends ObjectRecord with nazwa, symbol and opis strings plus a DateCountRecord.
 */
namespace Hashing
{
    internal class NamedRecord : ObjectRecord
    {
        string nazwa;
        string symbol;
        string opis;
        DateCountRecord zapis;
    }
}
