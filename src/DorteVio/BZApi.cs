/*
 * Wraps the native functions exported by BZClient.dll and turns their uint status codes into
 * bools, or passes the raw code through, for the rest of the program. The BZAPI methods mostly
 * call one import each and compare the result with the BZC_ERR_* instance fields set in the
 * constructor, where 0 means success. The Elevate_* methods instead call bz.utils.ExecProg with
 * the running executable and a command-line switch, and return the integer it reports. The
 * statistics query collapses fourteen native counters into six sums.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DorteVio
{
	/// <summary>
	/// One instance holds the status, event and trust-group values as fields and keeps the BZ
	/// object needed by the Elevate_* methods. The P/Invoke imports are static and can be called
	/// without it.
	/// </summary>
	public class BZAPI
	{
		#region Define DLL Function signatures

		/// <summary>
		/// Every import below loads from this file name on its first call, so a missing DLL only
		/// shows up when a method is first used.
		/// </summary>
		public const string DLLNAME = "BZClient.dll";

		/// <summary>
		/// Non-ref and ref bool parameters marshal as 4-byte Win32 BOOL values, and with
		/// CharSet.Unicode the string parameters in these imports go out as UTF-16.
		/// </summary>
		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_IsBzActive(ref bool bService,ref bool bHelperModules,ref bool bUserModule);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_EngineStart();

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_EngineStop(bool bBypassPassword);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_UserSessionStart(bool bDoVirtAutorun);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_UserSessionStartEx(bool bDoVirtAutorun,BZEVENTS_CALLBACK callback);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_UserSessionStop();
		
		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_EmptyVirtualRepository(bool bEmptyProcesses,bool bEmptyRegistry,bool bEmptyFiles);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_RefreshEngine();

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_CreateSnapshot(uint dwTrustGroupId, string wstrSnapshotFileName);
		
		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_RestoreSnapshot(uint dwTrustGroupId, string wstrSnapshotFileName);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_Processes_EnumVirt(uint[] PidList,uint dwPidListCount);

		/// <summary>
		/// This is the one import using CharSet.Ansi, so the StringBuilder is filled with ANSI text
		/// and converted back when the call returns.
		/// </summary>
		[DllImport(DLLNAME, CharSet=CharSet.Ansi,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_Processes_QueryFullInfoA(uint dwPid,ref uint TrustGroupId,
			ref uint CodeInterpretor, ref uint ProcessFlags,StringBuilder szFileName);

        [DllImport(DLLNAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint BZC_QueryStatistics(ref uint Current_File_Modifs, ref uint Current_File_ConfidentialAttempts, ref uint Current_File_InternetCookies,
            ref uint Current_File_InternetCache, ref uint Current_File_ProgsCreated, ref uint Current_Reg_Modifs, ref uint Current_Reg_SensitiveKeys,
            ref uint Total_File_Modifs, ref uint Total_File_ConfidentialAttempts, ref uint Total_File_InternetCookies, ref uint Total_File_InternetCache,
            ref uint Total_File_ProgsCreated, ref uint Total_Reg_Modifs, ref uint Total_Reg_SensitiveKeys);

        [DllImport(DLLNAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint BZC_SaveStatistics();

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_CheckForUpdate(ref bool bNewVersionAvailable);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_DownloadAndInstallUpdate(bool bQuietInstall);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_GetUninstallPrograms(uint dwTrustGroupId,string hkcuRegPath);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_ShellExecute(string fileName, string strParams, uint dwTrustGroupId,uint dwProcessFlags);

		[DllImport(DLLNAME, CharSet=CharSet.Unicode,CallingConvention=CallingConvention.Cdecl)]
		public static extern uint BZC_SurfOutsideBZ();

		#endregion

		#region BZ Error Codes
		/// <summary>
		/// These are instance fields rather than const, so comparisons need a BZAPI instance and
		/// only see the values once the constructor has assigned them.
		/// </summary>
		public  uint BZC_ERR_SUCCESS;
		public  uint BZC_ERR_FAILURE;
		public  uint BZC_ERR_INVALID_PARAMS;
		public  uint BZC_ERR_ADMIN_PRIVILEGES_REQUIRED;
		public  uint BZC_ERR_ELEVATION_REQUIRED;
		public  uint BZC_ERR_PASSWORD_REQUIRED;
		public  uint BZC_ERR_LICENSE_EXPIRED;
		public  uint BZC_ERR_LICENSE_INVALID;
		public  uint BZC_ERR_SERVICE_DOWN;
		public  uint BZC_ERR_DLL_ERROR;

		#endregion

		#region BZ specific constants
		public uint BZEVENT_PROCESS_STARTED;
		public uint BZEVENT_PROCESS_ENDED;
		public uint BZEVENT_SCHEDULED_REPOSITORY_EMPTYING;
		public uint BZEVENT_PROGRAMFILE_CREATED_ON_DISK;

		/// <summary>
		/// Element count passed to BZC_Processes_EnumVirt as the capacity of the caller's PID
		/// array.
		/// </summary>
		public uint RL_ENUM_CONFINED_PROCESSES_BUFSIZE;

		public uint RL_TRUSTGROUP_ID_SAFE;
		public uint RL_TRUSTGROUP_ID_UNTRUSTED;
		#endregion

		/// <summary>
		/// The native side calls this with one of the BZEVENT_* values, a process id, a trust group
		/// and a UTF-16 file name. The caller must keep the delegate referenced while native code
		/// can still call it, or the garbage collector may free it.
		/// </summary>
		public delegate void BZEVENTS_CALLBACK(uint bzEvent,uint dwPid,uint dwTrustGroupId,[MarshalAs( UnmanagedType.LPWStr)] string FileName);

		private BZ bz;

		/// <summary>
		/// Assigns every status, event and size value, so any instance compares against the same
		/// numbers: success 0, failures 1 to 9, events 1 to 4, trust groups 1 and 2.
		/// </summary>
		public BZAPI(BZ bz)
		{
			this.bz = bz;
			this.BZC_ERR_SUCCESS=0;
			this.BZC_ERR_FAILURE=1;
			this.BZC_ERR_INVALID_PARAMS=2;
			this.BZC_ERR_ADMIN_PRIVILEGES_REQUIRED=3;
			this.BZC_ERR_ELEVATION_REQUIRED=4;
			this.BZC_ERR_PASSWORD_REQUIRED=5;
			this.BZC_ERR_LICENSE_EXPIRED=6;
			this.BZC_ERR_LICENSE_INVALID=7;
			this.BZC_ERR_SERVICE_DOWN=8;
			this.BZC_ERR_DLL_ERROR=9;

			this.BZEVENT_PROCESS_STARTED=1;
			this.BZEVENT_PROCESS_ENDED=2;
			this.BZEVENT_SCHEDULED_REPOSITORY_EMPTYING=3;
			this.BZEVENT_PROGRAMFILE_CREATED_ON_DISK=4;

			this.RL_ENUM_CONFINED_PROCESSES_BUFSIZE=4096;
			
			this.RL_TRUSTGROUP_ID_SAFE=1;
			this.RL_TRUSTGROUP_ID_UNTRUSTED=2;
		}

		public bool IsBzActive(ref bool bService,ref bool bHelperModules,ref bool bUserModule)
		{
			uint err = BZC_IsBzActive(ref bService,ref bHelperModules,ref bUserModule);
			return (err==BZC_ERR_SUCCESS);
		}

		/// <summary>
		/// The three module flags are filled by the native call and then discarded, so the result
		/// only reflects the status code, not which modules are running.
		/// </summary>
		public bool IsBzActive()
		{
            bool bService = false, bHelperModules = false, bUserModule = false;
            
			uint err = BZC_IsBzActive(ref bService,ref bHelperModules,ref  bUserModule);
			return (err==BZC_ERR_SUCCESS);
		}

		public bool EngineStart()
		{
			uint err = BZC_EngineStart();
			return (err==BZC_ERR_SUCCESS);
		}

		/// <summary>
		/// Gives the caller the raw status so it can tell failure reasons apart, for example 3
		/// versus 4, instead of just true or false.
		/// </summary>
		public void EngineStart(ref uint ret)
		{
			ret = BZC_EngineStart();
		}

		// return 99 if failed elevation
		public uint Elevate_EngineStart()
		{
			int ret = 0;
			// Only when ExecProg returns true is the integer it wrote back cast to uint and
			// returned. Otherwise 0x63 is returned, which lies outside the 0 to 9 BZC_ERR range.
			if (bz.utils.ExecProg(Application.ExecutablePath,"/BZSTART",true,true,ref ret))
				return (uint)ret;
			else
				return 0x63;
		}

		public bool EngineStop(bool bBypassPassword)
		{
			uint err = BZC_EngineStop(bBypassPassword);
			return (err==BZC_ERR_SUCCESS);
		}

		public void EngineStop(bool bBypassPassword,ref uint ret)
		{
			ret = BZC_EngineStop(bBypassPassword);
		}

		// return 99 if failed elevation
		public uint Elevate_EngineStop()
		{
			int ret = 0;
			// Same pattern as Elevate_EngineStart, with the /BZSTOP switch instead of /BZSTART.
			if (bz.utils.ExecProg(Application.ExecutablePath,"/BZSTOP",true,true,ref ret))
				return (uint)ret;
			else
				return 0x63;
		}

		public bool UserSessionStart(bool bDoVirtAutorun)
		{
			uint err = BZC_UserSessionStart(bDoVirtAutorun);
			return (err==BZC_ERR_SUCCESS);
		}

		public bool UserSessionStartEx(bool bDoVirtAutorun,BZEVENTS_CALLBACK callback)
		{
			uint err = BZC_UserSessionStartEx(bDoVirtAutorun, callback);
			return (err == BZC_ERR_SUCCESS);
		}

		/// <summary>
		/// The native status code is ignored, so callers get no sign that the stop failed.
		/// </summary>
		public void UserSessionStop()
		{
			BZC_UserSessionStop();
		}

		/// <summary>
		/// Returns the raw code so callers can compare it with the BZC_ERR_* fields themselves.
		/// </summary>
		public uint EmptyVirtualRepository(bool bEmptyProcesses,bool bEmptyRegistry,bool bEmptyFiles)
		{
			return BZC_EmptyVirtualRepository(bEmptyProcesses,bEmptyRegistry,bEmptyFiles);
		}

		public bool RefreshEngine()
		{
			uint err = BZC_RefreshEngine();
			return(err==BZC_ERR_SUCCESS);
		}

		public bool CreateSnapshot(uint dwTrustGroupId, string wstrSnapshotFileName)
		{
			uint err = BZC_CreateSnapshot(dwTrustGroupId, wstrSnapshotFileName);
			return(err==BZC_ERR_SUCCESS);
		}

		public uint RestoreSnapshot(uint dwTrustGroupId, string wstrSnapshotFileName)
		{
            return BZC_RestoreSnapshot(dwTrustGroupId, wstrSnapshotFileName);
		}

		// return 99 if failed elevation
		public uint Elevate_RestoreSnapshot(uint dwTrustGroupId, string wstrSnapshotFileName)
		{
			int ret = 0;
			// Builds the switch from the group id and the quoted file name. For example, group 2
			// and snap.dat give: /BZIMPORT 2 "snap.dat".
			if (bz.utils.ExecProg(Application.ExecutablePath,"/BZIMPORT "+Convert.ToString(dwTrustGroupId)+" \""+wstrSnapshotFileName+"\"",true,true,ref ret))
				return (uint)ret;
			else
				return 0x63;
		}

		public bool Processes_EnumVirt(ref uint[] pidList)
		{
			// The fixed 4096 is passed as the capacity whatever pidList's actual length is, so the
			// caller's array must hold at least that many elements.
			uint ret = BZC_Processes_EnumVirt(pidList,this.RL_ENUM_CONFINED_PROCESSES_BUFSIZE);
			return (ret==BZC_ERR_SUCCESS);
		}

        public bool Processes_QueryFullInfoA(uint dwPid,ref uint TrustGroupId,
			ref uint CodeInterpretor,ref uint ProcessFlags,ref string FileName)
		{
            // Capacity 4096 is the space the native call can write the file name into.
            var buf = new StringBuilder(4096);
			uint ret = BZC_Processes_QueryFullInfoA(dwPid, ref TrustGroupId, ref CodeInterpretor, ref ProcessFlags, buf);
			// Copied even when the call fails, in which case FileName gets whatever the buffer
			// holds, possibly an empty string.
			FileName = buf.ToString();
			return (ret == BZC_ERR_SUCCESS);
		}

		public bool Processes_QueryProcessName(uint dwPid,ref string FileName)
		{
			uint TrustGroupId=0;
			uint CodeInterpretor=0;
			uint ProcessFlags=0;

			var buf = new StringBuilder(4096);
			// Same native call as Processes_QueryFullInfoA, but the trust group, interpreter and
			// flag outputs are kept local and discarded.
			var ret = BZC_Processes_QueryFullInfoA(dwPid, ref TrustGroupId, ref CodeInterpretor, ref ProcessFlags, buf);
			FileName = buf.ToString();
			return (ret == BZC_ERR_SUCCESS);
		}

		/// <summary>
		/// Private one-to-one pass-through of the fourteen native counters; only the six-sum
		/// overload below is public.
		/// </summary>
		private bool QueryStatistics(ref uint Current_File_Modifs,ref uint Current_File_ConfidentialAttempts,ref uint Current_File_InternetCookies,
			ref uint Current_File_InternetCache,ref uint Current_File_ProgsCreated,ref uint Current_Reg_Modifs,ref uint Current_Reg_SensitiveKeys,
			ref uint Total_File_Modifs,ref uint Total_File_ConfidentialAttempts,ref uint Total_File_InternetCookies,ref uint Total_File_InternetCache,
			ref uint Total_File_ProgsCreated,ref uint Total_Reg_Modifs,ref uint Total_Reg_SensitiveKeys)
		{
            var ret = BZC_QueryStatistics(ref Current_File_Modifs, ref Current_File_ConfidentialAttempts,
                                          ref Current_File_InternetCookies,
                                          ref Current_File_InternetCache, ref Current_File_ProgsCreated, ref Current_Reg_Modifs, ref Current_Reg_SensitiveKeys,
                                          ref Total_File_Modifs, ref Total_File_ConfidentialAttempts, ref Total_File_InternetCookies, ref Total_File_InternetCache,
                                          ref Total_File_ProgsCreated, ref Total_Reg_Modifs, ref Total_Reg_SensitiveKeys);
			return (ret==BZC_ERR_SUCCESS);
		}

        public bool QueryStatistics(ref uint Current_Internet, ref uint Current_Privacy, ref uint Current_System, ref uint Total_Internet, ref uint Total_Privacy, ref uint Total_System)
        {
            uint m_Current_File_Modifs = 0;
			uint m_Current_File_ConfidentialAttempts = 0;
			uint m_Current_File_InternetCookies = 0;
			uint m_Current_File_InternetCache = 0;
			uint m_Current_File_ProgsCreated = 0;
			uint m_Current_Reg_Modifs = 0;
			uint m_Current_Reg_SensitiveKeys = 0;
			uint m_Total_File_Modifs = 0;
			uint m_Total_File_ConfidentialAttempts = 0;
			uint m_Total_File_InternetCookies = 0;
			uint m_Total_File_InternetCache = 0;
			uint m_Total_File_ProgsCreated = 0;
			uint m_Total_Reg_Modifs = 0;
			uint m_Total_Reg_SensitiveKeys = 0;

            var ret = QueryStatistics(ref m_Current_File_Modifs, ref m_Current_File_ConfidentialAttempts, ref m_Current_File_InternetCookies, 
				ref m_Current_File_InternetCache, ref m_Current_File_ProgsCreated, ref m_Current_Reg_Modifs, ref m_Current_Reg_SensitiveKeys,
				ref m_Total_File_Modifs, ref m_Total_File_ConfidentialAttempts, ref m_Total_File_InternetCookies, ref m_Total_File_InternetCache,
				ref m_Total_File_ProgsCreated, ref m_Total_Reg_Modifs, ref m_Total_Reg_SensitiveKeys);
			// On failure the six ref outputs are left as the caller passed them.
			if (ret==false) return false;

			// Each total adds file and registry counters, for example 5 file modifications plus 3
			// registry modifications give 8. uint addition here is unchecked, so sums past
			// uint.MaxValue wrap around.
			Current_Internet=m_Current_File_Modifs+m_Current_Reg_Modifs;
			Current_Privacy=m_Current_File_ConfidentialAttempts+m_Current_File_InternetCookies+m_Current_File_InternetCache;
			Current_System=m_Current_Reg_SensitiveKeys+m_Current_File_ProgsCreated;

			Total_Internet=m_Total_File_Modifs+m_Total_Reg_Modifs;
			Total_Privacy=m_Total_File_ConfidentialAttempts+m_Total_File_InternetCookies+m_Total_File_InternetCache;
			Total_System=m_Total_Reg_SensitiveKeys+m_Total_File_ProgsCreated;

			return true;
        }

		public bool SaveStatistics()
		{
			uint ret = BZC_SaveStatistics();
			return (ret==BZC_ERR_SUCCESS);
		}

		public bool CheckForUpdate(ref bool isNewVersionAvailable, ref bool isLicenseExpired, ref bool isLicenseInvalid)
		{
			// All three flags are cleared first, so on every path only the one matching the
			// returned status can end up true.
			isNewVersionAvailable=false;
			isLicenseExpired=false;
			isLicenseInvalid=false;
			uint ret=BZC_CheckForUpdate(ref isNewVersionAvailable);
			// Licence expiry and licence invalidity both count as a completed check. The caller
			// tells them apart by the flags, while isNewVersionAvailable keeps whatever the native
			// call wrote.
			if (ret==BZC_ERR_SUCCESS) return true;
			if (ret==BZC_ERR_LICENSE_EXPIRED)
			{
				isLicenseExpired=true;
				return true;
			}
			if (ret == BZC_ERR_LICENSE_INVALID)
			{
				isLicenseInvalid=true;
				return true;
			}
			// Any other status, including 1, 2 or 8, is reported as false with all flags still
			// false except any value the native call wrote to isNewVersionAvailable.
			return false;
		}

		public bool DownloadAndInstallUpdate(bool bQuietInstall)
		{
			uint ret=BZC_DownloadAndInstallUpdate(bQuietInstall);
			return (ret==BZC_ERR_SUCCESS);
		}

		public bool GetUninstallPrograms(uint dwTrustGroupId,string hkcuRegPath)
		{
			uint ret = BZC_GetUninstallPrograms(dwTrustGroupId,hkcuRegPath);
			return (ret == BZC_ERR_SUCCESS);
		}

		public bool ShellExecute(string fileName, string strParams, uint dwTrustGroupId,uint dwProcessFlags)
		{
			uint ret= BZC_ShellExecute(fileName,strParams,dwTrustGroupId,dwProcessFlags);
			return (ret==BZC_ERR_SUCCESS);
		}

		public bool SurfOutsideBZ()
		{
			uint ret = BZC_SurfOutsideBZ();
			return (ret==BZC_ERR_SUCCESS);
		}
	}
}
