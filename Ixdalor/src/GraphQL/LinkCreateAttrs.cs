/*
 * Holds the fields of a LinkCreateAttrs GraphQL input, together with one flag per field that
 * records whether it was assigned. Setters store the value and raise the flag. The flags are
 * reachable only through the explicit ILinkCreateAttrsInfo members, and a formatter uses them to
 * send just the assigned fields. Equals and GetHashCode compare the thirteen values and ignore the
 * flags.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Internal;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LinkCreateAttrs
        : global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo
        , global::System.IEquatable<LinkCreateAttrs>
    {

        /// <summary>
        /// Each _value_ field is paired with a _set_ flag that only its setter raises and that is
        /// never cleared. Assigning null, false or the same value again still marks the field as
        /// set.
        /// </summary>
        private global::Ixdalor.GraphQL.LinkType _value_linkType = default!;
        private bool _set_linkType;
        /// <summary>
        /// Name starts as null despite its non-nullable type. Equals and GetHashCode dereference
        /// it, so both throw NullReferenceException until Name holds a non-null string.
        /// </summary>
        private global::System.String _value_name = default!;
        private bool _set_name;
        private global::System.String? _value_agentTarget;
        private bool _set_agentTarget;
        private global::System.Collections.Generic.IReadOnlyList<global::System.String>? _value_entries;
        private bool _set_entries;
        private global::System.String? _value_password;
        private bool _set_password;
        /// <summary>
        /// ExpiresAt is a nullable DateTimeOffset. Its hash is added only when it has a value, and
        /// Nullable's GetHashCode then yields the inner value's hash.
        /// </summary>
        private global::System.DateTimeOffset? _value_expiresAt;
        private bool _set_expiresAt;
        private global::System.Boolean? _value_notifyCreator;
        private bool _set_notifyCreator;
        private global::System.Boolean? _value_allowComments;
        private bool _set_allowComments;
        private global::System.Boolean? _value_allowDownloads;
        private bool _set_allowDownloads;
        private global::System.Boolean? _value_allowUploads;
        private bool _set_allowUploads;
        private global::System.Boolean? _value_requireFolderName;
        private bool _set_requireFolderName;
        private global::System.Boolean? _value_keepFolderStructure;
        private bool _set_keepFolderStructure;
        private global::System.Collections.Generic.IReadOnlyList<global::System.String>? _value_cover;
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

            return Equals((global::Ixdalor.GraphQL.LinkCreateAttrs)obj);
        }

        /// <summary>
        /// Compares field by field in declaration order and stops at the first mismatch. LinkType
        /// and Name are compared directly. Nullable strings and ExpiresAt match when both are null
        /// or both are equal. Entries and Cover go through ComparisonHelper.SequenceEqual. The six
        /// Boolean? fields use Nullable equality, where null equals only null. Set flags are not
        /// part of the comparison.
        /// </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.LinkCreateAttrs? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires identical runtime types, so an instance of a derived class never equals a
            // base instance.
            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                LinkType.Equals(other.LinkType) &&
                Name.Equals(other.Name) &&
                (AgentTarget == null && other.AgentTarget == null ||
                AgentTarget != null && AgentTarget.Equals(other.AgentTarget)) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Entries, other.Entries) &&
                (Password == null && other.Password == null ||
                Password != null && Password.Equals(other.Password)) &&
                (ExpiresAt == null && other.ExpiresAt == null ||
                ExpiresAt != null && ExpiresAt.Equals(other.ExpiresAt)) &&
                NotifyCreator.Equals(other.NotifyCreator) &&
                AllowComments.Equals(other.AllowComments) &&
                AllowDownloads.Equals(other.AllowDownloads) &&
                AllowUploads.Equals(other.AllowUploads) &&
                RequireFolderName.Equals(other.RequireFolderName) &&
                KeepFolderStructure.Equals(other.KeepFolderStructure) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Cover, other.Cover);
        }
        /// <summary>
        /// Starts from 5 XOR 397 times the LinkType hash. It then XORs in 397 times the hash of
        /// Name, of every non-null optional value and of every list element. Because XOR ignores
        /// order, Entries ["a", "b"] and ["b", "a"] contribute the same amount, and a repeated
        /// element cancels itself out.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                // Multiplication binds tighter than XOR, so this equals hash ^ (397 * ...). For a
                // LinkType whose hash is 1, the start value is 5 ^ 397 = 392. Inside unchecked,
                // the product wraps on overflow instead of throwing.
                var obj_hash = hash ^ 397 * LinkType.GetHashCode();
                obj_hash ^= (397 * Name.GetHashCode());

                if (AgentTarget != null)
                {
                    obj_hash ^= (397 * AgentTarget.GetHashCode());
                }


                // Entries and Cover are skipped when null, but each element is dereferenced, so a
                // null element inside a list throws NullReferenceException.
                if (Entries != null)
                {
                    foreach (string obj_Entries_elm in Entries)
                    {
                        obj_hash ^= (397 * obj_Entries_elm.GetHashCode());
                    }
                }

                // A null Password adds nothing, so it hashes the same as an object whose Password
                // was never assigned.
                if (Password != null)
                {
                    obj_hash ^= (397 * Password.GetHashCode());
                }

                if (ExpiresAt.HasValue)
                {
                    obj_hash ^= (397 * ExpiresAt.GetHashCode());
                }

                // Boolean.GetHashCode is 1 for true and 0 for false. A true flag therefore XORs in
                // 397, while a false one leaves the hash unchanged, exactly like an unset one. If
                // AllowComments and AllowDownloads are both true, their contributions cancel: 397
                // ^ 397 = 0.
                if (NotifyCreator.HasValue)
                {
                    obj_hash ^= (397 * NotifyCreator.GetHashCode());
                }

                if (AllowComments.HasValue)
                {
                    obj_hash ^= (397 * AllowComments.GetHashCode());
                }

                if (AllowDownloads.HasValue)
                {
                    obj_hash ^= (397 * AllowDownloads.GetHashCode());
                }

                if (AllowUploads.HasValue)
                {
                    obj_hash ^= (397 * AllowUploads.GetHashCode());
                }

                if (RequireFolderName.HasValue)
                {
                    obj_hash ^= (397 * RequireFolderName.GetHashCode());
                }

                if (KeepFolderStructure.HasValue)
                {
                    obj_hash ^= (397 * KeepFolderStructure.GetHashCode());
                }

                if (Cover != null)
                {
                    foreach (string obj_Cover_elm in Cover)
                    {
                        obj_hash ^= (397 * obj_Cover_elm.GetHashCode());
                    }
                }

                return obj_hash;
            }
        }
        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.LinkType LinkType
        {
            // Reading a property never raises its flag; only assignment does. This is what lets a
            // formatter tell an untouched default from an assigned one.
            get => _value_linkType;
            set { _set_linkType = true; _value_linkType = value; }
        }

        /// <summary>
        /// Implemented explicitly, so the flag is visible only through an ILinkCreateAttrsInfo
        /// reference and not on LinkCreateAttrs itself.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsLinkTypeSet => _set_linkType;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.String Name
        {
            // Name accepts null at runtime despite its type. The flag is raised anyway, and the
            // formatter then throws ArgumentNullException for it.
            get => _value_name;
            set { _set_name = true; _value_name = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsNameSet => _set_name;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.String? AgentTarget
        {
            get => _value_agentTarget;
            set { _set_agentTarget = true; _value_agentTarget = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsAgentTargetSet => _set_agentTarget;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Collections.Generic.IReadOnlyList<global::System.String>? Entries
        {
            get => _value_entries;
            set { _set_entries = true; _value_entries = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsEntriesSet => _set_entries;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.String? Password
        {
            get => _value_password;
            set { _set_password = true; _value_password = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsPasswordSet => _set_password;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.DateTimeOffset? ExpiresAt
        {
            get => _value_expiresAt;
            set { _set_expiresAt = true; _value_expiresAt = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsExpiresAtSet => _set_expiresAt;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? NotifyCreator
        {
            get => _value_notifyCreator;
            set { _set_notifyCreator = true; _value_notifyCreator = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsNotifyCreatorSet => _set_notifyCreator;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? AllowComments
        {
            get => _value_allowComments;
            set { _set_allowComments = true; _value_allowComments = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsAllowCommentsSet => _set_allowComments;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? AllowDownloads
        {
            get => _value_allowDownloads;
            set { _set_allowDownloads = true; _value_allowDownloads = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsAllowDownloadsSet => _set_allowDownloads;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? AllowUploads
        {
            get => _value_allowUploads;
            set { _set_allowUploads = true; _value_allowUploads = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsAllowUploadsSet => _set_allowUploads;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? RequireFolderName
        {
            get => _value_requireFolderName;
            set { _set_requireFolderName = true; _value_requireFolderName = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsRequireFolderNameSet => _set_requireFolderName;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Boolean? KeepFolderStructure
        {
            get => _value_keepFolderStructure;
            set { _set_keepFolderStructure = true; _value_keepFolderStructure = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsKeepFolderStructureSet => _set_keepFolderStructure;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>
        public global::System.Collections.Generic.IReadOnlyList<global::System.String>? Cover
        {
            get => _value_cover;
            set { _set_cover = true; _value_cover = value; }
        }

        bool global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo.IsCoverSet => _set_cover;

    }
}
