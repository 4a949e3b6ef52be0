/*
 * Helpers behind a settings and status UI for a program that installs and runs software inside or
 * outside a "virtual zone". PolicyEditor turns two five-step sliders into trust strings: one for
 * installers and one for five removable-drive types. It reads these from the XML config held by
 * BZConfig in OnFormLoad. OnSave writes them back and then asks the engine to refresh.
 * ProcessesDisplay and UninstallersDisplay each clear and refill a ListView together with its
 * ImageList, so every item's ImageIndex points at the icon added just before it. Utils supplies
 * the registry, path, XML-attribute, dialog and process-launch helpers, and UninstallersDisplay
 * calls one of them through bz.utils.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using System.Security.Principal;

namespace DorteVio
{
    #region PolicyEditor
    /// <summary>
    /// Keeps two TrackBars and their description Labels in step with the installer and drive trust
    /// values of one BZConfig instance.
    /// </summary>
    public class PolicyEditor
    {
        /// <summary>
        /// Slider positions run from 0 to 4. OnFormLoad and OnSave each map a position to a fixed
        /// pair of signed/unsigned trust strings. The highest constant also becomes each slider's
        /// Maximum.
        /// </summary>
        const int TB_LEVEL_NO_PROTECTION  = 0;
        const int TB_LEVEL_AUTOMATIC      = 1;
        const int TB_LEVEL_NOTIFY_UNSIGNED = 2;
        const int TB_LEVEL_NOTIFY_ALL     = 3;
        const int TB_LEVEL_MAXIMUM_SECURITY = 4;

        private BZ bz;
        private BZConfig bzConfig;
        private TrackBar tbInstallers, tbDevices;
        private Label lblInstallers, lblDevices;
        
        public PolicyEditor(BZ bz, TrackBar tbInstallers, Label lblInstallers, TrackBar tbDevices, Label lblDevices)
        {
            this.bz = bz;
            // The config is only constructed here. Nothing is read until OnFormLoad calls
            // LoadConfigXml, so the sliders keep their designer values until then.
            this.bzConfig = new BZConfig(bz.utils, bz.mySettingsDir);

            this.tbInstallers = tbInstallers;
            this.tbDevices    = tbDevices;
            this.lblInstallers = lblInstallers;
            this.lblDevices    = lblDevices;

            // The handler is attached before Maximum is set. The direct call with null EventArgs
            // then fills the label for the current value even when no ValueChanged event fires.
            // The handler never reads e, so null is accepted.
            this.tbInstallers.ValueChanged += new EventHandler(this.TrackbarValueChanged);
            this.tbInstallers.Maximum = TB_LEVEL_MAXIMUM_SECURITY;
            TrackbarValueChanged(this.tbInstallers, null);

            this.tbDevices.ValueChanged += new EventHandler(this.TrackbarValueChanged);
            this.tbDevices.Maximum = TB_LEVEL_MAXIMUM_SECURITY;
            TrackbarValueChanged(this.tbDevices, null);
        }

        /// <summary>
        /// Loads the config and moves both sliders to match it. Each Value assignment raises
        /// ValueChanged, so the labels follow without extra calls.
        /// </summary>
        public void OnFormLoad()
        {
            this.bzConfig.LoadConfigXml();

            // Installers
            {
                bool bFound = true;
                
                // Only five signed/unsigned pairs are recognised. For example "trust"/"prompt"
                // gives level 2 and "untrust"/"untrust" gives level 4. A mixed pair such as
                // "prompt"/"trust" matches none of them.
                if (this.bzConfig.configXml.WinTrustPolicy_Signed   == "untrust"
                 && this.bzConfig.configXml.WinTrustPolicy_Unsigned == "untrust")
                    this.tbInstallers.Value = TB_LEVEL_MAXIMUM_SECURITY;
                else
                if (this.bzConfig.configXml.WinTrustPolicy_Signed   == "prompt"
                 && this.bzConfig.configXml.WinTrustPolicy_Unsigned == "prompt")
                    this.tbInstallers.Value = TB_LEVEL_NOTIFY_ALL;
                else
                if (this.bzConfig.configXml.WinTrustPolicy_Signed   == "trust"
                 && this.bzConfig.configXml.WinTrustPolicy_Unsigned == "prompt")
                    this.tbInstallers.Value = TB_LEVEL_NOTIFY_UNSIGNED;
                else
                if (this.bzConfig.configXml.WinTrustPolicy_Signed   == "trust"
                 && this.bzConfig.configXml.WinTrustPolicy_Unsigned == "untrust")
                    this.tbInstallers.Value = TB_LEVEL_AUTOMATIC;
                else
                if (this.bzConfig.configXml.WinTrustPolicy_Signed   == "trust"
                 && this.bzConfig.configXml.WinTrustPolicy_Unsigned == "trust")
                    this.tbInstallers.Value = TB_LEVEL_NO_PROTECTION;
                else
                    bFound = false;

                // Any unrecognised installer pair shows as no protection. A later OnSave would
                // then store "trust"/"trust" over it.
                if (bFound == false)
                    this.tbInstallers.Value = TB_LEVEL_NO_PROTECTION;
            }
            
            // Devices
            {
                // The CD-ROM values act as the reference. A level is shown only when all five
                // drive types agree on policy, signed and unsigned. For example, CD-ROM at
                // "dortevio"/"trust"/"prompt" with USB at "none" puts the slider at no protection.
                bool bFound = false;

                // These three values become the reference. That makes the CD-ROM comparisons below
                // always true, so the test really depends on the other four drive types.
                string xmlPolicy   = this.bzConfig.configXml.DrivePolicy_Cdrom_Policy;
                string xmlSigned   = this.bzConfig.configXml.DrivePolicy_Cdrom_Signed;
                string xmlUnsigned = this.bzConfig.configXml.DrivePolicy_Cdrom_Unsigned;

                if (this.bzConfig.configXml.DrivePolicy_Cdrom_Policy         == xmlPolicy
                 && this.bzConfig.configXml.DrivePolicy_Floppy_Policy        == xmlPolicy
                 && this.bzConfig.configXml.DrivePolicy_Network_Policy       == xmlPolicy
                 && this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Policy  == xmlPolicy
                 && this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Policy   == xmlPolicy
                 &&
                    this.bzConfig.configXml.DrivePolicy_Cdrom_Signed         == xmlSigned
                 && this.bzConfig.configXml.DrivePolicy_Floppy_Signed        == xmlSigned
                 && this.bzConfig.configXml.DrivePolicy_Network_Signed       == xmlSigned
                 && this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Signed  == xmlSigned
                 && this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Signed   == xmlSigned
                 &&
                    this.bzConfig.configXml.DrivePolicy_Cdrom_Unsigned       == xmlUnsigned
                 && this.bzConfig.configXml.DrivePolicy_Floppy_Unsigned      == xmlUnsigned
                 && this.bzConfig.configXml.DrivePolicy_Network_Unsigned     == xmlUnsigned
                 && this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Unsigned== xmlUnsigned
                 && this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Unsigned == xmlUnsigned
                )
                    bFound = true;
                    
                // Policy "none" maps to no protection whatever the signed/unsigned strings are.
                // Policy "dortevio" needs one of four pairs. "dortevio" with "trust"/"trust", or
                // any other policy string, falls through to the no-protection default.
                if (bFound)
                {
                    if (xmlPolicy == "none")
                        this.tbDevices.Value = TB_LEVEL_NO_PROTECTION;
                    else 
                    if (xmlPolicy == "dortevio")
                    {
                        if (xmlSigned == "untrust" && xmlUnsigned == "untrust")
                            this.tbDevices.Value = TB_LEVEL_MAXIMUM_SECURITY;
                        else 
                        if (xmlSigned == "prompt" && xmlUnsigned == "prompt")
                            this.tbDevices.Value = TB_LEVEL_NOTIFY_ALL;
                        else 
                        if (xmlSigned == "trust" && xmlUnsigned == "prompt")
                            this.tbDevices.Value = TB_LEVEL_NOTIFY_UNSIGNED;
                        else 
                        if (xmlSigned == "trust" && xmlUnsigned == "untrust")
                            this.tbDevices.Value = TB_LEVEL_AUTOMATIC;
                        else
                            bFound = false;
                    }
                    else
                        bFound = false;
                }

                if (bFound)
                    return;

                if (bFound == false)
                    this.tbDevices.Value = TB_LEVEL_NO_PROTECTION;
            }
        }

        /// <summary>
        /// Does the reverse of OnFormLoad: each slider position is turned into config strings. Only
        /// the installer and drive fields are overwritten; any other values in the loaded configXml
        /// are left as they were.
        /// </summary>
        public void OnSave()
        {
            switch (this.tbInstallers.Value)
            {
                case TB_LEVEL_NO_PROTECTION:
                    bzConfig.configXml.WinTrustPolicy_Signed   = "trust";
                    bzConfig.configXml.WinTrustPolicy_Unsigned = "trust";
                    break;
                case TB_LEVEL_AUTOMATIC:
                    bzConfig.configXml.WinTrustPolicy_Signed   = "trust";
                    bzConfig.configXml.WinTrustPolicy_Unsigned = "untrust";
                    break;
                case TB_LEVEL_NOTIFY_UNSIGNED:
                    bzConfig.configXml.WinTrustPolicy_Signed   = "trust";
                    bzConfig.configXml.WinTrustPolicy_Unsigned = "prompt";
                    break;
                case TB_LEVEL_NOTIFY_ALL:
                    bzConfig.configXml.WinTrustPolicy_Signed   = "prompt";
                    bzConfig.configXml.WinTrustPolicy_Unsigned = "prompt";
                    break;
                case TB_LEVEL_MAXIMUM_SECURITY:
                // An out-of-range installer position saves the strictest pair. For devices, the
                // default case below is grouped with the automatic level instead.
                default:
                    bzConfig.configXml.WinTrustPolicy_Signed   = "untrust";
                    bzConfig.configXml.WinTrustPolicy_Unsigned = "untrust";
                    break;
            }
            
            {
                string policy;
                string signed;
                string unsigned;
                
                switch (this.tbDevices.Value)
                {
                    // No protection writes policy "none" together with "trust"/"trust". Because
                    // OnFormLoad ignores the pair when the policy is "none", this reloads as level
                    // 0.
                    case TB_LEVEL_NO_PROTECTION:
                        policy = "none";
                        signed = "trust";
                        unsigned = "trust";
                        break;
                    case TB_LEVEL_MAXIMUM_SECURITY:
                        policy = "dortevio";
                        signed = "untrust";
                        unsigned = "untrust";
                        break;
                    case TB_LEVEL_NOTIFY_ALL:
                        policy = "dortevio";
                        signed = "prompt";
                        unsigned = "prompt";
                        break;
                    case TB_LEVEL_NOTIFY_UNSIGNED:
                        policy = "dortevio";
                        signed = "trust";
                        unsigned = "prompt";
                        break;
                    case TB_LEVEL_AUTOMATIC:
                    default:
                        policy = "dortevio";
                        signed = "trust";
                        unsigned = "untrust";
                        break;
                }
                
                // The same three strings go to all five drive types. OnFormLoad needs exactly this
                // agreement to show anything other than no protection for devices.
                this.bzConfig.configXml.DrivePolicy_Cdrom_Policy        = policy;
                this.bzConfig.configXml.DrivePolicy_Floppy_Policy       = policy;
                this.bzConfig.configXml.DrivePolicy_Network_Policy      = policy;
                this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Policy = policy;
                this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Policy  = policy;
                
                this.bzConfig.configXml.DrivePolicy_Cdrom_Signed        = signed;
                this.bzConfig.configXml.DrivePolicy_Floppy_Signed       = signed;
                this.bzConfig.configXml.DrivePolicy_Network_Signed      = signed;
                this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Signed = signed;
                this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Signed  = signed;

                this.bzConfig.configXml.DrivePolicy_Cdrom_Unsigned        = unsigned;
                this.bzConfig.configXml.DrivePolicy_Floppy_Unsigned       = unsigned;
                this.bzConfig.configXml.DrivePolicy_Network_Unsigned      = unsigned;
                this.bzConfig.configXml.DrivePolicy_UsbDiskOnKey_Unsigned = unsigned;
                this.bzConfig.configXml.DrivePolicy_UsbHardDisk_Unsigned  = unsigned;
            }
            
            // The XML is written first so that RefreshEngine, called right after, runs only once
            // the new settings are saved.
            this.bzConfig.SaveConfigXml();
            bz.api.RefreshEngine();            
        }
        
        /// <summary>
        /// One handler serves both sliders, told apart by reference: any sender other than
        /// tbInstallers updates the device label. The cast requires the sender to be a TrackBar.
        /// </summary>
        public void TrackbarValueChanged(Object sender, EventArgs e)
        {
            TrackBar tb = (TrackBar)sender;
            Label lbl;
            if (tb == this.tbInstallers)
                lbl = this.lblInstallers;
            else
                lbl = this.lblDevices;

            switch (tb.Value)
            {
                case TB_LEVEL_NO_PROTECTION:
                    if (tb == this.tbInstallers)
                        lbl.Text = "No protection:\nAll programs will automatically be installed outside of the virtual zone.";
                    else
                        lbl.Text = "No protection:\nAll programs from removable devices will automatically be installed outside of the virtual zone.";
                    break;
                case TB_LEVEL_AUTOMATIC:
                    if (tb == this.tbInstallers)
                        lbl.Text = "Automatic:\n" +
                                   "Signed programs will be installed outside the virtual zone.\n" +
                                   "Unsigned programs will be installed inside the virtual zone.\nYou will not be prompted for confirmation.";
                    else
                        lbl.Text = "Automatic:\n" +
                                   "Signed programs from removable devices will be installed outside the virtual zone.\n" +
                                   "Unsigned programs from removable devices will be installed inside the virtual zone.\nYou will not be prompted for confirmation.";
                    break;
                case TB_LEVEL_NOTIFY_UNSIGNED:
                    if (tb == this.tbInstallers)
                        lbl.Text = "Notify unsigned:\n" +
                                   "Signed programs will automatically be installed outside of the virtual zone.\n" +
                                   "You will be prompted before installing unsigned programs.";
                    else
                        lbl.Text = "Notify unsigned:\n" +
                                   "Signed programs from removable devices will automatically be installed outside of the virtual zone.\n" +
                                   "You will be prompted before installing unsigned programs.";
                    break;
                case TB_LEVEL_NOTIFY_ALL:
                    if (tb == this.tbInstallers)
                            lbl.Text = "Notify all:\nYou will be prompted for destination before every installation in the virtual zone.";
                    else
                            lbl.Text = "Notify all:\nYou will be prompted for destination before every installation of programs from removable devices.";
                    break;
                case TB_LEVEL_MAXIMUM_SECURITY:
                    if (tb == this.tbInstallers)
                        lbl.Text = "Maximum security:\nAll programs will automatically be installed inside the virtual zone.\nYou will not be prompted for confirmation.";
                    else
                        lbl.Text = "Maximum security:\nAll programs from removable devices will automatically be installed inside the virtual zone.\nYou will not be prompted for confirmation.";
                    break;
                // Values outside 0 to 4 leave the label empty.
                default:
                    lbl.Text = "";
                    break;          
            }
        }
    }
    #endregion
    
    #region ProcessesDisplay
    /// <summary>
    /// Lists the processes reported as confined by bz.api, each with its file's icon.
    /// </summary>
    public class ProcessesDisplay
    {
        ListView lvProcesses;
        ImageList ilIcons;
        BZ bz;

        public ProcessesDisplay(BZ bz, ListView lvProcesses, ImageList ilIcons)
        {
            this.bz = bz;
            this.lvProcesses = lvProcesses;
            this.ilIcons = ilIcons;
        }

        /// <summary>
        /// Both collections are cleared together, so an icon's index equals Images.Count - 1 right
        /// after it is added.
        /// </summary>
        public void PopulateProcesses()
        {
            lvProcesses.Items.Clear();
            ilIcons.Images.Clear();
            
            // The buffer layout is used as a count followed by IDs. pids[0] holds the number of
            // entries and the IDs sit at 1..count. For example {2, 100, 200} leads to queries for
            // 100 and 200. Setting pids[0] to 0 first means the loop does nothing unless the call
            // fills in a count.
            UInt32[] pids = new UInt32[bz.api.RL_ENUM_CONFINED_PROCESSES_BUFSIZE];
            pids[0] = 0;
            if (bz.api.Processes_EnumVirt(ref pids) == false)
                return;
                
            for (int i = 1; i <= pids[0]; i++)
            {
                string progName = "";
                if (bz.api.Processes_QueryProcessName(pids[i], ref progName) == true)
                {
                    string fileName = Path.GetFileName(progName).ToUpper();

                    // Names are compared in upper case, so these two executables are hidden
                    // whatever case the path uses.
                    if (fileName == "BZRPCSS.EXE" || fileName == "BZDCOMLAUNCH.EXE") 
                        continue;

                    ListViewItem lvItem = new ListViewItem(Path.GetFileNameWithoutExtension(progName));

                    // If the icon cannot be extracted, continue skips the Add, so the process is
                    // not listed at all. The Icon is disposed once the ImageList holds it.
                    try
                    {
                        Icon iconFile = Icon.ExtractAssociatedIcon(progName);
                        ilIcons.Images.Add(iconFile);
                        iconFile.Dispose();
                        lvItem.ImageIndex = ilIcons.Images.Count - 1;      
                    } 
                    catch
                    {
                        continue;
                    }
                    
                    lvProcesses.Items.Add(lvItem);
                }
            }
        }
        
    }
    #endregion

    #region UninstallersDisplay
    /// <summary>
    /// Shows uninstall entries from the current user's registry and launches a chosen one in the
    /// untrusted trust group.
    /// </summary>
    public class UninstallersDisplay
    {
        /// <summary>
        /// Holds one entry's registry values. It is stored in the item's Tag so that UninstallProg
        /// can read it back.
        /// </summary>
        class UninstallerData
        {
            public string displayName;
            public string uninstallString;
            public string iconFile;
            public string strProgName;
            public string strParams;
        }
        
        ListView lvUninstallers;
        ImageList ilIcons;
        BZ bz;

        private string virtUninstallersKey;
        private string realUninstallersKey;

        public UninstallersDisplay(BZ bz, ListView lvUninstallers, ImageList ilIcons)
        {
            this.bz = bz;
            this.lvUninstallers = lvUninstallers;
            this.ilIcons = ilIcons;

            virtUninstallersKey = bz.bzRegKey + @"\Virtual\Untrusted\Machine\Software\Microsoft\Windows\CurrentVersion\Uninstall";
            realUninstallersKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        }

        public void Populate()
        {
            lvUninstallers.Items.Clear();
            ilIcons.Images.Clear();

            // The list is read only when GetUninstallPrograms reports success for the untrusted
            // group. Entries are the subkeys of HKCU\Software\DorteVio\BzUninstallers.
            if (bz.api.GetUninstallPrograms(bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, "Software\\DorteVio") == true)
            {
                RegistryKey regKey = null;
                
                try
                {
                    // The key is opened read-only. A missing key or an exception leaves the list
                    // empty, and both return before the key is open, so there is nothing to close.
                    regKey = Registry.CurrentUser.OpenSubKey("Software\\DorteVio\\BzUninstallers", false);
                    if (regKey == null)
                        return;
                }
                catch
                {
                    return;
                }

                string[] subKeys = regKey.GetSubKeyNames();
                
                foreach (string subKey in subKeys)
                {
                    UninstallerData uninstaller = new UninstallerData();
                    uninstaller.displayName = "";
                    uninstaller.uninstallString = "";
                    uninstaller.iconFile = "";
                    uninstaller.strProgName = "";
                    uninstaller.strParams = "";

                    // DisplayName, UninstallString and strProgName are required, and a subkey
                    // missing any of them is skipped. The other two values are optional. Because
                    // RegReadStr assigns before it checks for null, an absent optional value
                    // becomes null rather than "".
                    if (bz.utils.RegReadStr(regKey, subKey, "DisplayName", ref uninstaller.displayName) == false)
                        continue;
                    if (bz.utils.RegReadStr(regKey, subKey, "UninstallString", ref uninstaller.uninstallString) == false)
                        continue;
                    if (bz.utils.RegReadStr(regKey, subKey, "strProgName", ref uninstaller.strProgName) == false)
                        continue;
                    bz.utils.RegReadStr(regKey, subKey, "strParams", ref uninstaller.strParams);
                    bz.utils.RegReadStr(regKey, subKey, "IconFile", ref uninstaller.iconFile);

                    ListViewItem lvItem = new ListViewItem(uninstaller.displayName);
                    lvItem.Tag = uninstaller;

                    // If icon extraction fails for any reason, including a null or empty IconFile,
                    // the entry is left out of the list.
                    try
                    {
                        Icon iconFile = Icon.ExtractAssociatedIcon(uninstaller.iconFile);
                        ilIcons.Images.Add(iconFile);
                        iconFile.Dispose();
                        lvItem.ImageIndex = ilIcons.Images.Count - 1;
                    }
                    catch
                    {
                        continue;
                    }

                    lvUninstallers.Items.Add(lvItem);
                }
                
                regKey.Close();
            }
        }

        /// <summary>
        /// Runs the selected entry's strProgName with strParams in the untrusted group and returns
        /// true when the launch succeeds. The item must come from Populate so that its Tag is an
        /// UninstallerData. On success the list is rebuilt straight away.
        /// </summary>
        public bool UninstallProg(ListViewItem lvItem)
        {
            bool bService = false, bHelperModules = false, bUserModule = false;
            // The three flags are filled in but not examined. Only the return value decides
            // whether the uninstaller may run.
            if (bz.api.IsBzActive(ref bService, ref bHelperModules, ref bUserModule) == false)
            {
                MessageBox.Show("Protection must be active!");
                return false;
            }

            UninstallerData uninstaller = (UninstallerData)lvItem.Tag;
            if (bz.api.ShellExecute(uninstaller.strProgName, uninstaller.strParams, bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, 4096u) == true)
            {
                this.Populate();
                return true;
            }
            
            return false;
        }
    }
    #endregion

    #region Utils
    /// <summary>
    /// Stateless helpers shared through bz.utils.
    /// </summary>
    public class Utils
    {
        public string MyPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Opens subKey under regKey and reads the named value as a string. It returns false when
        /// the value is absent, and returns false through the catch when the subkey is missing (rk
        /// is null) or the value is not a string (the cast throws). In the catch case data is left
        /// unchanged.
        /// </summary>
        public bool RegReadStr(RegistryKey regKey, string subKey, string value, ref string data)
        {
            try
            {
                using (RegistryKey rk = regKey.OpenSubKey(subKey))
                {
                    data = (string)rk.GetValue(value);
                    if (data == null)
                        return false;
                    return true;
                }
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a backslash only when neither side already has one at the join. For example "C:\A"
        /// and "b.txt" give "C:\A\b.txt". A trailing slash on Dir together with a leading one on
        /// File gives two backslashes.
        /// </summary>
        public string FullPath(string Dir, string File)
        {
            if (Dir.EndsWith(@"\") || File.StartsWith(@"\"))
                return Dir + File;
            else
                return Dir + @"\" + File;
        }

        /// <summary>
        /// Shows a modal one-line text prompt. value supplies the starting text and receives the
        /// box's contents after the dialog closes, whether it closed with OK or Cancel.
        /// </summary>
        public DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width is recomputed after the controls are added so the auto-sized label fits.
            // It is label.Right + 10, but never less than 300; a label ending at 250 therefore
            // gives 300.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter and Esc map to the OK and Cancel results set on the buttons.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }
        
        /// <summary>
        /// xpath is evaluated relative to root. If either the node or the attribute is missing,
        /// defaultValue is returned.
        /// </summary>
        public string LoadXmlAttrStr(XmlNode root, string xpath, string attr, string defaultValue)
        {
            XmlNode pNode = root.SelectSingleNode(xpath);
            if (pNode == null)
                return defaultValue;
            XmlNode aNode = pNode.Attributes.GetNamedItem(attr);
            if (aNode == null)
                return defaultValue;
            return aNode.Value;	
        }

        /// <summary>
        /// Only changes an attribute that already exists and never creates one. It returns false if
        /// either the node or the attribute is missing.
        /// </summary>
        public bool SetXmlAttrStr(XmlNode root, string xpath, string attr, string value)
        {
            XmlNode pNode = root.SelectSingleNode(xpath);
            if (pNode == null)
                return false;
            XmlNode aNode = pNode.Attributes.GetNamedItem(attr);
            if (aNode == null)
                return false;
            aNode.Value = value;
            return true;	
        }

        /// <summary>
        /// Checks whether the current process token is in the Administrators role. Under UAC a
        /// filtered token reports false until the process is elevated.
        /// </summary>
        public bool IsElevated()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Adds the "runas" verb only when elevation is requested and the process is not already
        /// elevated. It returns false if Start throws or returns no process. exitCode is written
        /// only when wait is true, after the process exits.
        /// </summary>
        public bool ExecProg(string cmdLine, string arguments, bool wait, bool elevate, ref int exitCode)
        {
            ProcessStartInfo info = new ProcessStartInfo(cmdLine, arguments);
            if (elevate && !IsElevated())
                info.Verb = "runas";
            Process p = null;

            try { p = System.Diagnostics.Process.Start(info); }
            catch
            {
                return false;
            }

            if (p == null)
                return false;

            if (wait)
            {
                p.WaitForExit();
                exitCode = p.ExitCode;
            }

            return true;
        }
    }
    #endregion
}
