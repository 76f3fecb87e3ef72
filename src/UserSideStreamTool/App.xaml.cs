/*
 * Copies the command-line arguments into Global.args before the normal startup runs.
 */
using System.Windows;

namespace ElroRen;
using Properties;

public partial class App : Application
{
    protected override void OnStartup(StartupEventArgs e)
    {
        Global.args = e.Args;
        base.OnStartup(e);
    }
}
