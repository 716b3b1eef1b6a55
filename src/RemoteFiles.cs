using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SeedSearch
{
    // The update server's files: the latest version and the current event data.
    // Its address is the appSettings key "UpdateServer" (App.config). It serves:
    //   version.txt      the latest version on its first line
    //   event/index.txt  the names of the current event files, one a line ('#' starts a comment line)
    //   event/NAME       each of those event files
    internal static class RemoteFiles
    {
        const string EventFolder = "event/";

        // The server's address, read from the setting once.
        internal static string Server = System.Configuration.ConfigurationManager.AppSettings["UpdateServer"];

        // Replaces the files in the event folder with the server's current event files; throws when it can't fetch them.
        public static void InstallResources()
        {
            var files = Download("event/index.txt").Split('\n').Select(line => line.Trim())
                .Where(line => line.Length != 0 && !line.StartsWith("#"))
                .ToDictionary(name => name, name => Download("event/" + name));

            Directory.CreateDirectory(EventFolder);
            foreach (string old in Directory.GetFiles(EventFolder))
            {
                File.Delete(old);
            }
            foreach (var file in files)
            {
                File.WriteAllText(EventFolder + file.Key, file.Value);
            }
        }

        // The first line of the server's version file, or fallback when the server can't be reached.
        public static string FetchFirstLine(string fallback)
        {
            try
            {
                return new StringReader(Download("version.txt")).ReadLine();
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        static string Download(string path)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(new Uri(new Uri(Server), path));
            }
        }
    }
}
