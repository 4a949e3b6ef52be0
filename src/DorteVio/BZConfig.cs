/*
 * Mirrors amclient.xml in the settings folder into the public ConfigXml struct and writes it back.
 * Loading fills each field from an XPath attribute and supplies a default for each one. The
 * scheduler ints keep their previous value when their text does not parse. The five drive rules
 * are read through one helper keyed by the DriveRule type attribute. Saving reloads the file from
 * disk, overwrites the same attributes from the struct and saves it only if every step succeeded.
 * The constructor loads at once but does not look at the bool result.
 */
using System;
using System.Xml;

namespace DorteVio
{
	public class BZConfig
	{
		
		public string			mySettingsDir;
		public Utils			utils;
		/// <summary>
		/// The same XmlDocument is reused, and both Load and Save call doc.Load first, so it always
		/// reflects the file on disk rather than a held copy.
		/// </summary>
		private XmlDocument		doc;
		private XmlNode			root;
		/// <summary>
		/// ConfigXml is a struct held in a field, so config.configXml.X = v edits this object in
		/// place. A local copy of the struct would not carry its edits into SaveConfigXml.
		/// </summary>
		public 	ConfigXml		configXml;
		
		public BZConfig( Utils utils, string mySettingsDir )
		{
			this.utils = utils;
			this.mySettingsDir = mySettingsDir;
			doc = new XmlDocument();
			
			//--------
			LoadConfigXml();
		}
		
		/// <summary>
		/// Reads the three attributes of the DriveRule whose type equals deviceStr. "dortevio",
		/// "trust" and "trust" are passed as the default values.
		/// </summary>
		private  void LoadDevicePolicy(string deviceStr, ref string policy, ref string unsigned, ref string signed )
		{
			// The selector is built by concatenation; for example, deviceStr "5" yields
			// /cfg/ConfigData/DrivePolicy/DriveRule[@type="5"], and the same path is used for all
			// three attributes.
			policy = utils.LoadXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "policy", "dortevio");
			
			unsigned = utils.LoadXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "onunsigned", "trust");
			
