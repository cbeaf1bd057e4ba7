/*
 * Streams a GML file into a SpatiaLite database in batches. It reads the file twice. The first
 * pass takes the feature collection's gml:id, schema location and bounding envelope. The file is
 * then reopened, and each gml:featureMember is parsed, optionally filtered by feature name, built
 * into a feature through Manager and added to its collection. Periodically, and once at the end,
 * the collection is checked for errors and written through ToSpatialite, the result is appended to
 * the log, and the manager is reset.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml;

namespace MigracjaDanych
{
    public partial class ExporterSpatialite : Exporter
    {
        #region Metody publiczne

        public Log MigrateFromGMLToSpatialite(string fileNameGML, SQLiteConnection sqLiteConnection, out int count1, List<string> featureNames = null, bool validateXSD = true)
        {
            Manager manager = new Manager();
            // The total is used only as the denominator for progress events.
            int count = GetFeatureCount(fileNameGML, featureNames);
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            if (validateXSD)
            {
                FeatureExported.Fire(this, new ProgressEventArgs(null, 0, 1, "Wczytywanie schematów XSD..."));
                // Replaces the default settings, so both readers created below validate against
                // the schemas.
                xmlReaderSettings = manager.SetValidateXSD();
            }
                
            StreamReader fs = new StreamReader(fileNameGML);
            XmlReader reader = XmlReader.Create(fs, xmlReaderSettings);
            XmlDocument doc = new XmlDocument();

            #region reader
            reader.ReadToFollowing("gml:FeatureCollection");
            manager.FeatureCollection.GmlId = reader.GetAttribute("gml:id");
            manager.FeatureCollection.SchemaLocation = reader.GetAttribute("xsi:schemaLocation");

            // The envelope is only looked for before the first featureMember; if a member comes
            // first, the loop stops and BoundedBy stays unset.
            while (reader.Read())//pobranie Envelope
            {
                doc = new XmlDocument();
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gml:boundedBy")
                {
                    reader.ReadToFollowing("gml:Envelope");
                    doc.LoadXml(reader.ReadOuterXml());
                    NilReason? nilReason = null;
                    manager.FeatureCollection.BoundedBy = new Envelope(doc.DocumentElement, ref nilReason, ref manager.FeatureCollection.bledy, false, true, true);
                    break;
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.Name == "gml:featureMember")
                    break;
            }
            reader.Close();
            fs.Close();

            // The file is reopened because the first pass may have moved past featureMember
            // elements, and an XmlReader cannot rewind.
            fs = new StreamReader(fileNameGML);
            reader = XmlReader.Create(fs, xmlReaderSettings);
            #endregion

            XmlElement root;
            Log log = new Log();
            log.WriteLine("BŁĘDY: ");
            int i = 0;
            // ReadOuterXml leaves the reader on the node after the element, which may already be
            // the next featureMember; checking for that first keeps ReadToFollowing from skipping
            // it.
            while ((reader.NodeType == XmlNodeType.Element && reader.Name == "gml:featureMember")
                || reader.ReadToFollowing("gml:featureMember"))
            {
                doc.PreserveWhitespace = true;
                doc.LoadXml(reader.ReadOuterXml());
                root = doc.DocumentElement;
                string featureName = "";
                // The feature name taken is that of the member's last child element.
                foreach (XmlElement childElement in root.ChildNodes.OfType<XmlElement>())
                {
                    featureName = childElement.Name;
                }
                if (featureNames == null || (featureNames != null && featureNames.Contains(featureName)))
                {
                    FeatureMember featureMember = manager.Create(root);
                    if (featureMember != null)
                    {
                        manager.FeatureCollection.Add(featureMember, false);
                        FireFeatureExported(count, i++, featureMember);
                    }
                    else
                    {
                        // A member that cannot be created is recorded as an error and does not
                        // advance i.
                        manager.FeatureCollection.Bledy.Add(new Blad(11004, this, "featureMember", reader.Name, KategoriaBledu.NieudaneWczytywanieFeatureMember, WagaBledu.Istotny, "Nieprawidłowa nazwa klasy obiektów: " + reader.Name));
                    }
                }
                // Since i only grows on success, the batch is flushed whenever the migrated count
                // sits on a multiple of 100, for example after the 100th and 200th feature.
                // manager.New() then starts an empty collection for the next batch.
                if (i % 100 == 0)
                {
                    manager.CheckForErrors(true);
                    log.Append(ToSpatialite(manager.FeatureCollection, sqLiteConnection, featureNames, true));
                    manager.New();
                }
            }

            manager.CheckForErrors(true);
            // Writes whatever remains after the last full batch.
            log.Append(ToSpatialite(manager.FeatureCollection, sqLiteConnection, featureNames, true));

            log.WriteLine("Migrowano obiektów: " + i.ToString());

            reader.Close();
            fs.Close();

            // Reports the number of features added, not the number of members read.
            count1 = i;
            return log;
        }

        #endregion
    }
}
