/*
 * Pairs a string kod with an optional integer numer as private fields.
 */
namespace Hashing
{
    internal class CodedRecord
    {
        string kod;
        int? numer;
    }
}
