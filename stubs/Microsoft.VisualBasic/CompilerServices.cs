// Stands in for the Visual Basic runtime: Microsoft.VisualBasic.CompilerServices, the members the program calls.
using System;

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public static class Conversions
    {
        public static string ToString(long Value)
        {
            return Value.ToString();
        }

        public static string ToString(double Value)
        {
            return Value.ToString();
        }
    }

    public static class Operators
    {
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            // In text mode the runtime also ignores width and kana type, which this stub does not.
            return Math.Sign(string.Compare(Left ?? "", Right ?? "",
                TextCompare ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal));
        }
    }
}
