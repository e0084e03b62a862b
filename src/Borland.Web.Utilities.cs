using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Borland.Web.Units
{
	/// <summary>
	/// Unit class of Borland.Web.Utilities.
	/// </summary>
	public sealed class Utilities { }
}

namespace Borland.Web
{
	/// <summary>
	/// Registers grouped providers in the web.config of the ASP.NET Web Admin Tool, found in the
	/// runtime's folder ASP.NETWebAdminFiles, or in the folder that ASPNET_WEBADMINFILES names.
	/// </summary>
	public sealed class ConfigHelper
	{
		public enum ProviderKind { AspNetAdoProvider }

		public static void AddASPNetWebAdminGroupedProviderEntry(ProviderKind kind) { EditEntry(kind, true); }

		public static void RemoveASPNetWebAdminGroupedProviderEntry(ProviderKind kind) { EditEntry(kind, false); }

		/// <summary>
		/// Removes the kind's entries, adds one when add is set, and saves.
		/// </summary>
		static void EditEntry(ProviderKind kind, bool add)
		{
			string folder = Environment.GetEnvironmentVariable("ASPNET_WEBADMINFILES") ?? Path.Combine(
				System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory(), "ASP.NETWebAdminFiles");
			string file = Path.Combine(folder, "web.config"), name = kind.ToString();
			XDocument doc = XDocument.Load(file);
			XElement group = doc.Root.Element("groupedProviders");
			if (group == null)
				doc.Root.Add(group = new XElement("groupedProviders"));
			group.Elements("add").Where(e => (string)e.Attribute("name") == name).Remove();
			if (add)
				group.Add(new XElement("add", new XAttribute("name", name),
					new XAttribute("membershipProvider", name.Replace("Provider", "MembershipProvider")),
					new XAttribute("roleProvider", name.Replace("Provider", "RoleProvider"))));
			doc.Save(file);
		}
	}
}
