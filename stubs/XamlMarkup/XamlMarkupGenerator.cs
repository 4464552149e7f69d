// Stands in for the WinUI XAML markup compiler of the Windows App SDK, off Windows only. That compiler runs
// on Windows only, and its licence forbids running, patching or working around it elsewhere; on Windows it
// runs (Ixdalor/Ixdalor.csproj) and this generator is not used.
//
// For each .xaml (an AdditionalFiles item) with x:Class whose code-behind class is in the build, it emits
// what that compiler gives the code-behind: the partial class on the root element's type, a field for each
// x:Name (typed from the element and its xmlns, x:FieldModifier honoured, private by default), and
// InitializeComponent(), which reads the page's markup with XamlReader, fills the fields, connects the event
// handlers named in the markup and moves what the markup sets on its root onto the instance.
// It does not compile x:Bind (those attributes are left out of the markup read) and connects no handlers
// inside templates (the real compiler does that for each template instance). Types of `using:` namespaces
// resolve at run time through the app's XAML metadata provider, which this stand-in does not emit.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace XamlMarkup;

[Generator(LanguageNames.CSharp)]
public sealed class XamlMarkupGenerator : IIncrementalGenerator
{
    private static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    /// <summary>Where the default WinUI namespace's types live; the children of .Media are added.</summary>
    private static readonly string[] XamlNamespaces =
    [
        "Microsoft.UI.Xaml", "Microsoft.UI.Xaml.Controls", "Microsoft.UI.Xaml.Controls.Primitives",
        "Microsoft.UI.Xaml.Shapes", "Microsoft.UI.Xaml.Documents", "Microsoft.UI.Xaml.Media",
    ];

    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        var pages = context.AdditionalTextsProvider
            .Where(file => file.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
            .Select((file, token) => (file.Path, Text: file.GetText(token)?.ToString()));
        context.RegisterSourceOutput(pages.Combine(context.CompilationProvider),
            (output, page) => Emit(output, page.Left.Path, page.Left.Text, page.Right));
    }

    private static void Emit(SourceProductionContext output, string path, string? text, Compilation compilation)
    {
        if (text is null) return;
        var document = XDocument.Parse(text, LoadOptions.PreserveWhitespace);
        var root = document.Root!;
        var className = (string?)root.Attribute(X + "Class");
        // Only a page whose code-behind class is in the build gets members.
        if (className is null || compilation.GetTypeByMetadataName(className) is null) return;

        var namespaces = XamlNamespaces.Concat(Children(Find(compilation.GlobalNamespace, "Microsoft.UI.Xaml.Media"))).ToArray();
        (string Name, INamedTypeSymbol? Symbol) Resolve(XName name)
        {
            var candidates = name.Namespace == Presentation ? namespaces
                : name.NamespaceName.StartsWith("using:", StringComparison.Ordinal) ? [name.NamespaceName.Substring(6)] : [];
            foreach (var ns in candidates)
                if (compilation.GetTypeByMetadataName(ns + "." + name.LocalName) is { } symbol)
                    return (symbol.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat), symbol);
            return ("global::" + (candidates.Length > 1 ? candidates[1] : candidates.FirstOrDefault() ?? name.NamespaceName) + "." + name.LocalName, null);
        }

        var (rootType, rootSymbol) = Resolve(root.Name);
        var fields = new StringBuilder();
        var connect = new StringBuilder();
        var unnamed = 0;
        foreach (var element in root.DescendantsAndSelf().ToList())
        {
            if (element.Name.LocalName.Contains('.')) continue; // a property element
            var (type, symbol) = Resolve(element.Name);
            var name = (string?)element.Attribute(X + "Name");
            var modifier = ((string?)element.Attribute(X + "FieldModifier"))?.ToLowerInvariant() ?? "private";
            var handlers = element.Attributes()
                .Where(a => a.Name.Namespace == XNamespace.None && symbol is not null && HasEvent(symbol, a.Name.LocalName)).ToList();
            handlers.ForEach(a => a.Remove());
            element.Attributes().Where(a => (a.Name.Namespace == X && a.Name.LocalName is not ("Name" or "Key" or "Uid"))
                || a.Value.TrimStart().StartsWith("{x:Bind", StringComparison.Ordinal)).Remove();

            string target;
            if (element == root) target = "this";
            else if (element.Ancestors().Any(a => Resolve(a.Name).Symbol is { } s && Inherits(s, "Microsoft.UI.Xaml.FrameworkTemplate"))) continue;
            else if (name is not null)
            {
                fields.AppendLine($"    {modifier} {type} {name};");
                connect.AppendLine($"        {name} = ({type})root.FindName(\"{name}\");");
                target = name;
            }
            else if (handlers.Count > 0)
            {
                name = "_xamlMarkupElement" + ++unnamed;
                element.SetAttributeValue(X + "Name", name);
                target = $"(({type})root.FindName(\"{name}\"))";
            }
            else continue;
            foreach (var handler in handlers)
                connect.AppendLine($"        {target}.{handler.Name.LocalName} += {handler.Value};");
        }

