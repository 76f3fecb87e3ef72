using System.Windows;

namespace ElroRen.Pages;

/// <summary>
/// Interaction logic for SetSlugBox.xaml
/// </summary>
public partial class SetSlugBox : Window
{
}
