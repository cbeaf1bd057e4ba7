/*
 * Wraps one validation error (a Blad) whose faulty object is an EGB_ObrebEwidencyjny and exposes
 * it to reports through two interfaces. The constructor hands the Blad to BladGeneric. Every
 * property then reads either the typed object or the base error fields. Nothing is cached, so each
 * read reflects the object's current state. IdRaport builds a display label that embeds IdIIP, and
 * Comp turns the optional error number into an integer that can always be compared. The
 * IRaportDataInterface members are explicit implementations that forward to the base members of
 * the same name.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.ModelPodstawowy;

using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_ObrebEwidencyjny : BladGeneric<EGB_ObrebEwidencyjny>, IRaportTextInterface,IRaportDataInterface
    {
        public ER_ObrebEwidencyjny(Blad a ) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is IdObrebu, then IdIIP in parentheses, then NazwaWlasna. For IdObrebu
                // "0005", IdIIP "L V" and name "N" it reads "0005 (L V) N". A null NazwaWlasna
                // concatenates as empty, so the label then ends in a space.
                return blednyObiekt.IdObrebu + " (" + IdIIP  + ") " + blednyObiekt.NazwaWlasna;
            }
        }
        public string IdIIP
        {
            get
            {
                // The result is the local id and the version id joined by one space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get { return blednyObiekt.GetType(); }
        }
        public string Data
        {
            get { return blednyObiekt.StartWersjaObiekt.ToString();}
        }
        public int Comp
        {
            // An error with no number maps to int.MaxValue, so it compares above every numbered
            // error.
            get { return nrBledu ?? int.MaxValue; }
        }

        public SytaVio.GML.Geometry.GeometryCollection Geom
        {
            get
            {
                return blednyObiekt.Geom;
            }
        }

        /// <summary>
        /// Explicit implementations are reachable only through an IRaportDataInterface reference,
        /// and each one returns the base member unchanged.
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
