/*
 * Tool-generated strongly typed resource class holding a static resource manager and culture
 * shared by every caller, with only an empty constructor.
 */
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Diagnostics;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ResourceStrings
{
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal ResourceStrings()
    {
    }
}
