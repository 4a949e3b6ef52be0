/*
 * Startup and command-line entry point for the client. The constructor needs BZClient.dll in the
 * program folder and reads two paths from HKLM. If the DLL or either path is missing, it shows a
 * message box and ends the process with an api error code; otherwise it refreshes the engine.
 * Other classes use the resulting mySettingsDir, utils and api. DoCommandLine handles three exact
 * switches and returns true only when it consumed the arguments.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;

namespace DorteVio
{
	public class BZ
	{
		
		/// <summary>
		/// Holds the Common AppData path joined with "DorteVio"; CategoryEditor and LogDisplay
		/// build their file paths from it.
		/// </summary>
		public string 			mySettingsDir;
		public string 			bzDir;
		public string			clientGuiFullPath;
		public string			bzRegKey;
		public Utils			utils;
		public	BZAPI			api;
		
		//-----------------
		public BZ()
		{
			utils		= new Utils();
			// The api is created before any check so that its error codes can be passed to
			// Environment.Exit below.
			api			= new BZAPI( this );
			bzRegKey	= "Software\\DorteVio";
			string msg;
			
			// The DLL is looked for in the folder returned by utils.MyPath; if it is absent, the
			// process exits before any registry read.
			if (!System.IO.File.Exists( utils.FullPath( utils.MyPath(), "BZClient.dll" ) ) )
			{
				msg = "BZClient.dll not found!";
				MessageBox.Show( msg, "Fatal");
				Environment.Exit( (int)api.BZC_ERR_DLL_ERROR );
			}
			
			// The settings directory becomes the machine-wide Common AppData folder plus
			// "DorteVio". Both amclient.xml and ClientDefs.xml are read from there.
			if (!utils.RegReadStr( Registry.LocalMachine,
			        "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders",
			        "Common AppData", ref mySettingsDir) )
			{
				msg = "BZ not properly installed (mySettingsDir)!";
				MessageBox.Show( msg, "Fatal");
				Environment.Exit( (int)api.BZC_ERR_FAILURE );
			}
			
			mySettingsDir = utils.FullPath( mySettingsDir, "DorteVio" );

			//----
			if (!utils.RegReadStr( Registry.LocalMachine, bzRegKey + "\\Settings", "Directory", ref bzDir) )
			{
				msg = "BZ not properly installed (bzDir)!";
				MessageBox.Show( msg, "Fatal");
				Environment.Exit( (int)api.BZC_ERR_FAILURE );
			}
			
			// The GUI path is derived from bzDir, so it is only meaningful after the registry read
			// above has succeeded.
			clientGuiFullPath = utils.FullPath( bzDir, "ClientGui.exe");
			
			//----
			api.RefreshEngine();
		}
		
		//-----
		public bool DoCommandLine(String[] args, ref uint exitCode)
		{
			// Switches are compared case-sensitively and the argument count must match exactly; on
			// a false return exitCode is left untouched.
			uint		trustGroupId;
			
			if (args.Count() == 3 && args[0] == "/BZIMPORT")
			{
				//---------------------------------------
				// Make Virtualization  Persistent
				//---------------------------------------
				try {
					// A non-numeric or negative group id such as "-1" throws here; the bare catch
					// turns that, and any exception from RestoreSnapshot, into
					// BZC_ERR_INVALID_PARAMS.
					trustGroupId = Convert.ToUInt32( args[ 1 ]);
					exitCode = api.RestoreSnapshot(trustGroupId, args[2]);
					
				} catch {
					exitCode = api.BZC_ERR_INVALID_PARAMS;
				}
				return true;
				
			} else if (args.Count() == 1 && args[0] == "/BZSTART") {

				//--------------------------------
				// Start Dortevio engine and Virtualization
				//--------------------------------
				api.EngineStart( ref exitCode );
				// The engine call reports its status through exitCode, and true is returned
				// whatever that status is.
				return true;
				
			} else if (args.Count() == 1 && args[0] == "/BZSTOP") {

				//--------------------------------
				// Stop Dortevio engine and Virtualization
				//--------------------------------
				api.EngineStop( false, ref exitCode );
				return true;
				
			}
			return false;
			
		} // end of DoCommandLine()
		
	} // of class BZ
}
