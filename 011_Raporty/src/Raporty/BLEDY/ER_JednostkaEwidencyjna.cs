/*
 * Wraps one Blad whose faulty object is an EGB_JednostkaEwidencyjna so a report can read it. The
 * constructor hands the Blad to BladGeneric, and every property after that reads either the
 * wrapped object or a base member. IdRaport is built on IdIIP, Comp turns the optional error
 * number into a plain int, and Geom exposes the object's geometry. The explicit
 * IRaportDataInterface members pass base values straight through. No value is cached, so each read
 * reflects the wrapped object at that moment.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_JednostkaEwidencyjna : BladGeneric<EGB_JednostkaEwidencyjna>, IRaportTextInterface
    {
        /// <summary>
        /// Declares no fields, so all state stays in BladGeneric and the Blad is the only input.
        /// </summary>
        public ER_JednostkaEwidencyjna(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Joins the unit identifier, its own name and IdIIP in parentheses. For example,
                // identifier I, name N and IdIIP "L V" give "I N (L V)".
                return blednyObiekt.IdJednostkiEwid + " " + BlednyObiekt.NazwaWlasna + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // Local id and version separated by one space; IdRaport embeds this text.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // GetType returns the runtime type, which can be a subclass of
                // EGB_JednostkaEwidencyjna.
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
                // A missing error number becomes int.MaxValue, so it ranks above every numbered
                // error: numbers 3, none and 7 give 3, 2147483647 and 7.
                return (nrBledu ?? int.MaxValue);
            }
        }

        public SytaVio.GML.Geometry.GeometryCollection Geom
        {
            get
            {
                return blednyObiekt.Geom;
            }
        }

        /// <summary>
        /// Explicit members are visible only through an IRaportDataInterface reference, and each
        /// returns the matching base value unchanged.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu
        {
            get
            {
                return base.SzczegolyBledu;
            }
        }

        List<string> IRaportDataInterface.BlednaWartosc
        {
            get
            {
                return base.BlednaWartosc;
            }
        }

        List<string> IRaportDataInterface.BlednyAtrybut
        {
            get
            {
                return base.BlednyAtrybut;
            }
        }

        WagaBledu? IRaportDataInterface.WagaBledu
        {
            get
            {
                return base.WagaBledu;
            }
        }

        KategoriaBledu? IRaportDataInterface.KategoriaBledu
        {
            get
            {
                return base.KategoriaBledu;
            }
        }

        string IRaportDataInterface.Opis
        {
            get
            {
                return base.Opis;
            }
        }

        string IRaportDataInterface.KlasaObiektu
        {
            get
            {
                return base.KlasaObiektu;
            }
        }
        string IRaportDataInterface.Uwagi
        {
            get
            {
                return base.Uwagi;
            }
        }

        string IRaportDataInterface.BledneWartosci
        {
            get
            {
                return base.BledneWartosci;
            }
        }

        string IRaportDataInterface.BledneAtrybuty
        {
            get
            {
                return base.BledneAtrybuty;
            }
        }

        int? IRaportDataInterface.NrBledu
        {
            get
            {
                return base.NrBledu;
            }
        }

        object IRaportDataInterface.GenericBlednyObiekt
        {
            get
            {
                return base.GenericBlednyObiekt;
            }
        }
    }
}
