/*
 * Wraps a Blad about an EGB_ZarzadSpolkiWspolnotyGruntowej and exposes it through the report text
 * and data interfaces. The label joins NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa with
 * IdIIP, which is built from the object's LokalnyId and WersjaId. Data holds StartWersjaObiekt as
 * text, and all other Blad fields pass straight through from BladGeneric.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY
{
    class ER_ZarzadSpolkiWspolnotyGruntowej : BladGeneric<EGB_ZarzadSpolkiWspolnotyGruntowej>, IRaportTextInterface, IRaportDataInterface
    {

        public ER_ZarzadSpolkiWspolnotyGruntowej(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // String concatenation turns a null name into nothing, so the label then starts
                // with " (". With name "S", LokalnyId "L" and version text "V", the label reads "S
                // (L V)".
                return blednyObiekt.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa + " (" + IdIIP + ")" ;
            }
        }
        /// <summary>
        /// A null IdIIP or WersjaId throws NullReferenceException.
        /// </summary>
        public string IdIIP
        {
            get
            {
                return base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get
            {
                // Uses the runtime type, so an instance of a derived class reports its own class,
                // and a null blednyObiekt throws.
                return blednyObiekt.GetType();
            }
        }
        public string Data
        {
            get
            {
                return blednyObiekt.StartWersjaObiekt.ToString();
            }
        }
        public int Comp
        {
            get
            {
                // A null nrBledu gives int.MaxValue (2147483647), so in an ascending comparison
                // these entries rank after every numbered one.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }

        /// <summary>
        /// Each explicit member is visible only through IRaportDataInterface and returns the base
        /// value unchanged.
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
