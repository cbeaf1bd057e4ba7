/*
 * Wraps a reported error about an address object so text, data and map reports can show it. The
 * label, identifier, type, version start and geometry are read from the faulty object. The error's
 * own fields are passed through from the base class.
 */
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_Adres : BladGeneric<EGB_Adres>, IRaportTextInterface, IRaportDataInterface, IRaportMapInterface {
        public ER_Adres(Blad a) : base(a) { }

        /// <summary>
        /// When both locality and street are null, the label is only the local id and version.
        /// Otherwise it is the locality text, then a "Nazwa własna" line if the own name has
        /// non-blank text, then IdIIP in parentheses on a new line.
        /// </summary>
        public string IdRaport => 
			    blednyObiekt.Miejscowosc == null && blednyObiekt.Ulica == null
            ? blednyObiekt.IdIIP.LokalnyId + " " + blednyObiekt.IdIIP.WersjaId.ToString()
            : (blednyObiekt.Miejscowosc ?? " " + blednyObiekt.Ulica) + (String.IsNullOrWhiteSpace(blednyObiekt.NazwaWlasna) ? "" : "\nNazwa własna: " + blednyObiekt.NazwaWlasna)
              + "\n(" + IdIIP + ")";

        /// <summary>
        /// The local id, one space, then the text of the version id.
        /// </summary>
        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// Errors with no number get Int32.MaxValue, so an ascending order puts them after every
        /// numbered error.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        public GeometryCollection Geom => blednyObiekt.Geom;


        public FeatureCollection GetDzialki(Manager manager) {
            return null;
        }

        /// <summary>
        /// Each explicit interface member returns the base error's value of the same name,
        /// unchanged.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
        WagaBledu? IRaportDataInterface.WagaBledu => base.WagaBledu;
        KategoriaBledu? IRaportDataInterface.KategoriaBledu => base.KategoriaBledu;
        string IRaportDataInterface.Opis => base.Opis;
        string IRaportDataInterface.KlasaObiektu => base.KlasaObiektu;
        string IRaportDataInterface.Uwagi => base.Uwagi;
        string IRaportDataInterface.BledneWartosci => base.BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => base.BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => base.NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => base.GenericBlednyObiekt;
    }
}
