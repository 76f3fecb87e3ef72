using System.Windows;
using StatusCode = OBSWebsocketDotNet.Communication.StatusCode;
using Newtonsoft.Json;

namespace ElroRen.StatusWindows;


public partial class StatusOutputWindow : Window
{
    
}
