using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor;

/// <summary>A code sign-in in progress: shows the code the user enters in the browser.</summary>
public sealed partial class PendingAuthView : UserControl
{
    public event Action? CancelRequested;

    public PendingAuthView()
    {
        InitializeComponent();
    }

    public void Update(string userCode) => UserCodeText.Text = userCode;

    private void OnCancelClicked(object sender, RoutedEventArgs e) => CancelRequested?.Invoke();
}
