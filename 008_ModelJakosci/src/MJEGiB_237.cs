/*
 * Runs data-quality checks 237 to 253 on EGiB buildings and building blocks. Each method walks the
 * values of budynki or blokiBudynkow and tests one rule per item. For every failing item it builds
 * a Blad from the catalogue entry with its own code and passes it, with the result list and
 * addErrors, to DopiszBlad. After each item it raises MJNoticeForProcedure with a 1-based counter
 * and the total, whether or not anything was found. The geometric checks share the NTS geometry
 * maps (ntsBudynki, ntsDzialki, ntsAdresy, ntsBlokiBudynku), spatialIndexEGiB and mjParams, so
 * these must be filled before any check runs.
 */
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Adres;
using SytaVio.GML;
using SytaVio;
using System;
using System.Linq;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 237
        /// Nazwa – BudynekLacznaLiczbaIzb
        /// Opis – Łączna liczba izb w budynku a klasa PKOB
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_237(bool addErrors = true)
        {
            // The total is taken once before the loop and reported with every progress event, so a
            // listener can show the counter as "n of count".
            int count = budynki.Count;
            // Post-incremented in the progress call, so the first building is reported as 1 and
            // the last as count.
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // The class, the date of putting into use and the room count are read once into
                // nullable locals; the rest of the loop tests only these copies and the nilReason
                // field.
                EGB_KlasaWgPKOB? klasaWgPKOB = budynek.KlasaWgPKOB;
                DateTime? dataOddania = budynek.DataOddaniaDoUzytkowaniaBudynku;
                int? lacznaLiczbaIzb = budynek.LacznaLiczbaIzbWBudynku;
                // The text "brak" stands for a missing room count in the reported value.
                string currentValue = lacznaLiczbaIzb.HasValue ? lacznaLiczbaIzb.ToString() : "brak";
                // Only buildings with both the PKOB class and the date of putting into use set
                // are checked; a building missing either of them is skipped without an error.
                if (klasaWgPKOB.HasValue && dataOddania.HasValue)
                {
                    // Set by at most one branch below, so each building yields at most one 237
                    // error.
                    bool addError = false;
                    // For the four residential PKOB classes only the room count matters, and
                    // LacznaLiczbaIzbWBudynku_nilReason is not consulted.
                    if (klasaWgPKOB == EGB_KlasaWgPKOB.BUDYNKI_MIESZKALNE_JEDNO_I_WIELORODZINNE ||
                        klasaWgPKOB == EGB_KlasaWgPKOB.BUDYNKI_MIESZKALNE_JEDNORODZINNE ||
                        klasaWgPKOB == EGB_KlasaWgPKOB.BUDYNKI_MIESZKALNE_WIELORODZINNE ||
                        klasaWgPKOB == EGB_KlasaWgPKOB.INNE_BUDYNKI_MIESZKALNE)
                    {
                        // The cut-off is strict: a house put into use on 2013-12-31 with no room
                        // count passes, while one dated 2014-01-01 with no room count is flagged.
                        if (dataOddania.HasValue && dataOddania > DateTime.Parse("2013-12-31") && !lacznaLiczbaIzb.HasValue)
                        {
                            addError = true;
                        }
                    }
                    else if (dataOddania.HasValue && dataOddania > DateTime.Parse("2013-12-31") && budynek.LacznaLiczbaIzbWBudynku_nilReason is null)
                    {
                        // Reached for a non-residential class dated after 2013-12-31 when no nil
                        // reason is recorded; the room count itself is not looked at.
                        addError = true;
                    }
                    else if (budynek.LacznaLiczbaIzbWBudynku_nilReason is null)
                    {
                        // Reached for the same non-residential classes dated on or before
                        // 2013-12-31. Together with the branch above, a non-residential building
                        // is flagged whenever its nilReason is null, whatever its date.
                        addError = true;
                    }

                    if (addError)
                    {
                        // The reported value is the room count or "brak". In Uwagi a null class,
                        // date or count interpolates as an empty string, so the note shows all
                        // three inputs behind the decision.
                        DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(237), budynek, "LacznaLiczbaIzbWBudynku", currentValue)
                        {
                            Uwagi = $"pkob: {klasaWgPKOB}, data oddania do użytkowania: {dataOddania}, łączna liczba izb: {lacznaLiczbaIzb}"
                        });
                    }
                }
                // Raised for every building, including those skipped for lacking a class or a
                // date, so the counter always reaches count.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 238
        /// Nazwa – BudynekBezDzialki
        /// Opis – Brak działki na której znajduje się budynek
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_238(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Archival buildings are exempt; only current ones must point at a parcel.
                if (!budynek.Archiwalny)
                {
                    // A null list and an empty list are treated the same: both mean the building
                    // has no parcel.
                    if (budynek.DzialkaZabudowanaBudynkiem == null || budynek.DzialkaZabudowanaBudynkiem.Count == 0)
                    {
                        // The value is the literal "brak", as there is no parcel identifier to
                        // report.
                        DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(238), budynek, "DzialkaZabudowanaBudynkiem", "brak"));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 239
        /// Nazwa – BudynekPozaDzialka
        /// Opis – Budynek ma położenie poza działką, na której został przyporządkowany (granice działki nie przecinają się z granicami obiektu wersjonowanego)
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_239(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Buildings with no assigned parcel are skipped here; that case belongs to check
                // 238.
                if (budynek.DzialkaZabudowanaBudynkiem != null && budynek.DzialkaZabudowanaBudynkiem.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna dzialka in budynek.DzialkaZabudowanaBudynkiem)
                    {
                        // The building geometry is looked up again for every parcel in the inner
                        // loop. The cast expects building geometries to be stored as MultiPolygon.
                        MultiPolygon budynekNTS = (MultiPolygon)ntsBudynki[budynek.Id];
                        // The cast expects each parcel geometry to be stored as a single Polygon.
                        Polygon dzialkaNTS = (Polygon)ntsDzialki[dzialka.Id];
                        // Either geometry may be null, for example when it could not be built;
                        // such a pair is skipped silently rather than reported.
                        if (budynekNTS != null && dzialkaNTS != null && budynekNTS is not null && dzialkaNTS is not null)
                        {
                            // NTS Intersects is also true when the shapes only touch, so a
                            // building that shares just an edge or a corner with its assigned
                            // parcel is not reported.
                            if (!budynekNTS.Intersects((NetTopologySuite.Geometries.Geometry)dzialkaNTS))
                            {
                                // Null identifiers become empty strings so the message never
                                // contains the word null.
                                string sourceId = budynek.Id ?? "";
                                string targetId = dzialka.IdDzialki ?? "";
                                // One error per assigned parcel that the building misses entirely.
                                // The value is the building Id, and the note pairs it with the
                                // parcel's IdDzialki instead of its internal Id.
                                DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(239), budynek, "DzialkaZabudowanaBudynkiem", sourceId)
                                {
                                    Uwagi = $"budynek: {sourceId}, dzialka: {targetId}"
                                });
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 240
        /// Nazwa – BudynekClearance
        /// Opis – Budynek leży na działce, do której nie został przyporządkowany (działka pomniejszona buforem 0,6 m)
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_240(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Unlike check 239, this starts from the building's geometry and searches every
                // parcel near it, not only the assigned ones.
                MultiPolygon budynekNTS = (MultiPolygon)ntsBudynki[budynek.Id];
                // Buildings without a geometry are skipped but still counted in the progress
                // event.
                if (budynekNTS is not null)
                {
                    List<FeatureMember> dzialkiPod = new List<FeatureMember>();
                    // The index query matches bounding envelopes only, so it returns candidate
                    // parcels whose boxes overlap the building's box. The exact test follows, and
                    // objects other than parcels are filtered out by their UserData type.
                    foreach (NetTopologySuite.Geometries.Geometry geometry in spatialIndexEGiB
                        .Query(budynekNTS.EnvelopeInternal)
                        .Where(x => x.UserData is EGB_DzialkaEwidencyjna))
                    {
                        EGB_DzialkaEwidencyjna dzialka = (EGB_DzialkaEwidencyjna)geometry.UserData;
                        dzialkiPod.Add(dzialka);
                    }
                    // Each candidate parcel is tested on its own, so a building lying in two
                    // foreign parcels yields two errors.
                    foreach (EGB_DzialkaEwidencyjna targetDzialka in dzialkiPod)
                    {
                        Polygon dzialkaNTS = (Polygon)ntsDzialki[targetDzialka.Id];
                        if (dzialkaNTS is not null)
                        {
                            // The parcel is shrunk inward by 0.6 in map units. A building that
                            // crosses into a neighbouring parcel by less than that strip, for
                            // example 0.3 m over the border, has an empty intersection with the
                            // shrunk parcel and is not reported.
                            NetTopologySuite.Geometries.Geometry dzialkaNTSBuffer = dzialkaNTS.Buffer(-0.6D);
                            if (budynekNTS is not null && dzialkaNTS is not null)
                            {
                                // The intersection is computed with the shrunk parcel, so only
                                // overlap deeper than the 0.6 strip counts.
                                NetTopologySuite.Geometries.Geometry intersection = budynekNTS.Intersection(dzialkaNTSBuffer);
                                // A point or line result means the building only touches the
                                // shrunk parcel. Only Point and LineString results are excluded,
                                // so any other non-empty result is treated as a real overlap.
                                if (!intersection.IsEmpty &&
                                    !(intersection is NetTopologySuite.Geometries.Point || intersection is NetTopologySuite.Geometries.LineString))
                                {
                                    // Becomes true when the overlapped parcel is one of the
                                    // building's own assigned parcels; lying on your own parcel is
                                    // not an error.
                                    bool wyjatek = false;
                                    if (budynek.DzialkaZabudowanaBudynkiem != null)
                                    {
                                        foreach (EGB_DzialkaEwidencyjna d in budynek.DzialkaZabudowanaBudynkiem)
                                        {
                                            if (d.Id == targetDzialka.Id)
                                            {
                                                wyjatek = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!wyjatek)
                                    {
                                        // The reported value is the internal Id of the foreign
                                        // parcel, so one building can produce several 240 errors
                                        // with different values.
                                        DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(240), budynek, "DzialkaZabudowanaBudynkiem", targetDzialka.Id));
                                    }
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 241
        /// Nazwa – BudynekBezAdresu
        /// Opis – Punkt adresowy leży w budynku, ale nie jest przyporządkowany do budynku
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_241(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Looks for address points that lie in the building's geometry, whether or not
                // they are assigned to the building.
                MultiPolygon budynekNTS = (MultiPolygon)ntsBudynki[budynek.Id];
                if (budynekNTS is not null)
                {
                    List<FeatureMember> adresyPod = new List<FeatureMember>();
                    // Envelope query again: it yields candidate addresses inside the building's
                    // bounding box, and the exact containment test is done per point.
                    foreach (NetTopologySuite.Geometries.Geometry geometry in spatialIndexEGiB
                        .Query(budynekNTS.EnvelopeInternal)
                        .Where(x => x.UserData is EGB_Adres))
                    {
                        EGB_Adres adres = (EGB_Adres)geometry.UserData;
                        adresyPod.Add(adres);
                    }
                    foreach (EGB_Adres targetAdres in adresyPod)
                    {
                        // The cast expects address geometries to be stored as Point.
                        Point adresNTS = (Point)ntsAdresy[targetAdres.Id];
                        // NTS Contains needs the point in the interior, so an address point lying
                        // exactly on the building outline is not treated as inside.
                        if (budynekNTS is not null && adresNTS is not null && budynekNTS.Contains(adresNTS))
                        {
                            // A point already listed in AdresBudynku is accepted; a null
                            // AdresBudynku leaves this false, so every contained point is
                            // reported.
                            bool wyjatek = false;
                            if (budynek.AdresBudynku != null)
                            {
                                foreach (EGB_Adres d in budynek.AdresBudynku)
                                {
                                    if (d.Id == targetAdres.Id)
                                    {
                                        wyjatek = true;
                                        break;
                                    }
                                }
                            }
                            if (!wyjatek)
                            {
                                // One error per unassigned address point, with that address's Id
                                // as the reported value.
                                DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(241), budynek, "AdresBudynku", targetAdres.Id));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 242
        /// Nazwa – BudynekAdresArchiwalny
        /// Opis – Atrybut AdresBudynku wskazuje na archiwalny obiekt
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_242(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                // Only current buildings are checked; an archival building may keep archival
                // addresses.
                if (!budynek.Archiwalny)
                {
                    if (budynek.AdresBudynku != null && budynek.AdresBudynku.Count > 0)
                    {
                        foreach (EGB_Adres adres in budynek.AdresBudynku)
                        {
                            // Each archival address adds its own error, so a building with two
                            // archival addresses yields two errors with different values.
                            if (adres.Archiwalny)
                            {
                                DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(242), budynek, "AdresBudynku", adres.Id));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 243
        /// Nazwa – BudynekJednostkaRejestrowaArchiwalna
        /// Opis – Budynek przyporządkowany do archiwalnej jednostki rejestrowej
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_243(bool addErrors = true)
        {
            int count = budynki.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_Budynek budynek in budynki.Values)
            {
                if (!budynek.Archiwalny)
                {
                    // A building with no registration unit assigned passes this check; only an
                    // assigned unit marked archival is reported.
                    if (budynek.JRdlaBudynku is not null && budynek.JRdlaBudynku.Archiwalny)
                    {
                        DopiszBlad(response, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(243), budynek, "JRdlaBudynku", budynek.JRdlaBudynku.Id));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 244
        /// Nazwa – BudynekBlokPrzecinajacyBudynekBazowy
        /// Opis – Blok budynku przecina blok budynku bazowego
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_244(bool addErrors = true)
        {
            // The block checks iterate blokiBudynkow, so the progress events count blocks instead
            // of buildings.
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    List<EGB_BlokBudynku> blokiPod = new List<EGB_BlokBudynku>();
                    // Blocks are compared through their NTS geometries; the GML Geometria above
                    // only decides whether the block is tested at all.
                    var blokNTS = ntsBlokiBudynku[blok.Id];
                    if (blokNTS is not null)
                    {
                        // The envelope query also returns the block itself, since its own box
                        // overlaps itself; the equality test below keeps it from being paired with
                        // itself.
                        foreach (NetTopologySuite.Geometries.Geometry geometry in spatialIndexEGiB
                        .Query(blokNTS.EnvelopeInternal)
                        .Where(x => x.UserData is EGB_BlokBudynku))
                        {
                            EGB_BlokBudynku blokPod = (EGB_BlokBudynku)geometry.UserData;
                            blokiPod.Add(blokPod);
                        }

                        foreach (EGB_BlokBudynku blokPod in blokiPod)
                        {
                            var blokPodNTS = ntsBlokiBudynku[blokPod.Id];
                            // Excluding equal geometries leaves exact duplicates to check 245. NTS
                            // Overlaps is true only when the interiors cross and neither shape
                            // contains the other, so a block fully inside another or only touching
                            // it is not reported. Both blocks of an overlapping pair are visited
                            // in turn, so the pair yields two errors.
                            if (blokNTS is not null && blokPodNTS is not null && !blokNTS.Equals(blokPodNTS) && blokNTS.Overlaps(blokPodNTS))
                            {
                                // The value is the WKT of the block being checked, repeated once
                                // for each block it overlaps.
                                DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(244), blok, "Geometria", blokNTS.AsText()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }

            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 245
        /// Nazwa – BudynekBlokDuplikat
        /// Opis – Blok budynku zduplikowany
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_245(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    List<EGB_BlokBudynku> blokiPod = new List<EGB_BlokBudynku>();
                    // Duplicates are judged by NTS geometry, not by attributes.
                    var blokNTS = ntsBlokiBudynku[blok.Id];
                    if (blokNTS is not null)
                    {
                        foreach (NetTopologySuite.Geometries.Geometry geometry in spatialIndexEGiB
                        .Query(blokNTS.EnvelopeInternal)
                        .Where(x => x.UserData is EGB_BlokBudynku))
                        {
                            EGB_BlokBudynku blokPod = (EGB_BlokBudynku)geometry.UserData;
                            // Here the block itself is excluded by Id before comparison, so a
                            // block never counts as a duplicate of itself.
                            if (blokPod.Id != blok.Id)
                            {
                                blokiPod.Add(blokPod);
                            }
                        }

                        // Counts equal neighbours; the loop stops at the first one, so at most one
                        // 245 error is added per block.
                        int count2 = 0;
                        foreach (EGB_BlokBudynku blokPod in blokiPod)
                        {
                            var blokPodNTS = ntsBlokiBudynku[blokPod.Id];
                            // Both blocks of a duplicated pair are visited in turn, so each gets
                            // its own error.
                            if (blokNTS is not null && blokPodNTS is not null && blokNTS.Equals(blokPodNTS))
                            {
                                count2++;
                                if (count2 > 0)
                                {
                                    // The first matching neighbour triggers the error, and the
                                    // break ends the search however many other copies exist.
                                    DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(245), blok, "Geometria", blokNTS.AsText()));
                                    break;
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 246
        /// Opis – Pierścień bloku budynku przecina sam siebie
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_246(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            var response = new List<Blad>();
            foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // Each ring that ST_DumpRings yields for the block is tested on its own; null
                    // rings are skipped.
                    foreach (SytaVio.GML.Geometry.LinearRing ring in ST_DumpRings(blok.Geometria))
                    {
                        if (ring is not null && IsSelfIntersects(ring))
                        {
                            // One error per self-intersecting ring, with that ring's WKT as the
                            // value, so a block with two bad rings gets two errors.
                            DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(246), blok, "Geometria", ring.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 247
        /// Nazwa – BudynekBlokVerticeDuplikat
        /// Opis – Powtarzające się wierzchołki bloku budynku
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_247(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // Collects duplicates from every ring so the block gets a single error that
                    // lists them all.
                    SytaVio.GML.Geometry.DirectPositionList duplicates = new SytaVio.GML.Geometry.DirectPositionList();
                    duplicates.AddRange(FindVerticeDupliactes(blok.Geometria.Exterior.Coordinates));
                    // Each interior ring is searched separately from the exterior, so only repeats
                    // within one ring are collected, not vertices shared between rings.
                    foreach (SytaVio.GML.Geometry.Interior interior in blok.Geometria.Interiors)
                    {
                        duplicates.AddRange(FindVerticeDupliactes(interior.Coordinates));
                    }

                    // No error if no ring had a repeated vertex; the value is the list's string
                    // form.
                    if (duplicates.Count > 0)
                    {
                        DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(247), blok, "Geometria", duplicates.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 248
        /// Nazwa – BudynekBlokSamoNaklada
        /// Opis – Blok budynku nakłada się sam na siebie
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_248(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // Same loop shape as check 246, but each ring is tested with IsSelfOverlaps.
                    foreach (SytaVio.GML.Geometry.LinearRing ring in ST_DumpRings(blok.Geometria))
                    {
                        if (ring is not null && IsSelfOverlaps(ring))
                        {
                            DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(248), blok, "Geometria", ring.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 249
        /// Nazwa – BudynekBlokKatMal
        /// Opis – Blok budynku ma kąt mniejszy niż minimalny
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_249(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // All rings are handed to FindSmallAngles in one call, and the positions it
                    // returns are reported together as a single error per block.
                    SytaVio.GML.Geometry.DirectPositionList punkty = FindSmallAngles(ST_DumpRings(blok.Geometria));
                    if (punkty.Count > 0)
                    {
                        // The value is the string form of the collected positions, so one block
                        // yields at most one 249 error.
                        DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(249), blok, "Geometria", punkty.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 250
        /// Nazwa – BudynekBlokMinimalnaPowierzchnia
        /// Opis – Blok budynku ma powierzchnię mniejszą od parametru
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_250(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    var blokNTS = ntsBlokiBudynku[blok.Id];
                    if (blokNTS is not null)
                    {
                        // The area comes from the NTS geometry and is in the squared units of its
                        // coordinate system.
                        double area = blokNTS.Area;
                        // A zero area is exempt. With MinimalnaPowierzchnia of 1.0, an area of 0.5
                        // is reported, while a block of area 0 is not.
                        if (area != 0 && area < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(250), blok, "Geometria", area.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 251
        /// Nazwa – BudynekBlokBliskieWierzcholki
        /// Opis – Blok budynku ma wierzchołki w odległości mniejszej od parametru
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_251(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // The whole geometry's Coordinates go to FindSmallDistances in one call,
                    // unlike check 247, which passes each ring separately.
                    SytaVio.GML.Geometry.DirectPositionList punkty = FindSmallDistances(blok.Geometria.Coordinates);
                    if (punkty.Count > 0)
                    {
                        DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(251), blok, "Geometria", punkty.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 252
        /// Nazwa – BudynekBlokDziura
        /// Opis – Blok budynku ma otwory (dziura)
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_252(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            List<Blad> response = new List<Blad>();
            foreach (EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // Each ring is tested with IsHoleInside, and every ring that matches adds its
                    // own error with its WKT.
                    foreach (SytaVio.GML.Geometry.LinearRing ring in ST_DumpRings(blok.Geometria))
                    {
                        if (ring is not null && IsHoleInside(ring))
                        {
                            DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(252), blok, "Geometria", ring.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }

            return response;
        }

        /// <summary>
        /// Środowisko - EGiB
        /// KOD – 253
        /// Nazwa – BudynekBlokP>2cyfry
        /// Opis – Blok budynku współrzędne wierzchołków większe niż dwa miejsca po przecinku
        /// </summary>
        /// <param name="addErrors"></param>
        public List<Blad> MJEGiB_253(bool addErrors = true)
        {
            int count = blokiBudynkow.Count;
            int contor = 1;
            var response = new List<Blad>();
            foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku blok in blokiBudynkow.Values)
            {
                if (blok.Geometria is not null)
                {
                    // Becomes true at the first position whose Prec exceeds 2; the scan then
                    // stops, since one such position is enough.
                    bool error = false;
                    foreach (var directPosition in blok.Geometria.Coordinates)
                    {
                        // Each position of Geometria.Coordinates is measured with Prec and
                        // compared against 2.
                        if (Prec(directPosition) > 2)
                        {
                            error = true;
                            break;
                        }
                    }
                    if (error)
                    {
                        // A single error per block, with the WKT of the whole geometry rather than
                        // the offending position.
                        DopiszBlad(response, blok, addErrors, new Blad(KatalogBledow.BladKatalogowy(253), blok, "Geometria", blok.Geometria.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(blok.Id, contor++, count));
            }
            return response;
        }
    }
}
