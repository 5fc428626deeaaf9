// Stands in for the Visual Basic runtime: Microsoft.VisualBasic, the members the program calls.
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }

    public enum CompareMethod
    {
        Binary = 0,
        Text = 1
    }

    public static class Strings
    {
        public static string Space(int Number)
        {
            return new string(' ', Number);
        }

        public static int Len(string Expression)
        {
            return Expression == null ? 0 : Expression.Length;
        }

        public static int Asc(string String)
        {
            // Gives the UTF-16 code unit, where the runtime's Asc maps characters above 127
            // through the ANSI code page.
            return String[0];
        }

        // Start is 1-based; past the end of the string gives "".
        public static string Mid(string str, int Start, int Length)
        {
            if (str == null || Start > str.Length)
            {
                return "";
            }
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        // Start and the result are 1-based; 0 when String2 is not found.
        public static int InStr(int Start, string String1, string String2, CompareMethod Compare)
        {
            if (String1 == null || Start > String1.Length)
            {
                return 0;
            }
            return String1.IndexOf(String2 ?? "", Start - 1,
                Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal) + 1;
        }

        public static string Right(string str, int Length)
        {
            if (str == null)
            {
                return "";
            }
            return str.Substring(Math.Max(0, str.Length - Length));
        }
    }

    public static class Conversion
    {
        private static readonly Regex leadingNumber = new Regex(@"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");

        public static double Int(double Number)
        {
            return Math.Floor(Number);
        }

        // The number at the start of the string, 0 where there is none: "12abc" gives 12.
        public static double Val(string InputStr)
        {
            // The runtime's Val also skips blanks inside the digits, so "1 2" gives 12 there but 1
            // here.
            Match number = leadingNumber.Match(InputStr ?? "");
            return number.Success ? double.Parse(number.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0d;
        }
    }

    public static class Interaction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MsgBox(object Prompt)
        {
            MessageBox.Show(Convert.ToString(Prompt), Assembly.GetCallingAssembly().GetName().Name);
        }
    }
}
