using System.Runtime.CompilerServices;

// The tests fill Schema.StringTable.StringCache with neutral tokens.
[assembly: InternalsVisibleTo("Tests")]
