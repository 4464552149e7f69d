/*
 * Immutable record describing one file attached to a comment; two instances are equal when all
 * fields match.
 */
using System;

namespace Ixdalor.Features.Comments.Core;

public sealed record CommentAttachment(Guid Id, String Filename, String Filetype, Int64 SizeBytes, String S3Key);
