using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderEntrySortParamsInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private StrawberryShake.Serialization.IInputValueFormatter _folderEntrySortTypeFormatter = default!;
        private StrawberryShake.Serialization.IInputValueFormatter _sortDirectionFormatter = default!;

        public string TypeName => "FolderEntrySortParams";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _folderEntrySortTypeFormatter =
                serializerResolver.GetInputValueFormatter("FolderEntrySortType");
            _sortDirectionFormatter =
                serializerResolver.GetInputValueFormatter("SortDirection");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is FolderEntrySortParams cast &&
                runtimeValue is IFolderEntrySortParamsInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsSortTypeSet)
            {
                fields.Add(new KeyValuePair<string, object?>("sortType", FormatSortType(cast.SortType)));
            }

            if (info.IsDirectionSet)
            {
                fields.Add(new KeyValuePair<string, object?>("direction", FormatDirection(cast.Direction)));
            }

            return fields;
        }

private object? FormatSortType(global::Ixdalor.GraphQL.FolderEntrySortType input)
        {
            return _folderEntrySortTypeFormatter.Format(input);
        }

        private object? FormatDirection(global::Ixdalor.GraphQL.SortDirection input)
        {
            return _sortDirectionFormatter.Format(input);
        }
    }
}
