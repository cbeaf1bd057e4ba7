/*
 * Turns features from a SytaVio FeatureCollection into SharpMap vector and label layers, grouped
 * by feature type and collected in a MapLayers container. Each feature type gets a layer pair
 * whose data comes from GenerateFeatureDataTable, which converts every geometry to WKT and parses
 * it back into SharpMap geometries with a label column. GenerateAllMapLayers builds the EGB, GESUT
 * and BDOT500 groups and merges them into the EGB container. The marked-layer methods build one
 * highlight pair from any mix of features, either registered in a given MapLayers or returned on
 * its own.
 */
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SharpMap.Converters.WellKnownText;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using System;

namespace MapRenderer
{
    /// <summary>
    /// All members are static; the only state involved is the MapLayers instance the caller passes
    /// in or receives back.
    /// </summary>
    public static class SytaVio2SharpMap
    {
        /// <summary>
        /// Rounds a scale up to the next of 500, 1000, 2000, 5000 or 10000, and leaves scales above
        /// 10000 unchanged. For example, 1500 gives 2000, 1000 stays 1000 because the test is
        /// strictly greater, and 0 or a negative value gives 500.
        /// </summary>
        public static double GetNearestScale(double scale)
        {
            if (scale > 10000)
                return scale;
            else if (scale > 5000)
                return 10000;
            else if (scale > 2000)
                return 5000;
            else if (scale > 1000)
                return 2000;
            else if (scale > 500)
                return 1000;
            else
                return 500;
        }
        public static MapLayers GenerateAllMapLayers(Manager manager, bool noEmptyLayers = true)
        {
            return GenerateAllMapLayers(manager.GetFeatures(), noEmptyLayers);
        }

