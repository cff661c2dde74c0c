/*
 * Posts a new boleto to the server's boletos.php as form fields and reports whether the reply's
 * status is "ok". One static HttpClient is shared by every instance, so connections are reused
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BoleteraPrirenix.DBJson
{
    public class RequestBoletosJson
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The form carries method=agregar_boleto plus the four values; folio goes as its plain
        /// number string and entrada to the second on a 24-hour clock, with no time zone.
        /// </summary>
        public async Task<bool> agregarBoleto(string ip, string boleto, string terminal, int folio, DateTime entrada)
        {
            Dictionary<string, string> values = new Dictionary<string, string>()
            {
                {"method", "agregar_boleto"},
                {"boleto", boleto},
                {"terminal", terminal},
                {"folio", folio.ToString() },
                {"dateTimeEntrada", entrada.ToString("yyyy-MM-dd HH:mm:ss")}
            };

            FormUrlEncodedContent content = new FormUrlEncodedContent(values);

            HttpResponseMessage response = await client.PostAsync($"http://{ip}/api/boletos.php", content);

            string responseString = await response.Content.ReadAsStringAsync();

            // An empty or non-JSON reply leaves model null or throws, and HTTP error codes are
            // not checked first.
            ModelRequestBoleto model = JsonConvert.DeserializeObject<ModelRequestBoleto>(responseString);

            // Any status other than exactly "ok" returns false, since the comparison is
            // case-sensitive.
            if (model.status == "ok")
            {
                return true;
            }
            
            return false;
        }
    }
}
