/*
 * Builds an FDT 1.x DTM catalog by asking a separate helper executable for each DTM's information
 * XML and turning that XML into CatalogData entries. PerformSyncRequestWithResult collects class
 * IDs for several component categories. For each one in turn, it starts the helper, connects to it
 * over a local NetTcp WCF channel, fetches the XML, parses it into Fdt1CatalogData and kills the
 * helper again. Parsed entries go into a dictionary guarded by mLockObject, while a running
 * counter drives percentage progress sent through progressCallback, ending with a 100% report.
 * Parsing also sorts protocols into required and supported, derives a DTM category, picks icon and
 * bitmap paths, and copies DTM schema files into the application data folder.
 */
#region Namespaces.

using System;
using System.Collections.Generic;
using System.Linq;
using FA.BLFrame.CatalogManagement;
using System.Threading;
using Fdt.Dtm;
using System.Diagnostics;
using FA.FDTCatalogHelper;
using Logging;
using System.IO;
using FA.CommonUtil.Utility;
using System.ServiceModel;
using FA.FrameCommon.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.Fdt1Impl.CommonUtility;
using FA.FDTCatalogHelper.CatalogData.FDT1;
using FDT;
using Welbetor.Fa.Config.Utility;
using Welbetor.Fa.SharedUtility;

