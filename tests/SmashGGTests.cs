/*
 * Tests SmashGG.getStreamPlayers against a local HTTP listener that answers as smash.gg. The serve
 * method points Settings.Default.SmashGGApiUrl at the listener. The listener replies to each
 * request with the gzipped streamQueue JSON and records each request's Authorization header and
 * body in requests. The first test checks the Bearer header, the tournamentSlug variable and the
 * rows StreamSetInfo.fromTournament builds from the answer. The second checks that an empty slug
 * or code sends nothing, and that a server error gives null.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ElroRen;
using ElroRen.Pages;
using ElroRen.Properties;
using Newtonsoft.Json.Linq;
using Xunit;

namespace UserSideStreamTool.Tests;

public class SmashGGTests
{
    /// <summary>
    /// Two streams: Gal's empty prefix stays an empty string in the first row, while slot d's null
    /// entrant gives null P2Pre and Player2Name in the second.
    /// </summary>
    private const string streamQueue = """
        {"data": {"tournament": {"id": 7, "streamQueue": [
          {"stream": {"streamSource": "TWITCH", "streamName": "galrorel"}, "sets": [
            {"id": "1", "slots": [{"id": "a", "entrant": {"participants": [{"id": "p1", "gamerTag": "Ren", "prefix": "ELRO"}]}},
                                  {"id": "b", "entrant": {"participants": [{"id": "p2", "gamerTag": "Gal", "prefix": ""}]}}]}]},
          {"stream": {"streamSource": "TWITCH", "streamName": "galrorel2"}, "sets": [
            {"id": "2", "slots": [{"id": "c", "entrant": {"participants": [{"id": "p3", "gamerTag": "Rel", "prefix": "GR"}]}},
                                  {"id": "d", "entrant": null}]}]}]}}}
        """;

    /// <summary>
    /// Filled by the listener loop on a pool thread and read by the tests after their awaited calls
    /// return.
    /// </summary>
    private readonly List<(string? authorization, JObject body)> requests = new List<(string? authorization, JObject body)>();

    // smash.gg on this machine: answers every request gzipped, with the given status, and keeps what it was sent.
    private HttpListener serve(HttpStatusCode status)
    {
        // Port 0 makes the OS pick a free port; the probe is stopped at once so that HttpListener
        // can bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        // Setting the shared URL is what makes getStreamPlayers post here, so it happens before
        // any test query.
        Settings.Default.SmashGGApiUrl = url;
        _ = Task.Run(async () =>
        {
            while (true)
            {
                // The loop has no exit of its own; once the test disposes the listener,
                // GetContextAsync throws and the unobserved task ends.
                HttpListenerContext context = await listener.GetContextAsync();
                requests.Add((context.Request.Headers["Authorization"], JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd())));
                context.Response.StatusCode = (int)status;
                // The header matches the compressed body even for the 500 answer, so a client with
                // automatic GZip decompression reads plain JSON.
                context.Response.AddHeader("Content-Encoding", "gzip");
                using (GZipStream gzip = new GZipStream(context.Response.OutputStream, CompressionMode.Compress))
                    gzip.Write(Encoding.UTF8.GetBytes(streamQueue));
                context.Response.Close();
            }
        });
        return listener;
    }

    [Fact]
    public async Task getStreamPlayers_fetches_the_stream_queue_that_StreamQueue_lists()
    {
        using HttpListener listener = serve(HttpStatusCode.OK);

        TournamentType tournament = await new SmashGG().getStreamPlayers("galrorel-1", "code");

        (string? authorization, JObject body) = Assert.Single(requests);
        Assert.Equal("Bearer code", authorization);
        Assert.Equal("galrorel-1", (string?)body["variables"]?["tournamentSlug"]);
        Assert.Equal(7, tournament.Id);
        Assert.Equal(
            new (string?, string?, string?, string?, string?)[] { ("galrorel", "ELRO", "Ren", "", "Gal"), ("galrorel2", "GR", "Rel", null, null) },
            StreamSetInfo.fromTournament(tournament).Select(row => (row.StreamName, row.P1Pre, row.Player1Name, row.P2Pre, row.Player2Name)));
        // A null streamQueue yields no rows rather than an exception.
        Assert.Empty(StreamSetInfo.fromTournament(new TournamentType { Id = 7, streamQueue = null }));
    }

    [Fact]
    public async Task getStreamPlayers_gives_null_without_slug_or_auth_code_and_on_a_server_error()
    {
        using HttpListener listener = serve(HttpStatusCode.InternalServerError);

        // An empty slug or an empty code returns null before any request is sent, which the empty
        // requests list confirms.
        Assert.Null(await new SmashGG().getStreamPlayers("", "code"));
        Assert.Null(await new SmashGG().getStreamPlayers("galrorel-1", ""));
        Assert.Empty(requests);

        // With both given, exactly one request goes out, and the 500 answer still yields null
        // instead of an exception.
        Assert.Null(await new SmashGG().getStreamPlayers("galrorel-1", "code"));
        Assert.Single(requests);
    }
}
