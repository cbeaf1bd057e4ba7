/*
 * Read-only contract for one reported error record: identifiers, description, weight and category,
 * the wrong values and attributes both as lists and as single strings, and the faulty object held
 * untyped.
 */
using SytaVio;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    interface IRaportDataInterface
    {
        string IdIIP { get; }
        string IdRaport { get; }
        string SzczegolyBledu { get; }
        string Data { get; }
        Type Typ { get; }
        int Comp { get; }
        List<string> BlednaWartosc { get; }
        List<string> BlednyAtrybut { get; }
        WagaBledu? WagaBledu { get; }
        KategoriaBledu? KategoriaBledu { get; }
        string Opis { get; }
        string KlasaObiektu { get; }
        string Uwagi { get; }
        string BledneWartosci { get; }
        string BledneAtrybuty { get; }
        int? NrBledu { get; }
        object GenericBlednyObiekt { get; }
    }
}
