/*
 * Wraps a validation error whose faulty object is an EGB_PodmiotGrupowy for text and data reports.
 * BladGeneric holds the Blad passed in. The label, type, version start and comparison key are
 * computed on each read. IdRaport reads IdIIP, so any change to IdIIP's format also changes the
 * label. The IRaportDataInterface members are explicit forwards to the base members.
 */
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_PodmiotGrupowy : BladGeneric<EGB_PodmiotGrupowy>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_PodmiotGrupowy(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The name is chosen with ??: NazwaPelna if it is not null, else NazwaSkrocona,
                // else an empty string. An empty but non-null NazwaPelna is still used. With
                // NazwaPelna null, NazwaSkrocona "S" and IdIIP "L V", the label is "S (L V)"; with
                // both names null it is " (L V)".
                return (blednyObiekt.NazwaPelna ?? blednyObiekt.NazwaSkrocona ?? "") + " (" + IdIIP + ")";
            }
        }
        
        public string IdIIP
        {
            get
            {
                // The local id and the version id are separated by a space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        
        public Type Typ
        {
            get { return blednyObiekt.GetType(); }
        }
        public string Data
        {
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // A null error number maps to int.MaxValue, which orders such errors last in an
            // ascending comparison.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// The explicit implementations below forward to the base members and are visible only
        /// through IRaportDataInterface.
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
