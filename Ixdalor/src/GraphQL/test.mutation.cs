/*
 * Holds GraphQL input objects for list items, attachments, mentions, file references and drawing
 * annotations, along with StrawberryShake formatters that turn them into field lists for a
 * request. Each input class stores every property beside a flag that its setter raises, and
 * exposes those flags only through its State info interface. A formatter reads the flags and emits
 * a name/value pair only for fields that were assigned, so an untouched field is left out rather
 * than sent as its default. Initialize must run on each formatter before Format, because that is
 * where it looks up the formatters for nested types and scalars by GraphQL type name. Nested
 * objects and lists are handed to those resolved formatters, so one call on an outer input walks
 * the whole tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Transport;
using StrawberryShake.Transport.Http;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Describes an attachment by id, file name, file type, byte size and storage key. Each setter
    /// records that its field was assigned, so a formatter can tell an explicit value from an
    /// untouched default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AttachmentInputBlock : global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo, global::System.IEquatable<AttachmentInputBlock>
    {
        /// <summary>
        /// _value_id holds the value and _set_id records whether Id was ever assigned; the same
        /// value/flag pair repeats for every field below. The flag stays false until the setter
        /// runs, even though the getter already returns Guid.Empty.
        /// </summary>
        private global::System.Guid _value_id;
        private bool _set_id;
        private string _value_filename;
        private bool _set_filename;
        private string _value_filetype;
        private bool _set_filetype;
        private long _value_sizeBytes;
        private bool _set_sizeBytes;
        private string _value_s3Key;
        private bool _set_s3Key;

        /// <summary>
        /// Falls through null, same-reference and exact runtime type checks before delegating to
        /// the typed overload, so an instance of a derived class is not equal to a base instance
        /// here even when the values match.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AttachmentInputBlock)obj);
        }

        public virtual bool Equals(AttachmentInputBlock? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Compares values only, not set flags: an instance with SizeBytes assigned 0 equals
            // one where SizeBytes was never assigned, although the two would be formatted
            // differently. SizeBytes goes through object.Equals, which boxes both longs and
            // compares their values.
            return Id.Equals(other.Id) &&
            Filename.Equals(other.Filename) &&
            Filetype.Equals(other.Filetype) &&
            object.Equals(SizeBytes, other.SizeBytes) &&
            S3Key.Equals(other.S3Key);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplication binds tighter than XOR, so this is 5 ^ (397*h1) ^ (397*h2) ^ ...,
                // and unchecked lets the products wrap. Because XOR ignores order, swapping two
                // field hashes gives the same result, and two fields with the same hash cancel
                // out. For hashes 1 and 2 alone: 397 ^ 794 = 663, then 5 ^ 663 = 658.
                return 5 ^ 397 * Id.GetHashCode() ^ 397 * Filename.GetHashCode() ^ 397 * Filetype.GetHashCode()
                ^ 397 * SizeBytes.GetHashCode() ^ 397 * S3Key.GetHashCode();
            }
        }

        public global::System.Guid Id
        {
            get
            {
                return _value_id;
            }

            set
            {
                // The flag is raised before the value is stored, so even assigning Guid.Empty
                // counts as set.
                _set_id = true;
                _value_id = value;
            }
        }

        /// <summary>
        /// The explicit interface implementation keeps the flag off the public surface; a formatter
        /// reads it only through the State info interface.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo.IsIdSet => this._set_id;

        public string Filename
        {
            get
            {
                return _value_filename;
            }

            set
            {
                _set_filename = true;
                _value_filename = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo.IsFilenameSet => this._set_filename;

        public string Filetype
        {
            get
            {
                return _value_filetype;
            }

            set
            {
                _set_filetype = true;
                _value_filetype = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo.IsFiletypeSet => this._set_filetype;

        public long SizeBytes
        {
            get
            {
                return _value_sizeBytes;
            }

            set
            {
                _set_sizeBytes = true;
                _value_sizeBytes = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo.IsSizeBytesSet => this._set_sizeBytes;

        public string S3Key
        {
            get
            {
                return _value_s3Key;
            }

            set
            {
                _set_s3Key = true;
                _value_s3Key = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo.IsS3KeySet => this._set_s3Key;
    }
    /// <summary>
    /// Serializes a ListItemInputBlock into an ordered list of name/value pairs. Each rich-text
    /// item goes to the RichTextInputBlock formatter and the ordered flag goes to the Boolean
    /// formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ListItemInputBlockInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Stays null until Initialize runs; calling Format first would dereference a null
        /// formatter as soon as a set field is reached.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _richTextInputBlockFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _booleanFormatter = null!;

        /// <summary>
        /// The GraphQL input type this formatter answers for; it is the same name other formatters
        /// pass to GetInputValueFormatter to find this one.
        /// </summary>
        public string TypeName => "ListItemInputBlock";

        /// <summary>
        /// Resolves nested formatters by GraphQL type name. The resolver must already know
        /// RichTextInputBlock and Boolean, and this must run before any Format call.
        /// </summary>
        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _richTextInputBlockFormatter = serializerResolver.GetInputValueFormatter("RichTextInputBlock");
            _booleanFormatter = serializerResolver.GetInputValueFormatter("Boolean");
        }

        public object Format(object runtimeValue)
        {
            // A null value passes through as null, so an optional field of this type serializes as
            // a GraphQL null.
            if (runtimeValue is null)
            {
                return null!;
            }

            // Both patterns test the same object. The first binds the concrete class to read
            // values; the second binds the State info view to read the explicit set flags. Any
            // other type is rejected with ArgumentException.
            if (runtimeValue is not ListItemInputBlock runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.IListItemInputBlockInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            // Pairs are added in the order of the checks below, so items comes before ordered. An
            // input with nothing assigned yields an empty list, which is an object with no fields.
            var fieldList = new List<KeyValuePair<string, object>>();

            // Only assigned fields are emitted: leaving Items untouched omits the key, while
            // assigning it sends it.
            if (inputObject.IsItemsSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("items", FormatItems(runtimeObject.Items)));
            }

            if (inputObject.IsOrderedSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("ordered", FormatOrdered(runtimeObject.Ordered)));
            }

            return fieldList;
        }

        /// <summary>
        /// Builds a new list by formatting each element in order. A list that was set to null, or
        /// any null element, throws ArgumentNullException. For example, two items yield a two-entry
        /// list of the RichTextInputBlock formatter's results, and an empty list yields an empty
        /// list.
        /// </summary>
        private object FormatItems(global::System.Collections.Generic.IReadOnlyList<RichTextInputBlock>? input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            var listResult = new List<object>();

            foreach (var input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new ArgumentNullException(nameof(input_elm));
                }

                listResult.Add(_richTextInputBlockFormatter.Format(input_elm));
            }

            return listResult;
        }

        /// <summary>
        /// A bool cannot be null, so no check is needed here; once assigned, Ordered = false is
        /// still sent as false.
        /// </summary>
        private object FormatOrdered(bool input)
        {
            return _booleanFormatter.Format(input);
        }
    }

    /// <summary>
    /// Holds a list item's rich-text content and whether the list is ordered, with set flags that
    /// ListItemInputBlockInputValueFormatter reads.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class ListItemInputBlock : global::Ixdalor.GraphQL.State.IListItemInputBlockInfo, global::System.IEquatable<ListItemInputBlock>
    {
        private global::System.Collections.Generic.IReadOnlyList<RichTextInputBlock> _value_items;
        private bool _set_items;
        private bool _value_ordered;
        private bool _set_ordered;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ListItemInputBlock)obj);
        }

        public virtual bool Equals(ListItemInputBlock? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Items are compared element by element with StrawberryShake's sequence helper, so two
            // distinct list instances with equal elements in the same order are equal. Ordered is
            // compared by value.
            return StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items) &&
            object.Equals(Ordered, other.Ordered);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                    // Starts from 5 and XORs in 397 times each item's hash, then Ordered's.
                    // Because XOR ignores order, [a, b] and [b, a] hash alike while Equals still
                    // tells them apart. A pair of equal items cancels, so [a, a] hashes like an
                    // empty list. Ordered hashes to 1 or 0, so it contributes 397 or 0.
                    int hashCode = 5;
                foreach(var item in Items)
                {
                        hashCode ^= 397 * item.GetHashCode();
                }

                    hashCode ^= 397 * Ordered.GetHashCode();
                    return hashCode;
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<RichTextInputBlock> Items
        {
            get
            {
                return _value_items;
            }

            set
            {
                // The setter keeps the given list reference as is and marks Items as set even when
                // it is assigned null; FormatItems then rejects that null.
                _set_items = true;
                _value_items = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IListItemInputBlockInfo.IsItemsSet => this._set_items;

        public bool Ordered
        {
            get
            {
                return _value_ordered;
            }

            set
            {
                _set_ordered = true;
                _value_ordered = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IListItemInputBlockInfo.IsOrderedSet => this._set_ordered;
    }
    /// <summary>
    /// Serializes a mention as at most one pair, userId, formatted by the formatter registered for
    /// the UUID scalar.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MentionInputBlockInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = null!;

        public string TypeName => "MentionInputBlock";

        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null!;
            }

            if (runtimeValue is not MentionInputBlock runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.IMentionInputBlockInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            var fieldList = new List<KeyValuePair<string, object>>();

            // Leaving UserId unassigned yields an empty field list, even though the getter returns
            // Guid.Empty.
            if (inputObject.IsUserIdSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("userId", FormatUserId(runtimeObject.UserId)));
            }

            return fieldList;
        }

        private object FormatUserId(global::System.Guid input)
        {
            return _uUIDFormatter.Format(input);
        }
    }

    /// <summary>
    /// Identifies a mentioned user by Guid. That is the only field, so equality and hashing depend
    /// on UserId alone.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class MentionInputBlock : global::Ixdalor.GraphQL.State.IMentionInputBlockInfo, global::System.IEquatable<MentionInputBlock>
    {
        private global::System.Guid _value_userId;
        private bool _set_userId;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((MentionInputBlock)obj);
        }

        public virtual bool Equals(MentionInputBlock? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            return UserId.Equals(other.UserId);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // With a single field the hash is 5 ^ (397 * hash of UserId), wrapping in
                // unchecked arithmetic.
                return 5 ^ 397 * UserId.GetHashCode();
            }
        }

        public global::System.Guid UserId
        {
            get
            {
                return _value_userId;
            }

            set
            {
                _set_userId = true;
                _value_userId = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IMentionInputBlockInfo.IsUserIdSet => this._set_userId;
    }
    /// <summary>
    /// Serializes a file reference into sri, displayName and fileSize pairs. The String formatter
    /// handles both text fields and the Long formatter handles the size.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SriReferenceInputBlockInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _longFormatter = null!;

        public string TypeName => "SriReferenceInputBlock";

        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _longFormatter = serializerResolver.GetInputValueFormatter("Long");
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null!;
            }

            if (runtimeValue is not SriReferenceInputBlock runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.ISriReferenceInputBlockInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            var fieldList = new List<KeyValuePair<string, object>>();

            if (inputObject.IsSriSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("sri", FormatSri(runtimeObject.Sri)));
            }

            if (inputObject.IsDisplayNameSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("displayName", FormatDisplayName(runtimeObject.DisplayName)));
            }

            if (inputObject.IsFileSizeSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("fileSize", FormatFileSize(runtimeObject.FileSize)));
            }

            return fieldList;
        }

        /// <summary>
        /// If Sri was assigned null, this throws ArgumentNullException instead of sending null;
        /// leave Sri unassigned to omit it. FormatDisplayName below follows the same rule.
        /// </summary>
        private object FormatSri(string input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object FormatDisplayName(string input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        /// <summary>
        /// FileSize is a long, so any value, including 0 or a negative one, is handed to the Long
        /// formatter unchanged.
        /// </summary>
        private object FormatFileSize(long input)
        {
            return _longFormatter.Format(input);
        }
    }

    /// <summary>
    /// Stores a reference string, a display name and a file size, each with its own set flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class SriReferenceInputBlock : global::Ixdalor.GraphQL.State.ISriReferenceInputBlockInfo, global::System.IEquatable<SriReferenceInputBlock>
    {
        private string _value_sri;
        private bool _set_sri;
        private string _value_displayName;
        private bool _set_displayName;
        private long _value_fileSize;
        private bool _set_fileSize;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SriReferenceInputBlock)obj);
        }

        public virtual bool Equals(SriReferenceInputBlock? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Compares values only. FileSize is compared by boxed value through object.Equals.
            return Sri.Equals(other.Sri) &&
            DisplayName.Equals(other.DisplayName) &&
            object.Equals(FileSize, other.FileSize);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The same XOR of 397-multiplied field hashes, seeded with 5, so reordering fields
                // would not change the result.
                return 5 ^ 397 * Sri.GetHashCode() ^ 397 * DisplayName.GetHashCode() ^ 397 * FileSize.GetHashCode();
            }
        }

        public string Sri
        {
            get
            {
                return _value_sri;
            }

            set
            {
                _set_sri = true;
                _value_sri = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.ISriReferenceInputBlockInfo.IsSriSet => this._set_sri;

        public string DisplayName
        {
            get
            {
                return _value_displayName;
            }

            set
            {
                _set_displayName = true;
                _value_displayName = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.ISriReferenceInputBlockInfo.IsDisplayNameSet => this._set_displayName;

        public long FileSize
        {
            get
            {
                return _value_fileSize;
            }

            set
            {
                _set_fileSize = true;
                _value_fileSize = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.ISriReferenceInputBlockInfo.IsFileSizeSet => this._set_fileSize;
    }
    /// <summary>
    /// Serializes a versioned set of annotation shapes. Version goes through the Int formatter and
    /// each shape goes through the AnnotationShapeInput formatter, which in turn reaches geometry.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AnnotationSetInputInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationShapeInputFormatter = null!;

        public string TypeName => "AnnotationSetInput";

        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
            _annotationShapeInputFormatter = serializerResolver.GetInputValueFormatter("AnnotationShapeInput");
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null!;
            }

            if (runtimeValue is not AnnotationSetInput runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.IAnnotationSetInputInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            var fieldList = new List<KeyValuePair<string, object>>();

            if (inputObject.IsVersionSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("version", FormatVersion(runtimeObject.Version)));
            }

            if (inputObject.IsShapesSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("shapes", FormatShapes(runtimeObject.Shapes)));
            }

            return fieldList;
        }

        private object FormatVersion(int input)
        {
            return _intFormatter.Format(input);
        }

        /// <summary>
        /// Each shape is formatted by the resolved AnnotationShapeInput formatter, so that shape's
        /// own set flags decide which of its fields appear. A null list or a null shape throws
        /// ArgumentNullException.
        /// </summary>
        private object FormatShapes(global::System.Collections.Generic.IReadOnlyList<AnnotationShapeInput>? input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            var listResult = new List<object>();

            foreach (var input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new ArgumentNullException(nameof(input_elm));
                }

                listResult.Add(_annotationShapeInputFormatter.Format(input_elm));
            }

            return listResult;
        }
    }

    /// <summary>
    /// Groups annotation shapes under an integer version.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationSetInput : global::Ixdalor.GraphQL.State.IAnnotationSetInputInfo, global::System.IEquatable<AnnotationSetInput>
    {
        private int _value_version;
        private bool _set_version;
        private global::System.Collections.Generic.IReadOnlyList<AnnotationShapeInput> _value_shapes;
        private bool _set_shapes;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AnnotationSetInput)obj);
        }

        public virtual bool Equals(AnnotationSetInput? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Version is compared by boxed value and Shapes element by element in order, so
            // equality needs the same shapes in the same sequence.
            return object.Equals(Version, other.Version) &&
            StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                    // Seeded with 5, then Version, then each shape. With Version 1 and no shapes
                    // the result is 5 ^ 397 = 392.
                    int hashCode = 5;
                    hashCode ^= 397 * Version.GetHashCode();
                foreach(var item in Shapes)
                {
                        hashCode ^= 397 * item.GetHashCode();
                }

                    return hashCode;
            }
        }

        public int Version
        {
            get
            {
                return _value_version;
            }

            set
            {
                _set_version = true;
                _value_version = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationSetInputInfo.IsVersionSet => this._set_version;

        public global::System.Collections.Generic.IReadOnlyList<AnnotationShapeInput> Shapes
        {
            get
            {
                return _value_shapes;
            }

            set
            {
                _set_shapes = true;
                _value_shapes = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationSetInputInfo.IsShapesSet => this._set_shapes;
    }
    /// <summary>
    /// Serializes one drawn shape. Tool goes through the AnnotationTool formatter, color through
    /// String, strokeWidth through Float and geometry through the AnnotationGeometryInput
    /// formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AnnotationShapeInputInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationToolFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _floatFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationGeometryInputFormatter = null!;

        public string TypeName => "AnnotationShapeInput";

        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _annotationToolFormatter = serializerResolver.GetInputValueFormatter("AnnotationTool");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _floatFormatter = serializerResolver.GetInputValueFormatter("Float");
            _annotationGeometryInputFormatter = serializerResolver.GetInputValueFormatter("AnnotationGeometryInput");
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null!;
            }

            if (runtimeValue is not AnnotationShapeInput runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            // Pairs follow the check order tool, color, strokeWidth, geometry, and any field left
            // unassigned is skipped.
            var fieldList = new List<KeyValuePair<string, object>>();

            if (inputObject.IsToolSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("tool", FormatTool(runtimeObject.Tool)));
            }

            if (inputObject.IsColorSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("color", FormatColor(runtimeObject.Color)));
            }

            if (inputObject.IsStrokeWidthSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("strokeWidth", FormatStrokeWidth(runtimeObject.StrokeWidth)));
            }

            if (inputObject.IsGeometrySet)
            {
                fieldList.Add(new KeyValuePair<string, object>("geometry", FormatGeometry(runtimeObject.Geometry)));
            }

            return fieldList;
        }

        /// <summary>
        /// The AnnotationTool value is passed as it is; the resolved formatter decides its wire
        /// form.
        /// </summary>
        private object FormatTool(AnnotationTool input)
        {
            return _annotationToolFormatter.Format(input);
        }

        /// <summary>
        /// A color assigned null throws rather than being sent as null.
        /// </summary>
        private object FormatColor(string input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        /// <summary>
        /// StrokeWidth is passed unchanged to the Float formatter, and this method adds no range
        /// check.
        /// </summary>
        private object FormatStrokeWidth(double input)
        {
            return _floatFormatter.Format(input);
        }

        /// <summary>
        /// Geometry, when assigned, must not be null. Its nested path, segment and box are handled
        /// by the geometry formatter, which does accept null branches.
        /// </summary>
        private object FormatGeometry(AnnotationGeometryInput input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return _annotationGeometryInputFormatter.Format(input);
        }
    }

    /// <summary>
    /// Describes one annotation shape: tool, color, stroke width and geometry, each with a set
    /// flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationShapeInput : global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo, global::System.IEquatable<AnnotationShapeInput>
    {
        private AnnotationTool _value_tool;
        private bool _set_tool;
        private string _value_color;
        private bool _set_color;
        private double _value_strokeWidth;
        private bool _set_strokeWidth;
        private AnnotationGeometryInput _value_geometry;
        private bool _set_geometry;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AnnotationShapeInput)obj);
        }

        public virtual bool Equals(AnnotationShapeInput? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Compares all four values. StrokeWidth uses object.Equals on boxed doubles, and
            // Double.Equals treats two NaN widths as equal.
            return Tool.Equals(other.Tool) &&
            Color.Equals(other.Color) &&
            object.Equals(StrokeWidth, other.StrokeWidth) &&
            Geometry.Equals(other.Geometry);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return 5 ^ 397 * Tool.GetHashCode() ^ 397 * Color.GetHashCode() ^ 397 * StrokeWidth.GetHashCode()
                ^ 397 * Geometry.GetHashCode();
            }
        }

        public AnnotationTool Tool
        {
            get
            {
                return _value_tool;
            }

            set
            {
                _set_tool = true;
                _value_tool = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo.IsToolSet => this._set_tool;

        public string Color
        {
            get
            {
                return _value_color;
            }

            set
            {
                _set_color = true;
                _value_color = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo.IsColorSet => this._set_color;

        public double StrokeWidth
        {
            get
            {
                return _value_strokeWidth;
            }

            set
            {
                _set_strokeWidth = true;
                _value_strokeWidth = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo.IsStrokeWidthSet => this._set_strokeWidth;

        public AnnotationGeometryInput Geometry
        {
            get
            {
                return _value_geometry;
            }

            set
            {
                _set_geometry = true;
                _value_geometry = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationShapeInputInfo.IsGeometrySet => this._set_geometry;
    }
    /// <summary>
    /// Serializes geometry as up to three optional branches, path, segment and box, each handed to
    /// its own formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AnnotationGeometryInputInputValueFormatter 
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _pathGeometryInputFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _segmentGeometryInputFormatter = null!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _boxGeometryInputFormatter = null!;

        public string TypeName => "AnnotationGeometryInput";

        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _pathGeometryInputFormatter = serializerResolver.GetInputValueFormatter("PathGeometryInput");
            _segmentGeometryInputFormatter = serializerResolver.GetInputValueFormatter("SegmentGeometryInput");
            _boxGeometryInputFormatter = serializerResolver.GetInputValueFormatter("BoxGeometryInput");
        }

        public object Format(object runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null!;
            }

            if (runtimeValue is not AnnotationGeometryInput runtimeObject ||
            runtimeValue is not global::Ixdalor.GraphQL.State.IAnnotationGeometryInputInfo inputObject)
            {
                throw new ArgumentException(nameof(runtimeValue));
            }
            var fieldList = new List<KeyValuePair<string, object>>();

            // A branch appears only if it was assigned. Assigning null still emits the key with a
            // null value, because the branch formatters below pass null through instead of
            // throwing.
            if (inputObject.IsPathSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("path", FormatPath(runtimeObject.Path)));
            }

            if (inputObject.IsSegmentSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("segment", FormatSegment(runtimeObject.Segment)));
            }

            if (inputObject.IsBoxSet)
            {
                fieldList.Add(new KeyValuePair<string, object>("box", FormatBox(runtimeObject.Box)));
            }

            return fieldList;
        }

        /// <summary>
        /// Unlike the required fields elsewhere, a null path returns null, so the pair becomes
        /// path: null. For example, assigning only Segment = null produces the single pair segment:
        /// null, while assigning nothing yields an empty list.
        /// </summary>
        private object FormatPath(PathGeometryInput? input)
        {
            if (input is null)
            {
                return input!;
            }

            return _pathGeometryInputFormatter.Format(input);
        }

        private object FormatSegment(SegmentGeometryInput? input)
        {
            if (input is null)
            {
                return input!;
            }

            return _segmentGeometryInputFormatter.Format(input);
        }

        private object FormatBox(BoxGeometryInput? input)
        {
            if (input is null)
            {
                return input!;
            }

            return _boxGeometryInputFormatter.Format(input);
        }
    }

    /// <summary>
    /// Holds path, segment and box geometry, any of which may be null. Equality and hashing handle
    /// null branches explicitly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationGeometryInput : global::Ixdalor.GraphQL.State.IAnnotationGeometryInputInfo, global::System.IEquatable<AnnotationGeometryInput>
    {
        private PathGeometryInput _value_path;
        private bool _set_path;
        private SegmentGeometryInput _value_segment;
        private bool _set_segment;
        private BoxGeometryInput _value_box;
        private bool _set_box;

        public override bool Equals(object? obj)
        {
            if(obj is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AnnotationGeometryInput)obj);
        }

        public virtual bool Equals(AnnotationGeometryInput? other)
        {
            if(other is null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }
            // A branch matches when both sides are null, or when this side is not null and its
            // Equals accepts the other. A null on one side and a value on the other is therefore
            // unequal, and Equals is never called on null.
            return ((Path is null && other.Path is null) || (Path is not null && Path.Equals(other.Path))) &&
            ((Segment is null && other.Segment is null) || (Segment is not null && Segment.Equals(other.Segment))) &&
            ((Box is null && other.Box is null) || (Box is not null && Box.Equals(other.Box)));
        }

        public override int GetHashCode()
        {
            unchecked
            {
                    // Null branches are skipped and add nothing to the hash, so a geometry with
                    // all three branches null hashes to the seed, 5.
                    int hashCode = 5;
                if(Path is not null)
                {
                        hashCode ^= 397 * Path.GetHashCode();
                }

                if(Segment is not null)
                {
                        hashCode ^= 397 * Segment.GetHashCode();
                }

                if(Box is not null)
                {
                        hashCode ^= 397 * Box.GetHashCode();
                }

                    return hashCode;
            }
        }

        public PathGeometryInput Path
        {
            get
            {
                return _value_path;
            }

            set
            {
                // The flag is raised even for a null value, which is what lets the formatter send
                // an explicit path: null.
                _set_path = true;
                _value_path = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationGeometryInputInfo.IsPathSet => this._set_path;

        public SegmentGeometryInput Segment
        {
            get
            {
                return _value_segment;
            }

            set
            {
                _set_segment = true;
                _value_segment = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationGeometryInputInfo.IsSegmentSet => this._set_segment;

        public BoxGeometryInput Box
        {
            get
            {
                return _value_box;
            }

            set
            {
                _set_box = true;
                _value_box = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationGeometryInputInfo.IsBoxSet => this._set_box;
    }
}
