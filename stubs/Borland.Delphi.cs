// Stand-in for the Delphi for .NET runtime units, which no registry serves: only the members
// this program calls, working on the .NET console.
using System;
using System.Linq;

namespace Borland.Delphi.Units
{
	/// <summary>
	/// The System unit.
	/// </summary>
	public sealed class System
	{
		public static bool IsConsole;
		public static Exception __exception;
		public static int ParamCount() { return Environment.GetCommandLineArgs().Length - 1; }
		public static void WriteLn() { TextOutput.Output.WriteLn(); }
		public static void Halt() { Environment.Exit(0); }
		public static Type AsClass(object obj) { return obj.GetType(); }
	}
}

namespace Borland.Delphi
{
	/// <summary>
	/// Standard output; WriteWideString right-aligns s in width characters (0: as it is).
	/// </summary>
	public sealed class TextOutput
	{
		public static readonly TextOutput Output = new TextOutput();
		public TextOutput WriteWideString(string s, int width) { Console.Write(s.PadLeft(width)); return this; }
		public void WriteLn() { Console.WriteLine(); }
	}

	public static class TObjectHelper
	{
		public static string ClassName(Type type) { return type.Name; }
	}
}

namespace Borland.Vcl.Units
{
	public static class SysUtils
	{
		/// <summary>
		/// True when a command-line parameter is s behind '-' or '/', case ignored.
		/// </summary>
		public static bool FindCmdLineSwitch(string s)
		{
			return Environment.GetCommandLineArgs().Skip(1).Any(p => p.Length > 1 && "-/".IndexOf(p[0]) >= 0
				&& string.Equals(p.Substring(1), s, StringComparison.OrdinalIgnoreCase));
		}
	}
}
