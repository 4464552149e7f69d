/*
 * Comment-feature enums for annotation tools, comment currency, sort order and file hashing state.
 */
namespace Ixdalor.Features.Comments.Core;

public enum AnnotationToolKind { Freehand, Line, Arrow, Rect, Ellipse }

public enum CommentCurrencyStatus { Current, Outdated, MayBeOutdated }

public enum CommentSortOrder { Timecode, Newest, Oldest }

public enum FileHashStatus { Unhashed, Hashing, Hashed, Failed }
