/*
 * Holds fixed English texts as static read-only properties: the IDR_STD_FUN_ entries name standard
 * DTM functions, and the IDS_SCAN_PROGRESS_ entries are the messages shown while a network scan
 * runs. Each getter returns a string literal, so the texts do not follow the current culture and
 * no resource file is read.
 */
namespace Welbetor.ResourceLibrary.DTMWorks.Properties
{
    /// <summary>
    /// Texts of the DTMWorks resource library that the FDT 1.2 part shows.
    /// </summary>
    public static class Resources
    {
        public static string IDR_STD_FUN_Adjust_Set_Value { get { return "Adjust Set Value"; } }
        public static string IDR_STD_FUN_Asset_Management { get { return "Asset Management"; } }
        public static string IDR_STD_FUN_Audit_Trail { get { return "Audit Trail"; } }
        public static string IDR_STD_FUN_Calibration { get { return "Calibration"; } }
        public static string IDR_STD_FUN_Configuration { get { return "Configuration"; } }
        public static string IDR_STD_FUN_Diagnosis { get { return "Diagnosis"; } }
        public static string IDR_STD_FUN_Force { get { return "Force"; } }
        public static string IDR_STD_FUN_Identify { get { return "Identify"; } }
        public static string IDR_STD_FUN_Main_Operation { get { return "Main Operation"; } }
        public static string IDR_STD_FUN_Management { get { return "Management"; } }
        public static string IDR_STD_FUN_Network_Management { get { return "Network Management"; } }
        public static string IDR_STD_FUN_Observe { get { return "Observe"; } }
        public static string IDR_STD_FUN_Offline_Compare { get { return "Offline Compare"; } }
        public static string IDR_STD_FUN_Offline_Parameter { get { return "Offline Parameter"; } }
        public static string IDR_STD_FUN_Online_Compare { get { return "Online Compare"; } }
        public static string IDR_STD_FUN_Online_Parameter { get { return "Online Parameter"; } }
        /// <summary>
        /// Of the scan messages, those ending in "..." describe a step still running, and the
        /// others report a step that has finished.
        /// </summary>
        public static string IDS_SCAN_PROGRESS_CANCEL { get { return "Cancelling the scan..."; } }
        public static string IDS_SCAN_PROGRESS_GET_ADD_INFO { get { return "Getting additional device information..."; } }
        public static string IDS_SCAN_PROGRESS_GET_ADD_INFO_COMPLETE { get { return "Additional device information complete"; } }
        /// <summary>
        /// {0} is a composite-format placeholder. Pass the text to string.Format with one argument,
        /// such as a device's name, or the braces show literally.
        /// </summary>
        public static string IDS_SCAN_PROGRESS_GET_ADD_INFO_DEVICE { get { return "Got the information of device {0}"; } }
        /// <summary>
        /// This is the waiting form of the text above: use it while a device's information is being
        /// fetched, and the other once it has arrived.
        /// </summary>
        public static string IDS_SCAN_PROGRESS_GET_ADD_INFO_DEVICE_WAIT { get { return "Getting the information of device {0}..."; } }
        public static string IDS_SCAN_PROGRESS_GET_STATUS { get { return "Getting the device status..."; } }
        public static string IDS_SCAN_PROGRESS_UPDATE_ADDR_INFO { get { return "Updating the address information..."; } }
    }
}
