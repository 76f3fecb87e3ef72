/*
 * Loads UpdatePackage JSON over HTTP into the shared Global.updatePackage. getStreamData does one
 * load from a given address and overwrites the stored package. getSignal is polled repeatedly and
 * keeps whichever package has the later match start. Responses with a non-success status are
 * skipped silently, and exceptions are shown in a message box.
 */
using System.Net.Http;
using System.Text.Json;
using System.Windows;
using GALRORELStreamToolBackEnd;

namespace ElroRen;

public class ApiAccess
{
    /// <summary>
    /// Set by a failed poll so that a run of failures shows only one message box; the next
    /// successful poll clears it.
    /// </summary>
    private static bool signalFailed;

    public static async Task getSignal()
    {
        string path = "https://api.streamsignal.example/StreamControllerSignal/getSignal.php";
        
        HttpClient client = new HttpClient();

        try
        {
            HttpResponseMessage response = await client.GetAsync(path);

            if (!response.IsSuccessStatusCode)
                return;
            
            UpdatePackage package = JsonSerializer.Deserialize<UpdatePackage>(response.Content.ReadAsStream());

            // A stored startTimestamp of 100 is replaced by an incoming 120, but not by 100 or 90.
            if (Global.updatePackage == null || Global.updatePackage.match.startTimestamp < package.match.startTimestamp)
                Global.updatePackage = package;
            signalFailed = false;
        }
        catch (Exception exception)
        {
            if (signalFailed)
                return;
            signalFailed = true;
            MessageBox.Show($"The signal server could not be polled: {exception.Message}");
        }
    }

    public static async Task getStreamData(string path)
    {
        HttpClient client = new HttpClient();

        try
        {
            HttpResponseMessage response = await client.GetAsync(path);

            if (!response.IsSuccessStatusCode)
                return;
            
            Global.updatePackage = JsonSerializer.Deserialize<UpdatePackage>(await response.Content.ReadAsStreamAsync());
        }
        catch (Exception exception)
        {
            MessageBox.Show($"The stream data could not be loaded: {exception.Message}");
        }

    }
}
