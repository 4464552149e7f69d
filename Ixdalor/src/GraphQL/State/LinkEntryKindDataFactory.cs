/*
 * Builds a LinkEntryKindResult from a LinkEntryKindResultInfo that holds one LinkData record.
 * Create checks the info type and maps the Link into three parts: its Id, a list holding only each
 * entry's Id, and a Destination whose folder Entry may be absent. Every record must carry the
 * exact expected __typename, or its mapper throws NotSupportedException. A null required field
 * throws ArgumentNullException, which aborts the whole result.
 */
using Ixdalor.GraphQL.State;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Runtime.CompilerServices;
using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Holds the raw Link record. With no entity ids and Version 0, the result draws nothing from
    /// the entity store.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkEntryKindResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LinkEntryKindResultInfo(global::Ixdalor.GraphQL.State.LinkData link)
        {
            Link = link;
        }

        public global::Ixdalor.GraphQL.State.LinkData Link { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        /// <summary>
        /// Wraps the same Link in a new info. The version argument is not kept, so Version reads 0
        /// again.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new LinkEntryKindResultInfo(Link);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkEntryKindResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LinkEntryKindResult>
    {
        public LinkEntryKindResultFactory()
        {
        }

        /// <summary>
        /// Reports the interface ILinkEntryKindResult as the result type, though Create returns the
        /// concrete class.
        /// </summary>
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.ILinkEntryKindResult);

        public global::Ixdalor.GraphQL.State.LinkEntryKindResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type is rejected with ArgumentException, even a LinkDetailsResultInfo
            // built from the same LinkData.
            if (dataInfo is not LinkEntryKindResultInfo typedInfo)
            {
                throw new global::System.ArgumentException("LinkEntryKindResultInfo expected.");
            }

            return new LinkEntryKindResult(
                MapNonNullableILinkEntryKind_Link(typedInfo.Link));
        }

        private global::Ixdalor.GraphQL.ILinkEntryKind_Link MapNonNullableILinkEntryKind_Link
            (global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.ILinkEntryKind_Link returnValue;

            if (data.__typename.Equals("Link", StringComparison.Ordinal))
            {
                // Arguments run left to right: a null Id throws before Entries is touched, and a
                // failure in any entry throws before Destination is mapped.
                returnValue = new global::Ixdalor.GraphQL.LinkEntryKind_Link_Link(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkEntryKind_Link_EntriesNonNullableArray(data.Entries ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkEntryKind_Link_Destination(data.Destination ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Produces a new list in input order. An empty Entries list maps to an empty list and is
        /// valid, whereas a null list throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinkEntryKind_Link_Entries> MapNonNullableILinkEntryKind_Link_EntriesNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkEntryData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ILinkEntryKind_Link_Entries>();

            foreach (global::Ixdalor.GraphQL.State.LinkEntryData item in list)
            {
                items.Add(MapNonNullableILinkEntryKind_Link_Entries(item));
            }

            return items;
        }

        /// <summary>
        /// Each entry keeps only its Id; no other LinkEntryData field is read.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinkEntryKind_Link_Entries MapNonNullableILinkEntryKind_Link_Entries
            (global::Ixdalor.GraphQL.State.LinkEntryData data)
        {
            global::Ixdalor.GraphQL.ILinkEntryKind_Link_Entries returnValue;

            if (data.__typename.Equals("LinkEntry", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.LinkEntryKind_Link_Entries_LinkEntry(
                    (data.Id ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination MapNonNullableILinkEntryKind_Link_Destination
            (global::Ixdalor.GraphQL.State.FolderEntryResultData data)
        {
            global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination returnValue;

            // The check is ordinal, so "folderEntryResult" fails with NotSupportedException.
            if (data.__typename.Equals("FolderEntryResult", StringComparison.Ordinal))
            {
                // Entry is passed without a null check because the destination may hold no folder
                // entry; its mapper turns null into null.
                returnValue = new global::Ixdalor.GraphQL.State.LinkEntryKind_Link_Destination_FolderEntryResult(
                    MapILinkEntryKind_Link_Destination_Entry(data.Entry));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// This is the only nullable mapper in this type. A null record returns null at once, while
        /// a present record still needs the FolderEntry type name and both Id and EntryType.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination_Entry? MapILinkEntryKind_Link_Destination_Entry
            (global::Ixdalor.GraphQL.State.FolderEntryData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination_Entry returnValue;

            if (data.__typename.Equals("FolderEntry", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.LinkEntryKind_Link_Destination_Entry_FolderEntry(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.EntryType ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Interface form of Create. It forwards to the typed overload and returns its result as
        /// object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
