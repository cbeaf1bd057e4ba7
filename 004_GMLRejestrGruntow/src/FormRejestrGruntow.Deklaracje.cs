/*
 * Holds the form's shared declarations: a static key string, a parameterless delegate type, a
 * compiled pattern and a two-value enumeration.
 */
using Wersjonowanie;
using Raporty;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using NetTopologySuite;
using SharpMap.Layers;
using SytaVio;
using OknoMapy;
using System.Runtime.Remoting.Messaging;
using System.Xml.Serialization;
using SytaVio.EGiB.DanePrzedmiotowe;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        private static string key = "KEY_PLACEHOLDER";
        delegate void MethodName();

        /// <summary>
        /// Captures six digits, then one digit after an optional underscore, before a dot;
        /// "123456_7.abc" gives groups "123456" and "7", and "1234567.abc" gives the same.
        /// </summary>
        private static Regex rxIdObr = new Regex(@"(\d{6})_?(\d)\..+", RegexOptions.Compiled);

        private enum WersjaGML
        {
            EGiB2015,
            EGiB2021
        }
    }
}
