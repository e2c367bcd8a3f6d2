/*
 * Keeps key/value settings in a dictionary mirrored to a JSON file in a fixed folder under the
 * temp path. Each value is stored as its own JSON string, so the file is a JSON object that maps
 * keys to serialized text. The static constructor creates the folder and loads the file if it
 * exists. Put updates the dictionary and rewrites the whole file, and Get deserializes one value.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Valritec.OfficeAddins.Outlook.libs
{
    static class Storage
    {
        private const string ConfigFolderName = "MailAttachmentZipperConfig-Valritec";
        private const string ConfigFileName = "config.json";
        private static Dictionary<string, string> inMemoryCache;

        static Storage()
        {
            inMemoryCache = new Dictionary<string, string>();
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), ConfigFolderName));
            if (File.Exists(GetStorageFilePath()))
            {
                LoadSavedData();
            }
        }

        private static void LoadSavedData()
        {
            var rawText = File.ReadAllText(GetStorageFilePath());
            try
            {
                // If the text is not valid JSON, is empty or is null, the cache stays empty.
                inMemoryCache = JsonConvert.DeserializeObject<Dictionary<string, string>>(rawText) ?? inMemoryCache;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex);
            }
        }

        private static string GetStorageFilePath()
        {
            return Path.Combine(Path.GetTempPath(), ConfigFolderName, ConfigFileName);
        }

        private static void SaveToFile()
        {
            try
            {
                File.WriteAllText(GetStorageFilePath(), JsonConvert.SerializeObject(inMemoryCache));
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex);
            }
        }

        public static void Put(string key, object obj)
        {
            var saveString = JsonConvert.SerializeObject(obj);
            inMemoryCache[key] = saveString;
            // Write failures are only logged, so the value stays in memory for this session even
            // when the file is not updated.
            SaveToFile();
        }

        public static T Get<T>(string key)
        {
            try
            {
                // A missing key throws KeyNotFoundException, which is logged and rethrown, so
                // callers must catch it.
                var inMemoryCachedValue = inMemoryCache[key];
                return JsonConvert.DeserializeObject<T>(inMemoryCachedValue);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex);
                throw;
            }
        }
    }
}
