/*
 * Pairs an optional date with a text opis as private fields.
 */
using System;

namespace Hashing
{
    internal class DatedNoteRecord
    {
        DateTime? data;
        string opis;
    }
}
