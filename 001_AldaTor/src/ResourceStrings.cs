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

    // Blank placeholders: the button images are not part of the sources.
    internal static System.Drawing.Bitmap gif16x_cancel_blue_001 { get { return new System.Drawing.Bitmap(16, 16); } }
    internal static System.Drawing.Bitmap z_go2 { get { return new System.Drawing.Bitmap(16, 16); } }
}
