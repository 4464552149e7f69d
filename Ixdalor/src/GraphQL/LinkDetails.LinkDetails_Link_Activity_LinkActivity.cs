using StrawberryShake.Internal;
using System.Collections.Generic;
using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetails_Link_Activity_LinkActivity : IEquatable<LinkDetails_Link_Activity_LinkActivity>, ILinkDetails_Link_Activity_LinkActivity, ILinkDetails_Link_Activity
    {
        public LinkDetails_Link_Activity_LinkActivity(int opens, int comments, int downloads, long downloadedBytes, int uploadedFiles, long uploadedBytes, IReadOnlyList<ILinkDetails_Link_Activity_Visitors> visitors)
        {
            Opens = opens;
            Comments = comments;
            Downloads = downloads;
            DownloadedBytes = downloadedBytes;
            UploadedFiles = uploadedFiles;
            UploadedBytes = uploadedBytes;
            Visitors = visitors;
        }

        public int Opens { get; }

        public int Comments { get; }

        public int Downloads { get; }

        public long DownloadedBytes { get; }

        public int UploadedFiles { get; }

        public long UploadedBytes { get; }

        public IReadOnlyList<ILinkDetails_Link_Activity_Visitors> Visitors { get; }

        public virtual bool Equals(LinkDetails_Link_Activity_LinkActivity? other)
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

            return global::System.Object.Equals(Opens, other.Opens) && global::System.Object.Equals(Comments, other.Comments) && global::System.Object.Equals(Downloads, other.Downloads) && global::System.Object.Equals(DownloadedBytes, other.DownloadedBytes) && global::System.Object.Equals(UploadedFiles, other.UploadedFiles) && global::System.Object.Equals(UploadedBytes, other.UploadedBytes) && 
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Visitors, other.Visitors);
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

            return Equals((LinkDetails_Link_Activity_LinkActivity)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Opens));
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Comments));
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(Downloads));
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(DownloadedBytes));
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(UploadedFiles));
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(UploadedBytes));
                foreach(ILinkDetails_Link_Activity_Visitors item_1 in Visitors)
                {
                    hashCode ^= (397 * item_1.GetHashCode());
                }
                return hashCode;
            }
        }
    }
}
