/*
 * Pairs an optional date with an optional integer count as private fields.
 */
using System;

namespace Hashing
{
    internal class DateCountRecord
    {
        DateTime? data;
        int? liczba;
    }
}
