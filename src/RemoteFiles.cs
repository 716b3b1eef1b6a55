using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using SwShRNGLibrary;

namespace SeedSearch
{
    // The update server's files: the latest version and the current event data.
    // Its address is the appSettings key "UpdateServer" (App.config). It serves:
    //   version.txt      the latest version on its first line
    //   event/index.txt  the names of the current event files, one a line ('#' starts a comment line)
    //   event/NAME       each of those event files
    internal static class RemoteFiles
    {
        public const string ServerSetting = "UpdateServer";
        const string EventFolder = "event/";
        const int TimeoutMs = 5000;

        // The server's address, read from the setting once; tests point it elsewhere.
        internal static string Server = ConfigurationManager.AppSettings[ServerSetting];

        // Replaces the files in the event folder with the server's current event files.
        // Throws when the server can't be reached or a file is not a valid event; the folder is then left as it was.
        public static void InstallResources()
        {
            var names = Download("event/index.txt")
                .Split('\n')
                .Select(line => line.Trim())
                .Where(line => line.Length != 0 && !line.StartsWith("#"))
                .ToList();
            if (names.Count == 0)
                throw new InvalidDataException("The update server lists no event files.");

            var files = new Dictionary<string, string>();
            foreach (string name in names)
            {
                if (name != Path.GetFileName(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
                    throw new InvalidDataException("Bad event file name: " + name);
                string json = Download("event/" + Uri.EscapeDataString(name));
                new EventRaid().Import(json); // throws on a malformed event
                files[name] = json;
            }

            Directory.CreateDirectory(EventFolder);
            foreach (string old in Directory.GetFiles(EventFolder))
            {
                if (!files.ContainsKey(Path.GetFileName(old)))
                    File.Delete(old);
            }
            foreach (var file in files)
                File.WriteAllText(Path.Combine(EventFolder, file.Key), file.Value, new UTF8Encoding(false));
        }

        // The first line of the server's version file, or fallback when there is none or the server can't be reached.
        public static string FetchFirstLine(string fallback)
        {
            try
            {
                using (var reader = new StringReader(Download("version.txt")))
                {
                    string line = reader.ReadLine()?.Trim();
                    return string.IsNullOrEmpty(line) ? fallback : line;
                }
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        static string Download(string path)
        {
            string server = Server;
            if (string.IsNullOrWhiteSpace(server))
                throw new ConfigurationErrorsException("The setting " + ServerSetting + " is missing.");
            if (!server.EndsWith("/"))
                server += "/";
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(server), path));
            request.Timeout = TimeoutMs;
            request.ReadWriteTimeout = TimeoutMs;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