        /// <summary>
        /// The GESUT and BDOT500 groups are built into their own containers and then copied into
        /// the EGB container one pair at a time, under the same names they had there.
        /// </summary>
        public static MapLayers GenerateAllMapLayers(FeatureCollection featureCollection, bool noEmptyLayers = true)
        {
            MapLayers mapLayer = GenerateEGBLayers(featureCollection);

            var gesutLayers = GenerateGESUTLayers(featureCollection).GetAllLayers();

            foreach (Layers l in gesutLayers)
            {
                mapLayer.SetLayer(l.type, l.vectorLayer, l.labelLayer);
            }

            var bdo500Layers = GenerateBDOT500Layers(featureCollection).GetAllLayers();

            foreach (Layers l in bdo500Layers)
            {
                mapLayer.SetLayer(l.type, l.vectorLayer, l.labelLayer);
            }
            // Types with no features never get a layer. Empty layers can still arise when every
            // geometry of a type fails parsing or validation, which is when removing them matters.
            if (noEmptyLayers)
                mapLayer.RemoveEmptyLayers();

            return mapLayer;
        }
        /// <summary>
        /// The last argument of each call is assigned to that type's label layer Priority, so it is
        /// chosen per type here, not derived from the data.
        /// </summary>
        public static MapLayers GenerateEGBLayers(FeatureCollection featureCollection)
        {
            MapLayers mapLayers = new MapLayers();

            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_Adres>(), typeof(EGB_Adres), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_ArkuszEwidencyjny>(), typeof(EGB_ArkuszEwidencyjny), 200);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_DzialkaEwidencyjna>(), typeof(EGB_DzialkaEwidencyjna), 5000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_ObiektTrwaleZwiazanyZBudynkiem>(), typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem), 8000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_Budynek>(), typeof(EGB_Budynek), 6000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_BlokBudynku>(), typeof(EGB_BlokBudynku), 7000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_JednostkaEwidencyjna>(), typeof(EGB_JednostkaEwidencyjna), 3000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_KonturKlasyfikacyjny>(), typeof(EGB_KonturKlasyfikacyjny), 4000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_KonturUzytkuGruntowego>(), typeof(EGB_KonturUzytkuGruntowego), 4000);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_ObrebEwidencyjny>(), typeof(EGB_ObrebEwidencyjny), 100);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<EGB_PunktGraniczny>(), typeof(EGB_PunktGraniczny), 10000);

            return mapLayers;
        }
        /// <summary>
        /// Uses the generic overload, which fetches the features of T itself. The priority numbers
        /// are grouped by thousands per BDOT500 namespace: 1000s for other objects, 2000s for
        /// transport, 3000s for land cover and 6000s for structures.
        /// </summary>
        public static MapLayers GenerateBDOT500Layers(FeatureCollection featureCollection)
        {
            MapLayers mapLayers = new MapLayers();

            GenerateLayers<SytaVio.BDOT500.Budowle.BDZ_InnaBudowla>(mapLayers, featureCollection, 6001);
            GenerateLayers<SytaVio.BDOT500.Budowle.BDZ_BudowlaHydrotechniczna>(mapLayers, featureCollection, 6002);
            GenerateLayers<SytaVio.BDOT500.Budowle.BDZ_BudowlaSportowa>(mapLayers, featureCollection, 6003);
            GenerateLayers<SytaVio.BDOT500.Budowle.BDZ_BudowlaZiemna>(mapLayers, featureCollection, 6004);
            GenerateLayers<SytaVio.BDOT500.Budowle.BDZ_UrzadzenieTransportowe>(mapLayers, featureCollection, 6005);

            GenerateLayers<SytaVio.BDOT500.Inne.BDZ_Mokradlo>(mapLayers, featureCollection, 1001);
            GenerateLayers<SytaVio.BDOT500.Inne.BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie>(mapLayers, featureCollection, 1002);
            GenerateLayers<SytaVio.BDOT500.Inne.BDZ_ObiektPrzyrodniczy>(mapLayers, featureCollection, 1003);
            GenerateLayers<SytaVio.BDOT500.Inne.BDZ_Szuwary>(mapLayers, featureCollection, 1004);

            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_CiagRuchuPieszegoIRowerowego>(mapLayers, featureCollection, 2001);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Jezdnia>(mapLayers, featureCollection, 2002);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Kraweznik>(mapLayers, featureCollection, 2003);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_ObiektZwiazanyZKomunikacja>(mapLayers, featureCollection, 2004);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Plac>(mapLayers, featureCollection, 2005);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Przeprawa>(mapLayers, featureCollection, 2006);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Tor>(mapLayers, featureCollection, 2007);
            GenerateLayers<SytaVio.BDOT500.Komunikacja.BDZ_Ulica>(mapLayers, featureCollection, 2008);

            GenerateLayers<SytaVio.BDOT500.PokrycieTerenu.BDZ_Cmentarz>(mapLayers, featureCollection, 3001);
            GenerateLayers<SytaVio.BDOT500.PokrycieTerenu.BDZ_Row>(mapLayers, featureCollection, 3002);
            GenerateLayers<SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenLesnyZadrzewionyLubZakrzewiony>(mapLayers, featureCollection, 3003);
            GenerateLayers<SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenUprawTrwalychITrawnik>(mapLayers, featureCollection, 3004);
            GenerateLayers<SytaVio.BDOT500.PokrycieTerenu.BDZ_WodaPowierzchniowa>(mapLayers, featureCollection, 3005);

            return mapLayers;
        }
        /// <summary>
        /// All ten utility-line types get the same priority, 500.
        /// </summary>
        public static MapLayers GenerateGESUTLayers(FeatureCollection featureCollection)
        {
            MapLayers mapLayers = new MapLayers();

            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodBenzynowy>(), typeof(SytaVio.GESUT.GES_PrzewodBenzynowy), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodCieplowniczy>(), typeof(SytaVio.GESUT.GES_PrzewodCieplowniczy), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodElektroenergetyczny>(), typeof(SytaVio.GESUT.GES_PrzewodElektroenergetyczny), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodGazowy>(), typeof(SytaVio.GESUT.GES_PrzewodGazowy), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodInny>(), typeof(SytaVio.GESUT.GES_PrzewodInny), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodKanalizacyjny>(), typeof(SytaVio.GESUT.GES_PrzewodKanalizacyjny), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodNaftowy>(), typeof(SytaVio.GESUT.GES_PrzewodNaftowy), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodNiezidentyfikowany>(), typeof(SytaVio.GESUT.GES_PrzewodNiezidentyfikowany), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodTelekomunikacyjny>(), typeof(SytaVio.GESUT.GES_PrzewodTelekomunikacyjny), 500);
            GenerateLayers(mapLayers, featureCollection.GetFeatures<SytaVio.GESUT.GES_PrzewodWodociagowy>(), typeof(SytaVio.GESUT.GES_PrzewodWodociagowy), 500);

            return mapLayers;
        }
        /// <summary>
        /// Shorthand for the Type-based overload below, with the features of T selected from fc.
        /// </summary>
        public static void GenerateLayers<T>(MapLayers mapLayers, FeatureCollection fc, int priority = 1000) where T : FeatureMember
        {
            GenerateLayers(mapLayers, fc.GetFeatures<T>(), typeof(T), priority);
        }
        public static void GenerateLayers(MapLayers mapLayers, FeatureCollection fc, Type type, int priority = 1000)
        {
            // When there are no features of this type, nothing is added to mapLayers. Callers can
            // therefore run every type without creating empty entries.
            if (fc.Count == 0)
                return;

            // Type.Name already excludes the namespace, so the last dot-separated piece is
            // normally the whole name. The same expression names the vector layer and the
            // MapLayers entry, with a "label_" prefix for the label layer.
            LabelLayer labelLayer = new LabelLayer("label_" + type.Name.Split('.')[type.Name.Split('.').Length - 1]);
            VectorLayer vectorLayer = new VectorLayer(type.Name.Split('.')[type.Name.Split('.').Length - 1]);

            LayerStyles.SetLabelStyle(labelLayer, type);
            LayerStyles.SetVectorStyle(vectorLayer, type);

            FeatureDataTable fdt = GenerateFeatureDataTable(fc, type);

            vectorLayer.DataSource = new GeometryFeatureProvider(fdt);
            // The label layer reuses the vector layer's provider object, so the rows are built
            // once and both layers read the same geometries and "label" column.
            labelLayer.DataSource = vectorLayer.DataSource;
            labelLayer.LabelColumn = "label";
            labelLayer.Priority = priority;

            mapLayers.SetLayer(type.Name.Split('.')[type.Name.Split('.').Length - 1], vectorLayer, labelLayer);
        }

        /// <summary>
        /// Wraps the single feature in a new collection and delegates. The false paired with the
        /// feature is passed through as the collection initializer requires.
        /// </summary>
        public static void GenerateMarkedLayer(MapLayers mapLayers, FeatureMember fm, string layerName = "Wyroznione", int priority = 1)
        {
            MapRenderer.SytaVio2SharpMap.GenerateMarkedLayer(mapLayers, new FeatureCollection() { { fm, false } }, layerName, priority);
        }
        /// <summary>
        /// Unlike the type-based overload, this one does not return early on an empty collection,
        /// so it always registers a pair under layerName. It passes a null type to LayerStyles in
        /// place of a feature type.
        /// </summary>
        public static void GenerateMarkedLayer(MapLayers mapLayers, FeatureCollection fc, string layerName = "Wyroznione", int priority = 1)
        {

            LabelLayer labelLayer = new LabelLayer("label_" + layerName);
            VectorLayer vectorLayer = new VectorLayer(layerName);

            LayerStyles.SetLabelStyle(labelLayer, null);
            LayerStyles.SetVectorStyle(vectorLayer, null);

            // The "object" column is typed as FeatureMember, so features of different concrete
            // types can share this one table.
            FeatureDataTable fdt = GenerateFeatureDataTable(fc, typeof(FeatureMember));

            vectorLayer.DataSource = new GeometryFeatureProvider(fdt);
            labelLayer.DataSource = vectorLayer.DataSource;
            labelLayer.LabelColumn = "label";
            labelLayer.Priority = priority;

            mapLayers.SetLayer(layerName, vectorLayer, labelLayer);
        }

        /// <summary>
        /// Builds the same highlight pair as GenerateMarkedLayer but returns it as a Layers object
        /// instead of storing it in a MapLayers. The caller decides where it goes.
        /// </summary>
        public static Layers GenerateMarkedLayers(FeatureCollection fc, string layerName = "Wyroznione", int priority = 1)
        {

            LabelLayer labelLayer = new LabelLayer("label_" + layerName);
            VectorLayer vectorLayer = new VectorLayer(layerName);

            LayerStyles.SetLabelStyle(labelLayer, null);
            LayerStyles.SetVectorStyle(vectorLayer, null);

            FeatureDataTable fdt = GenerateFeatureDataTable(fc, typeof(FeatureMember));

            vectorLayer.DataSource = new GeometryFeatureProvider(fdt);
            labelLayer.DataSource = vectorLayer.DataSource;
            labelLayer.LabelColumn = "label";
            labelLayer.Priority = priority;

            return new Layers(vectorLayer, labelLayer, layerName);
        }

        public static Layers GenerateMarkedLayers(FeatureMember fm, string layerName = "Wyroznione", int priority = 1)
        {
            return MapRenderer.SytaVio2SharpMap.GenerateMarkedLayers(new FeatureCollection() { { fm, false } }, layerName, priority);
        }

        /// <summary>
        /// The name parameter is the Type used for the "object" column of the table.
        /// </summary>
        public static FeatureDataTable GenerateFeatureDataTable(FeatureCollection featureCollection, Type name)
        {
            FeatureDataTable fdt = new FeatureDataTable();
            fdt.Columns.Add("object", name);
            fdt.Columns.Add("label", typeof(string));

            // Produces one row per non-null geometry of each feature that implements IGeom, so a
            // feature with three geometries yields up to three rows that all point to the same
            // feature object. Features without IGeom or with a null Geom list are skipped.
            foreach (FeatureMember fm in featureCollection.Values)
            {
                if (fm is IGeom && ((IGeom)fm).Geom != null)
                {
                    foreach (GM_Object geom in ((IGeom)fm).Geom)
                    {
                        if (geom != null)
                        {
                            FeatureDataRow row = fdt.NewRow();
                            // Geometry crosses between the libraries as WKT text. If the
                            // conversion or parsing throws, only that one geometry is skipped and
                            // the loop moves on to the next.
                            try
                            {
                                row.Geometry = GeometryFromWKT.Parse(geom.ToWKT());
                            }
                            catch { continue; }

                            // Geometries that parse but are not valid are also dropped, so the row
                            // created above is never added to the table.
                            if (row.Geometry.IsValid)
                            {

                                row["object"] = fm;
                                string label = ((IGeom)fm).Label;
                                // A non-blank label gets a run of spaces and a soft hyphen
                                // (U+00AD) appended. A blank label stays as it is, and a null
                                // label becomes the empty string because null + "" yields "".
                                label += string.IsNullOrWhiteSpace(((IGeom)fm).Label?.Trim()) ? "" : "                       \u00AD";
                                row["label"] = label;
                                fdt.AddRow(row);
                            }
                        }
                    }
                }
            }
            return fdt;
        }
        /// <summary>
        /// Returns the text after the first dot, so "a.b.c" gives "b.c". A label without a dot is
        /// returned unchanged, and null or empty gives "".
        /// </summary>
        static string GenShortLabel(string label)
        {
            if (string.IsNullOrEmpty(label))
                return "";
            if (!label.Contains("."))
                return label;
            return label.Substring(label.IndexOf('.') + 1);
        }

    }
}
