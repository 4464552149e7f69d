/*
 * Bindable host contracts for invite input. One exposes recipient suggestions with their search
 * state and error, and the other turns typed email text into removable pills.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Invites;

public interface IRecipientSuggestionHost : INotifyPropertyChanged
{
    IReadOnlyList<NetworkMemberResult> Suggestions { get; }
    bool IsSearchingSuggestions { get; }
    string SuggestionError { get; }

    void PickSuggestion(NetworkMemberResult member);
    void DismissSuggestions();
}

public interface IEmailPillHost : INotifyPropertyChanged
{
    string EmailInput { get; set; }
    IReadOnlyList<EmailPill> EmailPills { get; }

    void CommitEmails();
    void RemoveEmailPill(string email);
    /// <summary>
    /// Nullable, because there may be no pills.
    /// </summary>
    EmailPill? LastPill { get; }
}
