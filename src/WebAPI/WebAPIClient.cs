using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PelneRa.TELVINIA.Infringement.MobileAPIServices.WebAPI
{
    public class WebAPIClient
    {
        /// <summary>
        /// One client is shared by all calls, so connections are reused instead of opened per
        /// request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The server's address, set by the calling app
        /// </summary>
        public static string BaseAddress { get; set; }

        /// <summary>
        /// Posts the model as JSON and returns the response body as text
        /// </summary>
        public static async Task<string> Post<T>(T model, string apiUrl)
        {
            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
            var response = await client.PostAsync(new Uri(new Uri(BaseAddress), apiUrl), content);
            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Gets the address; an error status throws when ensureSuccess is true
        /// </summary>
        public static async Task<HttpResponseMessage> GetAsync(string apiUrl, bool ensureSuccess)
        {
            var response = await client.GetAsync(new Uri(new Uri(BaseAddress), apiUrl));
            if (ensureSuccess)
            {
                response.EnsureSuccessStatusCode();
            }
            return response;
        }
    }
}