			signed = utils.LoadXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "onsigned", "trust");

		}

		/// <summary>
		/// Uses the same XPath as LoadDevicePolicy, so a value read for one type is written back to
		/// the same DriveRule element.
		/// </summary>
		private void SetDevicePolicy(string deviceStr, string policy, string unsigned, string signed )
		{
			utils.SetXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "policy", policy);
			
			utils.SetXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "onunsigned", unsigned);
			
			utils.SetXmlAttrStr( root,
				"/cfg/ConfigData/DrivePolicy/DriveRule[@type=\"" + deviceStr + "\"]", "onsigned", signed);
		}
		
		/// <summary>
		/// Returns false if anything throws, such as a missing or malformed file. Fields assigned
		/// before the failure keep their new values; the rest keep their previous ones, which are
		/// null, false or 0 on the first load.
		/// </summary>
		public bool LoadConfigXml()
		{
			try {
				doc.Load( utils.FullPath( mySettingsDir, "amclient.xml"));
				root = doc.DocumentElement;

				//------
				configXml.OnContaminationAction = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/OnContamination/Action", "value", "prompt" );
				configXml.VirtualizationRepository = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/Virtualization/Repository", "value", "C:\\Virtual" );
				configXml.WinTrustPolicy_Unsigned = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/OnUnsignedWinTrust/Action", "value", "prompt" );
				configXml.WinTrustPolicy_Signed = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/OnSignedWinTrust/Action", "value", "prompt" );

				string str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler", "enabled", "false" );
				// Only the exact lowercase text "true" gives true; "True" or "1" gives false.
				configXml.BzScheduler_Enabled  = (str == "true");
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/DaysFrequency", "value", "30" );
				// A parse failure is swallowed per field. For example, "abc" leaves the field at
				// its previous value instead of failing the whole load, while a missing attribute
				// yields the default "30", which parses to 30.
				try {configXml.BzScheduler_DaysFrequency = Convert.ToInt32( str );} catch {}
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifOption", "value", "0" );
				try {configXml.BzScheduler_VerifOption = Convert.ToInt32( str );} catch {}
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifOptionDay", "value", "0" );
				try {configXml.BzScheduler_VerifOptionDay = Convert.ToInt32( str );} catch {}
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifTime", "value", "0" );
				try {configXml.BzScheduler_VerifTime = Convert.ToInt32( str );} catch {}
				// The time is kept as raw text and is not parsed or validated.
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifTimeValue", "value", "8:00:00 AM" );
				configXml.BzScheduler_VerifTimeValue = str;
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/CleanRegistry", "enabled", "true" );
				configXml.BzScheduler_CleanRegistry  = (str == "true");
				str = utils.LoadXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/CleanVirtualFS", "enabled", "false" );
				configXml.BzScheduler_CleanVirtualFS  = (str == "true");
				
				//----
				LoadDevicePolicy( "5",  // cd-rom
				                 ref configXml.DrivePolicy_Cdrom_Policy,
				                 ref configXml.DrivePolicy_Cdrom_Unsigned,
				                 ref configXml.DrivePolicy_Cdrom_Signed
				                );

				// Each call passes three struct fields by ref, which works because configXml is a
				// field and not a property. One DriveRule fills one device's three values.
				LoadDevicePolicy( "2",  // floopy
				                 ref configXml.DrivePolicy_Floppy_Policy,
				                 ref configXml.DrivePolicy_Floppy_Unsigned,
				                 ref configXml.DrivePolicy_Floppy_Signed
				                );
				
				LoadDevicePolicy( "11",  // Usb Disk on key
				                 ref configXml.DrivePolicy_UsbDiskOnKey_Policy,
				                 ref configXml.DrivePolicy_UsbDiskOnKey_Unsigned,
				                 ref configXml.DrivePolicy_UsbDiskOnKey_Signed
				                );
				
				LoadDevicePolicy( "10",  // Usb Harddisk
				                 ref configXml.DrivePolicy_UsbHardDisk_Policy,
				                 ref configXml.DrivePolicy_UsbHardDisk_Unsigned,
				                 ref configXml.DrivePolicy_UsbHardDisk_Signed
				                );
				
				LoadDevicePolicy( "4",  // network
				                 ref configXml.DrivePolicy_Network_Policy,
				                 ref configXml.DrivePolicy_Network_Unsigned,
				                 ref configXml.DrivePolicy_Network_Signed
				                );
				
			} catch {
				// The bare catch also covers errors from utils calls, so any failure reports only
				// false.
				return false;
			}
			return true;
		}	// end of LoadConfigXml()
		
		/// <summary>
		/// Because the file is reloaded first, attributes that are not in ConfigXml keep their
		/// on-disk values.
		/// </summary>
		public bool SaveConfigXml()
		{
			try {
				doc.Load( utils.FullPath( mySettingsDir, "amclient.xml"));
				root = doc.DocumentElement;

				//------
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/OnContamination/Action", "value", configXml.OnContaminationAction );
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/Virtualization/Repository", "value", configXml.VirtualizationRepository );
				// Signed and Unsigned are written in the opposite order from the load, but each
				// goes to its own path, so the order has no effect.
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/OnSignedWinTrust/Action", "value", configXml.WinTrustPolicy_Signed );
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/OnUnsignedWinTrust/Action", "value", configXml.WinTrustPolicy_Unsigned );
				
				// Bools are written as "true" or "false", matching the exact comparison used on
				// load, so they survive a round trip.
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler", "enabled", (configXml.BzScheduler_Enabled  ? "true" : "false") );
				// Ints are written as decimal text, which LoadConfigXml parses back with
				// Convert.ToInt32.
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/DaysFrequency", "value", Convert.ToString( configXml.BzScheduler_DaysFrequency ) );
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifOption", "value", Convert.ToString( configXml.BzScheduler_VerifOption ));
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifOptionDay", "value", Convert.ToString( configXml.BzScheduler_VerifOptionDay ));
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifTime", "value",Convert.ToString( configXml.BzScheduler_VerifTime ));
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/VerifTimeValue", "value", configXml.BzScheduler_VerifTimeValue);
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/CleanRegistry", "enabled",(configXml.BzScheduler_CleanRegistry ? "true" : "false") );
				utils.SetXmlAttrStr( root, "/cfg/ConfigData/BzCleanScheduler/CleanVirtualFS", "enabled", (configXml.BzScheduler_CleanVirtualFS ? "true" : "false") );

				//----
				SetDevicePolicy(
				                "5",  // cd-rom
				                configXml.DrivePolicy_Cdrom_Policy,
				                configXml.DrivePolicy_Cdrom_Unsigned,
				                configXml.DrivePolicy_Cdrom_Signed
				               );

				SetDevicePolicy(
				                "2",  // floopy
				                configXml.DrivePolicy_Floppy_Policy,
				                configXml.DrivePolicy_Floppy_Unsigned,
				                configXml.DrivePolicy_Floppy_Signed
				               );
				
				SetDevicePolicy(
				                "11",  // Usb Disk on key
				                configXml.DrivePolicy_UsbDiskOnKey_Policy,
				                configXml.DrivePolicy_UsbDiskOnKey_Unsigned,
				                configXml.DrivePolicy_UsbDiskOnKey_Signed
				               );
				
				SetDevicePolicy(
				                "10",  // Usb Harddisk
				                configXml.DrivePolicy_UsbHardDisk_Policy,
				                configXml.DrivePolicy_UsbHardDisk_Unsigned,
				                configXml.DrivePolicy_UsbHardDisk_Signed
				               );
				
				SetDevicePolicy(
				                "4",  // network
				                configXml.DrivePolicy_Network_Policy,
				                configXml.DrivePolicy_Network_Unsigned,
				                configXml.DrivePolicy_Network_Signed
				               );
				// The save is the last step inside the try, so an exception in any earlier write
				// leaves the file on disk unchanged.
				doc.Save( utils.FullPath( mySettingsDir, "amclient.xml"));
				
			} catch {
				return false;
			}
			return true;
		}	// end of SaveConfigXml()
		
		/************************************************/
		
		public struct ConfigXml
		{
			// Definitions
			public string OnContaminationAction;
			public string VirtualizationRepository;
			
			public string WinTrustPolicy;
			public string WinTrustPolicy_Unsigned;
			public string WinTrustPolicy_Signed;
			
			// Schedulder
			public bool BzScheduler_Enabled;
			/// <summary>
			/// Filled from DaysFrequency, with "30" used when the attribute is absent.
			/// </summary>
			public int BzScheduler_DaysFrequency;
			public int BzScheduler_VerifOption;
			public int BzScheduler_VerifOptionDay;
			public int BzScheduler_VerifTime;
			/// <summary>
			/// Text such as the default "8:00:00 AM", stored and written back unchanged.
			/// </summary>
			public string BzScheduler_VerifTimeValue;
			public bool BzScheduler_CleanRegistry;
			public bool BzScheduler_CleanVirtualFS;
			
			// Device policy
			public string DrivePolicy_Cdrom_Policy;
			/// <summary>
			/// This and the other Cdrom fields map to the DriveRule whose type is "5".
			/// </summary>
			public string DrivePolicy_Cdrom_Unsigned;
			public string DrivePolicy_Cdrom_Signed;
			
			/// <summary>
			/// The Floppy fields map to DriveRule type "2". UsbDiskOnKey uses "11", UsbHardDisk
			/// "10" and Network "4".
			/// </summary>
			public string DrivePolicy_Floppy_Policy;
			public string DrivePolicy_Floppy_Unsigned;
			public string DrivePolicy_Floppy_Signed;
			
			public string DrivePolicy_UsbDiskOnKey_Policy;
			public string DrivePolicy_UsbDiskOnKey_Unsigned;
			public string DrivePolicy_UsbDiskOnKey_Signed;
			
			public string DrivePolicy_UsbHardDisk_Policy;
			public string DrivePolicy_UsbHardDisk_Unsigned;
			public string DrivePolicy_UsbHardDisk_Signed;
			
			public string DrivePolicy_Network_Policy;
			public string DrivePolicy_Network_Unsigned;
			public string DrivePolicy_Network_Signed;
		}

		/************************************************/
		
	}	// end of class BZConfig
}
