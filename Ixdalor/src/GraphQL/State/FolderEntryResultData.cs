#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class FolderEntryResultData
    {
        public FolderEntryResultData(
            string __typename,
            string? id = default,
            global::Ixdalor.GraphQL.FolderEntryStatus? status = default,
            string? displayName = default,
            string? path = default,
            global::Ixdalor.GraphQL.State.FolderEntryData? entry = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Status = status;
            DisplayName = displayName;
            Path = path;
            Entry = entry;
        }

        public string __typename { get; }

        public string? Id { get; }

        public global::Ixdalor.GraphQL.FolderEntryStatus? Status { get; }

        public string? DisplayName { get; }

        public string? Path { get; }

        public global::Ixdalor.GraphQL.State.FolderEntryData? Entry { get; }
    }
}
