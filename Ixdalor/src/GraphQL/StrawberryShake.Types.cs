/*
 * Converts between the upper-case strings a GraphQL server uses for enum values and this client's
 * C# enum members, with one serializer class per enum. Each class gives the GraphQL type name
 * through TypeName. Parse turns an incoming string into an enum member, and Format turns a member
 * back into the string to send. In every class the two switches mirror each other, so
 * Parse(Format(x)) returns x for each listed member. A string or value outside the listed cases,
 * including null, throws GraphQLClientException instead of falling back to a default. The classes
 * hold no mutable state, only the get-only TypeName.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Http;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the eight SubscriptionStatusType members to their upper snake case strings, for example
    /// IncompleteExpired to "INCOMPLETE_EXPIRED" and PastDue to "PAST_DUE".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SubscriptionStatusTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType>
    {
        /// <summary>
        /// Set once by the initializer and never changed, because the property has no setter.
        /// </summary>
        public string TypeName { get; } = "SubscriptionStatusType";

        /// <summary>
        /// The match is ordinal and case-sensitive against whole strings, so "ACTIVE" gives Active,
        /// while "active" or "ACTIVE " falls through and throws.
        /// </summary>
        public global::Ixdalor.GraphQL.SubscriptionStatusType Parse(string serializedValue)
        {
            // Null matches no constant pattern and reaches the discard arm, so Parse(null) throws,
            // and the message shows nothing between the quotes because a null interpolates as
            // empty text.
            return serializedValue switch
            {
                "ACTIVE" => SubscriptionStatusType.Active,
                "CANCELED" => SubscriptionStatusType.Canceled,
                "INCOMPLETE" => SubscriptionStatusType.Incomplete,
                "INCOMPLETE_EXPIRED" => SubscriptionStatusType.IncompleteExpired,
                "PAST_DUE" => SubscriptionStatusType.PastDue,
                "TRIALING" => SubscriptionStatusType.Trialing,
                "UNPAID" => SubscriptionStatusType.Unpaid,
                "PAUSED" => SubscriptionStatusType.Paused,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.SubscriptionStatusType)}"),
            };
        }

        /// <summary>
        /// The parameter is object, so only a boxed SubscriptionStatusType can match an arm;
        /// passing the string "ACTIVE" or a plain int such as 0 goes to the discard arm and throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // A cast outside the defined members, such as (SubscriptionStatusType)99, matches no
            // arm; the message then reads "value '99'", because an enum prints its number when the
            // value has no name.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Active => "ACTIVE",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Canceled => "CANCELED",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Incomplete => "INCOMPLETE",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.IncompleteExpired => "INCOMPLETE_EXPIRED",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.PastDue => "PAST_DUE",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Trialing => "TRIALING",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Unpaid => "UNPAID",
                    global::Ixdalor.GraphQL.SubscriptionStatusType.Paused => "PAUSED",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.SubscriptionStatusType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the three DiscountDuration members: Once, Repeating and Forever, to "ONCE", "REPEATING"
    /// and "FOREVER".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DiscountDurationSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.DiscountDuration>
    {
        /// <summary>
        /// Same text as the C# enum name, but written as a literal instead of nameof, so renaming
        /// the enum does not change it.
        /// </summary>
        public string TypeName { get; } = "DiscountDuration";

        /// <summary>
        /// Parse("REPEATING") returns DiscountDuration.Repeating; the mixed-case "Repeating"
        /// matches no arm and throws.
        /// </summary>
        public global::Ixdalor.GraphQL.DiscountDuration Parse(string serializedValue)
        {
            // Arms are tested top to bottom, but the constants are all different, so their order
            // never changes which member is returned.
            return serializedValue switch
            {
                "ONCE" => DiscountDuration.Once,
                "REPEATING" => DiscountDuration.Repeating,
                "FOREVER" => DiscountDuration.Forever,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.DiscountDuration)}"),
            };
        }

        /// <summary>
        /// The result is a string typed as object, for example Forever gives "FOREVER"; callers
        /// that need a string must cast it.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // A member added to DiscountDuration without an arm here makes Format throw for it,
            // and the matching string must also go into Parse for the round trip to hold.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.DiscountDuration.Once => "ONCE",
                    global::Ixdalor.GraphQL.DiscountDuration.Repeating => "REPEATING",
                    global::Ixdalor.GraphQL.DiscountDuration.Forever => "FOREVER",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.DiscountDuration)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the three WorkspaceUserRole members Admin, Manager and Member to their upper-case
    /// names.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspaceUserRoleSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.WorkspaceUserRole>
    {
        /// <summary>
        /// Names the GraphQL enum this serializer stands for; UserRoleSerializer below uses a
        /// different name even though both enums have an Admin member.
        /// </summary>
        public string TypeName { get; } = "WorkspaceUserRole";

        /// <summary>
        /// "ADMIN" here always yields WorkspaceUserRole.Admin; the same text is also accepted by
        /// UserRoleSerializer, so the enum a caller gets depends only on which serializer parses
        /// it.
        /// </summary>
        public global::Ixdalor.GraphQL.WorkspaceUserRole Parse(string serializedValue)
        {
            // Any text other than the three listed strings, including the empty string, reaches
            // the discard arm and throws.
            return serializedValue switch
            {
                "ADMIN" => WorkspaceUserRole.Admin,
                "MANAGER" => WorkspaceUserRole.Manager,
                "MEMBER" => WorkspaceUserRole.Member,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.WorkspaceUserRole)}"),
            };
        }

        /// <summary>
        /// Format(WorkspaceUserRole.Manager) returns "MANAGER"; a boxed UserRole.Admin does not
        /// match WorkspaceUserRole.Admin, because constant patterns check the runtime type as well
        /// as the value.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Every arm returns a string literal, so the output never depends on the numeric
            // values behind the enum members.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.WorkspaceUserRole.Admin => "ADMIN",
                    global::Ixdalor.GraphQL.WorkspaceUserRole.Manager => "MANAGER",
                    global::Ixdalor.GraphQL.WorkspaceUserRole.Member => "MEMBER",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.WorkspaceUserRole)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the four RecurringInterval units Day, Week, Month and Year to "DAY", "WEEK", "MONTH"
    /// and "YEAR".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RecurringIntervalSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.RecurringInterval>
    {
        public string TypeName { get; } = "RecurringInterval";

        /// <summary>
        /// Only the singular forms match, so "MONTHS" or "Monthly" throw instead of being treated
        /// as Month.
        /// </summary>
        public global::Ixdalor.GraphQL.RecurringInterval Parse(string serializedValue)
        {
            // The thrown message names both the rejected text and the enum, for example "String
            // value 'HOUR' can't be converted to enum RecurringInterval".
            return serializedValue switch
            {
                "DAY" => RecurringInterval.Day,
                "WEEK" => RecurringInterval.Week,
                "MONTH" => RecurringInterval.Month,
                "YEAR" => RecurringInterval.Year,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.RecurringInterval)}"),
            };
        }

        /// <summary>
        /// Returns one of exactly four strings; any other runtime value, including null, throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Null also lands on the discard arm here, and the message then shows an empty value
            // between the quotes.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.RecurringInterval.Day => "DAY",
                    global::Ixdalor.GraphQL.RecurringInterval.Week => "WEEK",
                    global::Ixdalor.GraphQL.RecurringInterval.Month => "MONTH",
                    global::Ixdalor.GraphQL.RecurringInterval.Year => "YEAR",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.RecurringInterval)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the five ProductType members: Free, Trial, Display, Workspace and Unknown.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ProductTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.ProductType>
    {
        /// <summary>
        /// Read-only name of the GraphQL enum handled here.
        /// </summary>
        public string TypeName { get; } = "ProductType";

        /// <summary>
        /// "UNKNOWN" is an ordinary listed member, not a catch-all: a string that is not listed,
        /// such as "ENTERPRISE", still throws instead of becoming ProductType.Unknown.
        /// </summary>
        public global::Ixdalor.GraphQL.ProductType Parse(string serializedValue)
        {
            // Five arms plus the throwing discard; a value the server adds later only parses after
            // an arm is added here.
            return serializedValue switch
            {
                "FREE" => ProductType.Free,
                "TRIAL" => ProductType.Trial,
                "DISPLAY" => ProductType.Display,
                "WORKSPACE" => ProductType.Workspace,
                "UNKNOWN" => ProductType.Unknown,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.ProductType)}"),
            };
        }

        /// <summary>
        /// Format(ProductType.Unknown) returns "UNKNOWN", the same as for any other member, so
        /// Unknown can be sent as well as received.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Arm order matches Parse, and each string here is the exact inverse of the Parse arm
            // for the same member.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.ProductType.Free => "FREE",
                    global::Ixdalor.GraphQL.ProductType.Trial => "TRIAL",
                    global::Ixdalor.GraphQL.ProductType.Display => "DISPLAY",
                    global::Ixdalor.GraphQL.ProductType.Workspace => "WORKSPACE",
                    global::Ixdalor.GraphQL.ProductType.Unknown => "UNKNOWN",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.ProductType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the six JobStatus members: Pending, Running, Completed, Verified, Failed and Canceled.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatusSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.JobStatus>
    {
        /// <summary>
        /// Identifies the GraphQL JobStatus enum; the string "CANCELED" is shared with
        /// SubscriptionStatusType, but each serializer maps it only to its own enum.
        /// </summary>
        public string TypeName { get; } = "JobStatus";

        /// <summary>
        /// Parse("CANCELED") here returns JobStatus.Canceled, never
        /// SubscriptionStatusType.Canceled; the spelling with one L must match exactly, so
        /// "CANCELLED" throws.
        /// </summary>
        public global::Ixdalor.GraphQL.JobStatus Parse(string serializedValue)
        {
            // The switch only converts text to a member and does not check whether one status may
            // follow another.
            return serializedValue switch
            {
                "PENDING" => JobStatus.Pending,
                "RUNNING" => JobStatus.Running,
                "COMPLETED" => JobStatus.Completed,
                "VERIFIED" => JobStatus.Verified,
                "FAILED" => JobStatus.Failed,
                "CANCELED" => JobStatus.Canceled,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.JobStatus)}"),
            };
        }

        /// <summary>
        /// Format(JobStatus.Verified) returns "VERIFIED"; any JobStatus value without a name
        /// throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Each of the six arms returns a distinct literal, which is what lets Parse invert
            // this mapping.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.JobStatus.Pending => "PENDING",
                    global::Ixdalor.GraphQL.JobStatus.Running => "RUNNING",
                    global::Ixdalor.GraphQL.JobStatus.Completed => "COMPLETED",
                    global::Ixdalor.GraphQL.JobStatus.Verified => "VERIFIED",
                    global::Ixdalor.GraphQL.JobStatus.Failed => "FAILED",
                    global::Ixdalor.GraphQL.JobStatus.Canceled => "CANCELED",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.JobStatus)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the three LinkType members Upload, Download and Review to their upper-case names.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.LinkType>
    {
        /// <summary>
        /// Name of the GraphQL LinkType enum; JobTypeSerializer accepts the same "UPLOAD" and
        /// "DOWNLOAD" strings for a different enum.
        /// </summary>
        public string TypeName { get; } = "LinkType";

        /// <summary>
        /// "UPLOAD" here gives LinkType.Upload; the type of the result comes from this serializer,
        /// not from the string.
        /// </summary>
        public global::Ixdalor.GraphQL.LinkType Parse(string serializedValue)
        {
            // The arms list Upload before Download, the reverse of JobTypeSerializer, which has no
            // effect because every match is exact.
            return serializedValue switch
            {
                "UPLOAD" => LinkType.Upload,
                "DOWNLOAD" => LinkType.Download,
                "REVIEW" => LinkType.Review,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.LinkType)}"),
            };
        }

        /// <summary>
        /// Format(LinkType.Review) returns "REVIEW"; passing a boxed JobType.Upload throws, even
        /// though it would print as "Upload".
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Three arms plus the throwing discard cover every named LinkType member shown in
            // Parse.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.LinkType.Upload => "UPLOAD",
                    global::Ixdalor.GraphQL.LinkType.Download => "DOWNLOAD",
                    global::Ixdalor.GraphQL.LinkType.Review => "REVIEW",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.LinkType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the three JobInitiator members: App, WebApp and UploadPage.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobInitiatorSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.JobInitiator>
    {
        /// <summary>
        /// Read-only GraphQL name for the JobInitiator enum.
        /// </summary>
        public string TypeName { get; } = "JobInitiator";

        /// <summary>
        /// Multi-word names join on underscores: "WEB_APP" gives WebApp and "UPLOAD_PAGE" gives
        /// UploadPage, while "WEBAPP" throws.
        /// </summary>
        public global::Ixdalor.GraphQL.JobInitiator Parse(string serializedValue)
        {
            // "APP" and "WEB_APP" are separate whole-string constants, so one is never taken for
            // the other.
            return serializedValue switch
            {
                "APP" => JobInitiator.App,
                "WEB_APP" => JobInitiator.WebApp,
                "UPLOAD_PAGE" => JobInitiator.UploadPage,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.JobInitiator)}"),
            };
        }

        /// <summary>
        /// Splits the member name back at word boundaries: UploadPage gives "UPLOAD_PAGE".
        /// </summary>
        public object Format(object runtimeValue)
        {
            // An undefined JobInitiator value or a non-enum argument reaches the discard arm and
            // throws GraphQLClientException.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.JobInitiator.App => "APP",
                    global::Ixdalor.GraphQL.JobInitiator.WebApp => "WEB_APP",
                    global::Ixdalor.GraphQL.JobInitiator.UploadPage => "UPLOAD_PAGE",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.JobInitiator)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the 27 JobFailureReason members to their upper snake case strings, the largest mapping
    /// in this set.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobFailureReasonSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.JobFailureReason>
    {
        /// <summary>
        /// Name of the GraphQL JobFailureReason enum.
        /// </summary>
        public string TypeName { get; } = "JobFailureReason";

        /// <summary>
        /// Similar strings stay apart because each arm compares the whole text:
        /// "TRANSFER_LIMIT_EXCEEDED" gives TransferLimitExceeded and
        /// "RELAY_TRANSFER_LIMIT_EXCEEDED" gives RelayTransferLimitExceeded, with no prefix or
        /// suffix matching.
        /// </summary>
        public global::Ixdalor.GraphQL.JobFailureReason Parse(string serializedValue)
        {
            // Hyphen-free compounds still get underscores per word, for example
            // "FOLDER_PRE_CREATE_FAILED" gives FolderPreCreateFailed; a reason string not listed
            // here throws instead of mapping to Internal.
            return serializedValue switch
            {
                "SOURCE_DEVICE_OFFLINE" => JobFailureReason.SourceDeviceOffline,
                "DESTINATION_DEVICE_OFFLINE" => JobFailureReason.DestinationDeviceOffline,
                "SOURCE_DEVICE_UNREACHABLE" => JobFailureReason.SourceDeviceUnreachable,
                "DESTINATION_DEVICE_UNREACHABLE" => JobFailureReason.DestinationDeviceUnreachable,
                "SOURCE_PATH_NOT_FOUND" => JobFailureReason.SourcePathNotFound,
                "ENUMERATION_FAILED" => JobFailureReason.EnumerationFailed,
                "INVALID_SOURCE_PATH" => JobFailureReason.InvalidSourcePath,
                "DESTINATION_PATH_NOT_FOUND" => JobFailureReason.DestinationPathNotFound,
                "NOTHING_TO_TRANSFER" => JobFailureReason.NothingToTransfer,
                "CONNECTION_TEST_FAILED" => JobFailureReason.ConnectionTestFailed,
                "QUOTA_UNAVAILABLE" => JobFailureReason.QuotaUnavailable,
                "FOLDER_PRE_CREATE_FAILED" => JobFailureReason.FolderPreCreateFailed,
                "TRANSFER_LIMIT_EXCEEDED" => JobFailureReason.TransferLimitExceeded,
                "INTERNAL" => JobFailureReason.Internal,
                "INVALID_DESTINATION_PATH" => JobFailureReason.InvalidDestinationPath,
                "SOURCE_PERMISSION_DENIED" => JobFailureReason.SourcePermissionDenied,
                "DESTINATION_PERMISSION_DENIED" => JobFailureReason.DestinationPermissionDenied,
                "AGENT_HANDOFF_FAILED" => JobFailureReason.AgentHandoffFailed,
                "EXPIRED" => JobFailureReason.Expired,
                "SOURCE_UNSUPPORTED" => JobFailureReason.SourceUnsupported,
                "RELAY_TRANSFER_LIMIT_EXCEEDED" => JobFailureReason.RelayTransferLimitExceeded,
                "DESTINATION_OUT_OF_SPACE" => JobFailureReason.DestinationOutOfSpace,
                "CONNECTION_LOST" => JobFailureReason.ConnectionLost,
                "DESTINATION_PRIVACY_BLOCKED" => JobFailureReason.DestinationPrivacyBlocked,
                "FILE_IN_USE" => JobFailureReason.FileInUse,
                "INTEGRITY_MISMATCH" => JobFailureReason.IntegrityMismatch,
                "BROWSER_UPLOAD_LIMIT_EXCEEDED" => JobFailureReason.BrowserUploadLimitExceeded,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.JobFailureReason)}"),
            };
        }

        /// <summary>
        /// Format(JobFailureReason.DestinationOutOfSpace) returns "DESTINATION_OUT_OF_SPACE"; the
        /// 27 arms here pair one-to-one with the 27 arms in Parse.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // When a member is added, it needs an arm in this switch and in the Parse switch
            // above, or only one direction of the conversion works.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.JobFailureReason.SourceDeviceOffline => "SOURCE_DEVICE_OFFLINE",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationDeviceOffline => "DESTINATION_DEVICE_OFFLINE",
                    global::Ixdalor.GraphQL.JobFailureReason.SourceDeviceUnreachable => "SOURCE_DEVICE_UNREACHABLE",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationDeviceUnreachable => "DESTINATION_DEVICE_UNREACHABLE",
                    global::Ixdalor.GraphQL.JobFailureReason.SourcePathNotFound => "SOURCE_PATH_NOT_FOUND",
                    global::Ixdalor.GraphQL.JobFailureReason.EnumerationFailed => "ENUMERATION_FAILED",
                    global::Ixdalor.GraphQL.JobFailureReason.InvalidSourcePath => "INVALID_SOURCE_PATH",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationPathNotFound => "DESTINATION_PATH_NOT_FOUND",
                    global::Ixdalor.GraphQL.JobFailureReason.NothingToTransfer => "NOTHING_TO_TRANSFER",
                    global::Ixdalor.GraphQL.JobFailureReason.ConnectionTestFailed => "CONNECTION_TEST_FAILED",
                    global::Ixdalor.GraphQL.JobFailureReason.QuotaUnavailable => "QUOTA_UNAVAILABLE",
                    global::Ixdalor.GraphQL.JobFailureReason.FolderPreCreateFailed => "FOLDER_PRE_CREATE_FAILED",
                    global::Ixdalor.GraphQL.JobFailureReason.TransferLimitExceeded => "TRANSFER_LIMIT_EXCEEDED",
                    global::Ixdalor.GraphQL.JobFailureReason.Internal => "INTERNAL",
                    global::Ixdalor.GraphQL.JobFailureReason.InvalidDestinationPath => "INVALID_DESTINATION_PATH",
                    global::Ixdalor.GraphQL.JobFailureReason.SourcePermissionDenied => "SOURCE_PERMISSION_DENIED",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationPermissionDenied => "DESTINATION_PERMISSION_DENIED",
                    global::Ixdalor.GraphQL.JobFailureReason.AgentHandoffFailed => "AGENT_HANDOFF_FAILED",
                    global::Ixdalor.GraphQL.JobFailureReason.Expired => "EXPIRED",
                    global::Ixdalor.GraphQL.JobFailureReason.SourceUnsupported => "SOURCE_UNSUPPORTED",
                    global::Ixdalor.GraphQL.JobFailureReason.RelayTransferLimitExceeded => "RELAY_TRANSFER_LIMIT_EXCEEDED",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationOutOfSpace => "DESTINATION_OUT_OF_SPACE",
                    global::Ixdalor.GraphQL.JobFailureReason.ConnectionLost => "CONNECTION_LOST",
                    global::Ixdalor.GraphQL.JobFailureReason.DestinationPrivacyBlocked => "DESTINATION_PRIVACY_BLOCKED",
                    global::Ixdalor.GraphQL.JobFailureReason.FileInUse => "FILE_IN_USE",
                    global::Ixdalor.GraphQL.JobFailureReason.IntegrityMismatch => "INTEGRITY_MISMATCH",
                    global::Ixdalor.GraphQL.JobFailureReason.BrowserUploadLimitExceeded => "BROWSER_UPLOAD_LIMIT_EXCEEDED",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.JobFailureReason)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the five FolderEntrySortType keys: Kind, Name, Size, DateModified and DateCreated.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderEntrySortTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.FolderEntrySortType>
    {
        /// <summary>
        /// Read-only GraphQL name of the sort-key enum.
        /// </summary>
        public string TypeName { get; } = "FolderEntrySortType";

        /// <summary>
        /// "DATE_MODIFIED" gives DateModified and "DATE_CREATED" gives DateCreated; "DATE" alone
        /// matches neither and throws.
        /// </summary>
        public global::Ixdalor.GraphQL.FolderEntrySortType Parse(string serializedValue)
        {
            // Only converts the key; SortDirectionSerializer handles the direction separately.
            return serializedValue switch
            {
                "KIND" => FolderEntrySortType.Kind,
                "NAME" => FolderEntrySortType.Name,
                "SIZE" => FolderEntrySortType.Size,
                "DATE_MODIFIED" => FolderEntrySortType.DateModified,
                "DATE_CREATED" => FolderEntrySortType.DateCreated,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.FolderEntrySortType)}"),
            };
        }

        /// <summary>
        /// Format(FolderEntrySortType.Name) returns "NAME"; an unnamed cast value throws and shows
        /// its number in the message.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Five arms, each the inverse of the Parse arm for the same member.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.FolderEntrySortType.Kind => "KIND",
                    global::Ixdalor.GraphQL.FolderEntrySortType.Name => "NAME",
                    global::Ixdalor.GraphQL.FolderEntrySortType.Size => "SIZE",
                    global::Ixdalor.GraphQL.FolderEntrySortType.DateModified => "DATE_MODIFIED",
                    global::Ixdalor.GraphQL.FolderEntrySortType.DateCreated => "DATE_CREATED",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.FolderEntrySortType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the two SortDirection members: Asc to "ASC" and Desc to "DESC".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SortDirectionSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.SortDirection>
    {
        /// <summary>
        /// GraphQL name of the direction enum.
        /// </summary>
        public string TypeName { get; } = "SortDirection";

        /// <summary>
        /// Only the abbreviations match: "ASCENDING" or "asc" throw instead of becoming Asc.
        /// </summary>
        public global::Ixdalor.GraphQL.SortDirection Parse(string serializedValue)
        {
            // Two arms plus the discard; null or empty input throws.
            return serializedValue switch
            {
                "ASC" => SortDirection.Asc,
                "DESC" => SortDirection.Desc,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.SortDirection)}"),
            };
        }

        /// <summary>
        /// Format(SortDirection.Desc) returns "DESC"; a boxed integer such as 1 does not match and
        /// throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Each arm returns a fixed literal, so the result does not depend on the numeric
            // values of Asc and Desc.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.SortDirection.Asc => "ASC",
                    global::Ixdalor.GraphQL.SortDirection.Desc => "DESC",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.SortDirection)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the five EntryType members: Unspecified, Directory, Audio, Video and Image.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.EntryType>
    {
        /// <summary>
        /// Name of the GraphQL EntryType enum.
        /// </summary>
        public string TypeName { get; } = "EntryType";

        /// <summary>
        /// "UNSPECIFIED" is a listed member like the others; text that is not listed, such as
        /// "DOCUMENT", throws instead of turning into Unspecified.
        /// </summary>
        public global::Ixdalor.GraphQL.EntryType Parse(string serializedValue)
        {
            // The match is on the whole string, so "IMAGE" gives Image, while "IMAGES" or "image"
            // throw.
            return serializedValue switch
            {
                "UNSPECIFIED" => EntryType.Unspecified,
                "DIRECTORY" => EntryType.Directory,
                "AUDIO" => EntryType.Audio,
                "VIDEO" => EntryType.Video,
                "IMAGE" => EntryType.Image,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.EntryType)}"),
            };
        }

        /// <summary>
        /// Format(EntryType.Unspecified) returns "UNSPECIFIED", so that member can be sent as well
        /// as received.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Any EntryType value without one of the five names falls to the discard arm and
            // throws.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.EntryType.Unspecified => "UNSPECIFIED",
                    global::Ixdalor.GraphQL.EntryType.Directory => "DIRECTORY",
                    global::Ixdalor.GraphQL.EntryType.Audio => "AUDIO",
                    global::Ixdalor.GraphQL.EntryType.Video => "VIDEO",
                    global::Ixdalor.GraphQL.EntryType.Image => "IMAGE",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.EntryType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the single BundleAssetType member, Rdc, to "RDC" and back.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BundleAssetTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.BundleAssetType>
    {
        /// <summary>
        /// GraphQL name of the one-member enum.
        /// </summary>
        public string TypeName { get; } = "BundleAssetType";

        /// <summary>
        /// With only one real arm, every input except the exact text "RDC" throws, including "rdc"
        /// and the empty string.
        /// </summary>
        public global::Ixdalor.GraphQL.BundleAssetType Parse(string serializedValue)
        {
            // The discard arm stays even with one member, so unexpected input still raises
            // GraphQLClientException.
            return serializedValue switch
            {
                "RDC" => BundleAssetType.Rdc,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.BundleAssetType)}"),
            };
        }

        /// <summary>
        /// Format(BundleAssetType.Rdc) returns "RDC"; any other value, such as a cast
        /// (BundleAssetType)1, throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // One arm mirrors the one Parse arm, which keeps the round trip exact.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.BundleAssetType.Rdc => "RDC",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.BundleAssetType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the four UserRole members: Viewer, Downloader, Editor and Admin.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UserRoleSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.UserRole>
    {
        /// <summary>
        /// Name of the GraphQL UserRole enum, separate from "WorkspaceUserRole" even though both
        /// enums contain Admin.
        /// </summary>
        public string TypeName { get; } = "UserRole";

        /// <summary>
        /// "ADMIN" here returns UserRole.Admin; "MANAGER" is valid for WorkspaceUserRoleSerializer
        /// but throws here.
        /// </summary>
        public global::Ixdalor.GraphQL.UserRole Parse(string serializedValue)
        {
            // Four arms plus the throwing discard; the order of the arms has no effect on the
            // result.
            return serializedValue switch
            {
                "VIEWER" => UserRole.Viewer,
                "DOWNLOADER" => UserRole.Downloader,
                "EDITOR" => UserRole.Editor,
                "ADMIN" => UserRole.Admin,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.UserRole)}"),
            };
        }

        /// <summary>
        /// Format(UserRole.Editor) returns "EDITOR"; a boxed WorkspaceUserRole.Admin does not match
        /// UserRole.Admin and throws.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // Every arm returns a distinct literal, which Parse reverses member for member.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.UserRole.Viewer => "VIEWER",
                    global::Ixdalor.GraphQL.UserRole.Downloader => "DOWNLOADER",
                    global::Ixdalor.GraphQL.UserRole.Editor => "EDITOR",
                    global::Ixdalor.GraphQL.UserRole.Admin => "ADMIN",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.UserRole)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Maps the three JobType members Download, Upload and Transfer to their upper-case names.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.JobType>
    {
        /// <summary>
        /// Name of the GraphQL JobType enum; its "UPLOAD" and "DOWNLOAD" strings also appear in
        /// LinkTypeSerializer.
        /// </summary>
        public string TypeName { get; } = "JobType";

        /// <summary>
        /// Parse("TRANSFER") returns JobType.Transfer; "DOWNLOAD" here always gives
        /// JobType.Download, never LinkType.Download.
        /// </summary>
        public global::Ixdalor.GraphQL.JobType Parse(string serializedValue)
        {
            // Any text outside the three listed strings, null included, reaches the discard arm
            // and throws.
            return serializedValue switch
            {
                "DOWNLOAD" => JobType.Download,
                "UPLOAD" => JobType.Upload,
                "TRANSFER" => JobType.Transfer,
                _ => throw new GraphQLClientException($"String value '{serializedValue}' can't be converted to enum {nameof(global::Ixdalor.GraphQL.JobType)}"),
            };
        }

        /// <summary>
        /// Format(JobType.Upload) returns "UPLOAD"; the result is the same text LinkTypeSerializer
        /// gives for LinkType.Upload.
        /// </summary>
        public object Format(object runtimeValue)
        {
            // An undefined JobType value or an argument of another type matches no arm and throws
            // GraphQLClientException.
            return runtimeValue switch
            {
                    global::Ixdalor.GraphQL.JobType.Download => "DOWNLOAD",
                    global::Ixdalor.GraphQL.JobType.Upload => "UPLOAD",
                    global::Ixdalor.GraphQL.JobType.Transfer => "TRANSFER",
                _ => throw new GraphQLClientException($"Enum {nameof(global::Ixdalor.GraphQL.JobType)} value '{runtimeValue}' can't be converted to string"),
            };
        }
    }
}
