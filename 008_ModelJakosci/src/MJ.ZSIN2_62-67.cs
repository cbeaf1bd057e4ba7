/*
 * Runs data-quality checks over the buildings, cadastral parcels and boundary points held in the
 * shared collections budynki, dzialki and punktyGraniczne. Each public check walks one collection,
 * builds a Blad with a catalogue code for every record that fails its rule, and passes the error
 * list, the record and the addErrors flag to DopiszBlad. After each record it raises
 * MJNoticeForProcedure, including records it skips, so progress reaches the collection's full
 * count. A private helper widens pole or mast geometries stored as curves by half the topology
 * tolerance.
 */
using System;
using MigracjaDanych;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.GESUT;
using SytaVio.GESUT.Interface;
using ExControls;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PodstawaPrawna;
using System.Numerics;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.ModelPodstawowy;
using System.CodeDom;
using NetTopologySuite.Geometries;

using NetTopologySuite.Noding;
using NetTopologySuite.Algorithm;

using NetTopologySuite.Operation.Valid;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {

        /// <summary>
        /// Klauzula sprawdzająca powierzchnię użytkową budynków.
        /// </summary>
        public List<Blad> MJZSIN2_62a(bool addErrors = true)
        {
            int all = budynki.Count;
            // Counting starts at 1 and is post-incremented in each notice, so three buildings
            // report 1/3, 2/3 and 3/3.
            int processed = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Only buildings with at least one incoming relation of type EGB_LokalSamodzielny
                // are checked, since only they hold unit-appurtenant rooms.
                if (budynek.IncomingRelations.Any(x => x is EGB_LokalSamodzielny))
                {
                    // The area counts as missing when the object is null, or when either its unit
                    // or its value is absent; a value without a unit still fails.
                    if (budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali == null ||
                        (!budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Uom.HasValue || !budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Value.HasValue))
                    {
                        DopiszBlad(bledy, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(1561), budynek, "PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", "brak") { Uwagi = String.Format("Brak powierzchni użytkowej pomieszczeń przynależnych do lokali w budynku") });
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, processed++, all));
            }

            return bledy;
        }

        public List<Blad> MJZSIN2_62b(bool addErrors = true)
        {
            int all = budynki.Count;
            int processed = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Unlike 62a, every building is checked here, whether or not any
                // EGB_LokalSamodzielny points to it.
                if (budynek.PowierzchniaUzytkowaBudynkuZObmiarow == null ||
                    (!budynek.PowierzchniaUzytkowaBudynkuZObmiarow.Uom.HasValue || !budynek.PowierzchniaUzytkowaBudynkuZObmiarow.Value.HasValue))
                {
                    DopiszBlad(bledy, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(1562), budynek, "PowierzchniaUzytkowaBudynkuZObmiarow", "brak") { Uwagi = String.Format("Brak powierzchni użytkowej budynku z obmiarów") });
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, processed++, all));
            }

            return bledy;
        }

        /// <summary>
        /// Klauzula sprawdzająca atrybut GSP we wszystkich działkach we władaniu
        /// </summary>
        public List<Blad> MJZSIN2_63(bool addErrors = true)
        {
            int all = dzialki.Count;
            int processed = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Parcels without Jrg2 add no error but still advance the progress count below.
                if (dzialka.Jrg2 != null)
                {
                    // Only incoming relations that are EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
                    // shares are tested, and each matching share triggers its own DopiszBlad call
                    // for the same Jrg2.
                    foreach (FeatureMember incRelation in dzialka.Jrg2.IncomingRelations)
                    {
                        if (incRelation is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzial)
                        {
                            // A share with no PodgrupaRej is skipped, so only a set subgroup other
                            // than _2 reaches the flag check.
                            if (udzial.PodgrupaRej != null && udzial.PodgrupaRej != EGB_PodgrupaRej._2)
                            {
                                if (dzialka.Jrg2.WyroznienieGospodarstwRolnychLesnych == EGB_WyroznienieGospodarstwRolnychLesnych._2)
                                {
                                    // The error is attached to the Jrg2 unit, not the parcel, and
                                    // its recorded value is the share's subgroup as returned by
                                    // Dictionaries.GetValue.
                                    DopiszBlad(bledy, dzialka.Jrg2, addErrors, new Blad(KatalogBledow.BladKatalogowy(1563), dzialka.Jrg2, "WyroznienieGospodarstwRolnychLesnych", Dictionaries.GetValue(udzial.PodgrupaRej)) { Uwagi = String.Format("Wyróżnienie gospodarstwa leśnego lub rolnego dla JRG nie będącego we władaniu lasów państwowych") });
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, processed++, all));
            }

            return bledy;
        }

        /// <summary>
        /// Klauzula sprawdzająca, czy w każdej JRG wstępującej w skład prawa istnieje atrybut GSP
        /// </summary>
        public List<Blad> MJZSIN2_64(bool addErrors = true)
        {
            int all = dzialki.Count;
            int processed = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if(dzialka.Jrg2 != null)
                {
                    // Only a missing flag fails; any value that is set passes this check.
                    if(dzialka.Jrg2.WyroznienieGospodarstwRolnychLesnych == null)
                    {
                        DopiszBlad(bledy, dzialka.Jrg2, addErrors, new Blad(KatalogBledow.BladKatalogowy(1564), dzialka.Jrg2, "WyroznienieGospodarstwRolnychLesnych", "brak") { Uwagi = String.Format("Brak atrybutu GSP") });
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, processed++, all));
            }

            return bledy;
        }

        /// <summary>
        /// Klauzula sprawdzająca rodzaj punktu granicznego
        /// </summary>
        public List<Blad> MJZSIN2_67(bool addErrors = true)
        {
            int all = punktyGraniczne.Count;
            int processed = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny punkt in punktyGraniczne.Values)
            {
                // A point passes when BPP is _1 or _2, or when ZRD is _9 and BPP has any value.
                // For example, ZRD _9 with no BPP fails, and a different ZRD with a set BPP
                // outside _1 and _2 also fails.
                if (!(punkt.BladPolozeniaWzgledemOsnowy == EGB_BladPolozeniaWzgledemOsnowy._1 ||
                    punkt.BladPolozeniaWzgledemOsnowy == EGB_BladPolozeniaWzgledemOsnowy._2 ||
                    (punkt.ZrodloDanychZRD == EGB_ZrodloDanychZRD._9 && punkt.BladPolozeniaWzgledemOsnowy != null)))
                {
                    // The note records the point's ZRD, so the error shows which source the
                    // rejected BPP was paired with.
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(1567), punkt, "BladPolozeniaWzgledemOsnowy", punkt.BladPolozeniaWzgledemOsnowy.ToString()) { Uwagi = $"Nieprawidłowa wartość BPP dla ZRD = {punkt.ZrodloDanychZRD.ToString()}" });
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, processed++, all));
            }
            return bledy;
        }

        /// <summary>
        /// UserData must hold a GES_SlupIMaszt, or the cast throws InvalidCastException.
        /// </summary>
        private Geometry GeometriaSlupaZBuforem(Geometry x)
        {
            // Only curve-shaped poles are buffered, with a radius of half the tolerance: a
            // tolerance of 0.1 gives a buffer of 0.05 around the line. Any other geometry is
            // returned unchanged.
            return ((GES_SlupIMaszt)x.UserData).Geometria is GM_Curve ? x.Buffer(mjParams.TolerancjaTopologii / 2) : x;
        }

        
    }
}
