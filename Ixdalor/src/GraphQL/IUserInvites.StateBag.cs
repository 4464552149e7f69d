/*
 * Immutable result objects for GraphQL operations: a folder entry with its user invites and
 * pending invites, invite creators and invited users, workspace invoices with their line items,
 * and a workspace's users and licenses. Each class takes all of its values through the constructor
 * and exposes them only through get-only properties. Each class also has value equality. The typed
 * Equals checks for null, then for the same reference, then for the exact runtime type, and only
 * then compares every property. The object overload hands off to the typed one. GetHashCode starts
 * at 5 and XORs in 397 times the hash of each property. Nested objects are held through interfaces
 * and compared by their own Equals. Lists are compared with StrawberryShake's
 * ComparisonHelper.SequenceEqual.
 */
#nullable enable

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class UserInvites_Entry_FolderEntry : global::System.IEquatable<UserInvites_Entry_FolderEntry>, global::Ixdalor.GraphQL.IUserInvites_Entry_FolderEntry
    {
        /// <summary>
        /// Stores each argument as given, with no validation. The lists are kept by reference, not
        /// copied, so Equals and GetHashCode read whatever those lists hold at the moment they are
        /// called.
        /// </summary>
        public UserInvites_Entry_FolderEntry(global::System.String displayName, global::Ixdalor.GraphQL.IUserInvites_Entry_Permissions permissions, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_UserInvites> userInvites, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_PendingUserInvites> pendingUserInvites)
        {
            DisplayName = displayName;
            Permissions = permissions;
            UserInvites = userInvites;
            PendingUserInvites = pendingUserInvites;
        }

        public global::System.String DisplayName { get; }

        public global::Ixdalor.GraphQL.IUserInvites_Entry_Permissions Permissions { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_UserInvites> UserInvites { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_PendingUserInvites> PendingUserInvites { get; }

        /// <summary>
        /// The checks run cheapest first. Null gives false, the same reference gives true, and a
        /// different runtime type gives false. Only after all three do the four properties get
        /// compared.
        /// </summary>
        public virtual global::System.Boolean Equals(UserInvites_Entry_FolderEntry? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares exact runtime types rather than using an is test. An instance of a derived
            // class therefore never equals a base instance in either direction, which keeps Equals
            // symmetric.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // String.Equals on two strings is ordinal and case-sensitive, so display names that
            // differ only in letter case are unequal. The && operators short-circuit, so the two
            // list comparisons run only when the name and Permissions already match.
            return DisplayName.Equals(other.DisplayName) && Permissions.Equals(other.Permissions) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(UserInvites, other.UserInvites) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(PendingUserInvites, other.PendingUserInvites);
        }

        /// <summary>
        /// Repeats the null, reference and exact-type checks, which guarantees that the cast below
        /// cannot throw. It then delegates to the typed overload, so both overloads always agree.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UserInvites_Entry_FolderEntry) obj);
        }

        /// <summary>
        /// The hash starts at 5 and XORs in 397 times each part's hash. For example, a DisplayName
        /// hash of 2 gives 397 * 2 = 794, and 5 ^ 794 = 799. XOR ignores order and cancels pairs. A
        /// list that holds the same invite twice therefore adds x ^ x = 0, and reordered lists hash
        /// alike.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            // unchecked lets 397 * hash wrap around instead of throwing, even when the project
            // enables checked arithmetic. For example, 397 * 10,000,000 = 3,970,000,000 exceeds
            // Int32.MaxValue and wraps to -324,967,296.
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * Permissions.GetHashCode();
                // Each list item is folded in through its own GetHashCode. Nothing is cached, so
                // the cost grows with list length and is paid again on every call.
                foreach (var item in UserInvites)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                foreach (var item in PendingUserInvites)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class UserInvites_Entry_UserInvites_UserInvite : global::System.IEquatable<UserInvites_Entry_UserInvites_UserInvite>, global::Ixdalor.GraphQL.IUserInvites_Entry_UserInvites_UserInvite
    {
        /// <summary>
        /// Stores the four values as given. User is typed by an interface from the
        /// InviteUsersToFolder result types, so any object that implements that interface is
        /// accepted here.
        /// </summary>
        public UserInvites_Entry_UserInvites_UserInvite(global::System.Guid id, global::Ixdalor.GraphQL.UserRole userRole, global::System.String path, global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User user)
        {
            Id = id;
            UserRole = userRole;
            Path = path;
            User = user;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.UserRole UserRole { get; }

        public global::System.String Path { get; }

        public global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User User { get; }

        public virtual global::System.Boolean Equals(UserInvites_Entry_UserInvites_UserInvite? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Guid and enum values compare by value, and Path compares ordinally, so letter case
            // matters. User is compared by its own Equals, which runs last because of
            // short-circuiting.
            return Id.Equals(other.Id) && UserRole.Equals(other.UserRole) && Path.Equals(other.Path) &&
                   User.Equals(other.User);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UserInvites_Entry_UserInvites_UserInvite) obj);
        }

        /// <summary>
        /// None of the four properties is nullable, so each one is folded into the hash
        /// unconditionally, in the same 5 and 397 XOR scheme as the other classes.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * UserRole.GetHashCode();
                hashCode ^= 397 * Path.GetHashCode();
                hashCode ^= 397 * User.GetHashCode();
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class UserInvites_Entry_PendingUserInvites_PendingUserInvite : global::System.IEquatable<UserInvites_Entry_PendingUserInvites_PendingUserInvite>, global::Ixdalor.GraphQL.IUserInvites_Entry_PendingUserInvites_PendingUserInvite
    {
        /// <summary>
        /// Stores an invite that carries an Email string instead of a user object, together with
        /// the role and path it applies to.
        /// </summary>
        public UserInvites_Entry_PendingUserInvites_PendingUserInvite(global::System.Guid id, global::System.String email, global::Ixdalor.GraphQL.UserRole userRole, global::System.String path)
        {
            Id = id;
            Email = email;
            UserRole = userRole;
            Path = path;
        }

        public global::System.Guid Id { get; }

        public global::System.String Email { get; }

        public global::Ixdalor.GraphQL.UserRole UserRole { get; }

        public global::System.String Path { get; }

        public virtual global::System.Boolean Equals(UserInvites_Entry_PendingUserInvites_PendingUserInvite? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Email uses ordinal, case-sensitive comparison. Two pending invites whose emails
            // differ only in letter case are therefore not equal and will usually hash
            // differently.
            return Id.Equals(other.Id) && Email.Equals(other.Email) && UserRole.Equals(other.UserRole) &&
                   Path.Equals(other.Path);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UserInvites_Entry_PendingUserInvites_PendingUserInvite) obj);
        }

        /// <summary>
        /// All four properties are folded in. Id, a Guid, contributes by value, and Email and Path
        /// contribute their string hashes.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Email.GetHashCode();
                hashCode ^= 397 * UserRole.GetHashCode();
                hashCode ^= 397 * Path.GetHashCode();
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class UserInvites_Agent_Creator_PublicUser : global::System.IEquatable<UserInvites_Agent_Creator_PublicUser>, global::Ixdalor.GraphQL.IUserInvites_Agent_Creator_PublicUser
    {
        /// <summary>
        /// Of the four parameters, only profilePictureUrl is declared nullable.
        /// </summary>
        public UserInvites_Agent_Creator_PublicUser(global::System.Guid id, global::System.String displayName, global::System.String primaryEmail, global::System.String? profilePictureUrl)
        {
            Id = id;
            DisplayName = displayName;
            PrimaryEmail = primaryEmail;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public global::System.String DisplayName { get; }

        public global::System.String PrimaryEmail { get; }

        public global::System.String? ProfilePictureUrl { get; }

        public virtual global::System.Boolean Equals(UserInvites_Agent_Creator_PublicUser? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // For ProfilePictureUrl, two nulls count as equal, and a null paired with a value
            // counts as unequal. If this side is null and the other is not, both branches fail. If
            // this side is set and the other is null, String.Equals(null) returns false.
            return Id.Equals(other.Id) && DisplayName.Equals(other.DisplayName) &&
                   PrimaryEmail.Equals(other.PrimaryEmail) &&
                   (ProfilePictureUrl == null && other.ProfilePictureUrl == null ||
                    ProfilePictureUrl != null && ProfilePictureUrl.Equals(other.ProfilePictureUrl));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UserInvites_Agent_Creator_PublicUser) obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * PrimaryEmail.GetHashCode();
                // A null picture URL is skipped and adds nothing to the hash. This matches the
                // rule that two nulls are equal, so equal objects still hash alike.
                if (ProfilePictureUrl != null)
                {
                    hashCode ^= 397 * ProfilePictureUrl.GetHashCode();
                }
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class UserInvites_Entry_UserInvites_User_PublicUser : global::System.IEquatable<UserInvites_Entry_UserInvites_User_PublicUser>, global::Ixdalor.GraphQL.IUserInvites_Entry_UserInvites_User_PublicUser
    {
        /// <summary>
        /// Of the four parameters, displayName and profilePictureUrl are declared nullable here,
        /// unlike in the creator user class above, where only the picture URL is.
        /// </summary>
        public UserInvites_Entry_UserInvites_User_PublicUser(global::System.Guid id, global::System.String primaryEmail, global::System.String? displayName, global::System.String? profilePictureUrl)
        {
            Id = id;
            PrimaryEmail = primaryEmail;
            DisplayName = displayName;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public global::System.String PrimaryEmail { get; }

        public global::System.String? DisplayName { get; }

        public global::System.String? ProfilePictureUrl { get; }

        public virtual global::System.Boolean Equals(UserInvites_Entry_UserInvites_User_PublicUser? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Id, PrimaryEmail and DisplayName are compared directly. ProfilePictureUrl follows
            // the same null-aware rule as in the creator user class above.
            return Id.Equals(other.Id) && PrimaryEmail.Equals(other.PrimaryEmail) &&
                   DisplayName.Equals(other.DisplayName) &&
                   (ProfilePictureUrl == null && other.ProfilePictureUrl == null ||
                    ProfilePictureUrl != null && ProfilePictureUrl.Equals(other.ProfilePictureUrl));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UserInvites_Entry_UserInvites_User_PublicUser) obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * PrimaryEmail.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                // As in the creator class, a null ProfilePictureUrl is left out of the hash. A
                // non-null URL is folded in with the same 397 factor.
                if (ProfilePictureUrl != null)
                {
                    hashCode ^= 397 * ProfilePictureUrl.GetHashCode();
                }
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class WorkspaceInvoices_Workspace_Invoices_Invoice : global::System.IEquatable<WorkspaceInvoices_Workspace_Invoices_Invoice>, global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices_Invoice
    {
        /// <summary>
        /// Stores an invoice whose Id is a string rather than a Guid. Three amounts are plain Int32
        /// values, PaymentDate and PaymentMethodLast4 are optional, and the line items arrive as a
        /// list kept by reference.
        /// </summary>
        public WorkspaceInvoices_Workspace_Invoices_Invoice(global::System.String id, global::Ixdalor.GraphQL.InvoiceStatus status, global::System.Int32 total, global::System.Int32 amountDue, global::System.Int32 amountPaid, global::System.DateTimeOffset? paymentDate, global::System.String? paymentMethodLast4, global::System.String pdfDownloadUrl, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices_LineItems> lineItems)
        {
            Id = id;
            Status = status;
            Total = total;
            AmountDue = amountDue;
            AmountPaid = amountPaid;
            PaymentDate = paymentDate;
            PaymentMethodLast4 = paymentMethodLast4;
            PdfDownloadUrl = pdfDownloadUrl;
            LineItems = lineItems;
        }

        public global::System.String Id { get; }

        public global::Ixdalor.GraphQL.InvoiceStatus Status { get; }

        /// <summary>
        /// Total, AmountDue and AmountPaid are stored exactly as passed. No relation among the
        /// three is checked or enforced here.
        /// </summary>
        public global::System.Int32 Total { get; }

        public global::System.Int32 AmountDue { get; }

        public global::System.Int32 AmountPaid { get; }

        public global::System.DateTimeOffset? PaymentDate { get; }

        public global::System.String? PaymentMethodLast4 { get; }

        public global::System.String PdfDownloadUrl { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices_LineItems> LineItems { get; }

        public virtual global::System.Boolean Equals(WorkspaceInvoices_Workspace_Invoices_Invoice? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Two missing PaymentDate values count as equal. Otherwise the Nullable Equals
            // compares DateTimeOffset instants and ignores the offset, so 10:00 +00:00 equals
            // 12:00 +02:00. PaymentMethodLast4 uses the same null-aware rule as the string
            // properties elsewhere.
            return Id.Equals(other.Id) && Status.Equals(other.Status) && Total.Equals(other.Total) &&
                   AmountDue.Equals(other.AmountDue) && AmountPaid.Equals(other.AmountPaid) &&
                   (!PaymentDate.HasValue && !other.PaymentDate.HasValue ||
                    PaymentDate.HasValue && PaymentDate.Equals(other.PaymentDate)) &&
                   (PaymentMethodLast4 == null && other.PaymentMethodLast4 == null ||
                    PaymentMethodLast4 != null && PaymentMethodLast4.Equals(other.PaymentMethodLast4)) &&
                   PdfDownloadUrl.Equals(other.PdfDownloadUrl) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(LineItems, other.LineItems);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceInvoices_Workspace_Invoices_Invoice) obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Status.GetHashCode();
                hashCode ^= 397 * Total.GetHashCode();
                hashCode ^= 397 * AmountDue.GetHashCode();
                hashCode ^= 397 * AmountPaid.GetHashCode();
                // PaymentDate is hashed only when it has a value. DateTimeOffset hashes its UTC
                // instant, so the two equal dates in the example above also produce the same hash.
                if (PaymentDate.HasValue)
                {
                    hashCode ^= 397 * PaymentDate.GetHashCode();
                }
                if (PaymentMethodLast4 != null)
                {
                    hashCode ^= 397 * PaymentMethodLast4.GetHashCode();
                }
                hashCode ^= 397 * PdfDownloadUrl.GetHashCode();
                // Line items are folded in last, each through its own GetHashCode. As with every
                // list here, duplicate items cancel out and item order does not change the result.
                foreach (var item in LineItems)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class WorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem : global::System.IEquatable<WorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem>, global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem
    {
        /// <summary>
        /// Stores one invoice line: Id, Description, an Int32 quantity and amount, and a currency
        /// string. Nothing is validated.
        /// </summary>
        public WorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem(global::System.String id, global::System.String description, global::System.Int32 quantity, global::System.Int32 amount, global::System.String currency)
        {
            Id = id;
            Description = description;
            Quantity = quantity;
            Amount = amount;
            Currency = currency;
        }

        public global::System.String Id { get; }

        public global::System.String Description { get; }

        public global::System.Int32 Quantity { get; }

        public global::System.Int32 Amount { get; }

        public global::System.String Currency { get; }

        public virtual global::System.Boolean Equals(WorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Description is compared with the null-aware pattern even though its type is
            // non-nullable, so two null descriptions still count as equal. Quantity and Amount
            // must match exactly.
            return Id.Equals(other.Id) && (Description == null && other.Description == null ||
                                           Description != null &&
                                           Description.Equals(other.Description)) &&
                   Quantity.Equals(other.Quantity) && Amount.Equals(other.Amount) && Currency.Equals(other.Currency);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceInvoices_Workspace_Invoices_LineItems_InvoiceLineItem) obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                // The null check mirrors the Equals pattern above. A null Description adds nothing
                // to the hash, while a present one contributes 397 times its string hash.
                if (Description != null)
                {
                    hashCode ^= 397 * Description.GetHashCode();
                }
                hashCode ^= 397 * Quantity.GetHashCode();
                hashCode ^= 397 * Amount.GetHashCode();
                // Currency is hashed from its exact string, so codes that differ only in letter
                // case hash differently, just as they compare unequal.
                hashCode ^= 397 * Currency.GetHashCode();
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class WorkspaceLicenses_Workspace_Workspace : global::System.IEquatable<WorkspaceLicenses_Workspace_Workspace>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_Workspace
    {
        /// <summary>
        /// Stores the workspace with two Guids, three lists kept by reference, and one Billing
        /// object.
        /// </summary>
        public WorkspaceLicenses_Workspace_Workspace(global::System.Guid id, global::System.Guid ownerId, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers> workspaceUsers, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_PendingInvites> pendingInvites, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_LicensePools> licensePools, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_Billing billing)
        {
            Id = id;
            OwnerId = ownerId;
            WorkspaceUsers = workspaceUsers;
            PendingInvites = pendingInvites;
            LicensePools = licensePools;
            Billing = billing;
        }

        public global::System.Guid Id { get; }

        public global::System.Guid OwnerId { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers> WorkspaceUsers { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_PendingInvites> PendingInvites { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_LicensePools> LicensePools { get; }

        public global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_Billing Billing { get; }

        public virtual global::System.Boolean Equals(WorkspaceLicenses_Workspace_Workspace? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The Guids are compared first, then the three lists, then Billing by its own Equals.
            // Because of short-circuiting, a mismatch on an Id skips all of the list work.
            return Id.Equals(other.Id) && OwnerId.Equals(other.OwnerId) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(WorkspaceUsers, other.WorkspaceUsers) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(PendingInvites, other.PendingInvites) &&
                   global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(LicensePools, other.LicensePools) &&
                   Billing.Equals(other.Billing);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_Workspace) obj);
        }

        /// <summary>
        /// All three lists feed the same running XOR, so the hash cannot tell which list an item
        /// came from. For example, an item hashing to h in WorkspaceUsers and another hashing to h
        /// in LicensePools cancel each other out.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * OwnerId.GetHashCode();
                foreach (var item in WorkspaceUsers)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                foreach (var item in PendingInvites)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                foreach (var item in LicensePools)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                // Billing is folded in unconditionally, after every list item, and then the
                // combined value is returned.
                hashCode ^= 397 * Billing.GetHashCode();
                return hashCode;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public partial class WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser : global::System.IEquatable<WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser
    {
        /// <summary>
        /// Stores a workspace user. UnsubscribedAt is a nullable DateTimeOffset, and price is a
        /// nullable interface reference.
        /// </summary>
        public WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser(global::System.Guid id, global::Ixdalor.GraphQL.WorkspaceUserRole role, global::System.DateTimeOffset? unsubscribedAt, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser publicUser, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_Price? price)
        {
            Id = id;
            Role = role;
            UnsubscribedAt = unsubscribedAt;
            PublicUser = publicUser;
            Price = price;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        public global::System.DateTimeOffset? UnsubscribedAt { get; }

        public global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser PublicUser { get; }

        public global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_Price? Price { get; }

        public virtual global::System.Boolean Equals(WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // UnsubscribedAt follows the same rule as PaymentDate: two missing values are equal,
            // and present values compare as instants. Price, a reference, is equal when both are
            // null or when this side's Equals accepts the other side.
            return Id.Equals(other.Id) && Role.Equals(other.Role) &&
                   (!UnsubscribedAt.HasValue && !other.UnsubscribedAt.HasValue ||
                    UnsubscribedAt.HasValue && UnsubscribedAt.Equals(other.UnsubscribedAt)) &&
                   PublicUser.Equals(other.PublicUser) && (Price == null && other.Price == null ||
                                                           Price != null && Price.Equals(other.Price));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser) obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Role.GetHashCode();
                // UnsubscribedAt is hashed only when it has a value, so it stays consistent with
                // the null-aware comparison in Equals.
                if (UnsubscribedAt.HasValue)
                {
                    hashCode ^= 397 * UnsubscribedAt.GetHashCode();
                }
                hashCode ^= 397 * PublicUser.GetHashCode();
                // A null Price is skipped, so a user without a price differs in hash from one with
                // a price only by that price's term.
                if (Price != null)
                {
                    hashCode ^= 397 * Price.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
