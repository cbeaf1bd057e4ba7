using System;
using System.Xml;
using SytaVio.ModelPodstawowy;

namespace SytaVio.GML
{
    /// <summary>
    /// An object that writes itself as a GML element.
    /// </summary>
    public interface IToXml
    {
        XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false);
    }

    public interface IObiektPrzestrzenny
    {
    }

    public interface IReferencyjnyObiektPrzestrzenny : IObiektPrzestrzenny
    {
        BT_Identyfikator IdIIP { get; }
    }

    public interface IObiektWersjonowany : IReferencyjnyObiektPrzestrzenny
    {
        bool Archiwalny { get; }
        BT_CyklZyciaInfo CyklZycia { get; }
        DateTime? StartObiekt { get; }
        DateTime? KoniecObiekt { get; }
    }

    /// <summary>
    /// Marks the BDSOG features that Manager resolves as one group.
    /// </summary>
    public interface IConstrainedXmlObject
    {
    }

    /// <summary>
    /// Marks the cartographic features whose references Manager resolves.
    /// </summary>
    public interface IHref
    {
    }

    /// <summary>
    /// The prefix of a feature's href; its text is not in the source, so, like the constant
    /// holders, it is its own member name.
    /// </summary>
    public static class XLinkRef
    {
        public const string Href = nameof(Href);
    }
}
