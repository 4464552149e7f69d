namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkActivityDotResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LinkActivityDotResult>
    {
        public LinkActivityDotResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ILinkActivityDotResult);

        public global::Ixdalor.GraphQL.State.LinkActivityDotResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            global::Ixdalor.GraphQL.State.LinkActivityDotResultInfo typedDataInfo;

            if (dataInfo is global::Ixdalor.GraphQL.State.LinkActivityDotResultInfo r1)
            {
                typedDataInfo = r1;
            }
            else
            {
                throw new System.ArgumentException("LinkActivityDotResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.LinkActivityDotResult
            (
                me: MapNonNullableILinkActivityDot_Me(typedDataInfo.Me)
            );
        }

        private global::Ixdalor.GraphQL.ILinkActivityDot_Me MapNonNullableILinkActivityDot_Me(global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.ILinkActivityDot_Me entity = default!;

            switch (data.__typename)
            {
                case "User":
                    entity = new global::Ixdalor.GraphQL.State.LinkActivityDot_Me_User
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        links: MapNonNullableILinkActivityDot_Me_LinksNonNullableArray(data.Links ?? throw new System.ArgumentNullException())
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ILinkActivityDot_Me_Links> MapNonNullableILinkActivityDot_Me_LinksNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData> list)
        {
            if (list is null)
            {
                throw new System.ArgumentNullException();
            }

            var l = new System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ILinkActivityDot_Me_Links>();
            foreach (var item in list)
            {
                l.Add(MapNonNullableILinkActivityDot_Me_Links(item));
            }

            return l;
        }

        private global::Ixdalor.GraphQL.State.ILinkActivityDot_Me_Links MapNonNullableILinkActivityDot_Me_Links(global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.State.ILinkActivityDot_Me_Links entity = default!;

            switch (data.__typename)
            {
                case "Link":
                    entity = new global::Ixdalor.GraphQL.State.LinkActivityDot_Me_Links_Link
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        creator: MapNonNullableILinkActivityDot_Me_Links_Creator(data.Creator ?? throw new System.ArgumentNullException()),
                        activity: MapNonNullableILinkActivityDot_Me_Links_Activity(data.Activity ?? throw new System.ArgumentNullException())
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator MapNonNullableILinkActivityDot_Me_Links_Creator(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator entity = default!;

            switch (data.__typename)
            {
                case "PublicUser":
                    entity = new global::Ixdalor.GraphQL.State.LinkActivityDot_Me_Links_Creator_PublicUser
                    (
                        id: data.Id ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity MapNonNullableILinkActivityDot_Me_Links_Activity(global::Ixdalor.GraphQL.State.LinkActivityData data)
        {
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity entity = default!;

            switch (data.__typename)
            {
                case "LinkActivity":
                    entity = new global::Ixdalor.GraphQL.LinkActivityDot_Me_Links_Activity_LinkActivity
                    (
                        opens: data.Opens ?? throw new System.ArgumentNullException(),
                        comments: data.Comments ?? throw new System.ArgumentNullException(),
                        downloads: data.Downloads ?? throw new System.ArgumentNullException(),
                        uploadedFiles: data.UploadedFiles ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkActivityDotResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LinkActivityDotResultInfo(global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }

        public global::Ixdalor.GraphQL.State.UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.LinkActivityDotResultInfo(Me);
        }
    }
}
