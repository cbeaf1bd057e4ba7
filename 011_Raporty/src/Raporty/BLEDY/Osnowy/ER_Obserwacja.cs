/*
 * Exposes a Blad about an OS_Obserwacja to the report text and data interfaces. The object's Id is
 * the only identifier and is used both as the report label and as IdIIP. Data is left empty, and
 * the other Blad fields are read straight from BladGeneric.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.OS.Obserwacje;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.Osnowy
{
    class ER_Obserwacja : BladGeneric<OS_Obserwacja>, IRaportTextInterface, IRaportDataInterface
    {

        public ER_Obserwacja(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // IdRaport and IdIIP return the same Id, so the label adds no descriptive text for
                // this object.
                return blednyObiekt.Id;
            }
        }
        public string IdIIP
        {
            get
            {
                return blednyObiekt.Id;
            }
        }
        public Type Typ
        {
            get
            {
                // The type is a compile-time constant, so Typ needs no stored object.
                return typeof(OS_Obserwacja);
            }
        }
        public string Data
        {
            get
            {
                return String.Empty;
            }
        }
        public int Comp
        {
            get
            {
                // Null maps to int.MaxValue: null gives 2147483647 while 4 gives 4, so entries
                // without a number rank last in ascending order.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }

        /// <summary>
        /// These are reachable only through IRaportDataInterface, and each forwards to the base
        /// member.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu { get { return base.SzczegolyBledu; } }
        List<string> IRaportDataInterface.BlednaWartosc { get { return base.BlednaWartosc; } }
        List<string> IRaportDataInterface.BlednyAtrybut { get { return base.BlednyAtrybut; } }
        WagaBledu? IRaportDataInterface.WagaBledu { get { return base.WagaBledu; } }
        KategoriaBledu? IRaportDataInterface.KategoriaBledu { get { return base.KategoriaBledu; } }
        string IRaportDataInterface.Opis { get { return base.Opis; } }
        string IRaportDataInterface.KlasaObiektu { get { return base.KlasaObiektu; } }
        string IRaportDataInterface.Uwagi { get { return base.Uwagi; } }
        string IRaportDataInterface.BledneWartosci { get { return base.BledneWartosci; } }
        string IRaportDataInterface.BledneAtrybuty { get { return base.BledneAtrybuty; } }
        int? IRaportDataInterface.NrBledu { get { return base.NrBledu; } }
        object IRaportDataInterface.GenericBlednyObiekt { get { return base.GenericBlednyObiekt; } }
    }
}
