/*
 * Wraps a RestSharp client bound to one base URL and returns a deserialized body only when the
 * server answers 200 OK, otherwise the type's default.
 */
using RestSharp;
using System;
using System.Net;

namespace CustomizeRestSharp
{
    /// <summary>
    /// This class is for customize RestSharp
    /// </summary>
    public class CustomizeClient
    {
        private readonly RestClient _client;

        public HttpStatusCode StatusCode { get; set; }

        public int Timeout { get; set; } = -1;

        public CustomizeClient(Uri baseUrl)
        {
            _client = new RestClient(baseUrl);
        }

        public T Request<T>(RestRequest request)
        {
            T output = default;
            // Copied before every call, so a change to Timeout applies from the next request.
            _client.Timeout = Timeout;

            var result = _client.Execute<T>(request);

            if (result != null)
            {
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    return result.Data;
                }
            }

            // Reached on a null result or any other status, even 201 or 204; callers get null for
            // reference types.
            return output;
        }
    }

}
