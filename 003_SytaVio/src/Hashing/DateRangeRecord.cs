/*
 * Holds three optional dates: dataOd, dataDo and dataAktualizacji.
 */
using System;

namespace Hashing
{
    internal class DateRangeRecord
    {
        DateTime? dataOd;
        DateTime? dataDo;
        DateTime? dataAktualizacji;
    }
}
