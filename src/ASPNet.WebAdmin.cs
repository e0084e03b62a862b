/*
 * Registers or unregisters the AspNetAdoProvider entry for the ASP.NET Web Admin Tool, using
 * ConfigHelper. Exactly one argument, the -r or -u switch, is accepted; anything else prints usage
 * and halts. Any exception is reported on the console as its class name and message.
 */
using System;
using Borland.Delphi;
using Borland.Web;
using Borland.Web.Units;
using Borland.Vcl.Units;

namespace aspnet_regwebadmin.Units
{
	public sealed class aspnet_regwebadmin
	{ static aspnet_regwebadmin()
	{
		// Forces these units' static initialization to run before Main sets IsConsole or parses
		// switches.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Utilities).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle); }
	/// <summary>
	/// Entry point procedure.
	/// </summary>
	public static void Main()
	{ Borland.Delphi.Units.System.IsConsole = true;
	// Both zero arguments and a lone unknown switch such as -x fail this check.
	try
	{ if (Borland.Delphi.Units.System.ParamCount() != 1 || ((!SysUtils.FindCmdLineSwitch("r")) && (!SysUtils.FindCmdLineSwitch("u"))))
		{ TextOutput.Output.WriteWideString("Utility program to register a \"AspNetAdoProvider\" with the ASP.NET Web Admin Tool", 0).WriteLn();
			Borland.Delphi.Units.System.WriteLn();
			TextOutput.Output.WriteWideString("Switches: ", 0).WriteLn();
			Borland.Delphi.Units.System.WriteLn();
			TextOutput.Output.WriteWideString(" -r   register", 0).WriteLn();
			Borland.Delphi.Units.System.WriteLn();
			TextOutput.Output.WriteWideString(" -u   unregister", 0).WriteLn();
			Borland.Delphi.Units.System.WriteLn();
			// Halt stops after usage, so no entry is changed.
			Borland.Delphi.Units.System.Halt();
		}
		// Only -r or -u can reach here, so the else branch means -u.
		if (SysUtils.FindCmdLineSwitch("r"))
			ConfigHelper.AddASPNetWebAdminGroupedProviderEntry(ConfigHelper.ProviderKind.AspNetAdoProvider);
		else
			ConfigHelper.RemoveASPNetWebAdminGroupedProviderEntry(ConfigHelper.ProviderKind.AspNetAdoProvider);
	} // try
	catch (System.Exception e)
	{ { Borland.Delphi.Units.System.__exception = e;
		// __exception is set around the report and cleared after it.
		TextOutput.Output.WriteWideString(TObjectHelper.ClassName(Borland.Delphi.Units.System.AsClass(e)), 0).WriteWideString(": ", 0).WriteWideString(e.Message, 0).WriteLn();
		Borland.Delphi.Units.System.WriteLn();
		Borland.Delphi.Units.System.__exception = null; }
	} // catch
}}
}
