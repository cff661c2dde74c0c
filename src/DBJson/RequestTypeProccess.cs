/*
 * Sends a POST request either through HttpClient with a form-encoded body or by running curl.exe
 * with a raw body, and returns the response text. The curl path builds its command line with
 * QuoteArgument so the body and the URL each reach curl as a single argument. Both methods replace
 * any failure with a new Exception that carries a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BoleteraPrirenix.DBJson
{
    public class RequestTypeProccess
    {
        /// <summary>
        /// Encodes the values as a form body and returns the response text without checking the
        /// status code.
        /// </summary>
        public async Task<string> requestByHttpClient(string url, Dictionary<string, string> values)
        {
            try
            {
                var httpClient = new HttpClient();
                var content = new FormUrlEncodedContent(values);
                var response = await httpClient.PostAsync(new Uri(url), content);
                return await response.Content.ReadAsStringAsync();
            }
            catch
            {
                throw new Exception("Error al realizar la solicitud HTTP por HttpClient.");
            }
        }

        public async Task<string> requestByCMD(string url, string data)
        {
            try
            {
                // --data-raw makes curl send the data unchanged, without treating a leading @ as a
                // file name.
                string strCommand = "-X POST --data-raw " + QuoteArgument(data) + " " + QuoteArgument(url);

                using (Process process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "curl.exe",
                        Arguments = strCommand,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    }
                })
                {
                    process.Start();

                    // Output is read to the end before WaitForExit, so the child cannot stall on a
                    // full output pipe while this side waits.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    return output;
                }
            }
            catch
            {
                throw new Exception("Error al realizar la solicitud HTTP por CMD.");
            }
        }

        /// <summary>
        /// Quotes a value by the Windows argument rules, where backslashes are literal unless they
        /// come before a quote. A run of backslashes before a quote is doubled, plus one more to
        /// escape the quote, so a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                value = string.Empty;

            var builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                    builder.Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes);
                    builder.Append(c);
                }
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped; dir\ becomes
            // "dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }
    }
}
