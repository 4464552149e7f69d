using StrawberryShake.Internal;
using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetails_Link_Activity_Visitors_LinkVisitor : IEquatable<LinkDetails_Link_Activity_Visitors_LinkVisitor>, ILinkDetails_Link_Activity_Visitors_LinkVisitor, ILinkDetails_Link_Activity_Visitors
    {
        public LinkDetails_Link_Activity_Visitors_LinkVisitor(int opens, int comments, int downloads, long downloadedBytes, int uploadedFiles, long uploadedBytes, DateTimeOffset lastActiveAt, ILinkDetails_Link_Activity_Visitors_User user)
        {
            Opens = opens;
            Comments = comments;
            Downloads = downloads;
            DownloadedBytes = downloadedBytes;
            UploadedFiles = uploadedFiles;
            UploadedBytes = uploadedBytes;
            LastActiveAt = lastActiveAt;
            User = user;
        }

        public int Opens { get; }

        public int Comments { get; }

        public int Downloads { get; }

        public long DownloadedBytes { get; }

        public int UploadedFiles { get; }

        public long UploadedBytes { get; }

        public DateTimeOffset LastActiveAt { get; }

        public ILinkDetails_Link_Activity_Visitors_User User { get; }

        public virtual bool Equals(LinkDetails_Link_Activity_Visitors_LinkVisitor? other)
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

            return global::System.Object.Equals(Opens, other.Opens) && global::System.Object.Equals(Comments, other.Comments) && global::System.Object.Equals(Downloads, other.Downloads) && global::System.Object.Equals(DownloadedBytes, other.DownloadedBytes) && global::System.Object.Equals(UploadedFiles, other.UploadedFiles) && global::System.Object.Equals(UploadedBytes, other.UploadedBytes) && LastActiveAt.Equals(other.LastActiveAt) && User.Equals(other.User);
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

            return Equals((LinkDetails_Link_Activity_Visitors_LinkVisitor)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return 5
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Opens)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Comments)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Downloads)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(DownloadedBytes)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(UploadedFiles)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(UploadedBytes)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<DateTimeOffset>.Default.GetHashCode(LastActiveAt)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<ILinkDetails_Link_Activity_Visitors_User>.Default.GetHashCode(User);
            }
        }
    }
}
