/*
 * Window that fetches the tournament stream queue when it loads and shows one grid row per queued
 * set. StreamSetInfo flattens each set into stream name, gamer tags and prefixes.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using ElroRen.StatusWindows;
using GALRORELStreamToolBackEnd;
using Button = System.Windows.Controls.Button;

namespace ElroRen.Pages
{
    /// <summary>
    /// Interaction logic for StreamQueue.xaml
    /// </summary>
    public partial class StreamQueue : Window    
    {
        public StreamQueue()
        {
            InitializeComponent();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A null result covers both a missing slug or auth code and a failed or rejected
            // request, so a single message covers all of them.
            TournamentType tournament = await new SmashGG().getStreamPlayers(Properties.Settings.Default.TournySlug, Properties.Settings.Default.SmashGGAuthCode);
            if (tournament == null)
            {
                MessageBox.Show("The stream queue could not be fetched: set the tournament slug and the smash.gg auth code, and check the connection");
                return;
            }

            SetsGrid.ItemsSource = StreamSetInfo.fromTournament(tournament);
        }
    }
    
    internal class StreamSetInfo
    {
        public string? Player1Name { get; set; }
        public string? Player2Name { get; set; }
        public string? P1Pre { get; set; }
        public string? P2Pre { get; set; }
        public string? StreamName { get; set; }
        
        /// <summary>
        /// Rows follow queue order, then set order within each stream. If streamQueue is null, the
        /// result is an empty list.
        /// </summary>
        internal static List<StreamSetInfo> fromTournament(TournamentType tournament)
        {
            List<StreamSetInfo> rows = new List<StreamSetInfo>();
            foreach (StreamQueueType queue in tournament.streamQueue ?? new List<StreamQueueType>())
            {
                foreach (SetsType set in queue.sets)
                {
                    // Expects at least two slots, and a non-empty participants list whenever an
                    // entrant is present. Only the first participant of each entrant is shown. A
                    // slot with no entrant gives null name and prefix.
                    ParticipantType? player1 = set.slots[0].entrant?.participants[0];
                    ParticipantType? player2 = set.slots[1].entrant?.participants[0];
                    rows.Add(new StreamSetInfo
                    {
                        StreamName = queue.stream.streamName,
                        Player1Name = player1?.gamerTag,
                        P1Pre = player1?.prefix,
                        Player2Name = player2?.gamerTag,
                        P2Pre = player2?.prefix,
                    });
                }
            }

            return rows;
        }
    }
}
