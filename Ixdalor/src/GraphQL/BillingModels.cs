using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using StrawberryShake;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class FeatureEntitlementSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement>
    {
        public string TypeName => "FeatureEntitlement";

        public global::Ixdalor.GraphQL.FeatureEntitlement Parse(string serializedValue)
        {
            switch (serializedValue)
            {
                case "FILE_TRANSFER":
                    return global::Ixdalor.GraphQL.FeatureEntitlement.FileTransfer;
                case "ENHANCED_PERMISSIONS":
                    return global::Ixdalor.GraphQL.FeatureEntitlement.EnhancedPermissions;
                case "VFS":
                    return global::Ixdalor.GraphQL.FeatureEntitlement.Vfs;
                case "UPLOAD_LINKS":
                    return global::Ixdalor.GraphQL.FeatureEntitlement.UploadLinks;
                case "PRIVATE_COMMENTS":
                    return global::Ixdalor.GraphQL.FeatureEntitlement.PrivateComments;
                default:
                    throw new global::StrawberryShake.GraphQLClientException("String value '" + serializedValue + "' can't be converted to enum FeatureEntitlement");
            }
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is global::Ixdalor.GraphQL.FeatureEntitlement enumValue)
            {
                switch (enumValue)
                {
                    case global::Ixdalor.GraphQL.FeatureEntitlement.FileTransfer:
                        return "FILE_TRANSFER";
                    case global::Ixdalor.GraphQL.FeatureEntitlement.EnhancedPermissions:
                        return "ENHANCED_PERMISSIONS";
                    case global::Ixdalor.GraphQL.FeatureEntitlement.Vfs:
                        return "VFS";
                    case global::Ixdalor.GraphQL.FeatureEntitlement.UploadLinks:
                        return "UPLOAD_LINKS";
                    case global::Ixdalor.GraphQL.FeatureEntitlement.PrivateComments:
                        return "PRIVATE_COMMENTS";
                }
            }
            throw new global::StrawberryShake.GraphQLClientException("Enum FeatureEntitlement value '" + runtimeValue + "' can't be converted to string");
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InvoiceStatusSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.InvoiceStatus>
    {
        public string TypeName => "InvoiceStatus";

        public global::Ixdalor.GraphQL.InvoiceStatus Parse(string serializedValue)
        {
            switch (serializedValue)
            {
                case "DRAFT":
                    return global::Ixdalor.GraphQL.InvoiceStatus.Draft;
                case "OPEN":
                    return global::Ixdalor.GraphQL.InvoiceStatus.Open;
                case "PAID":
                    return global::Ixdalor.GraphQL.InvoiceStatus.Paid;
                case "UNCOLLECTIBLE":
                    return global::Ixdalor.GraphQL.InvoiceStatus.Uncollectible;
                case "VOID":
                    return global::Ixdalor.GraphQL.InvoiceStatus.Void;
                default:
                    throw new global::StrawberryShake.GraphQLClientException("String value '" + serializedValue + "' can't be converted to enum InvoiceStatus");
            }
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is global::Ixdalor.GraphQL.InvoiceStatus enumValue)
            {
                switch (enumValue)
                {
                    case global::Ixdalor.GraphQL.InvoiceStatus.Draft:
                        return "DRAFT";
                    case global::Ixdalor.GraphQL.InvoiceStatus.Open:
                        return "OPEN";
                    case global::Ixdalor.GraphQL.InvoiceStatus.Paid:
                        return "PAID";
                    case global::Ixdalor.GraphQL.InvoiceStatus.Uncollectible:
                        return "UNCOLLECTIBLE";
                    case global::Ixdalor.GraphQL.InvoiceStatus.Void:
                        return "VOID";
                }
            }
            throw new global::StrawberryShake.GraphQLClientException("Enum InvoiceStatus value '" + runtimeValue + "' can't be converted to string");
        }
    }
}
namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AnnotationToolSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.AnnotationTool>
    {
        public string TypeName => "AnnotationTool";

        public global::Ixdalor.GraphQL.AnnotationTool Parse(string serializedValue)
        {
            switch (serializedValue)
            {
                case "FREEHAND":
                    return global::Ixdalor.GraphQL.AnnotationTool.Freehand;
                case "LINE":
                    return global::Ixdalor.GraphQL.AnnotationTool.Line;
                case "ARROW":
                    return global::Ixdalor.GraphQL.AnnotationTool.Arrow;
                case "RECT":
                    return global::Ixdalor.GraphQL.AnnotationTool.Rect;
                case "ELLIPSE":
                    return global::Ixdalor.GraphQL.AnnotationTool.Ellipse;
                default:
                    throw new global::StrawberryShake.GraphQLClientException("String value '" + serializedValue + "' can't be converted to enum AnnotationTool");
            }
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is global::Ixdalor.GraphQL.AnnotationTool enumValue)
            {
                switch (enumValue)
                {
                    case global::Ixdalor.GraphQL.AnnotationTool.Freehand:
                        return "FREEHAND";
                    case global::Ixdalor.GraphQL.AnnotationTool.Line:
                        return "LINE";
                    case global::Ixdalor.GraphQL.AnnotationTool.Arrow:
                        return "ARROW";
                    case global::Ixdalor.GraphQL.AnnotationTool.Rect:
                        return "RECT";
                    case global::Ixdalor.GraphQL.AnnotationTool.Ellipse:
                        return "ELLIPSE";
                }
            }
            throw new global::StrawberryShake.GraphQLClientException("Enum AnnotationTool value '" + runtimeValue + "' can't be converted to string");
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class FileHashStateSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.FileHashState>
    {
        public string TypeName => "FileHashState";

        public global::Ixdalor.GraphQL.FileHashState Parse(string serializedValue)
        {
            switch (serializedValue)
            {
                case "UNHASHED":
                    return global::Ixdalor.GraphQL.FileHashState.Unhashed;
                case "HASHING":
                    return global::Ixdalor.GraphQL.FileHashState.Hashing;
                case "HASHED":
                    return global::Ixdalor.GraphQL.FileHashState.Hashed;
                case "FAILED":
                    return global::Ixdalor.GraphQL.FileHashState.Failed;
                default:
                    throw new global::StrawberryShake.GraphQLClientException("String value '" + serializedValue + "' can't be converted to enum FileHashState");
            }
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is global::Ixdalor.GraphQL.FileHashState enumValue)
            {
                switch (enumValue)
                {
                    case global::Ixdalor.GraphQL.FileHashState.Unhashed:
                        return "UNHASHED";
                    case global::Ixdalor.GraphQL.FileHashState.Hashing:
                        return "HASHING";
                    case global::Ixdalor.GraphQL.FileHashState.Hashed:
                        return "HASHED";
                    case global::Ixdalor.GraphQL.FileHashState.Failed:
                        return "FAILED";
                }
            }
            throw new global::StrawberryShake.GraphQLClientException("Enum FileHashState value '" + runtimeValue + "' can't be converted to string");
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CommentCurrencySerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.CommentCurrency>
    {
        public string TypeName => "CommentCurrency";

        public global::Ixdalor.GraphQL.CommentCurrency Parse(string serializedValue)
        {
            switch (serializedValue)
            {
                case "CURRENT":
                    return global::Ixdalor.GraphQL.CommentCurrency.Current;
                case "OUTDATED":
                    return global::Ixdalor.GraphQL.CommentCurrency.Outdated;
                case "MAY_BE_OUTDATED":
                    return global::Ixdalor.GraphQL.CommentCurrency.MayBeOutdated;
                default:
                    throw new global::StrawberryShake.GraphQLClientException("String value '" + serializedValue + "' can't be converted to enum CommentCurrency");
            }
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is global::Ixdalor.GraphQL.CommentCurrency enumValue)
            {
                switch (enumValue)
                {
                    case global::Ixdalor.GraphQL.CommentCurrency.Current:
                        return "CURRENT";
                    case global::Ixdalor.GraphQL.CommentCurrency.Outdated:
                        return "OUTDATED";
                    case global::Ixdalor.GraphQL.CommentCurrency.MayBeOutdated:
                        return "MAY_BE_OUTDATED";
                }
            }
            throw new global::StrawberryShake.GraphQLClientException("Enum CommentCurrency value '" + runtimeValue + "' can't be converted to string");
        }
    }
}
