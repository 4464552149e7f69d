/*
 * Turns the data of the terms-acceptance query into its typed result object. A caller hands Create
 * a TermsAcceptanceResultInfo that holds the UserData for Me. Create checks the info's type and
 * passes Me to the mapper, which checks the type name and the Id before it builds the User object.
 * Any other info type, an unexpected type name or a missing Id throws an exception, so no partial
 * result is ever returned.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class TermsAcceptanceResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.TermsAcceptanceResult>
    {
        public TermsAcceptanceResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface ITermsAcceptanceResult, not the concrete TermsAcceptanceResult
        /// class, as the type this factory yields.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.ITermsAcceptanceResult);
    
        public global::Ixdalor.GraphQL.State.TermsAcceptanceResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.TermsAcceptanceResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.TermsAcceptanceResult(
                    MapNonNullableITermsAcceptance_Me(resultInfo.Me));
            }
    
            // Reached only when the info is of another class. For example, passing an
            // UpdateLinkResultInfo here throws instead of mapping.
            throw new global::System.ArgumentException("TermsAcceptanceResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.ITermsAcceptance_Me MapNonNullableITermsAcceptance_Me(global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.ITermsAcceptance_Me result;
            // The type name must equal "User" exactly, by ordinal and case-sensitive comparison.
            // "user" or any other name falls through to NotSupportedException.
            if (data.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                // Id is required. The check runs before the cast to Guid because casting a null
                // nullable value would throw InvalidOperationException instead.
                // TermsOfUseAcceptedAt has no check and is passed on as it is, null included.
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.TermsAcceptance_Me_User(
                    (global::System.Guid)data.Id,
                    data.TermsOfUseAcceptedAt);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped entry point of the interface. It forwards to the typed Create, so both paths
        /// share the same checks and exceptions.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class TermsAcceptanceResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public TermsAcceptanceResultInfo(global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }
    
        public global::Ixdalor.GraphQL.State.UserData Me { get; }
    
        /// <summary>
        /// Always an empty array, so this result names no entity ids.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();
    
        public ulong Version { get; }
    
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new TermsAcceptanceResultInfo(Me);
    }
}
#pragma warning restore CS1591
