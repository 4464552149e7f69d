using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class Links_Me_User : global::System.IEquatable<global::Ixdalor.GraphQL.Links_Me_User>, global::Ixdalor.GraphQL.ILinks_Me_User, global::Ixdalor.GraphQL.ILinks_Me
    {
        public Links_Me_User(
            global::System.Guid id,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Entitlements> entitlements,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links> links)
        {
            
            Id = id;
            
            Entitlements = entitlements;
            
            Links = links;
            
        }
        public global::System.Guid Id { get; }
        
        /// <summary>
        /// Entitlements unlocked for the user
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2227:DoNotExposeCollections")]
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Entitlements> Entitlements { get; }
        
        /// <summary>
        /// List of links owned by the user
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2227:DoNotExposeCollections")]
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links> Links { get; }
        
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.Links_Me_User? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Id.Equals(other.Id)            && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Entitlements, other.Entitlements)            && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Links, other.Links);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.Links_Me_User)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                foreach (var item_1 in Entitlements)
                {
                    hashCode ^= 397 * item_1.GetHashCode();
                }
                foreach (var item_2 in Links)
                {
                    hashCode ^= 397 * item_2.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class Links_Me_Links_Link : global::System.IEquatable<global::Ixdalor.GraphQL.Links_Me_Links_Link>, global::Ixdalor.GraphQL.ILinks_Me_Links_Link, global::Ixdalor.GraphQL.ILinks_Me_Links, global::Ixdalor.GraphQL.ILinkActivityTotalsFields
    {
        public Links_Me_Links_Link(
            global::System.Guid id,
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator creator,
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity activity,
            global::Ixdalor.GraphQL.LinkType linkType,
            global::System.String name,
            global::System.String url,
            global::System.DateTimeOffset insertedAt,
            global::System.DateTimeOffset? expiresAt,
            global::System.Boolean passwordRequired,
            global::System.Boolean allowComments,
            global::System.Boolean allowDownloads,
            global::System.Boolean allowUploads,
            global::System.Boolean requireFolderName,
            global::System.Boolean keepFolderStructure,
            global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail activityDetail,
            global::Ixdalor.GraphQL.ILinks_Me_Links_Agent agent,
            global::Ixdalor.GraphQL.ILinks_Me_Links_Destination destination,
            global::Ixdalor.GraphQL.ILinks_Me_Links_CreatorProfile creatorProfile)
        {
            
            Id = id;
            
            Creator = creator;
            
            Activity = activity;
            
            LinkType = linkType;
            
            Name = name;
            
            Url = url;
            
            InsertedAt = insertedAt;
            
            ExpiresAt = expiresAt;
            
            PasswordRequired = passwordRequired;
            
            AllowComments = allowComments;
            
            AllowDownloads = allowDownloads;
            
            AllowUploads = allowUploads;
            
            RequireFolderName = requireFolderName;
            
            KeepFolderStructure = keepFolderStructure;
            
            ActivityDetail = activityDetail;
            
            Agent = agent;
            
            Destination = destination;
            
            CreatorProfile = creatorProfile;
            
        }
        public global::System.Guid Id { get; }
        
        /// <summary>
        /// The user who created the link
        /// </summary>
        public global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator Creator { get; }
        
        /// <summary>
        /// The activity on the link
        /// </summary>
        public global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity Activity { get; }
        
        /// <summary>
        /// The type of link
        /// </summary>
        public global::Ixdalor.GraphQL.LinkType LinkType { get; }
        
        /// <summary>
        /// The name of the link
        /// </summary>
        public global::System.String Name { get; }
        
        /// <summary>
        /// The slug of the link
        /// </summary>
        public global::System.String Url { get; }
        
        /// <summary>
        /// Date and time the link was inserted
        /// </summary>
        public global::System.DateTimeOffset InsertedAt { get; }
        
        /// <summary>
        /// Date and time the link expires
        /// </summary>
        public global::System.DateTimeOffset? ExpiresAt { get; }
        
        /// <summary>
        /// Whether the link requires a password
        /// </summary>
        public global::System.Boolean PasswordRequired { get; }
        
        /// <summary>
        /// Whether the link allows comments
        /// </summary>
        public global::System.Boolean AllowComments { get; }
        
        /// <summary>
        /// Whether the link allows downloads
        /// </summary>
        public global::System.Boolean AllowDownloads { get; }
        
        /// <summary>
        /// Whether the link allows uploads
        /// </summary>
        public global::System.Boolean AllowUploads { get; }
        
        /// <summary>
        /// Whether the link requires a folder name
        /// </summary>
        public global::System.Boolean RequireFolderName { get; }
        
        /// <summary>
        /// Whether to preserve the folder structure
        /// </summary>
        public global::System.Boolean KeepFolderStructure { get; }
        
        /// <summary>
        /// Detailed activity information
        /// </summary>
        public global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail ActivityDetail { get; }
        
        /// <summary>
        /// Agent information from latest visit
        /// </summary>
        public global::Ixdalor.GraphQL.ILinks_Me_Links_Agent Agent { get; }
        
        /// <summary>
        /// Destination information from latest visit
        /// </summary>
        public global::Ixdalor.GraphQL.ILinks_Me_Links_Destination Destination { get; }
        
        /// <summary>
        /// The custom branding settings for the creator
        /// </summary>
        public global::Ixdalor.GraphQL.ILinks_Me_Links_CreatorProfile CreatorProfile { get; }
        
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.Links_Me_Links_Link? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Id.Equals(other.Id)            && Creator.Equals(other.Creator)            && Activity.Equals(other.Activity)            && LinkType.Equals(other.LinkType)            && Name.Equals(other.Name)            && Url.Equals(other.Url)            && InsertedAt.Equals(other.InsertedAt)            && (ExpiresAt is null && other.ExpiresAt is null || ExpiresAt is not null && ExpiresAt.Equals(other.ExpiresAt))            && PasswordRequired.Equals(other.PasswordRequired)            && AllowComments.Equals(other.AllowComments)            && AllowDownloads.Equals(other.AllowDownloads)            && AllowUploads.Equals(other.AllowUploads)            && RequireFolderName.Equals(other.RequireFolderName)            && KeepFolderStructure.Equals(other.KeepFolderStructure)            && ActivityDetail.Equals(other.ActivityDetail)            && Agent.Equals(other.Agent)            && Destination.Equals(other.Destination)            && CreatorProfile.Equals(other.CreatorProfile);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.Links_Me_Links_Link)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Creator.GetHashCode();
                hashCode ^= 397 * Activity.GetHashCode();
                hashCode ^= 397 * LinkType.GetHashCode();
                hashCode ^= 397 * Name.GetHashCode();
                hashCode ^= 397 * Url.GetHashCode();
                hashCode ^= 397 * InsertedAt.GetHashCode();
                if (ExpiresAt is not null)
                {
                    hashCode ^= 397 * ExpiresAt.GetHashCode();
                }
                hashCode ^= 397 * PasswordRequired.GetHashCode();
                hashCode ^= 397 * AllowComments.GetHashCode();
                hashCode ^= 397 * AllowDownloads.GetHashCode();
                hashCode ^= 397 * AllowUploads.GetHashCode();
                hashCode ^= 397 * RequireFolderName.GetHashCode();
                hashCode ^= 397 * KeepFolderStructure.GetHashCode();
                hashCode ^= 397 * ActivityDetail.GetHashCode();
                hashCode ^= 397 * Agent.GetHashCode();
                hashCode ^= 397 * Destination.GetHashCode();
                hashCode ^= 397 * CreatorProfile.GetHashCode();

                return hashCode;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class Links_Me_Links_Activity_LinkActivity : global::System.IEquatable<global::Ixdalor.GraphQL.Links_Me_Links_Activity_LinkActivity>, global::Ixdalor.GraphQL.ILinks_Me_Links_Activity_LinkActivity, global::Ixdalor.GraphQL.ILinks_Me_Links_Activity
    {
        public Links_Me_Links_Activity_LinkActivity(
            global::System.Int32 opens,
            global::System.Int32 comments,
            global::System.Int32 downloads,
            global::System.Int32 uploadedFiles)
        {
            
            Opens = opens;
            
            Comments = comments;
            
            Downloads = downloads;
            
            UploadedFiles = uploadedFiles;
            
        }
        /// <summary>
        /// Number of opens
        /// </summary>
        public global::System.Int32 Opens { get; }
        
        /// <summary>
        /// Number of comments
        /// </summary>
        public global::System.Int32 Comments { get; }
        
        /// <summary>
        /// Number of downloads
        /// </summary>
        public global::System.Int32 Downloads { get; }
        
        /// <summary>
        /// Number of uploaded files
        /// </summary>
        public global::System.Int32 UploadedFiles { get; }
        
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.Links_Me_Links_Activity_LinkActivity? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            if (!Opens.Equals(other.Opens))
            {
                return false;
            }

            if (!Comments.Equals(other.Comments))
            {
                return false;
            }

            if (!Downloads.Equals(other.Downloads))
            {
                return false;
            }

            if (!UploadedFiles.Equals(other.UploadedFiles))
            {
                return false;
            }

            return true;
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.Links_Me_Links_Activity_LinkActivity)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Opens.GetHashCode();
                hashCode ^= 397 * Comments.GetHashCode();
                hashCode ^= 397 * Downloads.GetHashCode();
                hashCode ^= 397 * UploadedFiles.GetHashCode();

                return hashCode;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class Links_Me_Links_ActivityDetail_LinkActivity : global::System.IEquatable<global::Ixdalor.GraphQL.Links_Me_Links_ActivityDetail_LinkActivity>, global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_LinkActivity, global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail
    {
        public Links_Me_Links_ActivityDetail_LinkActivity(
            global::System.Int32 opens,
            global::System.Int32 comments,
            global::System.Int32 downloads,
            global::System.Int64 downloadedBytes,
            global::System.Int32 uploadedFiles,
            global::System.Int64 uploadedBytes,
            global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Latest? latest,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors> visitors)
        {
            
            Opens = opens;
            
            Comments = comments;
            
            Downloads = downloads;
            
            DownloadedBytes = downloadedBytes;
            
            UploadedFiles = uploadedFiles;
            
            UploadedBytes = uploadedBytes;
            
            Latest = latest;
            
            Visitors = visitors;
            
        }
        /// <summary>
        /// Number of opens
        /// </summary>
        public global::System.Int32 Opens { get; }
        
        /// <summary>
        /// Number of comments
        /// </summary>
        public global::System.Int32 Comments { get; }
        
        /// <summary>
        /// Number of downloads
        /// </summary>
        public global::System.Int32 Downloads { get; }
        
        /// <summary>
        /// Total bytes downloaded
        /// </summary>
        public global::System.Int64 DownloadedBytes { get; }
        
        /// <summary>
        /// Number of uploaded files
        /// </summary>
        public global::System.Int32 UploadedFiles { get; }
        
        /// <summary>
        /// Total bytes uploaded
        /// </summary>
        public global::System.Int64 UploadedBytes { get; }
        
        /// <summary>
        /// The latest visit to the link
        /// </summary>
        public global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Latest? Latest { get; }
        
        /// <summary>
        /// The visitors on the link
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2227:DoNotExposeCollections")]
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors> Visitors { get; }
        
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.Links_Me_Links_ActivityDetail_LinkActivity? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Opens.Equals(other.Opens)            && Comments.Equals(other.Comments)            && Downloads.Equals(other.Downloads)            && DownloadedBytes.Equals(other.DownloadedBytes)            && UploadedFiles.Equals(other.UploadedFiles)            && UploadedBytes.Equals(other.UploadedBytes)            && (Latest is null && other.Latest is null || Latest is not null && Latest.Equals(other.Latest))            && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Visitors, other.Visitors);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.Links_Me_Links_ActivityDetail_LinkActivity)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Opens.GetHashCode();
                hashCode ^= 397 * Comments.GetHashCode();
                hashCode ^= 397 * Downloads.GetHashCode();
                hashCode ^= 397 * DownloadedBytes.GetHashCode();
                hashCode ^= 397 * UploadedFiles.GetHashCode();
                hashCode ^= 397 * UploadedBytes.GetHashCode();
                if (Latest is not null)
                {
                    hashCode ^= 397 * Latest.GetHashCode();
                }
                foreach (var item_1 in Visitors)
                {
                    hashCode ^= 397 * item_1.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class MyJobIds_Me_Jobs_JobConnection : global::System.IEquatable<global::Ixdalor.GraphQL.MyJobIds_Me_Jobs_JobConnection>, global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_JobConnection, global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs
    {
        public MyJobIds_Me_Jobs_JobConnection(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges> edges,
            global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_PageInfo pageInfo)
        {
            
            Edges = edges;
            
            PageInfo = pageInfo;
            
        }
        /// <summary>
        /// A list of edges.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2227:DoNotExposeCollections")]
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges> Edges { get; }
        
        /// <summary>
        /// Information to aid in pagination.
        /// </summary>
        public global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_PageInfo PageInfo { get; }
        
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.MyJobIds_Me_Jobs_JobConnection? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Edges, other.Edges)            && PageInfo.Equals(other.PageInfo);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.MyJobIds_Me_Jobs_JobConnection)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                foreach (var item_1 in Edges)
                {
                    hashCode ^= 397 * item_1.GetHashCode();
                }
                hashCode ^= 397 * PageInfo.GetHashCode();

                return hashCode;
            }
        }
    }
}
