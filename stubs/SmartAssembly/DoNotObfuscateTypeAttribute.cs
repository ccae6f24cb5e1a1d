// Stand-in for SmartAssembly.Attributes.DoNotObfuscateTypeAttribute from the obfuscator's attribute
// assembly SmartAssembly.Attributes: a marker that tells the obfuscator to keep a type's name. Only the
// member the project uses is declared; it has no effect at run time.
using System;

namespace SmartAssembly.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
    public sealed class DoNotObfuscateTypeAttribute : Attribute
    {
    }
}
