using StrawberryShake.Internal;
using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetails_Link_Link : IEquatable<LinkDetails_Link_Link>, ILinkDetails_Link_Link, ILinkDetails_Link
    {
        public LinkDetails_Link_Link(System.Guid id, string name, bool allowComments, bool allowDownloads, bool allowUploads, bool requireFolderName, bool keepFolderStructure, ILinkDetails_Link_Activity activity)
        {
            Id = id;
            Name = name;
            AllowComments = allowComments;
            AllowDownloads = allowDownloads;
            AllowUploads = allowUploads;
            RequireFolderName = requireFolderName;
            KeepFolderStructure = keepFolderStructure;
            Activity = activity;
        }

        public System.Guid Id { get; }

        public string Name { get; }

        public bool AllowComments { get; }

        public bool AllowDownloads { get; }

        public bool AllowUploads { get; }

        public bool RequireFolderName { get; }

        public bool KeepFolderStructure { get; }

        public ILinkDetails_Link_Activity Activity { get; }

        public virtual bool Equals(LinkDetails_Link_Link? other)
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

            return Id.Equals(other.Id) && Name.Equals(other.Name) && global::System.Object.Equals(AllowComments, other.AllowComments) && global::System.Object.Equals(AllowDownloads, other.AllowDownloads) && global::System.Object.Equals(AllowUploads, other.AllowUploads) && global::System.Object.Equals(RequireFolderName, other.RequireFolderName) && global::System.Object.Equals(KeepFolderStructure, other.KeepFolderStructure) && Activity.Equals(other.Activity);
        }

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

            return Equals((LinkDetails_Link_Link)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return 5
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<System.Guid>.Default.GetHashCode(Id)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Name)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(AllowComments)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(AllowDownloads)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(AllowUploads)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(RequireFolderName)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(KeepFolderStructure)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<ILinkDetails_Link_Activity>.Default.GetHashCode(Activity);
            }
        }
    }
}
