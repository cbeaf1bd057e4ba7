/*
 * Streams a GML file into PostGIS in two passes over the same file. The first pass reads the
 * feature collection's gml:id and schema location, plus its envelope if gml:boundedBy comes before
 * any feature member. The second pass loads each gml:featureMember as its own small XML document,
 * keeps those passing the optional name filter, and adds them to the manager's collection.
 * Whenever the running count is a multiple of 100, the collection is checked, written through
 * ToPostgis and reset with New. The remainder is written after the loop.
 */
using SytaVio;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace MigracjaDanych
{
    public partial class ExporterPostgis : Exporter
    {
        /// <summary>
        /// Returns a log of the batch writes under an error heading. count1 receives the number of
        /// features created, and a null featureNames imports every feature type.
        /// </summary>
        public Log MigrateFromGMLToPostgis(string fileNameGML, NpgsqlConnection npgsqlConnection, out int count1, string schema = null, List<string> featureNames = null , bool validateXSD = true )
        {
            Manager mng = new Manager();

            // This total is used only for the progress events fired with each added record.
            var preCount = GetFeatureCount(fileNameGML, featureNames);

            XmlReaderSettings settings = new XmlReaderSettings();
            if (validateXSD)
            {
                //wczytanie schematu XSD
                FeatureExported.Fire(this, new ProgressEventArgs(null, 0, 0, "Wczytywanie schematów XSD..."));
                // When validation is on, the manager's settings replace the defaults and are used
                // by both readers below.
                settings = mng.SetValidateXSD();
            }

            StreamReader sr = new StreamReader(fileNameGML);

            var reader = XmlReader.Create(sr, settings);
            XmlDocument doc = new XmlDocument();
            reader.ReadToFollowing("gml:FeatureCollection");
            mng.FeatureCollection.GmlId = reader.GetAttribute("gml:id");
            mng.FeatureCollection.SchemaLocation = reader.GetAttribute("xsi:schemaLocation");
            // Stops at the first gml:boundedBy or gml:featureMember, so an envelope that follows
            // the first feature member is not read.
            while (reader.Read())
            {
                doc = new XmlDocument();
                Nullable<NilReason> SumNilReason = null;
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gml:boundedBy")
                {
                    reader.ReadToFollowing("gml:Envelope");
                    doc.LoadXml(reader.ReadOuterXml());
                    mng.FeatureCollection.BoundedBy=new SytaVio.GML.Geometry.Envelope(doc.DocumentElement, ref SumNilReason, ref mng.FeatureCollection.bledy, false, true, true);
                    break;
                }
                else if (reader.NodeType == XmlNodeType.Element && reader.Name == "gml:featureMember")
                {
                    break;
                }
            }

            XmlElement root;
            // An XmlReader only moves forward, so the file is reopened and the second pass starts
            // from the beginning.
            reader.Close();
            sr.Close();
            sr = new StreamReader(fileNameGML);
            reader = XmlReader.Create(sr, settings);

            Log log = new Log();
            log.WriteLine("BŁĘDY: ");
            int count = 0;
            // ReadOuterXml leaves the reader on the node after the element, which may already be
            // the next featureMember. Testing the current node first keeps ReadToFollowing from
            // skipping that member.
            while ((reader.NodeType == XmlNodeType.Element && reader.Name == "gml:featureMember")
                || reader.ReadToFollowing("gml:featureMember"))
            {
                doc.PreserveWhitespace = true;
                doc.LoadXml(reader.ReadOuterXml());
                root = doc.DocumentElement;
                string featureName = "";
                // Only the last child element's name is kept, and that name alone decides the
                // filter match.
                foreach (var child in root.ChildNodes.OfType<XmlElement>())
                {
                    featureName = child.Name;
                }
                if (featureNames == null || featureNames != null && featureNames.Contains(featureName))
                {
                    SytaVio.GML.FeatureMember record = mng.Create(root);
                    if (record != null)
                    {
                        mng.FeatureCollection.Add(record, false);
                        FireFeatureExported(preCount, count++, record);
                    }
                    else
                    {
                        // When Create returns null, the member is recorded as error 11004 and is
                        // not counted.
                        mng.FeatureCollection.Bledy.Add(new Blad(
                            nrBledu: 11004,
                            blednyObiekt: this,
                            blednyAtrybut: "featureMember",
                            blednaWartosc: reader.Name,
                            kategoriaBledu: KategoriaBledu.NieudaneWczytywanieFeatureMember,
                            wagaBledu: WagaBledu.Istotny,
                            szczegolyBledu: $"Nieprawidłowa nazwa klasy obiektów: {reader.Name}"
                            ));
                    }
                }
                // After the 100th added record, count is 100, so that batch is validated, written
                // and cleared. The test also holds while count is 0, or unchanged after a skipped
                // member.
                if (count%100 == 0)
                {
                    mng.CheckForErrors(true);
                    log.Append(ToPostgis(mng.FeatureCollection, npgsqlConnection, schema, featureNames, true));
                    mng.New();
                }
            }
            // Writes the records added since the last multiple of 100.
            mng.CheckForErrors(true);
            log.Append(ToPostgis(mng.FeatureCollection, npgsqlConnection, schema, featureNames, true));

            log.WriteLine($"Migrowano obiektów: {count}");

            reader.Close();
            sr.Close();
            count1 = count;
            return log;
        }
    }
}
