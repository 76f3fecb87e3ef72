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
    }
    
    internal class StreamSetInfo
    {
        public string? Player1Name { get; set; }
        public string? Player2Name { get; set; }
        public string? P1Pre { get; set; }
        public string? P2Pre { get; set; }
        public string? StreamName { get; set; }
        
    }
}
