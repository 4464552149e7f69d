using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;
using StrawberryShake.Transport.Http;
using Ixdalor.GraphQL.State;
using Ixdalor.GraphQL;
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PaginationParams
        : IPaginationParamsInfo
        , IEquatable<PaginationParams>
    {
        private string? _value_cursor;
        private bool _set_cursor;
        private int _value_limit;
        private bool _set_limit;

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((PaginationParams)obj);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public virtual bool Equals(PaginationParams? other)
        {
            if (other is null)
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

            return
                Cursor.Equals(other.Cursor)  &&
Limit.Equals(other.Limit);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;

                hash ^= (397 * Cursor.GetHashCode());
                hash ^= (397 * Limit.GetHashCode());

                return hash;
            }
        }

        /// <summary>
        /// The available cursor params
        /// </summary>
        public string Cursor
        {
            get { return _value_cursor!; }
            set
            {
                _set_cursor = true;
                _value_cursor = value;
            }
        }

        bool IPaginationParamsInfo.IsCursorSet => _set_cursor;

        /// <summary>
        /// The maximum number of records to be returned in the result
        /// </summary>
        public int Limit
        {
            get { return _value_limit; }
            set
            {
                _set_limit = true;
                _value_limit = value;
            }
        }

        bool IPaginationParamsInfo.IsLimitSet => _set_limit;
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BulkInviteUsersParamsInputValueFormatter
        : IInputObjectFormatter
    {
        /// <summary>
        /// The value formatter for the UUID type
        /// </summary>
        private IInputValueFormatter _uUIDFormatter = default!;

        /// <summary>
        /// The value formatter for the UserRole type
        /// </summary>
        private IInputValueFormatter _userRoleFormatter = default!;

        /// <summary>
        /// The value formatter for the String type
        /// </summary>
        private IInputValueFormatter _stringFormatter = default!;

        public string TypeName => "BulkInviteUsersParams";

        /// <summary>
        /// Initializes the serializer with the <see cref="ISerializerResolver"/>
        /// </summary>
        public void Initialize(ISerializerResolver serializerResolver)
        {
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _userRoleFormatter = serializerResolver
                .GetInputValueFormatter("UserRole");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Formats the internal .net representation to an input value literal.
        /// This is used when the client serializes a query to initiate a new operation execution.
        /// </summary>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not BulkInviteUsersParams input ||
                input is not IBulkInviteUsersParamsInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fields = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsAgentIdSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "agentId", FormatAgentId(input.AgentId)));
            }

            if (inputInfo.IsUserRoleSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "userRole", FormatUserRole(input.UserRole)));
            }

            if (inputInfo.IsPathSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "path", FormatPath(input.Path)));
            }

            if (inputInfo.IsEmailsSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "emails", FormatEmails(input.Emails)));
            }

            return fields;
        }

        private object? FormatAgentId(System.Guid input)
        {
            return _uUIDFormatter.Format(input);
        }

        private object? FormatUserRole(UserRole input)
        {
            return _userRoleFormatter.Format(input);
        }

        private object? FormatPath(string input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatEmails(IReadOnlyList<string> input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            var list = new List<object?>();

            foreach (string? child_input in input)
            {
                if (child_input is null)
                {
                    throw new ArgumentNullException("input_elm");
                }

                list.Add(_stringFormatter.Format(child_input));
            }

            return list;
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BulkInviteUsersParams
        : IBulkInviteUsersParamsInfo
        , IEquatable<BulkInviteUsersParams>
    {
        private System.Guid _value_agentId;
        private bool _set_agentId;
        private UserRole _value_userRole;
        private bool _set_userRole;
        private string? _value_path;
        private bool _set_path;
        private IReadOnlyList<string>? _value_emails;
        private bool _set_emails;

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((BulkInviteUsersParams)obj);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public virtual bool Equals(BulkInviteUsersParams? other)
        {
            if (other is null)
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

            return
                AgentId.Equals(other.AgentId)  &&
UserRole.Equals(other.UserRole)  &&
Path.Equals(other.Path)  &&
StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Emails, other.Emails);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;

                hash ^= (397 * AgentId.GetHashCode());
                hash ^= (397 * UserRole.GetHashCode());
                hash ^= (397 * Path.GetHashCode());
                foreach (var item in Emails)
                {
                    hash ^= (397 * item.GetHashCode());
                }

                return hash;
            }
        }

        /// <summary>
        /// Agent ID to use for encryption (optional - uses agent&apos;s vault if not provided)
        /// </summary>
        public System.Guid AgentId
        {
            get { return _value_agentId; }
            set
            {
                _set_agentId = true;
                _value_agentId = value;
            }
        }

        bool IBulkInviteUsersParamsInfo.IsAgentIdSet => _set_agentId;

        /// <summary>
        /// Role for invited users (Advisor, FinancialConsultant, Assistant)
        /// </summary>
        public UserRole UserRole
        {
            get { return _value_userRole; }
            set
            {
                _set_userRole = true;
                _value_userRole = value;
            }
        }

        bool IBulkInviteUsersParamsInfo.IsUserRoleSet => _set_userRole;

        /// <summary>
        /// Path to store encrypted recipient data
        /// </summary>
        public string Path
        {
            get { return _value_path!; }
            set
            {
                _set_path = true;
                _value_path = value;
            }
        }

        bool IBulkInviteUsersParamsInfo.IsPathSet => _set_path;

        /// <summary>
        /// List of email addresses
        /// </summary>
        public IReadOnlyList<string> Emails
        {
            get { return _value_emails!; }
            set
            {
                _set_emails = true;
                _value_emails = value;
            }
        }

        bool IBulkInviteUsersParamsInfo.IsEmailsSet => _set_emails;
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkUpdateAttrsInputValueFormatter
        : IInputObjectFormatter
    {
        /// <summary>
        /// The value formatter for the String type
        /// </summary>
        private IInputValueFormatter _stringFormatter = default!;

        /// <summary>
        /// The value formatter for the DateTime type
        /// </summary>
        private IInputValueFormatter _dateTimeFormatter = default!;

        /// <summary>
        /// The value formatter for the Boolean type
        /// </summary>
        private IInputValueFormatter _booleanFormatter = default!;

        public string TypeName => "LinkUpdateAttrs";

        /// <summary>
        /// Initializes the serializer with the <see cref="ISerializerResolver"/>
        /// </summary>
        public void Initialize(ISerializerResolver serializerResolver)
        {
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _dateTimeFormatter = serializerResolver
                .GetInputValueFormatter("DateTime");
            _booleanFormatter = serializerResolver.GetInputValueFormatter("Boolean");
        }

        /// <summary>
        /// Formats the internal .net representation to an input value literal.
        /// This is used when the client serializes a query to initiate a new operation execution.
        /// </summary>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not LinkUpdateAttrs input ||
                input is not ILinkUpdateAttrsInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fields = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsNameSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "name", FormatName(input.Name)));
            }

            if (inputInfo.IsPasswordSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "password", FormatPassword(input.Password)));
            }

            if (inputInfo.IsExpiresAtSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "expiresAt", FormatExpiresAt(input.ExpiresAt)));
            }

            if (inputInfo.IsNotifyCreatorSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "notifyCreator", FormatNotifyCreator(input.NotifyCreator)));
            }

            if (inputInfo.IsAllowCommentsSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "allowComments", FormatAllowComments(input.AllowComments)));
            }

            if (inputInfo.IsAllowDownloadsSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "allowDownloads", FormatAllowDownloads(input.AllowDownloads)));
            }

            if (inputInfo.IsAllowUploadsSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "allowUploads", FormatAllowUploads(input.AllowUploads)));
            }

            if (inputInfo.IsRequireFolderNameSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "requireFolderName", FormatRequireFolderName(input.RequireFolderName)));
            }

            if (inputInfo.IsKeepFolderStructureSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "keepFolderStructure", FormatKeepFolderStructure(input.KeepFolderStructure)));
            }

            if (inputInfo.IsCoverSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "cover", FormatCover(input.Cover)));
            }

            return fields;
        }

        private object? FormatName(string? input)
        {
            if (input is null)
            {
            return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatPassword(string? input)
        {
            if (input is null)
            {
            return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatExpiresAt(DateTimeOffset? input)
        {
            if (input is null)
            {
            return input;
            }

            return _dateTimeFormatter.Format(input);
        }

        private object? FormatNotifyCreator(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowComments(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowDownloads(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowUploads(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatRequireFolderName(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatKeepFolderStructure(bool? input)
        {
            if (input is null)
            {
            return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatCover(IReadOnlyList<string>? input)
        {
            if (input is null)
            {
                return input;
            }

            var list = new List<object?>();

            foreach (string? child_input in input)
            {
                if (child_input is null)
                {
                    throw new ArgumentNullException("input_elm");
                }

                list.Add(_stringFormatter.Format(child_input));
            }

            return list;
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LinkUpdateAttrs
        : ILinkUpdateAttrsInfo
        , IEquatable<LinkUpdateAttrs>
    {
        private string? _value_name;
        private bool _set_name;
        private string? _value_password;
        private bool _set_password;
        private DateTimeOffset? _value_expiresAt;
        private bool _set_expiresAt;
        private bool? _value_notifyCreator;
        private bool _set_notifyCreator;
        private bool? _value_allowComments;
        private bool _set_allowComments;
        private bool? _value_allowDownloads;
        private bool _set_allowDownloads;
        private bool? _value_allowUploads;
        private bool _set_allowUploads;
        private bool? _value_requireFolderName;
        private bool _set_requireFolderName;
        private bool? _value_keepFolderStructure;
        private bool _set_keepFolderStructure;
        private IReadOnlyList<string>? _value_cover;
        private bool _set_cover;

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((LinkUpdateAttrs)obj);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public virtual bool Equals(LinkUpdateAttrs? other)
        {
            if (other is null)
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

            return
                Name == other.Name &&
Password == other.Password &&
ExpiresAt == other.ExpiresAt  &&
NotifyCreator == other.NotifyCreator  &&
AllowComments == other.AllowComments  &&
AllowDownloads == other.AllowDownloads  &&
AllowUploads == other.AllowUploads  &&
RequireFolderName == other.RequireFolderName  &&
KeepFolderStructure == other.KeepFolderStructure  &&
StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Cover, other.Cover);        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;

                if (Name is not null)
                {
                    hash ^= (397 * Name.GetHashCode());
                }
                if (Password is not null)
                {
                    hash ^= (397 * Password.GetHashCode());
                }
                if (ExpiresAt is not null)
                {
                    hash ^= (397 * ExpiresAt.GetHashCode());
                }
                if (NotifyCreator is not null)
                {
                    hash ^= (397 * NotifyCreator.GetHashCode());
                }
                if (AllowComments is not null)
                {
                    hash ^= (397 * AllowComments.GetHashCode());
                }
                if (AllowDownloads is not null)
                {
                    hash ^= (397 * AllowDownloads.GetHashCode());
                }
                if (AllowUploads is not null)
                {
                    hash ^= (397 * AllowUploads.GetHashCode());
                }
                if (RequireFolderName is not null)
                {
                    hash ^= (397 * RequireFolderName.GetHashCode());
                }
                if (KeepFolderStructure is not null)
                {
                    hash ^= (397 * KeepFolderStructure.GetHashCode());
                }
                if (Cover is not null)
                {
                    foreach (var item in Cover)
                    {
                        hash ^= (397 * item.GetHashCode());
                    }
                }

                return hash;
            }
        }

        /// <summary>
        /// Change the link name
        /// </summary>
        public string? Name
        {
            get { return _value_name; }
            set
            {
                _set_name = true;
                _value_name = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsNameSet => _set_name;

        /// <summary>
        /// Become a password (min. 4 characters)
        /// </summary>
        public string? Password
        {
            get { return _value_password; }
            set
            {
                _set_password = true;
                _value_password = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsPasswordSet => _set_password;

        /// <summary>
        /// Add, change or delete expiration date
        /// </summary>
        public DateTimeOffset? ExpiresAt
        {
            get { return _value_expiresAt; }
            set
            {
                _set_expiresAt = true;
                _value_expiresAt = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsExpiresAtSet => _set_expiresAt;

        /// <summary>
        /// Notify about recieved files by email
        /// </summary>
        public bool? NotifyCreator
        {
            get { return _value_notifyCreator; }
            set
            {
                _set_notifyCreator = true;
                _value_notifyCreator = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsNotifyCreatorSet => _set_notifyCreator;

        /// <summary>
        /// Allow comments
        /// </summary>
        public bool? AllowComments
        {
            get { return _value_allowComments; }
            set
            {
                _set_allowComments = true;
                _value_allowComments = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsAllowCommentsSet => _set_allowComments;

        /// <summary>
        /// Allow downloads & previews
        /// </summary>
        public bool? AllowDownloads
        {
            get { return _value_allowDownloads; }
            set
            {
                _set_allowDownloads = true;
                _value_allowDownloads = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsAllowDownloadsSet => _set_allowDownloads;

        /// <summary>
        /// Allow uploads
        /// </summary>
        public bool? AllowUploads
        {
            get { return _value_allowUploads; }
            set
            {
                _set_allowUploads = true;
                _value_allowUploads = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsAllowUploadsSet => _set_allowUploads;

        /// <summary>
        /// Require folder name when uploading, setting this to true will disable chunked uploads
        /// </summary>
        public bool? RequireFolderName
        {
            get { return _value_requireFolderName; }
            set
            {
                _set_requireFolderName = true;
                _value_requireFolderName = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsRequireFolderNameSet => _set_requireFolderName;

        /// <summary>
        /// When uploading a folder, keep the folder structure. Otherwise, all files will be placed in the root folder.
        /// </summary>
        public bool? KeepFolderStructure
        {
            get { return _value_keepFolderStructure; }
            set
            {
                _set_keepFolderStructure = true;
                _value_keepFolderStructure = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsKeepFolderStructureSet => _set_keepFolderStructure;

        /// <summary>
        /// Change link cover
        /// </summary>
        public IReadOnlyList<string>? Cover
        {
            get { return _value_cover; }
            set
            {
                _set_cover = true;
                _value_cover = value;
            }
        }

        bool ILinkUpdateAttrsInfo.IsCoverSet => _set_cover;
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UploadLinkUpdateAttrsInputValueFormatter
        : IInputObjectFormatter
    {
        /// <summary>
        /// The value formatter for the String type
        /// </summary>
        private IInputValueFormatter _stringFormatter = default!;

        /// <summary>
        /// The value formatter for the DateTime type
        /// </summary>
        private IInputValueFormatter _dateTimeFormatter = default!;

        public string TypeName => "UploadLinkUpdateAttrs";

        /// <summary>
        /// Initializes the serializer with the <see cref="ISerializerResolver"/>
        /// </summary>
        public void Initialize(ISerializerResolver serializerResolver)
        {
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _dateTimeFormatter = serializerResolver
                .GetInputValueFormatter("DateTime");
        }

        /// <summary>
        /// Formats the internal .net representation to an input value literal.
        /// This is used when the client serializes a query to initiate a new operation execution.
        /// </summary>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not UploadLinkUpdateAttrs input ||
                input is not IUploadLinkUpdateAttrsInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fields = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsNameSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "name", FormatName(input.Name)));
            }

            if (inputInfo.IsPasswordSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "password", FormatPassword(input.Password)));
            }

            if (inputInfo.IsExpiresAtSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "expiresAt", FormatExpiresAt(input.ExpiresAt)));
            }

            return fields;
        }

        private object? FormatName(string? input)
        {
            if (input is null)
            {
            return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatPassword(string? input)
        {
            if (input is null)
            {
            return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatExpiresAt(DateTimeOffset? input)
        {
            if (input is null)
            {
            return input;
            }

            return _dateTimeFormatter.Format(input);
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UploadLinkUpdateAttrs
        : IUploadLinkUpdateAttrsInfo
        , IEquatable<UploadLinkUpdateAttrs>
    {
        private string? _value_name;
        private bool _set_name;
        private string? _value_password;
        private bool _set_password;
        private DateTimeOffset? _value_expiresAt;
        private bool _set_expiresAt;

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UploadLinkUpdateAttrs)obj);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public virtual bool Equals(UploadLinkUpdateAttrs? other)
        {
            if (other is null)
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

            return
                Name == other.Name &&
Password == other.Password &&
(ExpiresAt == null
                    ? other.ExpiresAt == null
                    : ExpiresAt == other.ExpiresAt);        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;

                if (Name is not null)
                {
                    hash ^= (397 * Name.GetHashCode());
                }
                if (Password is not null)
                {
                    hash ^= (397 * Password.GetHashCode());
                }
                if (ExpiresAt is not null)
                {
                    hash ^= (397 * ExpiresAt.GetHashCode());
                }

                return hash;
            }
        }

        /// <summary>
        /// Change the link name
        /// </summary>
        public string? Name
        {
            get { return _value_name; }
            set
            {
                _set_name = true;
                _value_name = value;
            }
        }

        bool IUploadLinkUpdateAttrsInfo.IsNameSet => _set_name;

        /// <summary>
        /// Become a password (min. 4 characters)
        /// </summary>
        public string? Password
        {
            get { return _value_password; }
            set
            {
                _set_password = true;
                _value_password = value;
            }
        }

        bool IUploadLinkUpdateAttrsInfo.IsPasswordSet => _set_password;

        /// <summary>
        /// Add, change or delete expiration date
        /// </summary>
        public DateTimeOffset? ExpiresAt
        {
            get { return _value_expiresAt; }
            set
            {
                _set_expiresAt = true;
                _value_expiresAt = value;
            }
        }

        bool IUploadLinkUpdateAttrsInfo.IsExpiresAtSet => _set_expiresAt;
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UserInviteUpdateAttrsInputValueFormatter
        : IInputObjectFormatter
    {
        /// <summary>
        /// The value formatter for the UserRole type
        /// </summary>
        private IInputValueFormatter _userRoleFormatter = default!;

        public string TypeName => "UserInviteUpdateAttrs";

        /// <summary>
        /// Initializes the serializer with the <see cref="ISerializerResolver"/>
        /// </summary>
        public void Initialize(ISerializerResolver serializerResolver)
        {
            _userRoleFormatter = serializerResolver
                .GetInputValueFormatter("UserRole");
        }

        /// <summary>
        /// Formats the internal .net representation to an input value literal.
        /// This is used when the client serializes a query to initiate a new operation execution.
        /// </summary>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not UserInviteUpdateAttrs input ||
                input is not IUserInviteUpdateAttrsInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fields = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsUserRoleSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "userRole", FormatUserRole(input.UserRole)));
            }

            return fields;
        }

        private object? FormatUserRole(UserRole input)
        {
            return _userRoleFormatter.Format(input);
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UserInviteUpdateAttrs
        : IUserInviteUpdateAttrsInfo
        , IEquatable<UserInviteUpdateAttrs>
    {
        private UserRole _value_userRole;
        private bool _set_userRole;

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UserInviteUpdateAttrs)obj);
        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public virtual bool Equals(UserInviteUpdateAttrs? other)
        {
            if (other is null)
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

            return
                UserRole.Equals(other.UserRole);        }

        /// <summary>
        /// This is an input object type. Input objects are used as
        /// complex values that can be provided as query variables.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;

                hash ^= (397 * UserRole.GetHashCode());

                return hash;
            }
        }

        /// <summary>
        /// Updated role
        /// </summary>
        public UserRole UserRole
        {
            get { return _value_userRole; }
            set
            {
                _set_userRole = true;
                _value_userRole = value;
            }
        }

        bool IUserInviteUpdateAttrsInfo.IsUserRoleSet => _set_userRole;
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ChannelInputInputValueFormatter
        : IInputObjectFormatter
    {
        /// <summary>
        /// The value formatter for the UUID type
        /// </summary>
        private IInputValueFormatter _uUIDFormatter = default!;

        public string TypeName => "ChannelInput";

        /// <summary>
        /// Initializes the serializer with the <see cref="ISerializerResolver"/>
        /// </summary>
        public void Initialize(ISerializerResolver serializerResolver)
        {
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// Formats the internal .net representation to an input value literal.
        /// This is used when the client serializes a query to initiate a new operation execution.
        /// </summary>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not ChannelInput input ||
                input is not IChannelInputInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fields = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsUserIdsSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "userIds", FormatUserIds(input.UserIds)));
            }

            if (inputInfo.IsChannelIdSet)
            {
                fields.Add(new KeyValuePair<string, object?>(
                    "channelId", FormatChannelId(input.ChannelId)));
            }

            return fields;
        }

        private object? FormatUserIds(IReadOnlyList<System.Guid>? input)
        {
            if (input is null)
            {
                return input;
            }

            var list = new List<object?>();

            foreach (System.Guid child_input in input)
            {
                list.Add(_uUIDFormatter.Format(child_input));
            }

            return list;
        }

        private object? FormatChannelId(System.Guid? input)
        {
            if (input is null)
            {
            return input;
            }

            return _uUIDFormatter.Format(input);
        }
    }
}
