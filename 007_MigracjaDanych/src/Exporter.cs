using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace MigracjaDanych
{
	/// <summary>
	/// Implements methods for manipulating data
	/// </summary>
	public class Exporter
	{
		/// <summary>
		/// Indicates whether or not to log errors
		/// </summary>
		private bool logErrors = true;

		/// <summary>
		/// Gets or sets logErrors property
		/// </summary>
		public bool LogErrors { get => logErrors; set => logErrors = value; }

		/// <summary>
		/// Initializes new instance of <see cref="Exporter"/>
		/// </summary>
		/// <param name="logErrors"><b>true</b> - logs errors, 
		/// <b>false</b> don't log errors</param>
		public Exporter(bool logErrors = true)
		{
			this.logErrors = logErrors;
		}

		/// <summary>
		/// Parses bool into int
		/// </summary>
		/// <param name="taknie">bool value</param>
		/// <returns></returns>
		public int? ParseBool(bool? taknie)
		{
			// True maps to -1 and false to 0, so true exports as -1 rather than 1; null stays null
			// instead of becoming 0.
			return taknie.HasValue
				? taknie.Value == true ? -1 : 0
				: default(int?);
		}

		/// <summary>
		/// Parses string into long
		/// </summary>
		/// <param name="long_str">string with a long value</param>
		/// <returns></returns>
		public long? ParseLong(string long_str)
		{
			// Parsing goes through long, so text within the long range such as "3000000000" is
			// returned; anything else gives null.
			if (long.TryParse(long_str, out long tmpParse))
				return tmpParse;
			else
				return default;
		}

		/// <summary>
		/// Gets number of features in the given gml file
		/// </summary>
		/// <param name="fileNameGML"></param>
		/// <param name="featureNames"></param>
		/// <returns>number of features</returns>
		public int GetFeatureCount(string fileNameGML, List<string> featureNames = null)
		{
			StreamReader sr = new StreamReader(fileNameGML);
			XmlTextReader reader = new XmlTextReader(sr);
			// Turning off the resolver stops external DTDs or entities from being fetched while
			// the file is read.
			reader.XmlResolver = null;
			int ilosc = 0;
			if (featureNames == null || featureNames.Count == 0)
			{
				// With no filter every gml:featureMember element is counted without building a
				// DOM, which keeps large files cheap to scan.
				while (reader.ReadToFollowing("gml:featureMember"))
				{
					ilosc++;
				}
				reader.Close();
				sr.Close();
				return ilosc;
			}
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			while ((reader.NodeType == XmlNodeType.Element && reader.Name == "gml:featureMember")
				|| reader.ReadToFollowing("gml:featureMember"))
			{
				doc.LoadXml(reader.ReadOuterXml());
				// The feature type is the name of the first child node, prefix included, so the
				// filter entries must match that exact qualified name.
				string typ_obiektu = doc.DocumentElement.FirstChild.Name;
				if (featureNames.Contains(typ_obiektu))
				{
					ilosc++;
				}
			}
			reader.Close();
			sr.Close();
			return ilosc;
		}
	}
}
