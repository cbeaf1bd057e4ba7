/*
 * Adapts a Blad whose blednyObiekt is a FeatureMember to IRaportDataInterface, and every Blad
 * field is passed through unchanged from BladGeneric. It has no object identifier, date or
 * geometry of its own: both identifier properties return the BledneAtrybuty text, Data is empty
 * and Geom is null. Unlike the other adapters here, it implements only IRaportDataInterface and
 * not IRaportTextInterface.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.GML;

namespace Raporty.BLEDY
{
    class ER_XSD : BladGeneric<FeatureMember>, IRaportDataInterface
    {

        public ER_XSD(Blad a) : base(a)
        {
        }
        /// <summary>
        /// Returns BledneAtrybuty in place of an identifier, so IdIIP and IdRaport always hold the
        /// same string.
        /// </summary>
        public string IdIIP
        {
            get
            {
                return base.BledneAtrybuty;
            }
        }
        public Type Typ
        {
            get
            {
                // GetType gives the runtime class of the stored object rather than FeatureMember
                // itself, and it throws when blednyObiekt is null.
                return blednyObiekt.GetType();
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
                // A null nrBledu becomes int.MaxValue: 7 gives 7 but null gives 2147483647, so
                // entries without a number come last in any ascending comparison on Comp.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }
        public string IdRaport
        {
            get
            {
                return base.BledneAtrybuty;
            }
        }
        public SytaVio.GML.Geometry.GeometryCollection Geom
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// These explicit implementations can be reached only through an IRaportDataInterface
        /// reference, and each returns the base member of the same name.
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
