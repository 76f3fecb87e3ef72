/*
 * The main window loads stream data at startup, polls the signal server every five seconds and
 * opens the queue, slug and auth-code windows. The classes after it mirror the fields of the
 * GraphQL stream-queue query. SmashGG sends that query using the slug and auth code from user
 * settings, and StreamQueue turns its result into grid rows.
 */
using System.Windows;
using GraphQL;
using GraphQL.Client.Abstractions;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using ElroRen.StatusWindows;
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using OBSWebsocketDotNet;
using OBSWebsocketDotNet.Types;
using OBSWebsocketDotNet.Types.Events;
using ElroRen.Pages;

namespace ElroRen
{

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If there is a first command-line argument, it is used as the address for getStreamData.
        /// The load is awaited so that its package is in place before the first poll.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Global.args.Length > 0)
                await ApiAccess.getStreamData(Global.args[0]);

            // A DispatcherTimer raises Tick on the UI thread, so each getSignal call, along with
            // its message boxes and its writes to Global, runs there.
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
            timer.Tick += async (s, a) => await ApiAccess.getSignal();
            // Without this, the timer would keep polling after the window has closed.
            Closed += (s, a) => timer.Stop();
            timer.Start();
        }

        private void StreamQueue_Click(object sender, RoutedEventArgs e)
        {
            new StreamQueue().Show();
        }

        private void SetSlugBox_Click(object sender, RoutedEventArgs e)
        {
            new SetSlugBox().ShowDialog();
        }

        private void SetAuthCode_Click(object sender, RoutedEventArgs e)
        {
            new SetAuthCode().ShowDialog();
        }
    }
    
    /// <summary>
    /// Newtonsoft matches JSON names to these properties without regard to case, so "tournament"
    /// fills Tournament.
    /// </summary>
    public class ResponseType
    {
        public TournamentType Tournament { get; set; }   
    }

    public class TournamentType
    {
        public int Id { get; set; }
        public List<StreamQueueType> streamQueue { get; set; }
        
    }

    public class StreamQueueType
    {
        public StreamType stream { get; set; }
        public List<SetsType> sets { get; set; }
    }
    
    public class StreamType
    {
        public string streamSource { get; set; }
        public string streamName { get; set; }
    }

    public class SetsType
    {
        public string id { get; set; }
        public List<SlotsType> slots { get; set; }
    }
    
    public class SlotsType
    {
        public string id { get; set; }
        public EntrantType entrant { get; set; }
    }
    /// <summary>
    /// The query asks only for participants, so id and name stay null here.
    /// </summary>
    public class EntrantType
    {
        public string id { get; set; }
        public string name { get; set; }
        public List<ParticipantType> participants { get; set; }
    }

    public class ParticipantType
    {
        public string id { get; set; }
        public string gamerTag { get; set; }
        public string prefix { get; set; }
    }

    class SmashGG
    {
        /// <summary>
        /// Returns the tournament node for the slug. It returns null when the slug or token is null
        /// or empty, and also on any exception.
        /// </summary>
        public async Task<TournamentType> getStreamPlayers(string tournamentSlug, string authToken)
        {
            if (tournamentSlug == "" || tournamentSlug == null || authToken == "" || authToken == null)
            {
                return null;
            }
            
            var headers = new Dictionary<string, string>()
            {
                {"Authorization", $"Bearer {authToken}"},
                {"Content-Type", "application/json"}
            };
            // A new client is built for each call, using the endpoint stored in the SmashGGApiUrl
            // setting.
            var graphQLClient = new GraphQLHttpClient(Properties.Settings.Default.SmashGGApiUrl, new NewtonsoftJsonSerializer());
            graphQLClient.HttpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip");
            foreach (var header in headers)
            {
                // TryAddWithoutValidation skips format checks on the values and returns false,
                // instead of throwing, when the collection rejects a header.
                graphQLClient.HttpClient.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
            }
            
            var query = new GraphQLRequest
            {
                Query = @"
                query getStreamQueue($tournamentSlug: String)
                {
                  tournament(slug: $tournamentSlug)
                    {
                    id
                    streamQueue {
                      stream {
                        streamSource
				        streamName
                      }
                      sets {
                        id
                        slots {
                            id
                            entrant {
                            participants {
                                id
                                gamerTag
                                prefix
                            }
                          }
                        }
                      }
                    }
                  }
                }
                ",
                Variables = new Dictionary<string, object>
                {
                    { "tournamentSlug", tournamentSlug },
                },
            };
            
            try
            {
                GraphQLResponse<ResponseType> response = await graphQLClient.SendQueryAsync<ResponseType>(query);
                // If the response carries errors and Data is null, reading Tournament throws; the
                // catch below then turns that into a null result.
                return response.Data.Tournament;
            }
            catch (Exception)
            {
            }

            return null;


        }
   }
}
