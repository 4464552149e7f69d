using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UploadLinkCreateAttrs : IUploadLinkCreateAttrsInfo , IEquatable<UploadLinkCreateAttrs>
    {
        private global::System.String _value_name;
        private bool _set_name;
        private global::System.String _value_agentTarget;
        private bool _set_agentTarget;
        private global::System.String? _value_password;
        private bool _set_password;
        private global::System.DateTimeOffset? _value_expiresAt;
        private bool _set_expiresAt;

        /// <inheritdoc />
        public override bool Equals(object? obj)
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

            return Equals((UploadLinkCreateAttrs)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(UploadLinkCreateAttrs? other)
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

            return Name.Equals(other.Name) && AgentTarget.Equals(other.AgentTarget) && (Password is null && other.Password is null || Password is not null && Password.Equals(other.Password)) && ((ExpiresAt is not null || other.ExpiresAt is not null) ?
                    (ExpiresAt is not null ? ExpiresAt.Equals(other.ExpiresAt) : false)
                    : true);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * Name.GetHashCode();
            hash ^= 397 * AgentTarget.GetHashCode();

            if (Password is not null)
            {
                hash ^= 397 * Password.GetHashCode();
            }

            if (ExpiresAt is not null)
            {
                hash ^= 397 * ExpiresAt.GetHashCode();
            }

            return hash;
        }

        public global::System.String Name
        {
            get => _value_name;
            set
            {
                _set_name = true;
                _value_name = value;
            }
        }

        bool IUploadLinkCreateAttrsInfo.IsNameSet => _set_name;

        public global::System.String AgentTarget
        {
            get => _value_agentTarget;
            set
            {
                _set_agentTarget = true;
                _value_agentTarget = value;
            }
        }

        bool IUploadLinkCreateAttrsInfo.IsAgentTargetSet => _set_agentTarget;

        public global::System.String? Password
        {
            get => _value_password;
            set
            {
                _set_password = true;
                _value_password = value;
            }
        }

        bool IUploadLinkCreateAttrsInfo.IsPasswordSet => _set_password;

        public global::System.DateTimeOffset? ExpiresAt
        {
            get => _value_expiresAt;
            set
            {
                _set_expiresAt = true;
                _value_expiresAt = value;
            }
        }

        bool IUploadLinkCreateAttrsInfo.IsExpiresAtSet => _set_expiresAt;
    }
}
