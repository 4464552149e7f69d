/*
 * Serializes a LinkCreateAttrs into the ordered name-value list for the LinkCreateAttrs GraphQL
 * input. Initialize resolves five formatters by GraphQL type name. Format then checks each of the
 * thirteen ILinkCreateAttrsInfo flags in a fixed order and adds a pair only for assigned fields.
 * Each pair's value comes from a small per-field method that either rejects or passes through null
 * and hands anything else to a resolved formatter; list fields are formatted element by element.
 * Several fields share one formatter, and all six Boolean? fields use the Boolean formatter.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkCreateAttrsInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// All five stay null until Initialize runs, so Format must not run before it. The String
        /// formatter serves name, password and the cover elements. The AgentTargetGraphqlWrapper
        /// formatter serves agentTarget and the entries elements.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _linkTypeFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _dateTimeFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _booleanFormatter = default!;

        /// <inheritdoc />
        public string TypeName { get; } = "LinkCreateAttrs";

        /// <inheritdoc />
        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _linkTypeFormatter = serializerResolver.GetInputValueFormatter("LinkType");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
            // ExpiresAt, a DateTimeOffset, is sent through the formatter registered under the
            // GraphQL name DateTime.
            _dateTimeFormatter = serializerResolver.GetInputValueFormatter("DateTime");
            _booleanFormatter = serializerResolver.GetInputValueFormatter("Boolean");

        }

        /// <inheritdoc />
        /// <exception cref="global::System.ArgumentException">
        ///     The input value is neither a <see cref="LinkCreateAttrs"/>
        ///     value nor an <see cref="global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo"/>.
        /// </exception>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // Any value that is not a LinkCreateAttrs throws ArgumentException. The interface
            // binding exposes the explicitly implemented Is...Set members.
            if (runtimeValue is not LinkCreateAttrs runtimeEntity ||
                runtimeValue is not global::Ixdalor.GraphQL.State.ILinkCreateAttrsInfo stateInfo)
            {
                throw new global::System.ArgumentException("runtimeValue");
            }

            // Built as a list of pairs rather than a dictionary. Each key is added at most once,
            // because each flag is checked exactly once.
            var map = new
  global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object>>();

            // The output keeps this order, from linkType through cover. For an object where only
            // Name = "n" and Password = null were assigned, the result is two pairs: ("name",
            // formatted "n") and ("password", null). With nothing assigned, it is an empty list.
            if (stateInfo.IsLinkTypeSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("linkType",
                    FormatLinkType(runtimeEntity.LinkType)));
            }
            if (stateInfo.IsNameSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("name",
                    FormatName(runtimeEntity.Name)));
            }
            if (stateInfo.IsAgentTargetSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("agentTarget",
                    FormatAgentTarget(runtimeEntity.AgentTarget)));
            }
            if (stateInfo.IsEntriesSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("entries",
                    FormatEntries(runtimeEntity.Entries)));
            }
            if (stateInfo.IsPasswordSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("password",
                    FormatPassword(runtimeEntity.Password)));
            }
            if (stateInfo.IsExpiresAtSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("expiresAt",
                    FormatExpiresAt(runtimeEntity.ExpiresAt)));
            }
            if (stateInfo.IsNotifyCreatorSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("notifyCreator",
                    FormatNotifyCreator(runtimeEntity.NotifyCreator)));
            }
            if (stateInfo.IsAllowCommentsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("allowComments",
                    FormatAllowComments(runtimeEntity.AllowComments)));
            }
            if (stateInfo.IsAllowDownloadsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("allowDownloads",
                    FormatAllowDownloads(runtimeEntity.AllowDownloads)));
            }
            if (stateInfo.IsAllowUploadsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("allowUploads",
                    FormatAllowUploads(runtimeEntity.AllowUploads)));
            }
            if (stateInfo.IsRequireFolderNameSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("requireFolderName",
                    FormatRequireFolderName(runtimeEntity.RequireFolderName)));
            }
            if (stateInfo.IsKeepFolderStructureSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("keepFolderStructure",
                    FormatKeepFolderStructure(runtimeEntity.KeepFolderStructure)));
            }
            // Cover is checked last, so when it is assigned it is always the final pair.
            if (stateInfo.IsCoverSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("cover",
                    FormatCover(runtimeEntity.Cover)));
            }

            return map;
        }

        /// <summary>
        /// LinkType is passed to its formatter without a null check, and that formatter's result
        /// becomes the pair's value as-is.
        /// </summary>
        private object? FormatLinkType(global::Ixdalor.GraphQL.LinkType input)
        {
            return _linkTypeFormatter.Format(input);
        }

        /// <summary>
        /// Name is the only scalar here that rejects null. A Name that is set to null throws
        /// ArgumentNullException and aborts the whole Format call.
        /// </summary>
        private object FormatName(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        /// <summary>
        /// Null becomes an explicit null value. A non-null string goes through the
        /// AgentTargetGraphqlWrapper formatter rather than the String one.
        /// </summary>
        private object? FormatAgentTarget(global::System.String? input)
        {
            if (input is null)
            {
                return input;
            }

            return _agentTargetGraphqlWrapperFormatter.Format(input);
        }

        /// <summary>
        /// A null list is sent as null, but a null element throws ArgumentNullException. Elements
        /// are formatted in order into a new list, so ["a", "b"] yields a two-item list and []
        /// yields an empty one.
        /// </summary>
        private object? FormatEntries(global::System.Collections.Generic.IReadOnlyList<global::System.String>? input)
        {
            if (input is null)
            {
                return input;
            }

            var list = new global::System.Collections.Generic.List<object?>();

            foreach (global::System.String input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                list.Add(_agentTargetGraphqlWrapperFormatter.Format(input_elm));
            }

            return list;
        }

        /// <summary>
        /// A null password is sent as an explicit null. This differs from leaving Password
        /// unassigned, where no password key is emitted at all.
        /// </summary>
        private object? FormatPassword(global::System.String? input)
        {
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }

        /// <summary>
        /// Boxing a non-null DateTimeOffset? yields a boxed DateTimeOffset, so the DateTime
        /// formatter receives the plain value.
        /// </summary>
        private object? FormatExpiresAt(global::System.DateTimeOffset? input)
        {
            if (input is null)
            {
                return input;
            }

            return _dateTimeFormatter.Format(input);
        }

        /// <summary>
        /// The six Boolean? methods are identical: null is kept as an explicit null, and true or
        /// false is boxed as a plain bool for the Boolean formatter.
        /// </summary>
        private object? FormatNotifyCreator(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowComments(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowDownloads(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatAllowUploads(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatRequireFolderName(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        private object? FormatKeepFolderStructure(global::System.Boolean? input)
        {
            if (input is null)
            {
                return input;
            }

            return _booleanFormatter.Format(input);
        }

        /// <summary>
        /// Works like FormatEntries, except that elements use the String formatter.
        /// </summary>
        private object? FormatCover(global::System.Collections.Generic.IReadOnlyList<global::System.String>? input)
        {
            if (input is null)
            {
                return input;
            }

            var list = new global::System.Collections.Generic.List<object?>();

            foreach (global::System.String input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                list.Add(_stringFormatter.Format(input_elm));
            }

            return list;
        }

    }
}
