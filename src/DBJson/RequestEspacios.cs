/*
 * Reads and lowers the server's space counts through movimientos.php, sending only a method field
 * each time, over one static HttpClient. consultarEspacios turns a status other than "ok" into
 * null, while restarEspacio returns the parsed reply whatever its status, so callers must check
 * the two results in different ways.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BoleteraPrirenix.DBJson
{
    public class RequestEspacios
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Returns the counts only when the status is exactly "ok"; any other status gives null.
        /// </summary>
        public async Task<ModelEspacios> consultarEspacios(string ip)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "consultar"}
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/movimientos.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            ModelEspacios espacios = JsonConvert.DeserializeObject<ModelEspacios>(responseString);

            if(espacios.status == "ok")
            {
                return espacios;
            }
            
            return null;
        }

        /// <summary>
        /// The reply's status is not checked here; the caller must read it.
        /// </summary>
        public async Task<ModelRequestEspacios> restarEspacio(string ip)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "restar"}
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/movimientos.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            ModelRequestEspacios espacios = JsonConvert.DeserializeObject<ModelRequestEspacios>(responseString);

            return espacios;
        }
    }
}
