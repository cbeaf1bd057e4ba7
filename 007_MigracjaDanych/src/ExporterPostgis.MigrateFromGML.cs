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
        public Log MigrateFromGMLToPostgis(string fileNameGML, NpgsqlConnection npgsqlConnection, out int count1, string schema = null, List<string> featureNames = null , bool validateXSD = true )
        {
            Manager mng = new Manager();

            // The pre-count gives progress events their total before the stream is consumed.
            var preCount = GetFeatureCount(fileNameGML, featureNames);

            XmlReaderSettings settings = new XmlReaderSettings();
            if (validateXSD)
            {
                //wczytanie schematu XSD
                FeatureExported.Fire(this, new ProgressEventArgs(null, 0, 0, "Wczytywanie schematów XSD..."));
                settings = mng.SetValidateXSD();
            }

            StreamReader sr = new StreamReader(fileNameGML);

            var reader2 = XmlReader.Create(sr, settings);
            XmlDocument doc = new XmlDocument();
            reader2.ReadToFollowing("gml:FeatureCollection");
            mng.FeatureCollection.GmlId = reader2.GetAttribute("gml:id");
            mng.FeatureCollection.SchemaLocation = reader2.GetAttribute("xsi:schemaLocation");
            while (reader2.Read())
            {
                doc = new XmlDocument();
                Nullable<NilReason> SumNilReason = null;
                if (reader2.NodeType == XmlNodeType.Element && reader2.Name == "gml:boundedBy")
                {
                    reader2.ReadToFollowing("gml:Envelope");
                    // The envelope alone is loaded into a separate document so the Envelope
                    // constructor sees it as the root element.
                    doc.LoadXml(reader2.ReadOuterXml());
                    mng.FeatureCollection.BoundedBy=new SytaVio.GML.Geometry.Envelope(doc.DocumentElement, ref SumNilReason, ref mng.FeatureCollection.bledy, false, true, true);
                    break;
                }
                else if (reader2.NodeType == XmlNodeType.Element && reader2.Name == "gml:featureMember")
                {
                    break;
                }
            }

            XmlElement root;
            reader2.Close();
            sr.Close();
            // The file is reopened because the header pass may have consumed up to the first
            // featureMember, which this loop must read from the start.
            sr = new StreamReader(fileNameGML);
            reader2 = XmlReader.Create(sr, settings);

            Log todoError = new Log();
            todoError.WriteLine("BŁĘDY: ");
            int count = 0;
            while ((reader2.NodeType == XmlNodeType.Element && reader2.Name == "gml:featureMember")
                || reader2.ReadToFollowing("gml:featureMember"))
            {
                // The document left over from the header pass is reused for every feature, with
                // whitespace kept so text values reach Create unchanged.
                doc.PreserveWhitespace = true;
                doc.LoadXml(reader2.ReadOuterXml());
                root = doc.DocumentElement;
                string featureName = "";
                // When a member holds several elements, the last one's name decides the filter.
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
                        mng.FeatureCollection.Bledy.Add(new Blad(
                            nrBledu: 11004,
                            blednyObiekt: this,
                            blednyAtrybut: "featureMember",
                            blednaWartosc: reader2.Name,
                            kategoriaBledu: KategoriaBledu.NieudaneWczytywanieFeatureMember,
                            wagaBledu: WagaBledu.Istotny,
                            szczegolyBledu: $"Nieprawidłowa nazwa klasy obiektów: {reader2.Name}"
                            ));
                    }
                }
                // The check runs after every feature member, so when the counter is unchanged
                // (filtered out or failed) and stands at a multiple of 100, including zero, the
                // current batch is flushed again; a skipped member before any success flushes an
                // empty collection.
                if (count%100 == 0)
                {
                    mng.CheckForErrors(true);
                    todoError.Append(ToPostgis(mng.FeatureCollection, npgsqlConnection, schema, featureNames, true));
                    // Starting a new collection after each flush keeps memory bounded to one batch
                    // of roughly a hundred features.
                    mng.New();
                }
            }
            // The final flush writes the remainder of the last partial batch, and runs even when
            // the previous step already flushed at an exact multiple.
            mng.CheckForErrors(true);
            todoError.Append(ToPostgis(mng.FeatureCollection, npgsqlConnection, schema, featureNames, true));

            todoError.WriteLine($"Migrowano obiektów: {count}");

            reader2.Close();
            sr.Close();
            count1 = count;
            return todoError;
        }
    }
}
