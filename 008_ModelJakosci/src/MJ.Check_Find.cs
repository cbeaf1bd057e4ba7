/*
 * Quality checks over GML geometry and identifier strings, used from the rest of the partial class
 * MJ. The ring helpers flatten surfaces into rings. The vertex, segment, distance and angle
 * searches return the offending positions and take their limits from mjParams. The checksum
 * routines take a string and return whether its last weighted digit matches. Most geometry helpers
 * return an empty list or null for null input instead of throwing. The Coordinate-array angle
 * check is the exception and throws. Results can repeat a position, so callers get one entry per
 * hit, not a distinct set.
 */
using System;
using SytaVio.GML.Geometry;
using SytaVio;
using System.Collections.Generic;
using System.Linq;
using MigracjaDanych;
using Npgsql;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using static NetTopologySuite.Geometries.Geometry;
using NetTopologySuite.Operation;
using ExControls;
using LineString = SytaVio.GML.Geometry.LineString;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using Envelope = NetTopologySuite.Geometries.Envelope;
using Point = NetTopologySuite.Geometries.Point;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Returns the exterior ring first, then each interior ring in stored order. Boundaries
        /// with no LinearRing, such as a null exterior, are skipped, so a surface with no usable
        /// rings yields an empty list.
        /// </summary>
        private List<LinearRing> ST_DumpRings(GM_Surface gm_surface)
        {
            List<LinearRing> pola = new List<LinearRing>();
            if (gm_surface.Exterior != null && gm_surface.Exterior.LinearRing != null)
{
                pola.Add(gm_surface.Exterior.LinearRing);
}
                foreach(var interior in gm_surface.Interiors)
{
                    if (interior != null && interior.LinearRing != null)
                    {
                        pola.Add(interior.LinearRing);
                    }
                }
return pola;
        }
        private List<LinearRing> ST_DumpRings(MultiSurface multiSurface)
        {

            List<LinearRing> pola = new List<LinearRing>();
            // Rings are appended surface by surface, so each surface's exterior stays in front of
            // its own interiors in the flat list.
            foreach (var surface in multiSurface.SurfaceMembers)
            {
                pola.AddRange(ST_DumpRings(surface));
            }
            return pola;
        }
        /// <summary>
        /// Sprawdzenie numeru PESEL
        /// </summary>
        private bool CheckPESEL(string pesel)
        {
            // Any length other than 11 is rejected at once. Each character is parsed alone, and a
            // non-digit leaves its value at 0 because int.TryParse sets the out value to 0 on
            // failure.
            if (pesel.Length == 11)
            {
                int d0;
                int.TryParse(pesel[0].ToString(), out d0);
                int d1;
                int.TryParse(pesel[1].ToString(), out d1);
                int d2;
                int.TryParse(pesel[2].ToString(), out d2);
                int d3;
                int.TryParse(pesel[3].ToString(), out d3);
                int d4;
                int.TryParse(pesel[4].ToString(), out d4);
                int d5;
                int.TryParse(pesel[5].ToString(), out d5);
                int d6;
                int.TryParse(pesel[6].ToString(), out d6);
                int d7;
                int.TryParse(pesel[7].ToString(), out d7);
                int d8;
                int.TryParse(pesel[8].ToString(), out d8);
                int d9;
                int.TryParse(pesel[9].ToString(), out d9);
                int d10;
                int.TryParse(pesel[10].ToString(), out d10);
                // Weights 9, 7, 3, 1 repeat over the first ten digits, and the sum modulo 10 must
                // equal the eleventh digit. For example, eleven zeros give sum 0, which matches
                // the last 0, so the check passes.
                int sum = 9 * d0 + 7 * d1 + 3 * d2 + d3 + 9 * d4 + 7 * d5 + 3 * d6 + d7 + 9 * d8 + 7 * d9;
                if (sum % 10 == d10)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The last character is the check digit and every earlier one is weighted. The weights
        /// cycle through wagi by index, so a short array repeats. The weighted sum modulo the given
        /// value must equal the check digit, with a remainder of 10 counted as 0.
        /// </summary>
        private bool CheckChecksum(string numer, int[] wagi, int modulo)
        {
            int suma = 0;
            for (int i = 0; i < numer.Length - 1; i++)
            {
                int numerInt;
                // Only the weighted part is strict: a non-digit there fails the check at once.
                if (!int.TryParse(numer[i].ToString(), out numerInt))
                {
                    return false;
                }
                suma += wagi[i % wagi.Length] * numerInt;
            }
            int suma_sprawdzajaca;
            // The check character is parsed leniently, so a non-digit there counts as 0 and can
            // still match a remainder of 0 or 10.
            int.TryParse(numer[numer.Length-1].ToString(), out suma_sprawdzajaca);
            // Example with wagi {1, 3} and modulo 10 on "1230": 1*1 + 3*2 + 1*3 = 10, and 10 % 10
            // = 0 equals the check digit 0, so the result is true. With "1234" the result is
            // false.
            int suma_kontrolna = suma % modulo;
            if (suma_kontrolna == 10)
            {
                suma_kontrolna = 0;
            }
            if (suma_sprawdzajaca == suma_kontrolna)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sprawdzenie numeru REGON
        /// </summary>
        private bool CheckREGON(string regon)
        {
            // Two lengths are accepted, 9 and 14 characters, each with its own weights. Any other
            // length falls through to false. Non-digits parse as 0, as in CheckPESEL.
            if (regon.Length == 9)
            {
                int d0;
                int.TryParse(regon[0].ToString(), out d0);
                int d1;
                int.TryParse(regon[1].ToString(), out d1);
                int d2;
                int.TryParse(regon[2].ToString(), out d2);
                int d3;
                int.TryParse(regon[3].ToString(), out d3);
                int d4;
                int.TryParse(regon[4].ToString(), out d4);
                int d5;
                int.TryParse(regon[5].ToString(), out d5);
                int d6;
                int.TryParse(regon[6].ToString(), out d6);
                int d7;
                int.TryParse(regon[7].ToString(), out d7);
                int d8;
                int.TryParse(regon[8].ToString(), out d8);
                // The first eight digits are weighted, the sum is taken modulo 11, and a remainder
                // of 10 becomes 0. For example, "123456785" gives 8+18+6+12+20+30+42+56 = 192, and
                // 192 % 11 = 5 equals the ninth digit, so it passes.
                int suma = 8 * d0 + 9 * d1 + 2 * d2 + 3 * d3 + 4 * d4 + 5 * d5 + 6 * d6 + 7 * d7;
                suma %= 11;
                if (suma == 10)
                {
                    suma = 0;
                }
                if (suma == d8)
                {
                    return true;
                }
            }
            // This block is reached only when the string is 14 long, because a 9-character string
            // has already returned or failed the length test here.
            if (regon.Length == 14)
            {
                int d0;
                int.TryParse(regon[0].ToString(), out d0);
                int d1;
                int.TryParse(regon[1].ToString(), out d1);
                int d2;
                int.TryParse(regon[2].ToString(), out d2);
                int d3;
                int.TryParse(regon[3].ToString(), out d3);
                int d4;
                int.TryParse(regon[4].ToString(), out d4);
                int d5;
                int.TryParse(regon[5].ToString(), out d5);
                int d6;
                int.TryParse(regon[6].ToString(), out d6);
                int d7;
                int.TryParse(regon[7].ToString(), out d7);
                int d8;
                int.TryParse(regon[8].ToString(), out d8);
                int d9;
                int.TryParse(regon[9].ToString(), out d9);
                int d10;
                int.TryParse(regon[10].ToString(), out d10);
                int d11;
                int.TryParse(regon[11].ToString(), out d11);
                int d12;
                int.TryParse(regon[12].ToString(), out d12);
                int d13;
                int.TryParse(regon[13].ToString(), out d13);
                // The weighted sum is reduced modulo 11 in the same way as for nine digits, with
                // 10 mapped to 0. The result is compared with the fourteenth digit.
                int suma = 2 * d0 + 4 * d1 + 8 * d2 + 5 * d3 + 9 * d5 + 7 * d6 + 3 * d7 + 6 * d8 + 1 * d9
                    + 2 * d10 + 4 * d11 + 8 * d12;
                suma %= 11;
                if (suma == 10)
                {
                    suma = 0;
                }
                if (suma == d13)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Wartość znaku numeru NKW
        /// </summary>
        private int CheckNKWMap(char c)
        {
            // Digits map to 0 to 9, X maps to 10, and the listed letters map to 11 to 33 in either
            // case. Letters without a case, such as Q and V, and any other character fall to the
            // final return of 0. A bad character is therefore read as the digit zero, with no
            // error.
            switch (c)
            {
                case '0':
                    {
                        return 0;
                    }
                case '1':
                    {
                        return 1;
                    }
                case '2':
                    {
                        return 2;
                    }
                case '3':
                    {
                        return 3;
                    }
                case '4':
                    {
                        return 4;
                    }
                case '5':
                    {
                        return 5;
                    }
                case '6':
                    {
                        return 6;
                    }
                case '7':
                    {
                        return 7;
                    }
                case '8':
                    {
                        return 8;
                    }
                case '9':
                    {
                        return 9;
                    }
                case 'X':
                case 'x':
                    {
                        return 10;
                    }
                case 'A':
                case 'a':
                    {
                        return 11;
                    }
                case 'B':
                case 'b':
                    {
                        return 12;
                    }
                case 'C':
                case 'c':
                    {
                        return 13;
                    }
                case 'D':
                case 'd':
                    {
                        return 14;
                    }
                case 'E':
                case 'e':
                    {
                        return 15;
                    }
                case 'F':
                case 'f':
                    {
                        return 16;
                    }
                case 'G':
                case 'g':
                    {
                        return 17;
                    }
                case 'H':
                case 'h':
                    {
                        return 18;
                    }
                case 'I':
                case 'i':
                    {
                        return 19;
                    }
                case 'J':
                case 'j':
                    {
                        return 20;
                    }
                case 'K':
                case 'k':
                    {
                        return 21;
                    }
                case 'L':
                case 'l':
                    {
                        return 22;
                    }
                case 'M':
                case 'm':
                    {
                        return 23;
                    }
                case 'N':
                case 'n':
                    {
                        return 24;
                    }
                case 'O':
                case 'o':
                    {
                        return 25;
                    }
                case 'P':
                case 'p':
                    {
                        return 26;
                    }
                case 'R':
                case 'r':
                    {
                        return 27;
                    }
                case 'S':
                case 's':
                    {
                        return 28;
                    }
                case 'T':
                case 't':
                    {
                        return 29;
                    }
                case 'U':
                case 'u':
                    {
                        return 30;
                    }
                case 'W':
                case 'w':
                    {
                        return 31;
                    }
                case 'Y':
                case 'y':
                    {
                        return 32;
                    }
                case 'Z':
                case 'z':
                    {
                        return 33;
                    }
            }
            return 0;
        }
        /// <summary>
        /// Only 15-character strings are checked. Characters at positions 4 and 13 are never read.
        /// The other characters up to position 12 are mapped through CheckNKWMap and weighted 1, 3,
        /// 7 in turn.
        /// </summary>
        public bool CheckNKW(string nkw)
        {
            if (nkw.Length == 15)
            {
                int d1 = CheckNKWMap(nkw[0]);
                int d2 = CheckNKWMap(nkw[1]);
                int d3 = CheckNKWMap(nkw[2]);
                int d4 = CheckNKWMap(nkw[3]);
                int d6 = CheckNKWMap(nkw[5]);
                int d7 = CheckNKWMap(nkw[6]);
                int d8 = CheckNKWMap(nkw[7]);
                int d9 = CheckNKWMap(nkw[8]);
                int d10 = CheckNKWMap(nkw[9]);
                int d11 = CheckNKWMap(nkw[10]);
                int d12 = CheckNKWMap(nkw[11]);
                int d13 = CheckNKWMap(nkw[12]);
                int d15 = CheckNKWMap(nkw[14]);
                int suma = d1 + 3 * d2 + 7 * d3 + d4 + 3 * d6 + 7 * d7 + d8 + 3 * d9 + 7 * d10 + d11 + 3 * d12 + 7 * d13;
                // After % 10 the sum is 0 to 9. A check character that maps to 10 or more, such as
                // a letter, therefore never matches.
                suma %= 10;
                if (suma == 10)
                {
                    suma = 0;
                }
                // The character at position 14 is the check value. Because unmapped characters
                // read as 0, a check character like '-' is taken as 0.
                if (suma == d15)
                {
                    return true;
                }
            }
            return false;
        }
        private int Prec(double d)
        {
            // Counts decimal places from the default string form of the double. The comma is
            // swapped for a dot so that cultures with a comma decimal separator give the same
            // count. For example, 12.345 becomes "12.345", the dot is at index 2, and 6 - 2 - 1 =
            // 3.
            string str = d.ToString().Replace(',', '.');
            int dot = str.IndexOf('.');
            if (dot < 1)
            {
                return 0;
            }
            return str.Length - dot - 1;
        }
        /// <summary>
        /// Returns how many percent smaller the smaller area is than the larger one, whatever the
        /// argument order. For example, areas 80 and 100 give 100 - 80 = 20. A null argument gives
        /// 0.
        /// </summary>
        private double RoznicaProcent(Geometry geom1, Geometry geom2)
        {
            if (geom1!= null && geom2 != null)
            {
                double min = Math.Min(geom1.Area, geom2.Area);
                double max = Math.Max(geom1.Area, geom2.Area);

                double r = 100 - ((min / max) * 100);
                return r;
            }
            return 0;
        }
        /// <summary>
        /// Uses whichever coordinate has more decimal places, so 1.5 and 2.125 give 3. A null
        /// position gives 0.
        /// </summary>
        private int Prec(DirectPosition directPosition)
        {
            if (directPosition != null)
            {
                int prec = Math.Max(Prec(directPosition.X), Prec(directPosition.Y));
                return prec;
            }
            return 0;
        }

        /// <summary>
        /// Compares only neighbouring positions, so equal points that are not adjacent are not
        /// reported. For each adjacent equal pair, the first of the pair is added. Three equal
        /// points in a row therefore give two entries. Lists shorter than two give an empty result.
        /// </summary>
        private DirectPositionList FindVerticeDupliactes(DirectPositionList directPositionList)
        {
            DirectPositionList result = new DirectPositionList();
            if(directPositionList != null)
            {
                for(int i = 0; i < directPositionList.Count - 1; i++)
                {
                    // Exact X and Y equality is used, with no tolerance. Z, if present, is
                    // ignored.
                    if(directPositionList[i].X == directPositionList[i+1].X &&
                        directPositionList[i].Y == directPositionList[i + 1].Y)
                    {
                        result.Add(directPositionList[i]);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null, not an empty list, for a null line. Callers must allow for both results.
        /// </summary>
        private DirectPositionList FindVerticeDupliactes(LineString linestring)
        {
            if(linestring != null)
            {
                return FindVerticeDupliactes(linestring.Coordinates);
            }
            return null;
        }
        /// <summary>
        /// Same null behaviour as the LineString overload, applied to the ring's coordinate list.
        /// </summary>
        private DirectPositionList FindVerticeDupliactes(LinearRing linearRing)
        {
            if (linearRing != null)
            {
                return FindVerticeDupliactes(linearRing.Coordinates);
            }
            return null;
        }

        private Envelope GetEnvelope(NetTopologySuite.Geometries.Point point, double searchRadius = 0)
        {
            return GetEnvelope(point.X, point.Y, searchRadius);
        }
        private Envelope GetEnvelope(DirectPosition point, double searchRadius = 0)
        {
            return GetEnvelope(point.X, point.Y, searchRadius);
        }
        /// <summary>
        /// Builds a square box of side 2 * searchRadius centred on the point. The Envelope
        /// arguments are x1, x2, y1, y2. With the default radius 0 the box collapses to the point
        /// itself. For example, (10, 5) with radius 2 gives X 8 to 12 and Y 3 to 7.
        /// </summary>
        private Envelope GetEnvelope(double x, double y, double searchRadius = 0)
        {
            return new Envelope(x - searchRadius, x + searchRadius, y - searchRadius, y + searchRadius);
        }
        /// <summary>
        /// Finds consecutive-pair segments that occur more than once, in either direction. Each
        /// segment is keyed by the concatenated ToString text of its two ends, so matching depends
        /// on how DirectPosition prints.
        /// </summary>
        private DirectPositionList FindSegmentDuplicates(DirectPositionList directPositionList)
        {
            var result = new DirectPositionList();
            if (directPositionList != null)
            {
                HashSet<string> setPoints = new HashSet<string>();
                for (int i = 0; i < directPositionList.Count - 1; i++)
                {
                    DirectPosition p1 = directPositionList[i];
                    DirectPosition p2 = directPositionList[i + 1];
                    // Both orientations are stored. A later segment A-B or B-A then finds a key
                    // already present, and each found key adds both ends, so a repeat contributes
                    // four positions.
                    string asB = p1.ToString() + p2.ToString();
                    string asE = p2.ToString() + p1.ToString();
                    if (!setPoints.Contains(asB))
                    {
                        setPoints.Add(asB);
                    }
                    else
                    {
                        result.Add(p1);
                        result.Add(p2);
                    }
                    // When both ends print the same, asB equals asE. The key was just added above,
                    // so this test finds it, and even a first, zero-length segment reports its
                    // ends once.
                    if (!setPoints.Contains(asE))
                    {
                        setPoints.Add(asE);
                    }
                    else
                    {
                        result.Add(p1);
                        result.Add(p2);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Null line yields null, matching the other LineString wrappers in this class.
        /// </summary>
        private DirectPositionList FindSegmentDuplicates(LineString lineString)
        {
            if (lineString != null)
            {
                return FindSegmentDuplicates(lineString.Coordinates);
            }
            return null;
        }
        /// <summary>
        /// Null ring yields null rather than an empty list.
        /// </summary>
        private DirectPositionList FindSegmentDuplicates(LinearRing linearRing)
        {
            if (linearRing != null)
            {
                return FindSegmentDuplicates(linearRing.Coordinates);
            }
            return null;
        }

        /// <summary>
        /// Compares every unordered pair once, not just neighbours. A point close to several others
        /// is added once per close pair. The input is copied to an array first, so a lazy sequence
        /// is enumerated only once.
        /// </summary>
        private List<Point> FindSmallDistances(IEnumerable<Point> coordinates)
        {
            var result = new List<Point>();
            if (coordinates != null)
            {
                Point[] c = coordinates.ToArray();
                // The outer loop stops one short of the end, so every point but the last is taken
                // as the first of a pair.
                for (int i = 0; i < c.Length - 1; i++)
                {
                    Point first = c[i];
                    int j = i + 1;
                    while (j < c.Length)
                    {
                        Point second = c[j];
                        // The test skips only points equal in both X and Y; points sharing one
                        // coordinate are still measured against each other.
                        if (first.X != second.X || first.Y != second.Y)
                        {
                            var distance = first.Distance(second);
                            // The limit is strict: a distance exactly equal to MinimalnaOdleglosc
                            // is not reported.
                            if (distance < mjParams.MinimalnaOdleglosc)
                            {
                                result.Add(first);
                                result.Add(second);
                            }

                        }
                        j++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the Point overload, both loops run over the whole list. Each close pair is seen
        /// in both orders and reported twice, once as (a, b) and once as (b, a). Exact duplicates
        /// are skipped by the X/Y test.
        /// </summary>
        private DirectPositionList FindSmallDistances(DirectPositionList directPositionList)
        {
            var result = new DirectPositionList();
            if (directPositionList != null)
            {
                foreach (var first in directPositionList)
                {
                    for (int j = 0; j < directPositionList.Count; j++)
                    {
                        var second = directPositionList[j];

                        if (first.X != second.X || first.Y != second.Y)
                        {
                            double dX = first.X - second.X;
                            double dY = first.Y - second.Y;
                            // The distance is planar 2D Euclidean distance, computed by hand from
                            // the X and Y differences.
                            var distance = Math.Sqrt(dX * dX + dY * dY);
                            if (distance < mjParams.MinimalnaOdleglosc)
                            {
                                result.Add(first);
                                result.Add(second);
                            }
                        }
                    }
                }

            }
            return result;
        }
        /// <summary>
        /// Returns a list with one critical error for the given catalogue number. Its note marks it
        /// as a manual check that was not run. Whether it is kept depends on DopiszBlad and the
        /// addErrors flag.
        /// </summary>
        private List<Blad> KontrolaManualna(bool addErrors, int numerBledu)
        {
            List<Blad> listaBledow = new List<Blad>();
            DopiszBlad(listaBledow, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(numerBledu), null, "", "")
            {
                WagaBledu = WagaBledu.Krytyczny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return listaBledow;
        }

        /// <summary>
        /// Distances are measured in double precision from the original coordinates; unlike the
        /// other variants, equal points and the exact limit distance both
        /// count as too close.
        /// </summary>
        private DirectPositionList FindSmallDistancesSMID(DirectPositionList coordinates)
        {
            // Each pair is visited once, because j starts after i. A position close to several
            // others appears once per pair.
            DirectPositionList result = new DirectPositionList();
            var positions = coordinates.ToArray();
            for (int i = 0; i < positions.Length - 1; i++)
            {
                for (int j = i + 1; j < positions.Length; j++)
                {
                    double dX = positions[i].X - positions[j].X;
                    double dY = positions[i].Y - positions[j].Y;
                    if (Math.Sqrt(dX * dX + dY * dY) <= mjParams.MinimalnaOdleglosc)
                    {
                        result.Add(positions[i]);
                        result.Add(positions[j]);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Delegates the pair loop to CompareSetElements. Equals2D skips points equal in X and Y
        /// whatever their Z. Each close pair adds both coordinates, and the limit is strict, so a
        /// distance equal to MinimalnaOdleglosc is not reported.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<Coordinate> FindSmallDistances(IEnumerable<Coordinate> points)
        {
            return CompareSetElements<Coordinate, Coordinate>((x, y) => !x.Equals2D(y) && x.Distance(y) < mjParams.MinimalnaOdleglosc,
                (x, y) => new Coordinate[] { x, y }, points.ToArray());
        }
        /// <summary>
        /// Runs the predicate on every unordered pair (i &lt; j) in array order. For each match it
        /// appends whatever the report function yields, which may be any number of items. Arrays of
        /// length 0 or 1 give an empty read-only result.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<K> CompareSetElements<T, K>(Func<T, T, bool> comprarer, Func<T, T, IEnumerable<K>> report, T[] collection)
        {
            var listaCoordinatesInvalid = new List<K>();
            for (int i = 0; i < collection.Length - 1; i++)
            {
                var first = collection[i];
                for (int j = i + 1; j < collection.Length; j++)
                {
                    var second = collection[j];

                    if (comprarer(first, second))
                    {
                        listaCoordinatesInvalid.AddRange(report(first, second));
                    }
                }
            }
            return listaCoordinatesInvalid.AsReadOnly();
        }

        /// <summary>
        /// Concatenates per-ring results in ring order. A null sequence yields an empty list.
        /// </summary>
        private DirectPositionList FindSmallAngles(IEnumerable<AbstractRing> rings)
        {
            DirectPositionList result = new DirectPositionList();
            if (rings != null)
            {
                foreach (var ring in rings)
                {
                    result.AddRange(FindSmallAngles(ring));
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the ring's positions and then appends the second position again. For a closed
        /// ring A, B, C, A this gives A, B, C, A, B, so the closing vertex A also gets a triplet
        /// (C, A, B) and is tested like the others.
        /// </summary>
        private DirectPositionList FindSmallAngles(AbstractRing linearRing)
        {
            PosList posList = new PosList();
            if (linearRing != null && linearRing.PosList != null)
            {
                foreach (var pos in linearRing.PosList)
                {
                    posList.Add(pos);
                }
                // With fewer than two positions nothing is appended. The triplet loop below then
                // finds no interior vertex and returns empty.
                if (linearRing.PosList.Count > 1)
                {
                    posList.Add(linearRing.PosList[1]);
                }
            }
            return FindSmallAngles(posList.DirectPositionList);
        }
        private DirectPositionList FindSmallAngles(LineString lineString)
        {
            if (lineString != null)
            {
                return FindSmallAngles(lineString.Coordinates);
            }
            return null;
        }
        /// <summary>
        /// Tests each inner vertex with its two neighbours. AngleUtility.AngleBetween returns the
        /// unoriented angle in radians, from 0 to pi. After conversion to degrees, any vertex below
        /// MinimalnyKat is reported. The first and last positions are never tested here.
        /// </summary>
        private DirectPositionList FindSmallAngles(DirectPositionList directPositionList)
        {
            DirectPositionList result = new DirectPositionList();
            if (directPositionList != null)
            {
                for (int i = 1; i < directPositionList.Count - 1; i++)
                {
                    var p1 = directPositionList[i - 1];
                    var p2 = directPositionList[i];
                    var p3 = directPositionList[i + 1];

                    Coordinate c1 = new Coordinate(p1.X, p1.Y);
                    Coordinate c2 = new Coordinate(p2.X, p2.Y);
                    Coordinate c3 = new Coordinate(p3.X, p3.Y);

                    if (NetTopologySuite.Algorithm.AngleUtility.ToDegrees(NetTopologySuite.Algorithm.AngleUtility.AngleBetween(c1, c2, c3)) < mjParams.MinimalnyKat)
                    {
                        result.Add(p2);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Materialises the sequence and defers to the array overload, which also handles the
        /// closing vertex of closed lines.
        /// </summary>
        private IReadOnlyCollection<Coordinate> FindSmallAngles(IEnumerable<Coordinate> coordinates)
        {
            return FindSmallAngles(coordinates.ToArray());
        }
        /// <summary>
        /// Kąt między punktami pierwszym, a ostatnim wynosi 0, dlatego dla pierwszego i ostatnigo
        /// należy sprawdzić punkt pośredni
        /// </summary>
        private IReadOnlyCollection<Coordinate> FindSmallAngles(Coordinate[] coordinates)
        {

            // Null input throws instead of returning empty, unlike the list-based overloads. Fewer
            // than three coordinates cannot form an angle, so the result is empty.
            var listaCoordinatesInvalid = new List<Coordinate>();
            if (coordinates == null)
            {
                throw new ArgumentNullException(nameof(coordinates));
            }
            if (coordinates.Length < 3)
            {
                return listaCoordinatesInvalid.AsReadOnly();
            }
            for (int i = 1; i < coordinates.Length - 1; i++)
            {
                var prev = coordinates[i - 1];
                var current = coordinates[i];
                var next = coordinates[i + 1];

                if (NetTopologySuite.Algorithm.AngleUtility.ToDegrees(NetTopologySuite.Algorithm.AngleUtility.AngleBetween(prev, current, next)) < mjParams.MinimalnyKat)
                {
                    listaCoordinatesInvalid.Add(current);
                }
            }
            // For a closed line the first point is the vertex, measured between the second point
            // and the one before the last. This covers the vertex that the loop above skips. An
            // open line gets no end-point check.
            if (coordinates.First().Equals2D(coordinates.Last()))
            {
                var second = coordinates[1];
                var first = coordinates[0];
                var beforeLast = coordinates[coordinates.Length - 2];

                if (NetTopologySuite.Algorithm.AngleUtility.ToDegrees(NetTopologySuite.Algorithm.AngleUtility.AngleBetween(second, first, beforeLast)) < mjParams.MinimalnyKat)
                {
                    listaCoordinatesInvalid.Add(first);
                }
            }
            return listaCoordinatesInvalid.AsReadOnly();
        }

       /// <summary>
       /// Builds two new points from the first and last coordinates of the geometry. Both carry the
       /// same user data, which defaults to the geometry's own when none is passed. A closed
       /// geometry gives two points at the same place.
       /// </summary>
       private NetTopologySuite.Geometries.Point[] GetEndpoints(Geometry geometry, object userData = null)
        {
            if(userData == null)
            {
                userData = geometry.UserData;
            }
            return new[] { new NetTopologySuite.Geometries.Point(geometry.Coordinates.First()) {UserData = userData},
                    new NetTopologySuite.Geometries.Point(geometry.Coordinates.Last()) {UserData = userData} };
        }
        /// <summary>
        /// A null geometry yields an empty list. Otherwise the points are made lazily by Select, so
        /// each enumeration creates fresh Point objects.
        /// </summary>
        private IEnumerable<NetTopologySuite.Geometries.Point> GetPoints(Geometry geometry, object userData = null)
        {
            if(geometry == null)
            {
                return new List<NetTopologySuite.Geometries.Point>(0);
            }
            if (userData == null)
            {
                userData = geometry.UserData;
            }
            return geometry.Coordinates.Select(x => new NetTopologySuite.Geometries.Point(x) { UserData = userData });
        }

        /// <summary>
        /// Collects results for the exterior first, then for each interior ring. A null interior
        /// collection is tolerated, but the exterior is used directly.
        /// </summary>
        private DirectPositionList CheckContinuity(GM_Surface polygon)
        {
            DirectPositionList result = new DirectPositionList();
            result.AddRange(CheckContinuity(polygon.Exterior));
            if (polygon.Interiors != null)
            {
                foreach (var x in polygon.Interiors)
                {
                    result.AddRange(CheckContinuity(x));
                }
            }
            return result;
        }
        /// <summary>
        /// Sprawdzenie czy punkty LinearRing zawarte w ringach tworzą lukę, tak 
        /// jak we wzorcach
        /// 
        /// </summary>
        private DirectPositionList CheckContinuity(Exterior exterior)
        {
            // A LinearRing takes priority over a Ring when both are set. Its PosList is wrapped in
            // a LineString, and that line's Segments go to the segment-level overload with isRing
            // false. A Ring instead passes each curve member's segments in turn. With neither set,
            // the result is empty.
            DirectPositionList result = new DirectPositionList();
            if (exterior.LinearRing != null)
            {
                result.AddRange(CheckContinuity(new LineString(exterior.LinearRing.PosList, null, null, null).Segments, false));
            }
            else if (exterior.Ring != null)
            {
                result.AddRange(exterior.Ring.CurveMembers.SelectMany(x => CheckContinuity(x.Segments, false)));
            }
            return result;
        }
        /// <summary>
        /// Sprawdzenie czy linestrng tworzy lukę w wielokącie, tj. dwa kolejne punkty w linestrng są rozłączone,
        /// a punkty wielokąta połączone krawędzią
        /// </summary>
        private DirectPositionList CheckContinuity(GM_Curve linestrng, bool isRing = false)
        {
            // Passes the curve's segments and the isRing flag unchanged to the segment-level
            // overload. The flag defaults to false.
            return CheckContinuity(linestrng.Segments, isRing);
        }
    }
}
