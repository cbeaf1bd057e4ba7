/*
 * Wraps a validation error whose faulty object is typed only as object, so it can hold any kind of
 * value. It implements IRaportDataInterface but no text or map interface. When the object carries
 * no usable id, its labels fall back to the error's BledneAtrybuty text. The constructor passes
 * the Blad to BladGeneric, and the explicit interface members forward to the base members.
 */
using SytaVio;
using SytaVio.EGiB;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_Other : BladGeneric<object>, IRaportDataInterface
    {
        public ER_Other(Blad a) : base(a)
        {
        }
        public string IdIIP
        {
            get
            {
                // With no typed IdIIP to read, this property reports the base BledneAtrybuty text
                // instead.
                return BledneAtrybuty;
            }
        }
        public Type Typ
        {
            get { return blednyObiekt.GetType();}
        }
        public string Data
        {
            // Convert.ToString renders any object as text and gives an empty string when the
            // object is null.
            get { return Convert.ToString(blednyObiekt); }
        }
        public int Comp
        {
            // Unnumbered errors get int.MaxValue and so compare after numbered ones.
            get { return nrBledu ?? int.MaxValue; }
        }
        public string IdRaport
        {
            get
            {
                // A FeatureMember contributes its own Id. Any other object falls back to
                // BledneAtrybuty, and in that case IdRaport equals IdIIP.
                if (blednyObiekt is FeatureMember)
                    return ((FeatureMember)blednyObiekt).Id; ;
                return BledneAtrybuty;
            }

        }
        
        /// <summary>
        /// The explicit implementations below are visible only through IRaportDataInterface and
        /// return the base values unchanged.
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
