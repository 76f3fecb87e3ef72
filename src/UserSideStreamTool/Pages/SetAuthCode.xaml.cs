/*
 * Dialog for the saved smash.gg auth code. The box is filled from user settings when the dialog
 * opens. Save writes the text back, persists the settings and closes, so closing any other way
 * discards the edit.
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
    /// Interaction logic for SetAuthCode.xaml
    /// </summary>
    public partial class SetAuthCode : Window
    {
        public SetAuthCode()
        {
            InitializeComponent();
            AuthCodeBox.Text = Properties.Settings.Default.SmashGGAuthCode;
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.SmashGGAuthCode = AuthCodeBox.Text;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
