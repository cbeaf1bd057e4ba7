using System.Xml;

namespace SytaVio.GML;

public static class FeatureExtensionMethods
{
    /// <summary>
    /// Robi kopię dowolnego obiektu dziedziczącego po FeatureMember przez jego postać XML
    /// </summary>
    /// <param name="feature">Obiekt do sklonowania</param>
    /// <param name="migrateMode">Copy mode</param>
    /// <returns>Kopię obiektu</returns>
    public static T Klonuj<T>(this T feature, bool migrateMode = false) where T : FeatureMember
    {
        var xmlDoc = new XmlDocument();
        var xml = feature.ToXml(xmlDoc, migrateMode);
        // The runtime type needs a public XmlElement constructor. It receives the first child of
        // the element built by ToXml.
        return (T)feature.GetType().GetConstructor(new[] { typeof(XmlElement) }).Invoke(new object[] { xml.FirstChild });
    }
}
