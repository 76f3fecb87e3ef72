using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using ElroRen.StatusWindows;
using GALRORELStreamToolBackEnd;

namespace ElroRen.Pages
{
    /// <summary>
    /// Interaction logic for PlayerEditor.xaml
    /// </summary>
    public partial class PlayerEditor : Page
    {
       
    }
}
