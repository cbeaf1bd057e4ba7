// Stand-in for SharpMap's feature data (SharpMap is a renderer that no package registry serves):
// a DataTable whose rows carry a NetTopologySuite geometry, and a provider that serves such a table
// to layers by extent. Written from this project's callers.
using System;
using System.Collections;
using System.Data;
using NetTopologySuite.Geometries;

namespace SharpMap.Data
{
    public class FeatureDataTable : DataTable, IEnumerable
    {
        public int Count => Rows.Count;

        public FeatureDataRow this[int index] => (FeatureDataRow)Rows[index];

        public new FeatureDataRow NewRow()
        {
            return (FeatureDataRow)base.NewRow();
        }

        public void AddRow(FeatureDataRow row)
        {
            Rows.Add(row);
        }

        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FeatureDataRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(FeatureDataRow);
        }

        protected override DataTable CreateInstance()
        {
            return new FeatureDataTable();
        }
    }

    public class FeatureDataRow : DataRow
    {
        internal FeatureDataRow(DataRowBuilder builder) : base(builder)
        {
        }

        public Geometry Geometry { get; set; }
    }
}

namespace SharpMap.Data.Providers
{
    public class GeometryFeatureProvider
    {
        public GeometryFeatureProvider(FeatureDataTable features)
        {
            Features = features;
        }

        public FeatureDataTable Features { get; }

        internal Envelope GetExtents()
        {
            Envelope extents = new Envelope();
            foreach (FeatureDataRow row in Features)
            {
                if (row.Geometry != null)
                    extents.ExpandToInclude(row.Geometry.EnvelopeInternal);
            }
            return extents.IsNull ? null : extents;
        }

        // The rows whose geometry meets the box, in a table with the same columns.
        internal FeatureDataTable Query(Envelope box)
        {
            Geometry area = GeometryFactory.Default.ToGeometry(box);
            FeatureDataTable result = (FeatureDataTable)Features.Clone();
            foreach (FeatureDataRow row in Features)
            {
                if (row.Geometry != null && row.Geometry.EnvelopeInternal.Intersects(box) && row.Geometry.Intersects(area))
                {
                    FeatureDataRow copy = result.NewRow();
                    copy.ItemArray = row.ItemArray;
                    copy.Geometry = row.Geometry;
                    result.AddRow(copy);
                }
            }
            return result;
        }
    }
}
