/*
 * Shows the app's startup tasks as a stack of rows, one per task, each built from the task's title
 * and state. Update is the entry point: it skips the rebuild when the incoming tasks match the
 * ones last shown, and otherwise recreates every row. Running tasks get a progress bar, failed
 * tasks get their message and possibly an action button, and every other state gets a plain detail
 * line. The Restart button raises RestartRequested for the host to handle, while Show Logs opens
 * the log folder itself.
 */
using Ixdalor.Core.Logging;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Ixdalor
{
    public sealed partial class StartupTasksView : UserControl
    {
        public event Action RestartRequested;

        /// <summary>
        /// A private copy of the last list shown, compared against each new list so unchanged
        /// updates leave the existing rows alone.
        /// </summary>
        private IReadOnlyList<StartupTask> _shown = Array.Empty<StartupTask>();

        public StartupTasksView()
        {
            this.InitializeComponent();
        }

        /// <summary>Shows the given tasks, rebuilding the rows only when the tasks differ from the ones
        /// already shown.</summary>
        public void Update(IReadOnlyList<StartupTask> tasks)
        {
            // The comparison is element by element using the task type's default equality, so an
            // identical list costs nothing.
            if (_shown.SequenceEqual(tasks)) return;
            // A copy is stored so later changes to the caller's list cannot make the next
            // comparison wrongly report a match.
            _shown = tasks.ToList();
            Rows.Children.Clear();
            foreach (var task in tasks)
                Rows.Children.Add(Row(task));
        }

        /// <summary>One task as the user sees it: its title, whatever it is doing now, and where it went
        /// wrong, with what to do about it. Detail lines wrap and a failure stays selectable so the message
        /// can be read and copied into a support request.</summary>
        private UIElement Row(StartupTask task)
        {
            var stack = new StackPanel { Spacing = 8 };
            stack.Children.Add(new TextBlock
            {
                Text = task.Title ?? "Getting Ixdalor ready",
                Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"],
                TextWrapping = TextWrapping.Wrap
            });

            switch (task.State)
            {
                case StartupTaskState.Failed:
                    AddFailure(stack, task);
                    break;
                case StartupTaskState.Running:
                    if (task.Detail != null) stack.Children.Add(Body(task.Detail));
                    var bar = new ProgressBar();
                    // A known fraction drives a determinate bar; a missing progress or fraction
                    // falls back to the moving indeterminate bar.
                    if (task.Progress?.Fraction is { } fraction)
                    {
                        // The bar reads the fraction on a 0 to 1 scale, so 0.4 fills 40% of it.
                        bar.Maximum = 1;
                        bar.Value = fraction;
                    }
                    else
                    {
                        bar.IsIndeterminate = true;
                    }
                    stack.Children.Add(bar);
                    break;
                // Covers every state other than Failed and Running.
                default:
                    stack.Children.Add(Body(task.Detail ?? "Waiting to continue"));
                    break;
            }
            return stack;
        }

        private void AddFailure(StackPanel row, StartupTask task)
        {
            // An empty or missing message adds no line.
            if (task.Failure is { Message: { Length: > 0 } message })
                row.Children.Add(Body(message, selectable: true));
            // A null Failure or an unlisted action adds no button.
            switch (task.Failure?.Action)
            {
                case StartupTaskAction.ContactSupport:
                    row.Children.Add(Body($"Please contact Ixdalor support. The agent's logs are in {IxdalorLog.LogDirectory}.", selectable: true));
                    var logs = new Button { Content = "Show Logs" };
                    logs.Click += (_, _) => OpenLogs();
                    row.Children.Add(logs);
                    break;
                case StartupTaskAction.Restart:
                    var restart = new Button { Content = "Restart Helper" };
                    restart.Click += (_, _) => RestartRequested?.Invoke();
                    row.Children.Add(restart);
                    break;
            }
        }

        private static TextBlock Body(string text, bool selectable = false) => new TextBlock
        {
            Text = text,
            Style = (Style)Application.Current.Resources["BodyTextBlockStyle"],
            Opacity = 0.85,
            TextWrapping = TextWrapping.Wrap,
            IsTextSelectionEnabled = selectable
        };

        private static void OpenLogs()
        {
            // With UseShellExecute the shell opens the folder rather than trying to run it, and
            // failures are only logged so a click can never throw.
            try { Process.Start(new ProcessStartInfo { FileName = IxdalorLog.LogDirectory, UseShellExecute = true }); }
            catch (Exception e) { IxdalorLog.Warn(nameof(StartupTasksView), $"could not open the log folder: {e.Message}"); }
        }
    }
}
