/*
 * Talks to the server's pensiones.php and movimientos.php by form POST: it looks up a pass, sets
 * that pass's estadoDonde, and records an entrada movement. Each reply is parsed as
 * ModelRequestPension. getData returns the parsed reply as it is, while the other two reduce it to
 * whether the status is exactly "ok". A single static HttpClient serves all calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BoleteraPrirenix.DBJson
{
    public class RequestPensionJson
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Returns the whole reply without checking it, so the caller must check both the status
        /// and the Pension list.
        /// </summary>
        public async Task<ModelRequestPension> getData(string ip, string pension)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "consultar_pension"},
                {"pension", pension }
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/pensiones.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            ModelRequestPension model = JsonConvert.DeserializeObject<ModelRequestPension>(responseString);

            return model;
        }
        
        /// <summary>
        /// Sends the pass and the new estadoDonde value unchanged; returns true only for status
        /// "ok".
        /// </summary>
        public async Task<bool> actualizaEstadoDonde(string ip, string pension, string estadoDonde)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "actualizar_pension_donde"},
                {"pension", pension },
                {"estadoDonde", estadoDonde }
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/pensiones.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            ModelRequestPension model = JsonConvert.DeserializeObject<ModelRequestPension>(responseString);

            if(model.status == "ok")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always records tipo=entrada, stamped with the local clock at the time of the call to the
        /// second, so a retry sends a later time.
        /// </summary>
        public async Task<bool> regMovPension(string ip, string pension)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "movimiento"},
                {"pension", pension },
                {"dateTimeMovimiento", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"tipo", "entrada" }
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/movimientos.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            // The movimientos reply is read with the pension model, and only its status is used.
            ModelRequestPension model = JsonConvert.DeserializeObject<ModelRequestPension>(responseString);

            if(model.status == "ok")
            {
                return true;
            }

            return false;
        }
    }
}