        // What the markup sets on its root moves onto the instance. A root that XamlReader cannot make
        // (Window, Application: not DependencyObjects) is read as a UserControl.
        var readAs = rootType;
        if (rootSymbol is not null && !Inherits(rootSymbol, "Microsoft.UI.Xaml.DependencyObject"))
        {
            readAs = "global::Microsoft.UI.Xaml.Controls.UserControl";
            foreach (var property in root.Elements().Where(e => e.Name.LocalName.StartsWith(root.Name.LocalName + ".", StringComparison.Ordinal)))
                property.Name = Presentation + ("UserControl" + property.Name.LocalName.Substring(root.Name.LocalName.Length));
            root.Name = Presentation + "UserControl";
        }
        foreach (var attribute in root.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None && !a.Name.LocalName.Contains('.')))
            connect.AppendLine($"        this.{attribute.Name.LocalName} = root.{attribute.Name.LocalName};");
        var content = false;
        foreach (var child in root.Elements())
        {
            var dot = child.Name.LocalName.IndexOf('.');
            if (dot < 0) { content = true; continue; }
            var property = child.Name.LocalName.Substring(dot + 1);
            connect.AppendLine(property == "Resources"
                ? "        this.Resources = root.Resources;"
                : $"        {{ var value = root.{property}; root.{property} = null; this.{property} = value; }}");
        }
        if (content) connect.AppendLine("        { var value = root.Content; root.Content = null; this.Content = value; }");

        var dotAt = className.LastIndexOf('.');
        var markup = root.ToString(SaveOptions.DisableFormatting).Replace("\"", "\"\"");
        output.AddSource(className + ".g.cs", SourceText.From($$"""
            // <auto-generated>stubs/XamlMarkup, from {{System.IO.Path.GetFileName(path)}}</auto-generated>
            #nullable disable
            namespace {{className.Substring(0, dotAt)}};

            partial class {{className.Substring(dotAt + 1)}} : {{rootType}}
            {
            {{fields}}    private bool _contentLoaded;

                private const string _xamlMarkup = @"{{markup}}";

                public void InitializeComponent()
                {
                    if (_contentLoaded) return;
                    _contentLoaded = true;
                    var root = ({{readAs}})global::Microsoft.UI.Xaml.Markup.XamlReader.Load(_xamlMarkup);
            {{connect}}    }
            }

            """, Encoding.UTF8));
    }

    private static INamespaceSymbol? Find(INamespaceSymbol? ns, string name)
    {
        foreach (var part in name.Split('.'))
            ns = ns?.GetNamespaceMembers().FirstOrDefault(n => n.Name == part);
        return ns;
    }

    private static IEnumerable<string> Children(INamespaceSymbol? ns) => ns is null ? []
        : ns.GetNamespaceMembers().SelectMany(child => new[] { child.ToDisplayString() }.Concat(Children(child)));

    private static bool Inherits(INamedTypeSymbol? type, string fullName)
    {
        for (; type is not null; type = type.BaseType)
            if (type.ToDisplayString() == fullName) return true;
        return false;
    }

    private static bool HasEvent(INamedTypeSymbol? type, string name)
    {
        for (; type is not null; type = type.BaseType)
            if (type.GetMembers(name).OfType<IEventSymbol>().Any()) return true;
        return false;
    }
}
