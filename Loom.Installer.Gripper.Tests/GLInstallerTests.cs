/*
 * Loads the built installer assembly, picks its exported Installer subclass marked to run, and
 * calls its protected after-install and after-uninstall hooks by reflection, checking that each
 * raises the matching base event, in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Loom.Installer.Gripper.Tests
{
	public class GLInstallerTests
	{
		/// <summary>
		/// Plays InstallUtil's part on the built assembly. Mono ignores the machine
		/// environment, so the variable itself is not read back.
		/// </summary>
		[Fact]
		public void InstallThenUninstallCompleteAndHandOnToTheBase()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoomInstallerGripper.dll");
			// Single throws unless exactly one exported type is both an Installer subclass and
			// carries RunInstaller(true).
			Type type = Assembly.LoadFrom(path).GetExportedTypes().Single(t => t.IsSubclassOf(typeof(System.Configuration.Install.Installer))
				&& t.GetCustomAttribute<RunInstallerAttribute>()?.RunInstaller == true);
			var installer = (System.Configuration.Install.Installer)Activator.CreateInstance(type);
			// Supplies the /assemblypath argument that InstallUtil would normally pass.
			installer.Context = new InstallContext(null, new[] { "/assemblypath=" + path });
			var steps = new List<string>();
			installer.AfterInstall += (sender, e) => steps.Add("installed");
			installer.AfterUninstall += (sender, e) => steps.Add("uninstalled");
			// Reflection is needed because both hooks are protected; each gets an empty Hashtable
			// as its saved state.
			foreach (string step in new[] { "OnAfterInstall", "OnAfterUninstall" })
				type.GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { new Hashtable() });
			// The events only fire if the overrides call through to the base methods.
			Assert.Equal(new[] { "installed", "uninstalled" }, steps);
		}
	}
}
