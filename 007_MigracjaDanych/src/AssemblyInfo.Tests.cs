using System.Runtime.CompilerServices;

// The tests build one feature of every class through FeatureTable.
[assembly: InternalsVisibleTo("Tests")]
