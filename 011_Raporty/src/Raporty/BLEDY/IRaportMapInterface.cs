/*
 * Extends the error record contract with the record's geometry collection.
 */
using SytaVio;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;

namespace Raporty.BLEDY
{
    interface IRaportMapInterface : IRaportDataInterface
    {
        GeometryCollection Geom { get; }
    }
}
