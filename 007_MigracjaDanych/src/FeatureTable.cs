/*
 * Maps feature classes to table rows through reflection, in both directions. Get builds a cached
 * list of tables once, from Tables and the model's classes, keeping each class's value-taking
 * constructor. Values reads a feature's constructor arguments back from its members as cells,
 * which the exporters turn into parameters. ColumnList gives the table's column shape from
 * Values(null), and Create feeds one row's values back into the constructor. Link describes a link
 * table by a path of member names: Ids reads the linked ids when exporting, and Add fills a
 * _relation member when importing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;

namespace MigracjaDanych
{
    /// <summary>
    /// One feature class and its table in the gml schema (sql/gml_postgis.sql, sql/gml_spatialite.sql).
    /// A row holds the feature's "id" and one column for each parameter of the class's own
    /// constructor that takes a plain value, named as the parameter in lower case: an identifier
    /// gives identifier and identifier_codespace, an IdIIP gives lokalnyid, przestrzennazw and
    /// wersjaid, a life cycle gives startwersjaobiekt and koniecwersjaobiekt, an area gives x,
    /// x_uom and x_precyzja, a geometry gives x, x_gmlid, x_srsname and x_srsdimension. Links
    /// between features go to the link tables.
    /// </summary>
    internal class FeatureTable
    {
        /// <summary>
        /// Feature type and table, as in GetFeatureCount of the importers.
        /// </summary>
        internal static readonly List<KeyValuePair<string, string>> Tables = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("bt:BT_Dokument", "bt_dokument"),
            new KeyValuePair<string, string>("bt:BT_ZbiorDanychPrzestrzennych", "bt_zbiordanychprzestrzen"),
            new KeyValuePair<string, string>("egb:EGB_Zmiana", "egb_zmiana"),
            new KeyValuePair<string, string>("egb:EGB_OperatTechniczny", "egb_operattechniczny"),
            new KeyValuePair<string, string>("egb:EGB_JednostkaEwidencyjna", "egb_jednostkaewid"),
            new KeyValuePair<string, string>("egb:EGB_ObrebEwidencyjny", "egb_obrebewid"),
            new KeyValuePair<string, string>("egb:EGB_ArkuszEwidencyjny", "egb_arkuszewid"),
            new KeyValuePair<string, string>("egb:EGB_PunktGraniczny", "egb_punktgraniczny"),
            new KeyValuePair<string, string>("egb:EGB_DzialkaEwidencyjna", "egb_dzialkaewid"),
            new KeyValuePair<string, string>("egb:EGB_Budynek", "egb_budynek"),
            new KeyValuePair<string, string>("egb:EGB_BlokBudynku", "egb_blokbudynku"),
            new KeyValuePair<string, string>("egb:EGB_ObiektTrwaleZwiazanyZBudynkiem", "egb_obiekttrwalezwiazany"),
            new KeyValuePair<string, string>("egb:EGB_LokalSamodzielny", "egb_lokalsamodzielny"),
            new KeyValuePair<string, string>("egb:EGB_PomieszczeniePrzynalezneDoLokalu", "egb_pomieszczenieprzynal"),
            new KeyValuePair<string, string>("egb:EGB_KonturUzytkuGruntowego", "egb_konturuzytkugrun"),
            new KeyValuePair<string, string>("egb:EGB_KonturKlasyfikacyjny", "egb_konturklasyfikacyjny"),
            new KeyValuePair<string, string>("egb:EGB_Klasouzytek", "egb_klasouzytek"),
            new KeyValuePair<string, string>("egb:EGB_Adres", "egb_adres"),
            new KeyValuePair<string, string>("egb:EGB_OsobaFizyczna", "egb_osobafizyczna"),
            new KeyValuePair<string, string>("egb:EGB_Instytucja", "egb_instytucja"),
            new KeyValuePair<string, string>("egb:EGB_Malzenstwo", "egb_malzenstwo"),
            new KeyValuePair<string, string>("egb:EGB_PodmiotGrupowy", "egb_podmiotgrupowy"),
            new KeyValuePair<string, string>("egb:EGB_ZarzadSpolkiWspolnotyGruntowej", "egb_zarzadspolkiwspolnot"),
            new KeyValuePair<string, string>("egb:EGB_JednostkaRejestrowaGruntow", "egb_jednostkarejgru"),
            new KeyValuePair<string, string>("egb:EGB_JednostkaRejestrowaBudynkow", "egb_jednostkarejbud"),
            new KeyValuePair<string, string>("egb:EGB_JednostkaRejestrowaLokali", "egb_jednostkarejlok"),
            new KeyValuePair<string, string>("egb:EGB_UdzialWlasnosci", "egb_udzialwlasnosci"),
            new KeyValuePair<string, string>("egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "egb_udzialwewladaniu"),
            new KeyValuePair<string, string>("egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "egb_udzialgospodarowania"),
            new KeyValuePair<string, string>("egb:EGB_Dzierzawa", "egb_dzierzawa"),
            new KeyValuePair<string, string>("egb:EGB_UdzialDzierzawy", "egb_udzialdzierzawy"),
            new KeyValuePair<string, string>("bt:KR_ObiektKarto", "kr_obiektkarto"),
            new KeyValuePair<string, string>("bt:KR_Opis", "kr_opis")
        };

        /// <summary>
        /// The link tables that ClearDb names (beside podstawaprawnautworzenia,
        /// podstawaprawnausunieciao and dokument2, which the general object's code writes): table,
        /// class that holds the link and its member, "A.B" for member B of the value object in A.
        /// </summary>
        internal static readonly List<Link> Links = new[]
        {
            ("adresbudynku", "EGB_Budynek", "AdresBudynku"), ("adresdokoresgrupy", "EGB_PodmiotGrupowy", "AdresDoKoresGrupy"),
            ("adresdokoresinstytucji", "EGB_Instytucja", "AdresDoKoresInstytucji"), ("adresdokoresosobyfiz", "EGB_OsobaFizyczna", "AdresDoKoresOsobyFiz"),
            ("adresdokoreszarzwspolgr", "EGB_ZarzadSpolkiWspolnotyGruntowej", "AdresDoKoresZarzWspolGr"), ("adresdzialki", "EGB_DzialkaEwidencyjna", "AdresDzialki"),
            ("adresinstytucji", "EGB_Instytucja", "AdresInstytucji"), ("adreslokalu", "EGB_LokalSamodzielny", "AdresLokalu"),
            ("adresosobyfizycznej", "EGB_OsobaFizyczna", "AdresOsobyFizycznej"), ("adrespodmiotugrupowego", "EGB_PodmiotGrupowy", "AdresPodmiotuGrupowego"),
            ("adreszarzwspolgr", "EGB_ZarzadSpolkiWspolnotyGruntowej", "AdresZarzWspolGr"), ("budynekobjetydzierzawa", "EGB_Dzierzawa", "BudynekObjetyDzierzawa"),
            ("budynekzelementamitrwale", "EGB_ObiektTrwaleZwiazanyZBudynkiem", "BudynekZElementamiTrwaleZwiazanymi"),
            ("budynekzwyodrebnionymblo", "EGB_BlokBudynku", "BudynekZWyodrebnionymBlokiemBudynku"),
            ("budynekzwyodrebnionymlok", "EGB_LokalSamodzielny", "BudynekZWyodrebnionymLokalem"),
            ("czescdzialkiobjetadzierz", "EGB_Dzierzawa", "CzescDzialkiObjetaDzierzawa"), ("dokument1", "EGB_Zmiana", "Dokument1"),
            ("dzialkaobjetadzierzawa", "EGB_Dzierzawa", "DzialkaObjetaDzierzawa"), ("dzialkazabudowanabudynki", "EGB_Budynek", "DzialkaZabudowanaBudynkiem"),
            ("instytucja", "EGB_PodmiotGrupowy", "Instytucja"), ("jrdlabudynku", "EGB_Budynek", "JRdlaBudynku"),
            ("jrdlalokalu", "EGB_LokalSamodzielny", "JRdlaLokalu"), ("jrg2", "EGB_DzialkaEwidencyjna", "Jrg2"),
            ("jrgzwiazanazjrb", "EGB_JednostkaRejestrowaBudynkow", "JRGZwiazanaZJRB"), ("jrgzwiazanazjrl", "EGB_JednostkaRejestrowaLokali", "JRGZwiazanaZJRL"),
            ("klasouzytekwgranicachdzi", "EGB_DzialkaEwidencyjna", "KlasouzytekWGranicachDzialki"), ("lokalizacjaarkusza", "EGB_ArkuszEwidencyjny", "LokalizacjaArkusza"),
            ("lokalizacjadzialki1", "EGB_DzialkaEwidencyjna", "LokalizacjaDzialki1"), ("lokalizacjadzialki2", "EGB_DzialkaEwidencyjna", "LokalizacjaDzialki2"),
            ("lokalizacjajrb", "EGB_JednostkaRejestrowaBudynkow", "LokalizacjaJRB"), ("lokalizacjajrg", "EGB_JednostkaRejestrowaGruntow", "LokalizacjaJRG"),
            ("lokalizacjajrl", "EGB_JednostkaRejestrowaLokali", "LokalizacjaJRL"), ("lokalizacjakonturu", "EGB_KonturKlasyfikacyjny", "LokalizacjaKonturu"),
            ("lokalizacjaobrebu", "EGB_ObrebEwidencyjny", "LokalizacjaObrebu"),
            ("lokalizacjapomieszczenia", "EGB_PomieszczeniePrzynalezneDoLokalu", "LokalizacjaPomieszczeniaPrzynaleznego"),
            ("lokalizacjauzytku", "EGB_KonturUzytkuGruntowego", "LokalizacjaUzytku"), ("lokalobjetydzierzawa", "EGB_Dzierzawa", "LokalObjetyDzierzawa"),
            ("malzenstwo3", "EGB_PodmiotGrupowy", "Malzenstwo3"), ("nieruchomoscwspolnadlalo", "EGB_JednostkaRejestrowaLokali", "NieruchomoscWspolnaDlaLokalu"),
            ("operattechniczny", "EGB_Zmiana", "OperatTechniczny"), ("osobafizyczna1", "EGB_ZarzadSpolkiWspolnotyGruntowej", "OsobaFizyczna1"),
            ("osobafizyczna2", "EGB_Malzenstwo", "OsobaFizyczna2"), ("osobafizyczna3", "EGB_Malzenstwo", "OsobaFizyczna3"),
            ("osobafizyczna4", "EGB_PodmiotGrupowy", "OsobaFizyczna4"), ("pomieszczenieprzynal2", "EGB_LokalSamodzielny", "PomieszczeniePrzynalezne2"),
            ("przedmiotudzialudzierzaw", "EGB_UdzialDzierzawy", "PrzedmiotUdzialuDzierzawy"),
            ("punktgranicyarkusza", "EGB_ArkuszEwidencyjny", "PunktGranicyArkusza"), ("punktgranicydzialki", "EGB_DzialkaEwidencyjna", "PunktGranicyDzialki"),
            ("punktgranicyjednostkiew", "EGB_JednostkaEwidencyjna", "PunktGranicyJednostkiEwidencyjnej"), ("punktgranicyobrebu", "EGB_ObrebEwidencyjny", "PunktGranicyObrebu"),
            ("udzialgospniersplubjst", "EGB_UdzialWlasnosci", "UdzialGospNierSPLubJST"), ("udzialwewladaniugruntem", "EGB_UdzialWlasnosci", "UdzialWeWladaniuGruntem"),
            ("udzialwnieruchomosciwsp", "EGB_UdzialWlasnosci", "UdzialWNieruchomosciWspolnej"), ("udzialzwiazany", "EGB_UdzialWlasnosci", "UdzialZwiazany"),
            ("wspolnotagruntowa", "EGB_ZarzadSpolkiWspolnotyGruntowej", "WspolnotaGruntowa"), ("zalacznikdokumentu", "BT_Dokument", "ZalacznikDokumentu")
        }.Concat(new[]
        {
            ("podmiotudzialudzierzawy", "EGB_UdzialDzierzawy", "PodmiotUdzialuDzierzawy"), ("podmiotudzialugz", "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "PodmiotUdzialuGZ"),
            ("podmiotudzialuwewladaniu", "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "PodmiotUdzialuWeWladaniu"), ("podmiotudzialuwlasnosci", "EGB_UdzialWlasnosci", "PodmiotUdzialuWlasnosci")
        }.SelectMany(l => new[] { "OsobaFizyczna5", "Malzenstwo4", "PodmiotGrupowy1", "Instytucja3" }.Select(m => (l.Item1, l.Item2, l.Item3 + "." + m)))).Concat(new[]
        {
            ("przedmiotudzialugz1", "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "PrzedmiotUdzialuGZ1"),
            ("przedmiotudzialuwladania", "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "PrzedmiotUdzialuWladania"), ("przedmiotudzialuwlasnosc", "EGB_UdzialWlasnosci", "PrzedmiotUdzialuWlasnosci")
        }.SelectMany(l => new[] { "Jrg", "Jrb", "Jrl" }.Select(m => (l.Item1, l.Item2, l.Item3 + "." + m)))).Select(l => new Link(l.Item1, l.Item2, l.Item3)).ToList();

        /// <summary>
        /// One link of a class: a row of its table holds "id", the holder's id in the column named
        /// after the holder's table and the linked object's id in the column named after the linked
        /// class's table (after the link table, where the two are one table).
        /// </summary>
        internal class Link
        {
            /// <summary>
            /// Name of the link table, also used as the target column where owner and target share
            /// a table.
            /// </summary>
            public string Table { get; }
            /// <summary>
            /// The model class that holds the link; features of that class or of its subclasses are
            /// matched.
            /// </summary>
            public Type Owner { get; }
            public string OwnerColumn { get; }
            public string TargetColumn { get; }
            /// <summary>
            /// Member names walked from the feature down; "A.B" splits into ["A", "B"].
            /// </summary>
            private readonly string[] path;

            /// <summary>
            /// Static initializers run in textual order, and this constructor reads Tables through
            /// TableOf, so Tables must stay declared above Links. A throw here makes the
            /// FeatureTable type itself fail to initialize.
            /// </summary>
            public Link(string table, string owner, string member)
            {
                Table = table;
                // Single throws when no FeatureMember class, or more than one, carries that name.
                Owner = typeof(FeatureMember).Assembly.GetTypes().Single(t => t.Name == owner && typeof(FeatureMember).IsAssignableFrom(t));
                path = member.Split('.');
                // Follows the property types along the path. For
                // "PodmiotUdzialuWlasnosci.OsobaFizyczna5" it takes the type of the
                // PodmiotUdzialuWlasnosci property on the owner, then the type of that type's
                // OsobaFizyczna5 property.
                Type type = path.Aggregate(Owner, (holder, name) => Property(holder, name).PropertyType);
                // For a generic member such as a List<X>, the target is the first type argument X,
                // and that X must be listed in Tables.
                string ownerTable = TableOf(Owner), targetTable = TableOf(type.IsGenericType ? type.GetGenericArguments()[0] : type);
                OwnerColumn = ownerTable;
                // When owner and target map to the same table, for example both egb_dzialkaewid,
                // the two columns would share one name, so the target column takes the link
                // table's name instead.
                TargetColumn = targetTable == ownerTable ? table : targetTable;
            }

            private static string TableOf(Type type)
            {
                // Matches the class name after the prefix colon; Single throws when no entry, or
                // more than one, ends with that name.
                return Tables.Single(t => t.Key.EndsWith(":" + type.Name)).Value;
            }

            private static PropertyInfo Property(Type type, string name)
            {
                // First throws InvalidOperationException when the type has no public property of
                // that name.
                return type.GetProperties().First(p => p.Name == name);
            }

            /// <summary>
            /// The ids that the feature links to: those of the linked objects, or in migrateMode
            /// those of its _relation members, as a feature read from GML holds them.
            /// </summary>
            public List<string> Ids(FeatureMember featureMember, bool migrateMode)
            {
                object holder = featureMember;
                foreach (string name in path.Take(path.Length - 1))
                {
                    // A null value object anywhere along the path makes the rest null, and the
                    // result ends up empty.
                    holder = holder == null ? null : Property(holder.GetType(), name).GetValue(holder);
                }
                // migrateMode reads the same member with "_relation" appended.
                object value = holder == null ? null : Property(holder.GetType(), path.Last() + (migrateMode ? "_relation" : "")).GetValue(holder);
                // A list member gives its items, and a single member, null included, is wrapped in
                // a one-item array.
                var values = value is System.Collections.IEnumerable list ? list.Cast<object>() : new[] { value };
                // Relations give their Id and features give their Id; null entries and any other
                // kind of value yield null and are dropped.
                return values.Select(v => v is Relation relation ? relation.Id : (v as FeatureMember)?.Id).Where(id => id != null).ToList();
            }

            /// <summary>
            /// Adds a link to the given id to the feature's _relation member, as reading GML does; a
            /// value object that holds it is made where the feature has none.
            /// </summary>
            public void Add(FeatureMember featureMember, string id)
            {
                object holder = featureMember;
                foreach (string name in path.Take(path.Length - 1))
                {
                    // The path must exist on the runtime types; Property throws otherwise.
                    var property = Property(holder.GetType(), name);
                    if (property.GetValue(holder) == null)
                    {
                        // Takes a constructor whose parameters all have defaults, a parameterless
                        // one included, and calls it with those defaults; First throws when there
                        // is none.
                        var constructor = property.PropertyType.GetConstructors().First(c => c.GetParameters().All(p => p.HasDefaultValue));
                        property.SetValue(holder, constructor.Invoke(constructor.GetParameters().Select(p => p.DefaultValue).ToArray()));
                    }
                    // Read again so the walk continues into the object just stored.
                    holder = property.GetValue(holder);
                }
                var relationProperty = Property(holder.GetType(), path.Last() + "_relation");
                // The id gets the urn prefix that a relation holds in GML.
                var relation = new Relation("urn:pzgik:id:" + id);
                // A single-relation member is overwritten, so only the last Add stays; a list
                // member collects every call.
                if (relationProperty.PropertyType == typeof(Relation))
                {
                    relationProperty.SetValue(holder, relation);
                }
                else
                {
                    // A null list is created here and stored back on the next lines.
                    var relations = (List<Relation>)relationProperty.GetValue(holder) ?? new List<Relation>();
                    relations.Add(relation);
                    relationProperty.SetValue(holder, relations);
                }
            }
        }

        /// <summary>
        /// Area and Geometry are the kinds spread over several columns; the other six map to one
        /// database type each.
        /// </summary>
        internal enum Kind { Text, Integer, Bigint, Double, Boolean, Timestamp, Area, Geometry }

        /// <summary>
        /// One column's value from Values: the column name, its kind and the raw value, which is
        /// null when no feature is given.
        /// </summary>
        internal class Cell
        {
            public string Column;
            public Kind Kind;
            public object Value;
        }

        public string FeatureName { get; private set; }
        public string TableName { get; private set; }
        public Type Type { get; private set; }
        public ConstructorInfo Constructor { get; private set; }

        /// <summary>
        /// Shared cache filled on the first Get and reused afterwards, so every call returns the
        /// same FeatureTable instances.
        /// </summary>
        private static List<FeatureTable> all;

        /// <summary>
        /// The tables of the given feature types, or of all when the list is null or empty, in the
        /// order of Tables. A type the model does not hold is left out.
        /// </summary>
        public static List<FeatureTable> Get(List<string> featureNames)
        {
            if (all == null)
            {
                // Candidate classes are the non-abstract FeatureMember subclasses in the assembly
                // that defines FeatureMember.
                var types = typeof(FeatureMember).Assembly.GetTypes().Where(t => typeof(FeatureMember).IsAssignableFrom(t) && !t.IsAbstract).ToList();
                all = new List<FeatureTable>();
                foreach (var table in Tables)
                {
                    // The class name is the part of the key after the colon, as in "EGB_Budynek";
                    // when no class matches, type is null and the entry is skipped.
                    var type = types.FirstOrDefault(t => t.Name == table.Key.Substring(table.Key.IndexOf(':') + 1));
                    // The constructor that takes the object's values: the longest one that does not
                    // read the object from XML.
                    var constructor = type?.GetConstructors()
                        .Where(c => c.GetParameters().Length > 0 && c.GetParameters()[0].ParameterType != typeof(System.Xml.XmlElement))
                        .OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
                    // A class whose constructors all read XML, or take no parameters, gets no
                    // table, and Get(featureMember) later returns null for it.
                    if (constructor != null)
                    {
                        all.Add(new FeatureTable { FeatureName = table.Key, TableName = table.Value, Type = type, Constructor = constructor });
                    }
                }
            }
            // An empty list means the same as null: all tables.
            if (featureNames == null || featureNames.Count == 0)
            {
                return all;
            }
            // Names must match in full, prefix included ("egb:EGB_Budynek"); unknown names are
            // dropped silently, and the order stays that of Tables.
            return all.Where(t => featureNames.Contains(t.FeatureName)).ToList();
        }

        public static FeatureTable Get(FeatureMember featureMember)
        {
            // Compares exact types, so a subclass of a listed class finds no table.
            return Get((List<string>)null).FirstOrDefault(t => t.Type == featureMember.GetType());
        }

        private static Type Plain(Type type)
        {
            // Unwraps a nullable type, so int? becomes int and a string is left as it is.
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        private static Kind? KindOf(Type type)
        {
            type = Plain(type);
            // Enums count as text and are stored by name; decimal counts as Double; any GM_Object
            // subclass counts as Geometry; other types give null, and their parameters get no
            // column.
            if (type == typeof(string) || type.IsEnum) return Kind.Text;
            if (type == typeof(int)) return Kind.Integer;
            if (type == typeof(long)) return Kind.Bigint;
            if (type == typeof(double) || type == typeof(decimal)) return Kind.Double;
            if (type == typeof(bool)) return Kind.Boolean;
            if (type == typeof(DateTime)) return Kind.Timestamp;
            if (type == typeof(Area)) return Kind.Area;
            if (typeof(GM_Object).IsAssignableFrom(type)) return Kind.Geometry;
            return null;
        }

        /// <summary>
        /// Every column of the table with its kind: an area and a geometry are spread over their
        /// value column and its companions.
        /// </summary>
        public List<KeyValuePair<string, Kind>> ColumnList()
        {
            var list = new List<KeyValuePair<string, Kind>>();
            // With no feature, Values yields every column with a null value, which is enough here
            // because only names and kinds are used.
            foreach (var cell in Values(null))
            {
                if (cell.Kind == Kind.Area)
                {
                    // An area becomes a Double value column plus text _uom and _precyzja columns.
                    list.Add(new KeyValuePair<string, Kind>(cell.Column, Kind.Double));
                    list.Add(new KeyValuePair<string, Kind>(cell.Column + "_uom", Kind.Text));
                    list.Add(new KeyValuePair<string, Kind>(cell.Column + "_precyzja", Kind.Text));
                }
                else if (cell.Kind == Kind.Geometry)
                {
                    // A geometry becomes a Geometry value column plus text _gmlid and _srsname
                    // columns and an integer _srsdimension column.
                    list.Add(new KeyValuePair<string, Kind>(cell.Column, Kind.Geometry));
                    list.Add(new KeyValuePair<string, Kind>(cell.Column + "_gmlid", Kind.Text));
                    list.Add(new KeyValuePair<string, Kind>(cell.Column + "_srsname", Kind.Text));
                    list.Add(new KeyValuePair<string, Kind>(cell.Column + "_srsdimension", Kind.Integer));
                }
                else
                {
                    list.Add(new KeyValuePair<string, Kind>(cell.Column, cell.Kind));
                }
            }
            return list;
        }

        /// <summary>
        /// The values of one feature, "id" first, each with its column and kind; with no feature,
        /// the columns alone.
        /// </summary>
        public List<Cell> Values(FeatureMember featureMember)
        {
            // "id" always comes first, as text; its value is null when no feature is given.
            var cells = new List<Cell> { new Cell { Column = "id", Kind = Kind.Text, Value = featureMember?.Id } };
            foreach (var parameter in Constructor.GetParameters())
            {
                // A column already present is skipped, so the first parameter to yield a name
                // wins; a parameter called id, for instance, is dropped because "id" is taken.
                // ToList checks each cell against the list as it stood before this parameter.
                cells.AddRange(Cells(parameter, featureMember).Where(c => !cells.Any(d => d.Column == c.Column)).ToList());
            }
            return cells;
        }

        private IEnumerable<Cell> Cells(ParameterInfo parameter, FeatureMember featureMember)
        {
            // The column name is the lower-cased parameter name, so a parameter numerKW becomes
            // the column numerkw.
            string name = parameter.Name.ToLowerInvariant();
            object value = featureMember != null ? Read(featureMember, parameter.Name) : null;
            Type type = Plain(parameter.ParameterType);
            // The composite types use fixed column names whatever the parameter is called, so a
            // second parameter of the same type is dropped by Values.
            if (type == typeof(Identifier))
            {
                var identifier = value as Identifier;
                yield return new Cell { Column = "identifier", Kind = Kind.Text, Value = identifier?.Value };
                yield return new Cell { Column = "identifier_codespace", Kind = Kind.Text, Value = identifier?.CodeSpace };
            }
            else if (type == typeof(BT_Identyfikator))
            {
                var idIIP = value as BT_Identyfikator;
                yield return new Cell { Column = "lokalnyid", Kind = Kind.Text, Value = idIIP?.LokalnyId };
                yield return new Cell { Column = "przestrzennazw", Kind = Kind.Text, Value = idIIP?.PrzestrzenNazw };
                // wersjaid is a timestamp, unlike the two text parts of the identifier.
                yield return new Cell { Column = "wersjaid", Kind = Kind.Timestamp, Value = idIIP?.WersjaId };
            }
            else if (type == typeof(BT_CyklZyciaInfo))
            {
                var cyklZycia = value as BT_CyklZyciaInfo;
                yield return new Cell { Column = "startwersjaobiekt", Kind = Kind.Timestamp, Value = cyklZycia?.PoczatekWersjiObiektu };
                yield return new Cell { Column = "koniecwersjaobiekt", Kind = Kind.Timestamp, Value = cyklZycia?.KoniecWersjiObiektu };
            }
            else if (KindOf(type) is Kind kind)
            {
                // Enums go out as their name, matching Enum.Parse in Create; other numeric values
                // of the Double kind, decimal included, are converted to double for the double
                // parameter type.
                if (value != null && type.IsEnum)
                {
                    value = value.ToString();
                }
                else if (value != null && kind == Kind.Double)
                {
                    value = Convert.ToDouble(value);
                }
                // Area and geometry cells carry the whole object; the exporters spread it over the
                // companion columns.
                yield return new Cell { Column = name, Kind = kind, Value = value };
            }
        }

        /// <summary>
        /// The value a constructor parameter was given, read back from the property or field of the
        /// same name (case ignored).
        /// </summary>
        private static object Read(FeatureMember featureMember, string name)
        {
            // Public and non-public members are both searched, and case is ignored, so a parameter
            // numer matches a property Numer.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase;
            var property = featureMember.GetType().GetProperty(name, flags);
            // Indexers are skipped, since they cannot be read without an index.
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                return property.GetValue(featureMember);
            }
            // The walk goes up the base classes one at a time with DeclaredOnly, because GetField
            // on a derived type does not return the private fields of its bases.
            for (var type = featureMember.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(featureMember);
                }
            }
            // With no matching member, the cell gets null and the column is written as NULL.
            return null;
        }

        /// <summary>
        /// Builds the feature from one row through the class's constructor. get returns the value
        /// of a column, null for SQL NULL; geometry turns a geometry column's value into a GM_Object.
        /// What the table does not hold is left at the parameter's default.
        /// </summary>
        public FeatureMember Create(Importer importer, Func<string, object> get, Func<string, GM_Object> geometry)
        {
            var parameters = Constructor.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                string name = parameter.Name.ToLowerInvariant();
                Type type = Plain(parameter.ParameterType);
                object value = null;
                // An identifier is made only when at least one of its two columns holds a value.
                if (type == typeof(Identifier))
                {
                    string codeSpace = Text(get("identifier_codespace")), text = Text(get("identifier"));
                    value = codeSpace == null && text == null ? null : new Identifier(codeSpace, text);
                }
                else if (type == typeof(BT_Identyfikator))
                {
                    // The version identifier is always built, even when all three columns are
                    // null; the life cycle below works the same way.
                    value = new BT_Identyfikator(Text(get("lokalnyid")), Text(get("przestrzennazw")), Date(importer, get("wersjaid")));
                }
                else if (type == typeof(BT_CyklZyciaInfo))
                {
                    value = new BT_CyklZyciaInfo(Date(importer, get("startwersjaobiekt")), Date(importer, get("koniecwersjaobiekt")));
                }
                else if (type == typeof(Area))
                {
                    // A null area value is passed as an empty string; the companions are passed as
                    // they are, null included.
                    value = importer.ParseArea(Text(get(name)) ?? "", Text(get(name + "_uom")), Text(get(name + "_precyzja")));
                }
                else if (typeof(GM_Object).IsAssignableFrom(type))
                {
                    // The geometry is used only when the converted object fits the parameter's
                    // type; otherwise the parameter stays null and may take its default.
                    var gmObject = geometry(name);
                    if (gmObject != null && type.IsInstanceOfType(gmObject))
                    {
                        gmObject.GmlId = Text(get(name + "_gmlid"));
                        gmObject.SrsName = Text(get(name + "_srsname"));
                        // ParseInt receives null when the column is NULL.
                        gmObject.SrsDimension = importer.ParseInt(Text(get(name + "_srsdimension")));
                        value = gmObject;
                    }
                }
                else if (KindOf(type) is Kind kind)
                {
                    object raw = get(name);
                    // A NULL column leaves value null, to be filled by the steps below.
                    if (raw != null)
                    {
                        // Enum.Parse expects the name that Cells stored and throws on an unknown
                        // name.
                        if (type.IsEnum)
                            value = Enum.Parse(type, raw.ToString());
                        else if (kind == Kind.Timestamp)
                            value = Date(importer, raw);
                        else if (kind == Kind.Text)
                            value = Text(raw);
                        else
                            value = Convert.ChangeType(raw, type, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                // A nullable or reference parameter with no default stays null.
                if (value == null && parameter.HasDefaultValue)
                {
                    value = parameter.DefaultValue;
                }
                // A non-nullable value type with neither a value nor a default gets its type's
                // default, for example 0 for int or false for bool.
                if (value == null && parameter.ParameterType.IsValueType && Nullable.GetUnderlyingType(parameter.ParameterType) == null)
                {
                    value = Activator.CreateInstance(parameter.ParameterType);
                }
                args[i] = value;
            }
            // An exception thrown by the model's constructor comes out wrapped in a
            // TargetInvocationException.
            return (FeatureMember)Constructor.Invoke(args);
        }

        private static string Text(object value)
        {
            // Treats DBNull, the value ADO.NET readers give for SQL NULL, as null.
            return value == null || value is DBNull ? null : value.ToString();
        }

        private static DateTime? Date(Importer importer, object value)
        {
            // A DateTime the provider already produced is used as it is; any other value is parsed
            // from its text by the importer.
            if (value is DateTime dateTime)
                return dateTime;
            return value == null || value is DBNull ? null : importer.ParseDateTime(value.ToString());
        }
    }
}
