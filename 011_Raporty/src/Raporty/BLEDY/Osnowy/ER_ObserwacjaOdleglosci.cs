/*
 * Exposes a Blad about an OS_ObserwacjaOdleglosci through the report text and data interfaces. The
 * object's Id acts as both the label and IdIIP, and Data is empty. All other Blad fields are read
 * from BladGeneric as they are.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.OS.Obserwacje;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.Osnowy
{
    class ER_ObserwacjaOdleglosci : BladGeneric<OS_ObserwacjaOdleglosci>, IRaportTextInterface, IRaportDataInterface
    {

        public ER_ObserwacjaOdleglosci(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is just the Id, so with Id "d7", IdRaport and IdIIP are both "d7".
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
                // typeof needs no instance data, so Typ cannot fail on a null blednyObiekt.
                return typeof(OS_ObserwacjaOdleglosci);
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
                // A null nrBledu maps to int.MaxValue, so such entries follow every numbered one
                // in an ascending comparison.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }

        /// <summary>
        /// These explicit members are visible only through IRaportDataInterface, and each forwards
        /// to the base.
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
