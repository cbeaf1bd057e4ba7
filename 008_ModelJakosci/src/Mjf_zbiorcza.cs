/*
 * Quality-model checks on topographic and cadastral objects, plus a geometry helper. One check
 * walks every engineering structure and reports catalogue error 3505 when its structure type is
 * paired with a disallowed communication kind. A family of generic overloads finds versioned
 * objects whose version began before a cut-off date. They take objects from a feature collection,
 * an explicit sequence or GetCache<T>(), wrap each match in a Blad with the given number, and can
 * apply an extra attribute filter. Results are lazy LINQ queries, so filtering happens only when
 * the caller enumerates them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Budowle;
using SytaVio.EGiB.PodstawaPrawna;

using NetTopologySuite.Algorithm;

using ExControls;
namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Zbada czy dane zostały przygotowane zgodnie z "Zasady przygotowania danych do zasilenia bazy danej obiektu topograficznego" cz.3z1 sekcja d.
        /// </summary>
        public List<Blad> MJStrateg_RodzajBudowliInzARodzajKomun(bool addErrors = true)
        {
            // Errors collected here are returned. Each one goes through DopiszBlad together with
            // the addErrors flag.
            List<Blad> bledy = new List<Blad>();

            // Only the Values of the dictionary are scanned, so keys play no part in the check.
            foreach (BDZ_BudowlaInzynierska budowlaInzynierskaAObject in bDZ_BudowleInzynierskie.Values)
            {

                // RodzajKomun is a set of kinds, so a culvert marked Inny is caught even if it
                // also carries other valid kinds.
                if (budowlaInzynierskaAObject.RodzajBudInz == BDZ_RodzajBudInz.Przepust && budowlaInzynierskaAObject.RodzajKomun.Contains(BDZ_RodzKomun.Inny))
                {
                    // Every branch reports the same catalogue error 3505, with the attribute name
                    // and the whole RodzajKomun set as text, and then continues to the next
                    // structure.
                    DopiszBlad(bledy, budowlaInzynierskaAObject, addErrors, new Blad(KatalogBledow.BladKatalogowy(3505), budowlaInzynierskaAObject, "BDZ_RodzKomun", budowlaInzynierskaAObject.RodzajKomun.ToString()));
                    continue;
                }
                // The grouping limits this check to Mur structures, which are flagged for the
                // Kolejowy or Inny use; other structure types go on to the Most and Estakada
                // checks below.
                if (budowlaInzynierskaAObject.RodzajBudInz == BDZ_RodzajBudInz.Mur &&
                    (budowlaInzynierskaAObject.RodzajKomun.Contains(BDZ_RodzKomun.Kolejowy) ||
                     budowlaInzynierskaAObject.RodzajKomun.Contains(BDZ_RodzKomun.Inny))
                    )
                {
                    DopiszBlad(bledy, budowlaInzynierskaAObject, addErrors, new Blad(KatalogBledow.BladKatalogowy(3505), budowlaInzynierskaAObject, "BDZ_RodzKomun", budowlaInzynierskaAObject.RodzajKomun.ToString()));
                    continue;
                }

                // RodzajBudInz holds a single value, so at most one of these branches can match a
                // given structure.
                if (budowlaInzynierskaAObject.RodzajBudInz == BDZ_RodzajBudInz.Most && budowlaInzynierskaAObject.RodzajKomun.Contains(BDZ_RodzKomun.Inny))
                {
                    DopiszBlad(bledy, budowlaInzynierskaAObject, addErrors, new Blad(KatalogBledow.BladKatalogowy(3505), budowlaInzynierskaAObject, "BDZ_RodzKomun", budowlaInzynierskaAObject.RodzajKomun.ToString()));
                    continue;
                }
                // A structure of any type not tested here, or one whose kinds avoid the listed
                // values, produces no error.
                if (budowlaInzynierskaAObject.RodzajBudInz == BDZ_RodzajBudInz.Estakada && budowlaInzynierskaAObject.RodzajKomun.Contains(BDZ_RodzKomun.Inny))
                {
                    DopiszBlad(bledy, budowlaInzynierskaAObject, addErrors, new Blad(KatalogBledow.BladKatalogowy(3505), budowlaInzynierskaAObject, "BDZ_RodzKomun", budowlaInzynierskaAObject.RodzajKomun.ToString()));
                    continue;
                }
            }

            return bledy;
        }

        /// <summary>
        /// Sprawdzenie przestarzałości danych
        /// </summary>
        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(FeatureCollection featureCollection, DateTime data, int nrBledu) where T : FeatureMember, IObiektWersjonowany
        {
            // Enumerate<T>() takes only the members of type T from the collection before the date
            // test.
            return ZbadajObiektyStarszeNiz<T>(featureCollection.Enumerate<T>(), data, nrBledu);
        }

        /// <summary>
        /// Sprawdzenie przestarzałości danych z dodatkowym warunkiem sprawdzającym.
        /// </summary>
        /// <param name="featureCollection">Obiekty sprawdzane.</param>
        /// <param name="data">Data graniczna.</param>
        /// <param name="nrBledu">Numer zwracanego błędu.</param>
        /// <param name="kontrolaAtrybutowa">Dodatkowy warunek sprawdzjący. Błąd zostanie wygenerowany tylko wtedy gdy delegat zwróci true.</param>
        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(FeatureCollection featureCollection, DateTime data, int nrBledu, Func<T, bool> kontrolaAtrybutowa) where T : FeatureMember, IObiektWersjonowany
        {
            // The delegate sees only objects that already passed the date test.
            return ZbadajObiektyStarszeNiz<T>(featureCollection.Enumerate<T>(), data, nrBledu, kontrolaAtrybutowa);
        }

        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(IEnumerable<T> features, DateTime data, int nrBledu) where T : FeatureMember, IObiektWersjonowany
        {
            // The range variable here is a matching object, not an error; each object becomes one
            // Blad numbered nrBledu.
            return from blad in ZbadajObiektyStarszeNiz(features, data) select new Blad(nrBledu, blad);
        }

        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(IEnumerable<T> features, DateTime data, int nrBledu, Func<T, bool> kontrolaAtrybutowa) where T : FeatureMember, IObiektWersjonowany
        {
            // The attribute filter runs after the date filter, so the delegate never receives an
            // object with a null CyklZycia.
            return from obiekt in ZbadajObiektyStarszeNiz(features, data)
                   where kontrolaAtrybutowa(obiekt)
                   select new Blad(nrBledu, obiekt);
        }

        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(DateTime data, int nrBledu) where T : FeatureMember, IObiektWersjonowany
        {
            // Objects come from GetCache<T>() rather than from a passed collection.
            return ZbadajObiektyStarszeNiz<T>(GetCache<T>(), data, nrBledu);
        }

        public IEnumerable<Blad> ZbadajObiektyStarszeNiz<T>(DateTime data, int nrBledu, Func<T, bool> kontrolaAtrybutowa) where T : FeatureMember, IObiektWersjonowany
        {
            return ZbadajObiektyStarszeNiz<T>(GetCache<T>(), data, nrBledu, kontrolaAtrybutowa);
        }

        private IEnumerable<T> ZbadajObiektyStarszeNiz<T>(IEnumerable<T> features, DateTime data) where T : FeatureMember, IObiektWersjonowany
        {
            // Objects without CyklZycia are skipped, never reported. The comparison is strict, so
            // a version starting exactly at data is not stale.
            return from featureMember in features where featureMember.CyklZycia != null && featureMember.CyklZycia.PoczatekWersjiObiektu < data select featureMember;
        }

        private IEnumerable<T> ZbadajDateOperatu<T>(IEnumerable<T> features, DateTime data) where T : EGB_OgolnyObiekt
        {
            // An object matches only when it has at least one technical survey record and every
            // such record is old. For example, with data 2020-01-01, records dated 2019 and 2018
            // match, but adding one dated 2021 on both dates excludes the object.
            return from obiektEgib in features
                   where
                        obiektEgib.PodstawaPrawnaUtworzeniaWersjiObiektu != null &&
                        obiektEgib.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny != null &&
                        obiektEgib.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny.Count() > 0 &&
                        obiektEgib.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny.All(operat => (operat.DataSporzadzenia < data || operat.DataPrzyjeciaDoPZGIK < data))
                   select obiektEgib;
        }


        /// <summary>
        /// Sprawdza czy dane w zbiorze są starsze niż podana data
        /// </summary>
        public IEnumerable<T> ZbadajAktualnosc<T>(IEnumerable<T> features, DateTime data) where T : EGB_OgolnyObiekt
        {
            // Both queries read the same features sequence, so it is enumerated twice when the
            // result is consumed.
            return ZbadajDateOperatu<T>(features, data).Concat(ZbadajObiektyStarszeNiz<T>(features, data));
        }

        /// <summary>
        /// Spłaszcza geometrię, tworząc sumę wszystkich geometryzacji ze zbioru.
        /// </summary>
        private Geometry ExtractPolygons(Geometry iGeometry)
        {
            // In NetTopologySuite a MultiPolygon is itself a GeometryCollection, so it takes this
            // branch and its polygons are merged one by one.
            GeometryCollection coll = iGeometry as GeometryCollection;
            if (coll != null)
            {
                Geometry suma = null;
                foreach (Geometry geom in coll)
                {
                    // Points, lines and nested non-polygon collections inside the collection are
                    // ignored, not flattened further.
                    if (geom is Polygon || geom is MultiPolygon)
                    {
                        if (suma == null)
                            suma = geom;
                        else
                            suma = suma.Union(geom);
                    }
                }
                // Returns null when the collection holds no polygonal member. A single polygon is
                // returned as is, without a Union call.
                return suma;
            }
            else
                return iGeometry;
        }
    }
}
