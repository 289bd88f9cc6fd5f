// Stand-in for Unity's UnityWebRequest: a real HTTP GET through System.Net.Http, done when the response
// arrives. Only loopback hosts are contacted; any other address fails as a network error.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient _client = new HttpClient();

        Task<HttpResponseMessage> _response;

        public string url { get; }

        UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public bool isDone => _response != null && _response.IsCompleted;
        public bool isNetworkError => isDone && !_response.IsCompletedSuccessfully;
        public bool isHttpError => isDone && _response.IsCompletedSuccessfully && responseCode >= 400;
        public long responseCode => isDone && _response.IsCompletedSuccessfully ? (long)_response.Result.StatusCode : 0;

        /// <summary>
        /// A second call starts a new GET here, while Unity throws for a request that has already
        /// been sent.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            _response = isLoopback(url)
                ? _client.GetAsync(url)
                : Task.FromException<HttpResponseMessage>(new HttpRequestException("Only loopback hosts may be contacted: " + url));
            return new UnityWebRequestAsyncOperation(this);
        }

        static bool isLoopback(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri)) return false;
            return uri.IsLoopback || (IPAddress.TryParse(uri.Host, out var address) && IPAddress.IsLoopback(address));
        }

        public void Dispose()
        {
            if (_response != null && _response.IsCompletedSuccessfully) _response.Result.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public UnityWebRequest webRequest { get; }

        public override bool isDone => webRequest.isDone;
    }
}
