/*
 * Dialog for the tournament slug used by the stream queue. Save stores and persists the box text,
 * and closing any other way discards it.
 */
using System.Windows;

namespace ElroRen.Pages;

/// <summary>
/// Interaction logic for SetSlugBox.xaml
/// </summary>
public partial class SetSlugBox : Window
{
    public SetSlugBox()
    {
        InitializeComponent();
        SlugBox.Text = Properties.Settings.Default.TournySlug;
    }

    private void Save_Click(object sender, RoutedEventArgs e)
    {
        Properties.Settings.Default.TournySlug = SlugBox.Text;
        Properties.Settings.Default.Save();
        Close();
    }
}
