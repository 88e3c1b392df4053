// Stand-in for AutoUpdater.NET (namespace AutoUpdaterDotNET), which is not served: a small working
// replacement with only the members that SettingDialog uses. The update description that Start
// reads is an XML document:
//   <item><version>1.2.0.0</version><url>setup address</url><changelog>text</changelog>
//   <mandatory>true</mandatory></item>
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public class Mandatory
    {
        public bool Value { get; set; }
    }

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        public Mandatory Mandatory { get; set; }
        public string ChangelogURL { get; set; }
        public string DownloadURL { get; set; }
        public Version CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
    }

    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public static class AutoUpdater
    {
        /// <summary>
        /// Makes every update mandatory, whatever its description says.
        /// </summary>
        public static bool Mandatory;

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        /// <summary>
        /// Reads the update description at url, compares its version with the assembly's and
        /// raises CheckForUpdateEvent with the answer, on the calling thread.
        /// </summary>
        public static void Start(string url, Assembly assembly)
        {
            string text;
            using (var client = new WebClient())
            {
                text = client.DownloadString(url);
            }
            XElement item = XDocument.Parse(text).Root;
            var args = new UpdateInfoEventArgs
            {
                CurrentVersion = new Version((string)item.Element("version")),
                InstalledVersion = assembly.GetName().Version,
                DownloadURL = (string)item.Element("url"),
                ChangelogURL = (string)item.Element("changelog"),
                Mandatory = new Mandatory { Value = Mandatory || ((bool?)item.Element("mandatory") ?? false) },
            };
            args.IsUpdateAvailable = args.CurrentVersion > args.InstalledVersion;
            CheckForUpdateEvent?.Invoke(args);
        }

        /// <summary>
        /// Downloads the update's setup into the temporary folder and starts it. True once it
        /// started.
        /// </summary>
        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            var uri = new Uri(args.DownloadURL);
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(uri.LocalPath));
            using (var client = new WebClient())
            {
                client.DownloadFile(uri, file);
            }
            return Process.Start(file) != null;
        }
    }
}
