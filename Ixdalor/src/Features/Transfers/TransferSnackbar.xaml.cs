/*
 * Shows the store's current snackbar operation and lets the user collapse it, cancel it or ask to
 * view jobs. Bind connects the control to a TransferStore, a TransferRouter and an optional
 * DeviceConnectionMonitor. Collection changes and SnackbarInvalidated both run Refresh, which sets
 * DataContext to the store's CurrentSnackbarOperation and collapses the root when there is none.
 * The relay pill is recomputed on each Refresh and each connection change. Unbind removes every
 * handler.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Services;
using System;
using System.Collections.Specialized;

namespace Ixdalor.Features.Transfers;

public sealed partial class TransferSnackbar : UserControl
{
    private TransferStore? _store;
    private TransferRouter? _router;
    private DeviceConnectionMonitor? _deviceConnections;
    private Guid? _localAgentId;

    public TransferSnackbar()
    {
        InitializeComponent();
        RelayTag.AttachNote(RelayPill, () => RelayedConnection()?.Explanation);
    }

    public event Action? ViewJobsRequested;

    public void Bind(
        TransferStore store,
        TransferRouter router,
        DeviceConnectionMonitor? deviceConnections = null,
        Guid? localAgentId = null)
    {
        _router = router;
        _localAgentId = localAgentId;
        // The monitor subscription is swapped only when the instance differs, so rebinding with
        // the same monitor doesn't add a second RefreshRelay handler.
        if (!ReferenceEquals(_deviceConnections, deviceConnections))
        {
            if (_deviceConnections is not null)
                _deviceConnections.Changed -= RefreshRelay;
            _deviceConnections = deviceConnections;
            if (_deviceConnections is not null)
                _deviceConnections.Changed += RefreshRelay;
        }

        // Rebinding the same store only refreshes, because subscribing again would run Refresh
        // twice per change.
        if (ReferenceEquals(_store, store))
        {
            Refresh();
            return;
        }

        if (_store is not null)
        {
            _store.Operations.CollectionChanged -= OnOperationsChanged;
            _store.SnackbarInvalidated -= Refresh;
        }

        _store = store;
        store.Operations.CollectionChanged += OnOperationsChanged;
        store.SnackbarInvalidated += Refresh;
        Refresh();
    }

    /// <summary>Detach from the store. Call when the host is torn down.</summary>
    public void Unbind()
    {
        if (_store is not null)
        {
            _store.Operations.CollectionChanged -= OnOperationsChanged;
            _store.SnackbarInvalidated -= Refresh;
            _store = null;
        }
        if (_deviceConnections is not null)
        {
            _deviceConnections.Changed -= RefreshRelay;
            _deviceConnections = null;
        }
        _router = null;
    }

    private void OnOperationsChanged(object? sender, NotifyCollectionChangedEventArgs e) => Refresh();

    private void Refresh()
    {
        var current = _store?.CurrentSnackbarOperation;
        // Current and RelayedConnection read the operation back from DataContext, so it must be
        // set before RefreshRelay runs.
        DataContext = current;
        Root.Visibility = current is null ? Visibility.Collapsed : Visibility.Visible;
        RefreshRelay();
    }

    private Core.Models.DeviceConnection? RelayedConnection()
    {
        var current = Current;
        // A finished operation never shows the pill, even while its connection stays relayed.
        if (current is null || current.IsTerminal || _deviceConnections is null) return null;
        // Jobs always live on the host — the relay leg before the copy starts
        // is still relevant, so don't gate on the job having a route.
        var peer = Core.Models.DeviceConnection.TransferPeer(
            _localAgentId, current.SourceAgentId, current.DestinationAgentId);
        if (peer is not { } agentId) return null;
        var direct = _deviceConnections.ForAgent(agentId);
        // A direct connection yields null, which hides the pill.
        return direct is { IsRelayed: true } ? direct : null;
    }

    private void RefreshRelay()
        => RelayPill.Visibility = RelayedConnection() is null ? Visibility.Collapsed : Visibility.Visible;

    private TransferOperation? Current => DataContext as TransferOperation;

    private void OnViewJobsClicked(object sender, RoutedEventArgs e) => ViewJobsRequested?.Invoke();

    private void OnCollapseClicked(object sender, RoutedEventArgs e)
    {
        // The store raises SnackbarInvalidated only for a newly hidden id, which refreshes the
        // control onto the next undismissed operation.
        if (Current is { } op) _store?.HideFromSnackbar(op.Id);
    }

    private void OnCancelClicked(object sender, RoutedEventArgs e)
    {
        // The returned task is discarded rather than awaited, so the click handler returns at
        // once.
        if (Current is { } op && _router is not null)
            _ = _router.CancelAsync(op.Id);
    }
}
