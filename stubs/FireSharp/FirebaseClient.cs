// Stand-in for FireSharp (a Firebase Realtime Database client, not served on NuGet): the REST calls
// FrmMain makes, as GET / PUT of "{BasePath}/{path}.json?auth={AuthSecret}" with JSON bodies.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FireSharp.Config;
using FireSharp.Interfaces;
using FireSharp.Response;
using Newtonsoft.Json;

namespace FireSharp.Interfaces
{
    public interface IFirebaseConfig
    {
        string AuthSecret { get; set; }
        string BasePath { get; set; }
    }

    public interface IFirebaseClient
    {
        Task<FirebaseResponse> GetAsync(string path);
        Task<SetResponse> SetAsync<T>(string path, T data);
    }
}

namespace FireSharp.Config
{
    /// <summary>
    /// FireSharp's configuration also carries a request timeout and a serializer; this one holds
    /// only the secret and the base path, so every request runs with the shared HttpClient's
    /// default timeout, and bodies go through plain JsonConvert.
    /// </summary>
    public class FirebaseConfig : IFirebaseConfig
    {
        public string AuthSecret { get; set; }
        public string BasePath { get; set; }
    }
}

namespace FireSharp.Response
{
    public class FirebaseResponse
    {
        public FirebaseResponse(string body, HttpStatusCode statusCode)
        {
            Body = body;
            StatusCode = statusCode;
        }

        public string Body { get; }
        public HttpStatusCode StatusCode { get; }

        /// <summary>The body read as T; "null" (nothing stored at the path) gives default(T).</summary>
        public T ResultAs<T>() => JsonConvert.DeserializeObject<T>(Body);
    }

    public class SetResponse : FirebaseResponse
    {
        public SetResponse(string body, HttpStatusCode statusCode) : base(body, statusCode) { }
    }
}

namespace FireSharp.Exceptions
{
    public class FirebaseException : Exception
    {
        public FirebaseException(HttpStatusCode statusCode, string body)
            : base($"Request failed: {(int)statusCode} {statusCode}: {body}") { }
    }
}

namespace FireSharp
{
    public class FirebaseClient : IFirebaseClient
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly IFirebaseConfig _config;

        public FirebaseClient(IFirebaseConfig config)
        {
            _config = config;
        }

        public async Task<FirebaseResponse> GetAsync(string path)
        {
            var (body, status) = await SendAsync(HttpMethod.Get, path, null);
            return new FirebaseResponse(body, status);
        }

        public async Task<SetResponse> SetAsync<T>(string path, T data)
        {
            var (body, status) = await SendAsync(HttpMethod.Put, path, JsonConvert.SerializeObject(data));
            return new SetResponse(body, status);
        }

        // A refused request throws, so an error body is never read as data.
        private async Task<(string, HttpStatusCode)> SendAsync(HttpMethod method, string path, string json)
        {
            var url = _config.BasePath.TrimEnd('/') + "/" + path.Trim('/') + ".json";
            if (!string.IsNullOrEmpty(_config.AuthSecret)) url += "?auth=" + Uri.EscapeDataString(_config.AuthSecret);
            using (var request = new HttpRequestMessage(method, url))
            {
                if (json != null) request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                using (var response = await Http.SendAsync(request).ConfigureAwait(false))
                {
                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) throw new Exceptions.FirebaseException(response.StatusCode, body);
                    return (body, response.StatusCode);
                }
            }
        }
    }
}
