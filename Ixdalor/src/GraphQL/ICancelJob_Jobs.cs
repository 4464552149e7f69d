namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelJob_Jobs
{
    Ixdalor.GraphQL.ICancelJob_Jobs_Cancel Cancel { get; }
}
