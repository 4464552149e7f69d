using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor;

/// <summary>
/// The migration gate: an old agent is installed and must go before Ixdalor can start. Shows the
/// detected app, the step being run while it is removed, or the failure with a retry.
/// </summary>
public sealed partial class LegacyMigrationView : UserControl
{
    /// <summary>The user asked to remove the old agent (again, after a failure).</summary>
    public event Action? RemoveRequested;

    public LegacyMigrationView()
    {
        InitializeComponent();
    }

    public void Update(LegacyAgentMigrator migrator)
    {
        var name = migrator.DisplayName ?? "the old agent";
        var migrating = migrator.State == LegacyMigrationState.Migrating;
        var failed = migrator.State == LegacyMigrationState.Failed;

        TitleText.Text = failed ? $"Couldn't remove {name}" : $"{name} is installed";
        BodyText.Text = migrating
            ? migrator.MigrationStep ?? $"Removing {name}..."
            : failed
                ? migrator.FailureMessage ?? "Something went wrong while removing it."
                : $"Ixdalor replaces {name}. Remove it to continue.";
        Spinner.IsActive = migrating;
        Spinner.Visibility = migrating ? Visibility.Visible : Visibility.Collapsed;
        RemoveButton.Content = failed ? "Try Again" : $"Remove {name}";
        RemoveButton.Visibility = migrating ? Visibility.Collapsed : Visibility.Visible;
    }

    private void OnRemoveClicked(object sender, RoutedEventArgs e) => RemoveRequested?.Invoke();
}
