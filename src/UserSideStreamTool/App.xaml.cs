using System.Windows;

namespace ElroRen;
using Properties;

public partial class App : Application
{
}
