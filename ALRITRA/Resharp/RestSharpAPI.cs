/*
 * Queries two version-list endpoints against one base address and returns each reply typed as a
 * ResponseInfo envelope, the second wrapping a Pagination page; each call builds its own client
 * and shares only that address.
 */
using CustomizeRestSharp;
using ALRITRA.RestSharp.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using UploadApplication.Resharp.Models;

namespace ALRITRA.Resharp
{
    public class RequestHelper
    {
        /// <summary>
        /// Every request path below is resolved against this address.
        /// </summary>
        public readonly Uri _baseUrl;

        public RequestHelper(Uri baseUrl)
        {
            _baseUrl = baseUrl;
        }

        public ResponseInfo<IEnumerable<ApiClientGetVersion>> RequestApiClientGetVersionList(DateTime[] times = null)
        {
            var client = new CustomizeClient(_baseUrl);

            var request = new RestRequest("api/client/getVersionList");

            // The range is sent only when two or more values are given; a single value sends no
            // range, and values past the second are ignored.
            if (times != null && times.Length > 1)
            {
                try
                {
                    // The invariant culture keeps the slashes and colons literal, so the text
                    // never picks up the current culture's date or time separator.
                    request.AddQueryParameter("times[0]", FormattableString.Invariant($"{times[0]:yyyy/MM/dd HH:mm:ss}"));
                    request.AddQueryParameter("times[1]", FormattableString.Invariant($"{times[1]:yyyy/MM/dd HH:mm:ss}"));
                } 
                catch
                {

                }
            }

            return client.Request<ResponseInfo<IEnumerable<ApiClientGetVersion>>>(request);
        }

        /// <summary>
        /// 获取系统内所有已发布的版本信息
        /// </summary>
        public ResponseInfo<Pagination<IEnumerable<ApiClientGetVersion>>> RequestApiClientGetVersionListTwo(string name,
                                                    int isTest = 1,uint page = 1, uint pageSize = 10)
        {
            var client = new CustomizeClient(_baseUrl);

            var request = new RestRequest("api/client/getVersionListTwo");

            // A null or empty name is left out, while is_test, page and pageSize are always sent,
            // defaulting to 1, 1 and 10.
            if (!string.IsNullOrEmpty(name))
            {
                request.AddQueryParameter("name", name);
            }

            request.AddQueryParameter("is_test", $"{isTest}");

            request.AddQueryParameter("page", $"{page}");

            request.AddQueryParameter("pageSize", $"{pageSize}");

            return client.Request<ResponseInfo<Pagination<IEnumerable<ApiClientGetVersion>>>>(request);
        }
        
    }
}
