/*
 * Keeps user settings as a lazily loaded single instance, read from config.json in the data folder
 * on first access. Each setter writes the whole object back to the file at once, so the file
 * always holds every current value.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 用户设置，保存在数据目录的config.json中
    /// </summary>
    public class Config
    {
        private static Config _instance;

        private static readonly string s_path = Path.Combine(tx3Common.AppDataPath, "config.json");

        /// <summary>
        /// Private fields with JsonProperty are still read and written by Json.NET; these initial
        /// values hold when the file is missing or leaves a key out.
        /// </summary>
        [JsonProperty] private bool StartUp = true;
        [JsonProperty] private bool Optimize;
        [JsonProperty] private bool OptimizeNotify = true;

        public static Config Instance()
        {
            if (_instance == null)
            {
                _instance = new Config();
                try
                {
                    if (File.Exists(s_path))
                    {
                        // PopulateObject overwrites only the keys the file has, so a file holding
                        // only Optimize keeps StartUp and OptimizeNotify at true.
                        JsonConvert.PopulateObject(File.ReadAllText(s_path), _instance);
                    }
                }
                catch (Exception e)
                {
                    // A broken file is logged rather than thrown; the instance is still returned
                    // and keeps whatever values were set before the failure.
                    LogWriter.LogWrite("load config failed: " + e.Message);
                }
            }
            return _instance;
        }

        private void Save()
        {
            // WriteAllText fails on a missing folder, so the folder is made first on every save.
            Directory.CreateDirectory(tx3Common.AppDataPath);
            File.WriteAllText(s_path, JsonConvert.SerializeObject(this));
        }

        public bool GetStartUp() { return StartUp; }
        public void SetStartUp(bool value) { StartUp = value; Save(); }

        public bool GetOptimize() { return Optimize; }
        public void SetOptimize(bool value) { Optimize = value; Save(); }

        public bool GetOptimizeNotify() { return OptimizeNotify; }
        public void SetOptimizeNotify(bool value) { OptimizeNotify = value; Save(); }
    }
}