#endregion

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Sequence whose result is the dictionary of catalog entries. All helper calls run one after
    /// another on the caller's thread, while per-entry progress reports are queued to the thread
    /// pool.
    /// </summary>
    internal class CatalogDataSequance : FdtSequence
    {
        #region Class members.

        /// <summary>
        /// Runtime full type name, used as the log source by most methods here; the parsing helpers
        /// pass a literal class name instead.
        /// </summary>
        private string CLASS_NAME;

        /// <summary>
        /// Number of class IDs found across both category queries; it is the denominator of the
        /// progress percentage.
        /// </summary>
        private int mTotalDtmCount = 0;

        /// <summary>
        /// Starts equal to mTotalDtmCount and drops by one per processed class ID, whether or not
        /// the helper connected; reaching zero triggers the final 100% report.
        /// </summary>
        private int mRunningDtmCounter = 0;

        /// <summary>
        /// Guards mDtmCatalogData and mSupportedProtocols. C# lock is reentrant, so
        /// AppendSupportedProtocols can take it again while GetDTMCatalogDataFromExe already holds
        /// it on the same thread.
        /// </summary>
        private object mLockObject;

        private AutoResetEvent mCatalogBuiltEvent;

        /// <summary>
        /// Protocol IDs seen so far across all parsed entries, kept free of case-insensitive
        /// duplicates by AppendSupportedProtocols.
        /// </summary>
        private List<FDTCatalogHelper.ProtocolInformation> mSupportedProtocols;

        /// <summary>
        /// Class IDs of the device categories, read once in the constructor. FillBusCategory uses
        /// it to decide whether a bus category without communication entries is required or
        /// supported.
        /// </summary>
        private List<string> FDT1DeviceDtmCLSIdList { get; set; }

        /// <summary>
        /// Result map. Keys are fresh GUID strings, so several entries from one class ID never
        /// collide. PerformSyncRequestWithResult returns this same instance.
        /// </summary>
        private Dictionary<string, CatalogData> mDtmCatalogData = new Dictionary<string, CatalogData>();

        /// <summary>
        /// Optional progress receiver, invoked through BeginInvoke so the catalog work does not
        /// wait for it.
        /// </summary>
        public FAProgressCallback progressCallback { get; set; }

        #endregion

        #region C'tor.

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="env"></param>
        /// <param name="sequenceManager"></param>
        public CatalogDataSequance(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            CLASS_NAME = this.GetType().FullName;

            // Must be filled before any XML is parsed, because FillBusCategory reads it for every
            // bus category that lacks communication entries.
            FDT1DeviceDtmCLSIdList = FA.Fdt1Impl.CommonUtility.CommonUtility.GetClassesOfImplementedCategory(new List<String>() { FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_FDT_DEVICE, FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_WELBETOR_DEVICE });

            // The lock object, the protocol cache and the event are created here rather than at
            // declaration; the first two must exist before the first GetDTMCatalogDataFromExe
            // call.
            this.mLockObject = new object();

            this.mSupportedProtocols = new List<FDTCatalogHelper.ProtocolInformation>();

            this.mCatalogBuiltEvent = new System.Threading.AutoResetEvent(false);
        }

        #endregion
        
        #region Public methods.

        /// <summary>
        /// Counts the class IDs from both category queries, fetches and parses each one through its
        /// own helper process, and returns the filled dictionary as object. Callers cast it back to
        /// Dictionary&lt;string, CatalogData&gt;.
        /// </summary>
        public override object PerformSyncRequestWithResult()
        {
            //Find the number of DTMs installed in the system.
            List<string> lstFdt11DTMCLSIds = FA.Fdt1Impl.CommonUtility.CommonUtility.GetClassesOfImplementedCategory(new List<String>() { FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_FDT_DEVICE, FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_FDT_DTM, FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_FDT_DTM_NET2 });

            // Second query covers only the Welbetor DTM category and is counted and processed
            // separately from the first.
            List<string> lstFdt1DTMCLSIds = FA.Fdt1Impl.CommonUtility.CommonUtility.GetClassesOfImplementedCategory(new List<String>() { FA.Fdt1Impl.CommonUtility.CommonUtility.DefaultValues.CATID_WELBETOR_DTM });

            // Either query may return null; a null list adds nothing to the count and is skipped
            // in the loops below.
            if (lstFdt11DTMCLSIds != null)
            {
                this.mTotalDtmCount += lstFdt11DTMCLSIds.Count();
            }

            if (lstFdt1DTMCLSIds != null)
            {
                this.mTotalDtmCount += lstFdt1DTMCLSIds.Count();
            }

            // Counting everything before fetching lets the first report show 0%, with later
            // reports reflecting how many class IDs are already done.
            this.mRunningDtmCounter = this.mTotalDtmCount;

            //Get supported protocols.
            if (lstFdt11DTMCLSIds != null && lstFdt11DTMCLSIds.Count > 0)
            {
                // Each call blocks until its helper process is killed, so only one helper runs at
                // a time. Every client connects to the same configured port.
                foreach (string dtmCLSIds in lstFdt11DTMCLSIds)
                {
                    GetDTMCatalogDataFromExe(dtmCLSIds);
                }
            }

            if (lstFdt1DTMCLSIds != null && lstFdt1DTMCLSIds.Count > 0)
            {
                foreach (string dtmCLSIds in lstFdt1DTMCLSIds)
                {
                    GetDTMCatalogDataFromExe(dtmCLSIds);
                }
            }

            // Returns the live dictionary, holding the entries from both lists.
            return this.mDtmCatalogData;
        }
        #endregion
        
        #region Private methods.

        /// <summary>
        /// Asks a fresh helper to build placeholder DTM information for clsid with the given
        /// required protocols, parses it like normal DTM XML, and stores each entry under a new
        /// GUID key. Unlike GetDTMCatalogDataFromExe, it does not touch the progress counters or
        /// record supported protocols. Failures inside the try are logged and swallowed, and the
        /// helper is disposed in finally.
        /// </summary>
        private void BuildPlaceHolderDtm(string clsid, ProtocolInformation[] requiredProtocolIds)
        {
            Logger.LogInternalMessage(InternalLogCategory.Debug,
                    string.Format("Building Placeholder DTM with {0} required protocols", requiredProtocolIds.Length.ToString())
                    , this.CLASS_NAME, "BuildPlaceHolderDtm()");

            System.Diagnostics.Process catalogBuilderProcess = null;

            FDTCatalogHelperServiceClient serviceClient = null;

            // Both out values must reach DisposeCatalogBuilderWCF, otherwise the helper process
            // keeps running.
            object tcpProxy = this.CreateCatalogBuilderWCF(out catalogBuilderProcess, out serviceClient);

            string placeHolderDtmInformationXML = string.Empty;

            try
            {
                // If the connection failed, the proxy is null, the as-cast yields null and this
                // call throws, which the catch below logs.
                placeHolderDtmInformationXML = (tcpProxy as IFDTCatalogHelper).BuildPlaceHolderDtm(clsid, requiredProtocolIds);

                if (string.IsNullOrEmpty(placeHolderDtmInformationXML))
                {
                    Logger.LogInternalMessage(InternalLogCategory.Error,
                        string.Format("Dtm Information is empty: " +
                                "\nCLSID: {0} "
                                , clsid.ToString())
                        , this.CLASS_NAME, "BuildPlaceHolderDtm()");

                    // Returning inside try still runs finally, so the helper is disposed on this
                    // path too.
                    return;
                }

                //Get the Catalog Data.
                List<CatalogData> lstCatalogData = this.GetFdt1CatalogDataFromXML(placeHolderDtmInformationXML, clsid, PersistentDataType.CdData);

                if (lstCatalogData != null && lstCatalogData.Count > 0)
                {
                    foreach (CatalogData catalogData in lstCatalogData)
                    {
                        // Taken around each insert so the shared dictionary is only changed under
                        // mLockObject, as in GetDTMCatalogDataFromExe.
                        lock (this.mLockObject)
                        {
                            Logger.LogInternalMessage(InternalLogCategory.Debug,
                                                    string.Format("Adding PlaceHolder DTM: " +
                                                                "\nCLSID: {0} " +
                                                                "\nName: {1} " +
                                                                "\nProtocol: {2}"
                                                                , clsid.ToString()
                                                                , catalogData.CatalogName
                                                                , (catalogData as Fdt1CatalogData).RequiredProtocolInfos[0].ProtocolId)
                                                    , this.CLASS_NAME, "BuildPlaceHolderDtm()");

                            this.mDtmCatalogData.Add(Guid.NewGuid().ToString(), catalogData);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Exception,
                    string.Format("Failed to build PlaceHolder DTM")
                    , this.CLASS_NAME, "BuildPlaceHolderDtm()");
            }
            finally
            {
                this.DisposeCatalogBuilderWCF(catalogBuilderProcess, serviceClient);

                placeHolderDtmInformationXML = string.Empty;
            }
        }

        /// <summary>
        /// Processes one class ID end to end. It starts a helper, requests the DTM information XML,
        /// parses every returned string, stores each entry under a new GUID key, records supported
        /// protocols, and queues a progress report per entry. Finally it decrements the running
        /// counter, disposes the helper, and sends 100% once the counter reaches zero.
        /// </summary>
        private void GetDTMCatalogDataFromExe(object dtmBuilderInstanceInfo)
        {
            Logger.LogInternalMessage(InternalLogCategory.Debug,
                 string.Format("Get DTM catalog data: " +
                          "{0}", dtmBuilderInstanceInfo.ToString())
                          , this.CLASS_NAME, "GetDTMCatalogDataFromExe()");

            System.Diagnostics.Process catalogBuilderProcess = null;

            FDTCatalogHelperServiceClient serviceClient = null;

            // Each class ID gets its own helper process, which is killed before this method
            // returns.
            object tcpProxy = this.CreateCatalogBuilderWCF(out catalogBuilderProcess, out serviceClient);

            string[] dtmInfoXMLStr = null;

            if (tcpProxy != null)
            {
                // The parameter is typed object; as string gives null for a non-string argument.
                // The helper receives a one-element array.
                string[] clsIdArr = new string[] { dtmBuilderInstanceInfo as string };
                try
                {
                    // The helper may return several XML strings for the single class ID; each one
                    // is parsed separately below.
                    dtmInfoXMLStr = (tcpProxy as IFDTCatalogHelper).GetDtmInformations(clsIdArr);

                    // One lock spans the whole parse loop, so AppendSupportedProtocols' nested
                    // lock on the same object re-enters without blocking.
                    lock (this.mLockObject)
                    {
                        for (int i = 0; i < dtmInfoXMLStr.Length; i++)
                        {
                            //Get the Catalog Data.
                            List<CatalogData> lstCatalogData = this.GetFdt1CatalogDataFromXML(dtmInfoXMLStr[i], clsIdArr[0], PersistentDataType.CdData);

                            if (lstCatalogData != null && lstCatalogData.Count > 0)
                            {
                                foreach (CatalogData catalogData in lstCatalogData)
                                {
                                    this.mDtmCatalogData.Add(Guid.NewGuid().ToString(), catalogData);

                                    //Append the supported protocols.
                                    this.AppendSupportedProtocols(catalogData);

                                    // Created inside the loop so each queued work item captures
                                    // its own instance rather than the last one.
                                    FAProgressInfo progressInfo = new FAProgressInfo();

                                    // Computed before the counter is decremented in finally, so it
                                    // reflects only class IDs finished before this one. With 4
                                    // class IDs, the first gives (4-4)/4*100 = 0 and the third
                                    // gives (4-2)/4*100 = 50. Every entry from one class ID shares
                                    // the same value.
                                    double percent = (double)(this.mTotalDtmCount - this.mRunningDtmCounter) / this.mTotalDtmCount * 100;

                                    // The cast truncates: 2 of 3 done gives 66.67, reported as 66.
                                    progressInfo.PercentComplete = (int)percent;
                                    progressInfo.Message = catalogData.CatalogName;

                                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                                    string.Format("Adding to catalog data list: " +
                                                                "\nCLSID: {0} " +
                                                                "\nCatalogName: {1} " +
                                                                "\nPercentage in double: {2} " +
                                                                "\nPercentage: {3}"
                                                                , clsIdArr[0].ToString()
                                                                , catalogData.CatalogName
                                                                , percent.ToString()
                                                                , progressInfo.PercentComplete.ToString())
                                                    , this.CLASS_NAME, "GetDTMCatalogDataFromExe()");


                                    //Send progress.
                                    ThreadPool.QueueUserWorkItem((c) =>
                                    {
                                        // Runs on a pool thread, and BeginInvoke returns at once.
                                        // Any exception while starting the invocation is ignored,
                                        // so progress reporting cannot interrupt catalog building.
                                        try
                                        {
                                            if (this.progressCallback != null)
                                            {
                                                this.progressCallback.BeginInvoke(progressInfo, null, null);
                                            }
                                        }
                                        catch
                                        { }
                                    });
                                }
                            }
                            else
                            {
                                // Reached when the XML string is empty (GetFdt1CatalogDataFromXML
                                // returns null) or yields no entries; that string then contributes
                                // nothing to the dictionary.
                                Logger.LogInternalMessage(InternalLogCategory.Error,
                                  string.Format("Dtm Information is empty: " +
                                              "\nCLSID: {0} "
                                              , clsIdArr[0].ToString())
                                              , this.CLASS_NAME, "GetDTMCatalogDataFromExe()");
                            }

                            // Drops the array's reference to the parsed XML string once it is no
                            // longer needed.
                            dtmInfoXMLStr[i] = string.Empty;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure for this class ID is logged and processing moves on to the next
                    // one. Entries added before the failure stay in the dictionary.
                    Logger.LogInternalMessage(InternalLogCategory.Exception,
                    string.Format("Catalog building failed: " +
                                "\nCLSID: {0} Exception: {1}"
                                , clsIdArr[0]
                                , e.Message)
                    , this.CLASS_NAME, "GetDTMCatalogDataFromExe()");
                }
                finally
                {
                    // Decremented on success and failure alike, so the count still reaches zero
                    // when some class IDs fail.
                    this.mRunningDtmCounter--;

                    dtmInfoXMLStr = null;

                    this.DisposeCatalogBuilderWCF(catalogBuilderProcess, serviceClient);
                }
            }
            else
            {
                // A helper that never connected still counts as processed, and its process is
                // still killed.
                this.mRunningDtmCounter--;

                this.DisposeCatalogBuilderWCF(catalogBuilderProcess, serviceClient);
            }

            // Only the call that brings the counter to zero sends the 100% report. Unlike the
            // per-entry reports, it is not queued to the thread pool, so its order relative to
            // them is not fixed.
            if (this.mRunningDtmCounter == 0)
            {
                FAProgressInfo progressInfo = new FAProgressInfo();
                progressInfo.PercentComplete = 100;

                //send progress
                if (this.progressCallback != null)
                {
                    this.progressCallback.BeginInvoke(progressInfo, null, null);
                }
            }
        }

        /// <summary>
        /// Adds each supported protocol of an entry to mSupportedProtocols, skipping IDs that fail
        /// ParseUtility.GuidTryParse and IDs already cached. The input must be an Fdt1CatalogData,
        /// because the cast result is used directly.
        /// </summary>
        private void AppendSupportedProtocols(CatalogData dtmCatalogData)
        {
            if ((dtmCatalogData as Fdt1CatalogData).SupportedProtocolInfos != null)
            {
                lock (this.mLockObject)
                {
                    foreach (ProtocolInfo supportedProtocolId in (dtmCatalogData as Fdt1CatalogData).SupportedProtocolInfos)
                    {
                        System.Guid supportedProtocolIdGuid = Guid.Empty;

                        if (ParseUtility.GuidTryParse(supportedProtocolId.ProtocolId, ref supportedProtocolIdGuid))
                        {
                            // Comparison ignores case, so IDs differing only in letter case count
                            // as one protocol, and the first spelling seen is the one kept.
                            if (mSupportedProtocols.Where(c => (string.Compare(c.ProtocolId, supportedProtocolId.ProtocolId, true) == 0)).ToList().Count == 0)
                            {
                                try
                                {
                                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                        string.Format("Adding supported protocol id: {0}"
                                        , supportedProtocolId.ProtocolId)
                                        , this.CLASS_NAME, "AppendSupportedProtocols()");

                                    //Cache.
                                    this.mSupportedProtocols.Add(new ProtocolInformation() { ProtocolId = supportedProtocolId.ProtocolId, ProtocolName = supportedProtocolId.ProtocolName });
                                }
                                catch (Exception e)
                                {
                                    Logger.LogInternalMessage(InternalLogCategory.Error,
                                        string.Format("Failed to get supported protocols: {0}"
                                        , e.Message)
                                        , this.CLASS_NAME, "AppendSupportedProtocols()");
                                }
                            }
                        }
                    }
                }
            }
        }

        #region WCF create and Dispose.

        /// <summary>
        /// Returns true when any subkey under the NDP setup key whose name starts with "v" has a
        /// Version value beginning with 2.0, 3.0 or 3.5. A missing NDP key, no subkeys or no match
        /// gives false.
        /// </summary>
        private bool CheckCLR2_0_Exists()
        {
            bool ret = false;
            // OpenSubKey returns null when the key is absent, which the check below turns into a
            // false result.
            using (Microsoft.Win32.RegistryKey localMachineKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                if (localMachineKey != null)
                {
                    var installedVersions = localMachineKey.GetSubKeyNames();
                    if (installedVersions != null && installedVersions.Count() > 0)
                    {
                        foreach (var fxVersion in installedVersions)
                        {
                            // The using has the if as its body, so a subkey is opened and disposed
                            // for every name, but only names starting with "v" are read.
                            using (var versionKey = localMachineKey.OpenSubKey(fxVersion))
                            if (fxVersion.StartsWith("v", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string version = (string)versionKey.GetValue("Version", "");
                                if (!string.IsNullOrEmpty(version))
                                {
                                    // Prefix test on the value text: a Version of "3.5" followed
                                    // by any build digits matches, while one beginning with "4."
                                    // does not.
                                    if (version.StartsWith("2.0", StringComparison.InvariantCultureIgnoreCase) ||
                                        version.StartsWith("3.0", StringComparison.InvariantCultureIgnoreCase) ||
                                        version.StartsWith("3.5", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        ret = true;
                                        // Leaving at the first match still disposes the open
                                        // subkey and, on return, the parent key through their
                                        // using blocks.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts the catalog helper executable hidden and tries up to 10 times to connect a client
        /// to it. It returns the opened channel proxy, or null if the process did not start or
        /// every attempt failed. The process and client are handed back through out parameters so
        /// the caller can pass both to DisposeCatalogBuilderWCF.
        /// </summary>
        private object CreateCatalogBuilderWCF(out Process process, out FDTCatalogHelperServiceClient serviceClient)
        {
            Logger.LogInternalMessage(InternalLogCategory.Error,
                            string.Format("Function Started")
                            , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

            process = new Process();

            serviceClient = null;

            // Chooses between two locations of the helper executable depending on whether the
            // registry lists one of the older framework versions; both paths are relative to
            // PathUtility.CurrentWorkingDirectory.
            if (this.CheckCLR2_0_Exists())
            {
                process.StartInfo.FileName = Path.Combine(PathUtility.CurrentWorkingDirectory, @"PluginProcess\FA.FDTCatalogHelper.exe");
            }
            else
            {
                process.StartInfo.FileName = Path.Combine(PathUtility.CurrentWorkingDirectory, @"FA.FDTCatalogHelper.exe");
            }

            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // Start returns false when no new process was started. That path returns null, while
            // the Process object is still handed back for disposal.
            if (process.Start())
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug,
                              string.Format("Waiting for FDTCatalogHelper Process to be started")
                              , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

                //Number of retries.
                int retryCount = 10;
                // Stays null if every attempt fails; callers treat a null proxy as having no
                // helper.
                object serviceReference = null;

                while (retryCount > 0)
                {
                    try
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Error,
                                                    string.Format("Trying to create service client - {0}"
                                                    , retryCount.ToString())
                                                    , this.CLASS_NAME, "CreateCatalogBuilderWCF()");
                        // Decremented before trying, so exactly 10 attempts are made. Each client
                        // constructor also retries the channel open internally.
                        retryCount--;

                        // The constructor opens the channel, so it throws if the channel cannot be
                        // opened, which drives this retry loop.
                        serviceClient = new FDTCatalogHelperServiceClient();

                        serviceReference = this.GetServiceReference(serviceClient);
                        break;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Error,
                            ex.Message
                            , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

                        // After the tenth failure, the helper is killed here. The method still
                        // returns the process and a null client, and the empty catch in
                        // DisposeCatalogBuilderWCF absorbs any error from killing it a second
                        // time.
                        if (retryCount == 0)
                        {
                            process.Kill();
                        }

                        //Give the helper time to open its port (a refused connection returns at once on Linux).
                        Thread.Sleep(500);
                    }
                }

                Logger.LogInternalMessage(InternalLogCategory.Error,
                             string.Format("Function Ended")
                             , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

                // Returns the channel proxy as object; callers cast it to IFDTCatalogHelper.
                return serviceReference;
            }
            else
            {
                Logger.LogInternalMessage(InternalLogCategory.Exception,
                                    string.Format("Catalog Helper Process failed to start")
                                    , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

                Logger.LogInternalMessage(InternalLogCategory.Debug,
                             string.Format("Function Ended")
                             , this.CLASS_NAME, "CreateCatalogBuilderWCF()");

                return null;
            }
        }

        /// <summary>
        /// Returns the channel the client opened in its constructor.
        /// </summary>
        private object GetServiceReference(FDTCatalogHelperServiceClient serviceClient)
        {
            return serviceClient.GetServiceReference();
        }

        /// <summary>
        /// Closes the WCF channel and factory first, then kills and disposes the helper process.
        /// Either argument may be null, and errors from both steps are swallowed.
        /// </summary>
        private void DisposeCatalogBuilderWCF(Process process, FDTCatalogHelperServiceClient serviceClient)
        {
            Logger.LogInternalMessage(InternalLogCategory.Debug,
                            string.Format("Function Started")
                            , this.CLASS_NAME, "DisposeCatalogBuilderWCF()");

            if (serviceClient != null)
            {
                try
                {
                    serviceClient.Dispose();
                    serviceClient = null;
                }
                catch
                { }
            }
            if (process != null)
            {
                try
                {
                    // Kill comes before Dispose, because Process.Dispose only releases the handle
                    // and leaves the process running.
                    process.Kill();
                    process.Dispose();
                    process = null;
                }
                catch
                { }
            }
        }

        #endregion

        /// <summary>
        /// Parses one DTM information XML string into one Fdt1CatalogData per device type in the
        /// first DtmDeviceTypes element. It returns null for empty input and an empty list when
        /// deserialization gives nothing. After an exception it returns whatever entries were built
        /// before it. As a side step, it copies the DTM's schema files.
        /// </summary>
        private List<CatalogData> GetFdt1CatalogDataFromXML(string dtmInfoXMLStr, string classID, PersistentDataType persistentDataType)
        {
            if (string.IsNullOrEmpty(dtmInfoXMLStr))
            {
                return null;
            }

            List<CatalogData> lstCatalogData = new List<CatalogData>();

            try
            {
                // A deserialization error throws into the catch below, so the caller gets an empty
                // list.
                DTMInformationSchema.FDT dtmInfo = Fdt1DataTypeUtility.DeserializeFromXml<DTMInformationSchema.FDT>(dtmInfoXMLStr);

                if (dtmInfo == null || dtmInfo.DtmInfo == null)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Error,
                        string.Format("DTM info object is null")
                        , "CatalogDataSequence", "GetFdt1CatalogDataFromXML");
                    
                    return lstCatalogData;
                }

                // Resolved once per XML, so every device type in it shares the same ProgId.
                string progId = FA.Fdt1Impl.CommonUtility.CommonUtility.GetProgIDFromCLSID(classID);

                // Only the first DtmDeviceTypes element is read; any further elements are ignored.
                if (dtmInfo.DtmInfo.DtmDeviceTypes != null && dtmInfo.DtmInfo.DtmDeviceTypes[0].DtmDeviceType != null)
                {
                    foreach (FDTDataTypesSchema.DtmDeviceType dtmDeviceType in dtmInfo.DtmInfo.DtmDeviceTypes[0].DtmDeviceType)
                    {
                        Fdt1CatalogData fdt1CatalogData = new Fdt1CatalogData();

                        //Create DTM init data from the DtmDeviceType
                        DTMInitSchema.FDT dtmInitObj = new DTMInitSchema.FDT();
                        dtmInitObj.DtmDeviceType = dtmDeviceType;

                        // Each entry carries init data describing only its own device type,
                        // serialized back to XML.
                        fdt1CatalogData.DtmInitData = Fdt1DataTypeUtility.SerializeToXml<DTMInitSchema.FDT>(dtmInitObj);

                        fdt1CatalogData.ProgId = progId;
                        // CatalogName falls back to empty when there is no version information;
                        // ProductModel below takes the same name.
                        fdt1CatalogData.CatalogName = (dtmDeviceType == null || dtmDeviceType.VersionInformation == null) ? string.Empty : dtmDeviceType.VersionInformation.name;
                        // Must be set before FillBusCategory, which looks DtmId up in
                        // FDT1DeviceDtmCLSIdList.
                        fdt1CatalogData.DtmId = this.GetClassID(classID);
                        // Only the path of the first bitmap is kept.
                        fdt1CatalogData.DtmBitmapPath = (dtmDeviceType.DeviceBitmap == null) ? string.Empty : dtmDeviceType.DeviceBitmap[0].path;
                        fdt1CatalogData.PersistentDataType = persistentDataType;
                        fdt1CatalogData.DtmCategoryId = "";

                        try
                        {
                            // A manufacturerId that Convert.ToInt32 cannot convert is caught below
                            // and gives VendorId 0; deviceTypeId is handled the same way for
                            // ModelId.
                            fdt1CatalogData.VendorId =  (dtmDeviceType == null) ? 0 : Convert.ToInt32(dtmDeviceType.manufacturerId);
                        }
                        catch
                        {
                            Logger.LogInternalMessage(InternalLogCategory.Error,
                                string.Format("Failed to convert manufacturerId : {0}", dtmDeviceType.manufacturerId.ToString())
                                , "CatalogDataSequence", "GetFdt1CatalogDataFromXML");

                            fdt1CatalogData.VendorId = 0;
                        }

                        try
                        {
                            fdt1CatalogData.ModelId = (dtmDeviceType == null) ? 0 : Convert.ToInt32(dtmDeviceType.deviceTypeId);
                        }
                        catch
                        {
                            Logger.LogInternalMessage(InternalLogCategory.Error,
                                string.Format("Failed to convert modelId : {0}", dtmDeviceType.deviceTypeId.ToString())
                                , "CatalogDataSequence", "GetFdt1CatalogDataFromXML");

                            fdt1CatalogData.ModelId = 0;
                        }

                        if (dtmDeviceType.VersionInformation != null)
                        {
                            fdt1CatalogData.ProductVendor = dtmDeviceType.VersionInformation.vendor;
                            fdt1CatalogData.ProductModel = dtmDeviceType.VersionInformation.name;
                            // Version text is trimmed; a null or empty version becomes an empty
                            // string.
                            fdt1CatalogData.ProductRevision = string.IsNullOrEmpty(dtmDeviceType.VersionInformation.version) ? string.Empty : dtmDeviceType.VersionInformation.version.Trim();
                        }

                        //Fill the protocols.
                        FillBusCategory(fdt1CatalogData, dtmDeviceType.BusCategories);

                        //Fill the DTM type.
                        fdt1CatalogData.DtmCategory = this.GetDtmCategory(fdt1CatalogData);

                        //Fill device icon path.
                        this.FillDeviceIconPath(fdt1CatalogData, dtmDeviceType.DeviceIcon);
                        
                        //Add the created cat data to a list.
                        lstCatalogData.Add(fdt1CatalogData);
                    }

                    //Now copy the Schema file from the cache to the application folder.
                    if (dtmInfo.DtmInfo.DtmSchemaPaths != null)
                    {
                        // Runs once per parsed XML, after all its device types, and only when
                        // device types were present, because it sits inside that check.
                        this.CopyDtmSchemaToAppFolder(dtmInfo.DtmInfo.DtmSchemaPaths.DtmSchemaPath);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the device-type loop; entries built before it are still
                // returned in lstCatalogData.
                Logger.LogInternalMessage(InternalLogCategory.Exception,
                    string.Format("Exception in creating FDT1 DTM Catalog data: {0}"
                    , e.Message)
                    , "CatalogDataSequence", "GetFdt1CatalogDataFromXML");
            }

            return lstCatalogData;
        }

        /// <summary>
        /// Copies the top-level files of each schema folder into a per-protocol folder under the
        /// application data XMLSchemas\FDT path. Each schema path is handled on its own, so one
        /// failure does not stop the rest.
        /// </summary>
        private void CopyDtmSchemaToAppFolder(DTMInformationSchema.DtmSchemaPath[] schemaPaths)
        {
            if (schemaPaths == null)
            {
                return;
            }

            string schemaFileCopyFolder = string.Empty;

            foreach (DTMInformationSchema.DtmSchemaPath schemaPath in schemaPaths)
            {
                try
                {
                    // Reset for each schema path so the protocol subfolder is never appended
                    // twice.
                    schemaFileCopyFolder = PathUtility.GetDtmWorksAppDataPath() + @"\XMLSchemas\FDT";

                    DirectoryInfo dirInfo = new DirectoryInfo(schemaPath.path);

                    // Only files directly in the folder are copied; subfolders are not.
                    FileInfo[] fileInfos = dirInfo.GetFiles();

                    // Protocol folder name comes from busCategory, or else from the last segment
                    // of the folder holding the files. A folder ending in "\Profibus" with an
                    // empty busCategory gives "Profibus", which becomes "PROFIBUS" below.
                    string protocolName = string.IsNullOrEmpty(schemaPath.busCategory) ? fileInfos.FirstOrDefault().DirectoryName.Substring(fileInfos.FirstOrDefault().DirectoryName.LastIndexOf(Path.DirectorySeparatorChar) + 1) : schemaPath.busCategory;

                    schemaFileCopyFolder = Path.Combine(schemaFileCopyFolder, protocolName.ToUpper());

                    if (!Directory.Exists(schemaFileCopyFolder))
                    {
                        Directory.CreateDirectory(schemaFileCopyFolder);
                    }

                    foreach (FileInfo fileInfo in fileInfos)
                    {
                        // Overwrites any existing file of the same name.
                        File.Copy(fileInfo.FullName, Path.Combine(schemaFileCopyFolder, fileInfo.Name), true);
                    }
                }
                catch (Exception e)
                {
                    // The failing path is logged, and the next schema path is still processed.
                    Logger.LogInternalMessage(InternalLogCategory.Error,
                        string.Format("Failed to Copy Schema to : {0} : {1}", schemaFileCopyFolder, e.Message)
                        , "CatalogDataSequence", "CopyDtmSchemaToAppFolder()");
                }
            }
        }
        
        /// <summary>
        /// Strips leading and trailing braces only: "{ABC-123}" becomes "ABC-123". Inner characters
        /// are left as they are.
        /// </summary>
        private string GetClassID(string classID)
        {
            classID = classID.Trim(new char[] { '{', '}' });

            return classID;
        }

        /// <summary>
        /// Both protocol kinds present gives CommParameterSpecified, and only required protocols
        /// gives CommParameterRequired. Supported-only or neither gives Generic. Both lists must be
        /// non-null, which FillBusCategory ensures.
        /// </summary>
        private DtmCategory GetDtmCategory(Fdt1CatalogData fdt1CatalogData)
        {
            if (fdt1CatalogData.SupportedProtocolInfos.Count > 0 && fdt1CatalogData.RequiredProtocolInfos.Count > 0)
            {
                return DtmCategory.CommParameterSpecified;
            }
            else if (fdt1CatalogData.RequiredProtocolInfos.Count > 0 && fdt1CatalogData.SupportedProtocolInfos.Count == 0)
            {
                return DtmCategory.CommParameterRequired;
            }

            return DtmCategory.Generic;
        }

        /// <summary>
        /// Rebuilds the entry's required and supported protocol lists from the bus categories, then
        /// sets DtmCategory by the same rule as GetDtmCategory. The protocol ID is always the
        /// busCategory value; the name comes from GetProtocolName, falling back to that ID.
        /// </summary>
        private void FillBusCategory(Fdt1CatalogData fdt1CatalogData, FDTDataTypesSchema.BusCategories busCategories)
        {
            // The lists are replaced first, so they are non-null even when there are no bus
            // categories, which GetDtmCategory relies on.
            fdt1CatalogData.RequiredProtocolInfos = new List<ProtocolInfo>();
            fdt1CatalogData.SupportedProtocolInfos = new List<ProtocolInfo>();

            if (busCategories == null || busCategories.BusCategory == null)
            {
                return;
            }

            foreach (FDTDataTypesSchema.BusCategory busCategory in busCategories.BusCategory)
            {
                if (busCategory.CommunicationTypeEntry != null)
                {
                    foreach (FDTDataTypesSchema.CommunicationTypeEntry communicationTypeEntry in busCategory.CommunicationTypeEntry)
                    {
                        // Looked up per communication entry, so a bus category with several
                        // entries repeats the lookup.
                        string protocolName = GetProtocolName(busCategory);

                        if (protocolName == string.Empty)
                        {
                            protocolName = busCategory.busCategory;
                        }

                        // Communication types other than Supported and Required add nothing.
                        if (communicationTypeEntry.communicationType == FDTDataTypesSchema.CommunicationTypeEntryCommunicationType.Supported)
                        {
                            fdt1CatalogData.SupportedProtocolInfos.Add(new ProtocolInfo { ProtocolId = busCategory.busCategory, ProtocolName = protocolName });
                        }
                        else if (communicationTypeEntry.communicationType == FDTDataTypesSchema.CommunicationTypeEntryCommunicationType.Required)
                        {
                            fdt1CatalogData.RequiredProtocolInfos.Add(new ProtocolInfo { ProtocolId = busCategory.busCategory, ProtocolName = protocolName });
                        }
                    }
                }
                else
                {
                    string protocolName = GetProtocolName(busCategory);

                    if (protocolName == string.Empty)
                    {
                        protocolName = busCategory.busCategory;
                    }

                    // Without communication entries, the role comes from the DTM's category: DTMs
                    // in the device category list require the protocol, and all others support it.
                    if (FDT1DeviceDtmCLSIdList.Contains(fdt1CatalogData.DtmId))
                    {
                        fdt1CatalogData.RequiredProtocolInfos.Add(new ProtocolInfo { ProtocolId = busCategory.busCategory, ProtocolName = protocolName });
                    }
                    else {
                        fdt1CatalogData.SupportedProtocolInfos.Add(new ProtocolInfo { ProtocolId = busCategory.busCategory, ProtocolName = protocolName });
                    }
                    
                }
            }

            // Same rule as GetDtmCategory, which overwrites this value right afterwards with an
            // equal result.
            if (fdt1CatalogData.SupportedProtocolInfos.Count > 0 && fdt1CatalogData.RequiredProtocolInfos.Count > 0)
            {
                fdt1CatalogData.DtmCategory = DtmCategory.CommParameterSpecified;
            }
            else if (fdt1CatalogData.RequiredProtocolInfos.Count > 0 && fdt1CatalogData.SupportedProtocolInfos.Count == 0)
            {
                fdt1CatalogData.DtmCategory = DtmCategory.CommParameterRequired;
            }
            else {
                fdt1CatalogData.DtmCategory = DtmCategory.Generic;
            }
        }

        /// <summary>
        /// Returns busCategoryName when it is set. Otherwise it looks the protocol up in
        /// configuration by its GUID, and returns an empty string if the lookup finds nothing.
        /// </summary>
        private string GetProtocolName(FDTDataTypesSchema.BusCategory busCategory)
        {
            string protocolName = string.Empty;
            
            if (!string.IsNullOrEmpty(busCategory.busCategoryName))
            {
                protocolName = busCategory.busCategoryName;
            }
            else {
                // A busCategory that is not a GUID makes new Guid throw. The exception reaches
                // GetFdt1CatalogDataFromXML's handler, which stops the device-type loop and
                // returns what was built so far.
                ProtocolInfo protocolInfo = ConfigUtility.GetInstance().ProtocolConfigUtility.GetProtocolInformation(new Guid(busCategory.busCategory));
                
                if (protocolInfo != null)
                {
                    protocolName = protocolInfo.ProtocolName;
                }
            }

            return protocolName;
        }

        /// <summary>
        /// Picks one icon path. An icon without a specified state is taken immediately and ends the
        /// search; an icon in the Normal state is taken but the search goes on. So [Normal A,
        /// Normal D] gives D, and [Normal A, unspecified C] gives C. With no suitable icon, the
        /// path stays empty.
        /// </summary>
        private void FillDeviceIconPath(Fdt1CatalogData fdt1CatalogData, FDTDataTypesSchema.DeviceIcon[] deviceIcons)
        {
            fdt1CatalogData.DtmIconPath = string.Empty;

            if (deviceIcons == null)
            {
                return;
            }

            foreach (FDTDataTypesSchema.DeviceIcon deviceIcon in deviceIcons)
            {
                if (deviceIcon.deviceGraphicStateSpecified)
                {
                    if (deviceIcon.deviceGraphicState == FDTDataTypesSchema.DeviceIconDeviceGraphicState.Normal)
                    {
                        fdt1CatalogData.DtmIconPath = deviceIcon.path;
                    }
                }
                else
                {
                    fdt1CatalogData.DtmIconPath = deviceIcon.path;
                    break;
                }
            }
        }
        #endregion
        
        #region Inner class.
        /// <summary>
        /// Client for the helper's IFDTCatalogHelper service on the loopback address. The
        /// constructor builds the endpoint and binding and opens the channel, so a usable instance
        /// always holds an opened proxy. Dispose closes the channel and then its factory.
        /// </summary>
        private class FDTCatalogHelperServiceClient
        {
            #region Class members.

            private NetTcpBinding mNetTcpBinding;

            /// <summary>
            /// The opened IFDTCatalogHelper channel, stored as object; users cast it back to the
            /// service interface.
            /// </summary>
            public Object mTcpProxy;

            /// <summary>
            /// Kept so Dispose can close the factory after the channel.
            /// </summary>
            private object mTcpFactory;

            private string mEndPointAddress;
            #endregion

            #region C'tor.
            public FDTCatalogHelperServiceClient()
            {
                var machineName = "127.0.0.1";

                // Port is read from the CatalogHelperPortNumber setting, with "34433" passed as
                // the fallback value.
                var portNumber = ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("CatalogHelperPortNumber", "34433");

                var serviceAddress = "FDTCatalogHelper";

                mEndPointAddress = WCFConfigHelper.GetEndPointAddress(BindingType.NetTcp, machineName, portNumber, serviceAddress);

                // The binding is filled through a ref parameter before InitializeService uses it.
                WCFConfigHelper.GetNetTcpBinding(ref mNetTcpBinding);

                // Opening happens here, so a failed open surfaces as a constructor exception.
                this.InitializeService();
            }
            #endregion

            #region Public members

            public object GetServiceReference()
            {
                return mTcpProxy;
            }

            /// <summary>
            /// Closes the channel unless it is already closed, then closes the factory. Any
            /// exception is swallowed.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    if (mTcpProxy != null && (mTcpProxy as ICommunicationObject).State != CommunicationState.Closed)
                    {
                        (mTcpProxy as IClientChannel).Close();
                    }
                    (mTcpFactory as ICommunicationObject)?.Close();
                }
                catch
                { }
            }

            #endregion

            #region Private members.

            private void InitializeService()
            {
                // At construction mTcpProxy is still null, so a proxy is always created then.
                if (mTcpProxy == null || (mTcpProxy as ICommunicationObject).State != CommunicationState.Opened)
                {
                    this.CreateTcpProxy();
                }
            }

            /// <summary>
            /// Creates the factory once, then tries up to 11 times to create and open a channel,
            /// making a new channel on each attempt. After the last failure it logs the exception
            /// and rethrows it.
            /// </summary>
            private void CreateTcpProxy()
            {
                try
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                        string.Format("Function started")
                            , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                    var tcpFactory = mTcpFactory = this.CreateTcpFactory(this.mEndPointAddress, this.mNetTcpBinding);

                    bool createProxyResult = false;
                    int retryCounter = 10;

                    // Eleven attempts in total: the counter is checked before it is decremented,
                    // from 10 down to 0, with no pause between tries.
                    while (!createProxyResult)
                    {
                        try
                        {
                            mTcpProxy = this.CreateChannel(tcpFactory);

                            // BeginOpen followed at once by EndOpen waits for the open to finish,
                            // so this behaves like a synchronous open.
                            IAsyncResult result = (mTcpProxy as ICommunicationObject).BeginOpen(null, null);
                            (mTcpProxy as ICommunicationObject).EndOpen(result);

                            createProxyResult = true;
                        }
                        catch (Exception)
                        {
                            if (retryCounter <= 0)
                            {
                                throw;
                            }
                            retryCounter--;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Exception,
                                        string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message)
                                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    // Rethrown so the retry loop in CreateCatalogBuilderWCF sees the failure.
                    throw;
                }
                finally
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                       string.Format("Function ended")
                                          , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }

            /// <summary>
            /// Builds a ChannelFactory&lt;IFDTCatalogHelper&gt; from the binding and endpoint
            /// address and returns it as object. Both catch blocks log and rethrow.
            /// </summary>
            private object CreateTcpFactory(string endPointAddress, NetTcpBinding netTcpBinding)
            {
                ChannelFactory<IFDTCatalogHelper> tcpFactory = null;

                try
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                    string.Format("Function started")
                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                    tcpFactory = new ChannelFactory<IFDTCatalogHelper>(netTcpBinding, endPointAddress);
                }
                catch (ArgumentNullException ex)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Exception,
                                        string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message)
                                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Exception,
                                        string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message)
                                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    throw;
                }
                finally
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                       string.Format("Function ended")
                                          , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }

                return tcpFactory;
            }

            /// <summary>
            /// Creates a channel from the factory passed as object and returns it as object,
            /// without opening it.
            /// </summary>
            private object CreateChannel(object tcpFactory)
            {
                IFDTCatalogHelper tcpAdapter = null;

                try
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                    string.Format("Function started")
                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                       string.Format("Creating channel for IFDTCatalogHelper")
                                          , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    // The as-cast gives null for anything other than
                    // ChannelFactory<IFDTCatalogHelper>; the call then throws into the catch
                    // below.
                    tcpAdapter = (tcpFactory as System.ServiceModel.ChannelFactory<IFDTCatalogHelper>).CreateChannel();
                }
                catch (Exception ex)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Exception,
                                        string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message)
                                        , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    throw;
                }
                finally
                {
                    Logger.LogInternalMessage(InternalLogCategory.Debug,
                                       string.Format("Function ended")
                                          , GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }

                return tcpAdapter;
            }
            #endregion
        }
        #endregion
    }
}
