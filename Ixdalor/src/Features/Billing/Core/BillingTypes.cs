namespace Ixdalor.Features.Billing.Core;

/// <summary>How a trial's payment is set up.</summary>
public abstract record TrialPayment
{
    /// <summary>
    /// The private constructor means only the records nested here can derive from TrialPayment, so
    /// Card, NoCard, NoDefaultCard and PaidBy are the complete set of cases. A switch over them can
    /// cover every case, and ConvertsAtEnd stays true for Card alone.
    /// </summary>
    private TrialPayment() { }

    /// <summary>A payment card was confirmed.</summary>
    public sealed record Card(string Name) : TrialPayment;

    /// <summary>No card was confirmed.</summary>
    public sealed record NoCard : TrialPayment;

    /// <summary>No default card is on file.</summary>
    public sealed record NoDefaultCard : TrialPayment;

    /// <summary>The trial is paid by another party ("Paid by X").</summary>
    public sealed record PaidBy(string Payer) : TrialPayment;

    /// <summary>Whether the trial converts at its end; only a confirmed card does.</summary>
    public bool ConvertsAtEnd => this is Card;
}

/// <summary>What the New plan card does about the member's plan.</summary>
public static class LicenseCardActionExtensions
{
    /// <summary>The card's title for the action.</summary>
    public static string Title(this LicenseCardAction action) => action switch
    {
        LicenseCardAction.ChangePlan => "Change plan",
        LicenseCardAction.ManageTeamLicenses => "Manage in team licenses",
        _ => "",
    };
}

/// <summary>The support case a not-ours-to-move license opens with.</summary>
public abstract record SupportCase
{
    /// <summary>
    /// A private constructor closes SupportCase to the two nested records, so code that handles
    /// both cases handles every case.
    /// </summary>
    private SupportCase() { }

    /// <summary>The member holds a license on another Ixdalor subscription.</summary>
    public sealed record LicenseOnAnotherSubscription(string WorkspaceTier) : SupportCase;

    /// <summary>The member holds no license on the workspace's plan.</summary>
    public sealed record NoLicenseOnThePlan(string WorkspaceTier) : SupportCase;
}
