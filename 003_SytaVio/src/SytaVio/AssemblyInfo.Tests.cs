using System.Runtime.CompilerServices;

// The tests fill Schema.StringTable.StringCache with neutral tokens (shared/PLAN.md §3).
[assembly: InternalsVisibleTo("Tests")]
