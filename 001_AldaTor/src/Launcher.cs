/*
 * Declares a sealed internal type whose only member is an empty constructor.
 */
using Microsoft.CSharp;
using System.CodeDom.Compiler;

internal sealed class Launcher
{
    public Launcher()
    {
    }
}
