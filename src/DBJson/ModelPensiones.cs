/*
 * Reads a local JSON file fully and deserializes it with Newtonsoft.Json into a list of pass
 * strings.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace BoleteraPrirenix.DBJson
{
    public class ModelPensiones
    {
        public List<string> pensiones { get; set; }
    }

    public class PensionesJson
    {
        public ModelPensiones getData(string path)
        {
            // A missing file gives null rather than an empty model, so callers must check for
            // null.
            if (File.Exists(path))
            {
                StreamReader sr = new StreamReader(path);
                string jsonDump = sr.ReadToEnd();
                sr.Close();
                ModelPensiones model = JsonConvert.DeserializeObject<ModelPensiones>(jsonDump);
                return model;
            }

            return null;
        }
    }
}
