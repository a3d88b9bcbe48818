using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.ComponentModel;

namespace Loom.Installer.Gripper
{
	/// <summary>
	/// Sets the GLOOMBIN machine environment variable to the install folder.
	/// </summary>
	[RunInstaller(true)]
	public class GLInstaller : System.Configuration.Install.Installer
	{

		private System.ComponentModel.IContainer components = null;

		public GLInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}
		protected override void OnAfterInstall(IDictionary savedState)
		{
			base.OnAfterInstall (savedState);
			// The folder of the installed assembly, wrapped in quotes: C:\Program
			// Files\Loom\Gripper.exe becomes "C:\Program Files\Loom". The Machine target needs
			// administrator rights.
			Environment.SetEnvironmentVariable("GLOOMBIN", "\"" + Path.GetDirectoryName(Context.Parameters["assemblypath"]) + "\"", EnvironmentVariableTarget.Machine);
		}

		protected override void OnAfterUninstall(IDictionary savedState)
		{
			// An empty value deletes the variable rather than leaving it set to nothing.
			Environment.SetEnvironmentVariable("GLOOMBIN", "", EnvironmentVariableTarget.Machine);
			base.OnAfterUninstall (savedState);
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
