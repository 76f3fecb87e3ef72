// Stand-in for GraphQL.Client and GraphQL.Client.Serializer.Newtonsoft, which the NuGet registry here does not
// serve: only what SmashGG.getStreamPlayers calls. It posts the query as JSON and reads the answer's data.
using System.Net;
using System.Text;
using GraphQL.Client.Abstractions;
using Newtonsoft.Json;

namespace GraphQL
{
    public class GraphQLRequest
    {
        public string Query { get; set; }
        public Dictionary<string, object> Variables { get; set; }
    }

    /// <summary>
    /// Only Data exists here; the library's response also carries Errors.
    /// </summary>
    public class GraphQLResponse<T>
    {
        public T Data { get; set; }
    }
}

namespace GraphQL.Client.Abstractions
{
    public interface IGraphQLClient
    {
        Task<GraphQLResponse<T>> SendQueryAsync<T>(GraphQLRequest request);
    }
}

namespace GraphQL.Client.Serializer.Newtonsoft
{
    public class NewtonsoftJsonSerializer
    {
    }
}

namespace GraphQL.Client.Http
{
    public class GraphQLHttpClient : IGraphQLClient
    {
        private readonly string endPoint;

        public HttpClient HttpClient { get; } = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

        /// <summary>
        /// The serializer is ignored in this stub, unlike GraphQL.Client, which uses it to write
        /// requests and read responses.
        /// </summary>
        public GraphQLHttpClient(string endPoint, Serializer.Newtonsoft.NewtonsoftJsonSerializer serializer)
        {
            this.endPoint = endPoint;
        }

        public async Task<GraphQLResponse<T>> SendQueryAsync<T>(GraphQLRequest request)
        {
            string body = JsonConvert.SerializeObject(new { query = request.Query, variables = request.Variables });
            HttpResponseMessage response = await HttpClient.PostAsync(endPoint, new StringContent(body, Encoding.UTF8, "application/json"));
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<GraphQLResponse<T>>(await response.Content.ReadAsStringAsync());
        }
    }
}
