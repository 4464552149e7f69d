using StrawberryShake.Internal;
using System.CodeDom.Compiler;
using System;
using RT=StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkActivityDot_Me_Links_Activity_LinkActivity : IEquatable<LinkActivityDot_Me_Links_Activity_LinkActivity>, ILinkActivityDot_Me_Links_Activity_LinkActivity, ILinkActivityDot_Me_Links_Activity
    {
        public LinkActivityDot_Me_Links_Activity_LinkActivity(int opens, int comments, int downloads, int uploadedFiles)
        {
            Opens = opens;
            Comments = comments;
            Downloads = downloads;
            UploadedFiles = uploadedFiles;
        }

        public int Opens { get; }

        public int Comments { get; }

        public int Downloads { get; }

        public int UploadedFiles { get; }

        public virtual bool Equals(LinkActivityDot_Me_Links_Activity_LinkActivity? other)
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

            return global::System.Object.Equals(Opens, other.Opens) &&
                global::System.Object.Equals(Comments, other.Comments) &&
                global::System.Object.Equals(Downloads, other.Downloads) &&
                global::System.Object.Equals(UploadedFiles, other.UploadedFiles);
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

            return Equals((LinkActivityDot_Me_Links_Activity_LinkActivity)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return 5
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Opens)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Comments)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Downloads)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(UploadedFiles);
            }
        }
    }
}
