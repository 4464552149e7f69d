using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum AgentType { Desktop, Mobile }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum AnnotationTool { Freehand, Line, Arrow, Rect, Ellipse }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum BundleAssetType { Rdc }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum CancellationFeedback
{
    CustomerService,
    LowQuality,
    MissingFeatures,
    SwitchedService,
    TooComplex,
    TooExpensive,
    Unused,
    Other,
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum CommentCurrency { Current, Outdated, MayBeOutdated }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum DiscountDuration { Once, Repeating, Forever }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum EntryType { Unspecified, Directory, Audio, Video, Image }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum FeatureEntitlement { FileTransfer, EnhancedPermissions, Vfs, UploadLinks, PrivateComments }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum FileHashState { Unhashed, Hashing, Hashed, Failed }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum FolderEntrySortType { Kind, Name, Size, DateModified, DateCreated }

[GeneratedCode("StrawberryShake", "11.0.0")]
public enum FolderEntryStatus { Success, Unavailable, AgentOffline, Forbidden, PathNotFound }
