/*
 * Downloads a changelog and returns the sections whose version headings are newer than the given
 * current version, or null if there are none. CzyJestNowaWersja fetches the text synchronously and
 * passes it to ParseChangelog. ParseChangelog uses ParseVersion both for the current version and
 * for each heading. The async variant runs the same synchronous call on a thread-pool thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Wersjonowanie
{
    public static class Wersja
    {
        /// <summary>
        /// Sprawdzanie czy jest dostępna nowa wersja
        /// </summary>
        /// <param name="changelogUri">adres uri do Changelog.md</param>
        /// <param name="wersja">aktualna wersja programu w formie major.minor.build.revision</param>
        /// <returns>opis nowszych wersji z changeloga albo null</returns>
        public static string CzyJestNowaWersja(string changelogUri, string wersja)
        {
            // Any failure while downloading or parsing is caught here, so callers get null either
            // way and cannot tell an error from "no newer version".
            try
            {
                string changelog = null;
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    changelog = wc.DownloadString(changelogUri);
                }
                return ParseChangelog(changelog, wersja);
            }
            catch (Exception)
            {
                
            }
            return null;
        }

        /// <summary>
        /// Wersja asynchroniczna używa wątków
        /// </summary>
        /// <param name="changelogUri">adres uri do Changelog.md</param>
        /// <param name="wersja">aktualna wersja programu w formie major.minor.build.revision</param>
        /// <returns>opis nowszych wersji z changeloga albo null</returns>
        public static async Task<string> CzyJestNowaWersjaAsync(string changelogUri, string wersja)
        {
            return await CzyJestNowaWersjaTask(changelogUri, wersja);
        }
        private static Task<string> CzyJestNowaWersjaTask(string changelogUri, string wersja)
        {
            // Task.Run moves the blocking download off the caller's thread, and the awaited result
            // is the same string or null.
            return Task.Run(() =>
            {
                return CzyJestNowaWersja(changelogUri, wersja);
            });
        }

        /// <summary>
        /// Parsuje wersję zwróconą w formie string do integerów
        /// </summary>
        private static void ParseVersion(string version, out int major, out int minor, out int build, out int revision)
        {
            major = 0;
            minor = 0;
            build = 0;
            revision = 0;

            string[] split = version.Split('.');
            for (int i = 0; i < split.Count(); i++)
            {
                if (i == 0)
                {
                    int.TryParse(split[i], out major);
                }
                else if (i == 1)
                {
                    int.TryParse(split[i], out minor);
                }
                else if (i == 2)
                {
                    int.TryParse(split[i], out build);
                }
                else if (i == 3)
                {
                    int.TryParse(split[i], out revision);
                }
            }
        }

        /// <summary>
        /// Parsuje zwrócony changelog do wyciągnięcia ostatnich wersji
        /// </summary>
        private static string ParseChangelog(string changelog, string wersja)
        {
            if(changelog == null)
            {
                return null;
            }

            int major, minor, build, revision;
            ParseVersion(wersja, out major, out minor, out build, out revision);

            string ret = null;

            // Blank lines are dropped here, so they never appear in the returned text.
            string[] lines = changelog.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            bool add = false;

            foreach (var line in lines)
            {
                line.Trim();
                if (line.StartsWith("#"))
                {
                    int majorV, minorV, buildV, revisionV;
                    // Removing every '#' can leave leading spaces, which int.TryParse accepts, so
                    // "## 1.3" still parses as major 1 and minor 3.
                    ParseVersion(line.Replace("#", ""), out majorV, out minorV, out buildV, out revisionV);

                    if ((majorV > major || (majorV >= major && minorV > minor) || (majorV >= major && minorV >= minor && buildV > build) || (majorV >= major && minorV >= minor && buildV >= build && revisionV > revision)))
                    {
                        // ret starts as null, and string concatenation treats null as empty, so
                        // the result stays null only when no newer heading is found.
                        ret += Environment.NewLine;
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }

                if (add)
                {
                    ret += line + Environment.NewLine;
                }

            }
            return ret;
        }
    }
}
