/*
 * Turns a DTM functions XML string into an FDT FunctionInfo tree of groups, UI and command
 * functions, separators and document functions, and into a ReportInfo listing the printable
 * functions. There are two routes. CreateFunctionInfo deserializes the XML into DTMFunctionsSchema
 * objects and walks them recursively through CreateFunctions, CreateStandardFunctions and the
 * CreateFunctionItem helpers. createFunctionUsingXpath walks raw XmlNodes through the Parse
 * methods. Both routes share static state: the result in m_functionInfo and the application-ID
 * dictionaries, which are rebuilt before each walk. The schema route also fills ReportItems and
 * mStandardFunctionItems, then moves top-level standard functions to the end in a configured
 * order.
 */
namespace FA.Fdt1Impl.CommonUtility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Fdt;
    using Fdt.Dtm.Functions;
    using Fdt.Dtm.Reporting;
    using Logging;
    using Welbetor.Fa.Config.Utility;
using FA.FrameCommon.Utility;

    /// <summary>
    ///  converts functions component of DTM catalogue parser complaint xml to respective FDT objects
    /// </summary>
    public class DtmFunctionsTransformer
    {
        /// <summary>
        /// Result of the most recent build. The schema route hands out this same object, then
        /// ReorderStandardFunctionItems replaces its FunctionItems list. The XmlNode route writes
        /// the root's children straight into it.
        /// </summary>
        private static FunctionInfo m_functionInfo;

        /// <summary>
        /// Maps the applicationId text found in the XML, such as "fdtDiagnosis", to the FDT enum
        /// value. A lookup miss leaves a function without an ApplicationId, which also keeps it out
        /// of reordering.
        /// </summary>
        private static Dictionary<string, Fdt.ApplicationId> m_AppIdEnum;
        /// <summary>
        /// Maps the same applicationId text to a localized label from the resource library. It also
        /// holds "fdtManagement", which m_AppIdEnum lacks, so that ID yields a label but no
        /// ApplicationId.
        /// </summary>
        private static Dictionary<string, string> m_AppIdLabel;
        /// <summary>
        /// Every item built by CreateFunctionItemFromStandardFunction during one CreateFunctionInfo
        /// run, at any nesting depth. Reordering only moves those that also sit directly in the
        /// top-level list.
        /// </summary>
        private static List<FunctionItem> mStandardFunctionItems;
        private static int moduleIdcounter = -1;
        /// <summary>
        /// Printable-function reports, kept unique by label. Only CreateReportInfo clears this
        /// list, so calling CreateFunctionInfo on its own keeps adding to it across calls.
        /// </summary>
        private static FdtList<ReportItem> ReportItems = new FdtList<ReportItem>();
        #region Method Declaration

        private static readonly string CLASS_NAME = "DtmFunctionsTransformer";
        /// <summary>
        /// Guards all the static fields above. CreateReportInfo calls CreateFunctionInfo while
        /// already holding this lock, which works because a C# lock is reentrant for the same
        /// thread.
        /// </summary>
        private static object mLockObj = new object();
        /// <summary>
        /// Create Function information Object
        /// </summary>
        /// <param name="strDtmFunctionsXml">dtm functions string</param>
        /// <returns>Function infomration object</returns>
        public static FunctionInfo CreateFunctionInfo(string strDtmFunctionsXml)
        {
            // The whole build runs under the lock because every helper reads or writes the shared
            // static fields.
            lock (mLockObj)
            {
                // Reset before the walk so that reordering sees only the standard functions of
                // this document.
                mStandardFunctionItems = new List<FunctionItem>();
                try
                {
                    Logger.LogInternalMessage(InternalLogCategory.Method, string.Format("Function started"), CLASS_NAME, ".CreateFunctionInfo)");
                    Logger.LogInternalMessage(InternalLogCategory.Method, string.Format("Dtm Function XML : {0}", strDtmFunctionsXml), "", "");

                    // The dictionaries must be filled before any item is created, because the
                    // label and ApplicationId lookups read them.
                    InitializeAppIdEnumLabel();
                    XmlDocument xmlDoc = new XmlDocument();
                    // Loading into an XmlDocument first makes malformed XML throw an XmlException
                    // here. The catch below turns that into an empty function list.
                    xmlDoc.LoadXml(strDtmFunctionsXml);
                    // Deserializes the trimmed text into the schema object graph, whose root type
                    // is DTMFunctionsSchema.FDT.
                    DTMFunctionsSchema.FDT DTMFunctions = XMLSerializeDeserializeUtility.XmlDeserializeFromString<DTMFunctionsSchema.FDT>(strDtmFunctionsXml.Trim());
                    m_functionInfo = new FunctionInfo();

                    // The root Functions element becomes a FunctionGroup, but only its child items
                    // are kept. The root group's own label, help and status are dropped.
                    m_functionInfo.FunctionItems = CreateFunctions(DTMFunctions.Functions).FunctionItems;
                }
                catch (Exception)
                {
                    // Any failure falls back to an empty item list rather than propagating: bad
                    // XML, a missing root Functions element, or an exception rethrown by the item
                    // builders. Reports and standard functions recorded before the failure stay in
                    // the static lists.
                    m_functionInfo = new FunctionInfo();
                    m_functionInfo.FunctionItems = new FdtList<FunctionItem>();
                }
                // reorder Standard functions
                ReorderStandardFunctionItems();
                // Returns the shared static instance. A later call assigns a new object to the
                // field, so a reference returned earlier keeps its own items.
                return m_functionInfo;
            }
        }
        /// <summary>
        /// Create Function information With Report Information
        /// </summary>
        /// <param name="strDtmFunctionsXml">dtm functions string</param>
        /// <returns>Function infomration object</returns>
        public static ReportInfo CreateReportInfo(string strDtmFunctionsXml)
        {
            lock (mLockObj)
            {
                // Emptied first so the report reflects only this document, because AddToReportItem
                // only ever appends.
                ReportItems.Clear();
                mStandardFunctionItems = new List<FunctionItem>();
                // Runs the full build only for its side effect of filling ReportItems. The
                // returned FunctionInfo is not used here, though m_functionInfo is still replaced.
                CreateFunctionInfo(strDtmFunctionsXml);
                // Copies the items into a new list, so the next Clear on the shared list does not
                // empty a report that was already returned.
                return new ReportInfo { AvailableReports = new FdtList<ReportItem>(ReportItems.ToArray()) };
            }
        }

        /// <summary>
        /// Function to Create function item from the DTM Function xml
        /// </summary>
        /// <param name="function">DTM-Function</param>
        /// <param name="applicationId">application id</param>
        /// <returns>function item</returns>
        private static FunctionItem CreateFunctionItemFromFunction(DTMFunctionsSchema.Function function,
            DTMFunctionsSchema.ApplicationId applicationId)
        {
            // hasGUI chooses UiFunction over CommandFunction. Without a Status element, the
            // function is visible and enabled. In the shown callers applicationId is always null,
            // so the label always comes from the function's own unescaped label.
            ExecutableFunction command = null;
            string applicationKeyName = string.Empty;

            try
            {
                if (function.hasGUI)
                {
                    command = new UiFunction();
                }
                else
                {
                    command = new CommandFunction();

                }

                command.FunctionId = function.functionId;
                // Hidden only when a Status element exists and marks the function hidden. Enabled
                // unless a Status element says otherwise.
                command.Hidden = (function.Status != null) && function.Status.hidden;
                command.Enabled = (function.Status == null) || function.Status.enabled;
                command.Descriptor = function.help;


                if (applicationId != null)
                {
                    // On a miss, TryGetValue sets applicationKeyName to null, and that null would
                    // become the label below.
                    m_AppIdLabel.TryGetValue(applicationId.applicationId.ToString(), out applicationKeyName);
                }
                command.Label = (applicationId == null) ? RemoveEscapeCharactor(function.label) : applicationKeyName;

                //Add report item
                if (function.printable)
                {
                    // The label passed here is already unescaped. AddToReportItem skips any label
                    // already present, so a second printable function with the same label gets no
                    // report entry.
                    AddToReportItem(command.Label, function.help, function.functionId);
                }
            }
            catch (Exception e)
            {
                // Propagates to the catch in CreateFunctionInfo, which replaces the whole result
                // with an empty list.
                throw e;
            }
            return command;
        }
        /// <summary>
        /// Function to Create function item from the DTM Function xml
        /// </summary>
        /// <param name="standardFunction">standard-DTM-Function</param>
        /// <returns>function item</returns>
        private static FunctionItem CreateFunctionItemFromStandardFunction(DTMFunctionsSchema.StandardFunction standardFunction)
        {
            // Standard functions always become UiFunction, whatever their content.
            ExecutableFunction command = null;

            string applicationKeyName = string.Empty;
            // This starting value is not a fallback: TryGetValue overwrites it with the enum
            // default on a miss. ApplicationId is only assigned on a hit.
            Fdt.ApplicationId fdtAppId = Fdt.ApplicationId.fdtOfflineParameterize;
            try
            {
                command = new UiFunction();
                command.FunctionId = standardFunction.functionId;
                command.Hidden = (standardFunction.Status == null) ? false : standardFunction.Status.hidden;
                command.Enabled = (standardFunction.Status == null) ? true : standardFunction.Status.enabled;

                if (standardFunction.ApplicationId != null)
                {
                    // A known applicationId replaces the name with the localized label. For
                    // example, fdtDiagnosis gets the IDR_STD_FUN_Diagnosis text even if the name
                    // attribute says something else.
                    m_AppIdLabel.TryGetValue(standardFunction.ApplicationId.applicationId.ToString(), out applicationKeyName);
                    if (m_AppIdEnum.TryGetValue(standardFunction.ApplicationId.applicationId.ToString(), out fdtAppId))
                    {
                        command.ApplicationId = fdtAppId;
                    }
                }
                // The name is used only when the ID is absent or missing from the label table.
                command.Label = string.IsNullOrEmpty(applicationKeyName) ? RemoveEscapeCharactor(standardFunction.name) : applicationKeyName;
                command.Descriptor = standardFunction.help;
                bool isPrintable = standardFunction.printableStandardFunction;
                if (standardFunction.printableStandardFunction)
                {
                    AddToReportItem(command.Label, standardFunction.help, standardFunction.functionId);
                };
            }
            catch (Exception)
            {
                // ignored
            }
            // Errors above are swallowed, so a partly filled item is still recorded and returned.
            // Recording it here lets ReorderStandardFunctionItems find standard functions from any
            // nesting level.
            mStandardFunctionItems.Add(command);
            return command;
        }

        /// <summary>
        /// Function to Create document function item from DTM document 
        /// </summary>
        /// <param name="document">DTM document</param>
        /// <returns>function item</returns>
        private static DocumentFunction CreateDocumentfunction(DTMFunctionsSchema.Document document)
        {
            // Document entries are always enabled and visible; the XML status is not read for
            // them.
            DocumentFunction docFun = new DocumentFunction();

            try
            {
                docFun.Descriptor = document.help;
                docFun.Label = RemoveEscapeCharactor(document.label);
                docFun.Enabled = true;
                docFun.Hidden = false;

                Fdt.Dtm.Document doc = new Fdt.Dtm.Document();
                doc.Label = RemoveEscapeCharactor(document.label);

                // A missing path becomes an empty relative URI instead of throwing.
                string path = (document.path == null) ? "" : document.path;
                // RelativeOrAbsolute accepts both relative file paths and full URLs. A malformed
                // value throws UriFormatException, which is rethrown below.
                doc.PathOrUrl = new Uri(path, UriKind.RelativeOrAbsolute);

                docFun.Document = doc;
            }
            catch (Exception e)
            {
                throw e;
            }
            return docFun;
        }

        /// <summary>
        /// Function to Create Function group item from the DTM Function xml
        /// </summary>
        /// <param name="fdt1Functions">fdt 1 functions object</param>
        /// <returns>function group item</returns>
        private static FunctionGroup CreateFunctions(DTMFunctionsSchema.Functions fdt1Functions)
        {
            // Builds one group and recurses into nested groups. Children are added grouped by
            // kind, not in document order: nested Functions first, then StandardFunctions groups,
            // StandardFunction items, Function items and finally Documents.
            FunctionGroup functionGroup = new FunctionGroup();
            functionGroup.Descriptor = fdt1Functions.help;
            // A missing Status element means enabled and visible, the same default as for single
            // functions.
            functionGroup.Enabled = (fdt1Functions.Status == null) ? true : fdt1Functions.Status.enabled;
            functionGroup.Hidden = (fdt1Functions.Status == null) ? false : fdt1Functions.Status.hidden;
            functionGroup.Label = RemoveEscapeCharactor(fdt1Functions.label);

            FdtList<FunctionItem> functionItems = new FdtList<FunctionItem>();

            // Create function from function xml of "Functions"
            if (fdt1Functions.FunctionsList != null)
            {
                foreach (DTMFunctionsSchema.Functions functions in fdt1Functions.FunctionsList)
                {
                    // Recursion follows the XML nesting depth, so each nested Functions element
                    // becomes a child FunctionGroup.
                    functionItems.Add(CreateFunctions(functions));
                }
            }
            // Create function from function xml of "Standard function"
            if (fdt1Functions.StandardFunctions != null)
            {
                foreach (DTMFunctionsSchema.StandardFunctions standardFunction in fdt1Functions.StandardFunctions)
                {
                    functionItems.Add(CreateStandardFunctions(standardFunction));
                }
            }
            // Create function from function xml of  "Standard function"
            if (fdt1Functions.StandardFunction != null)
            {
                foreach (DTMFunctionsSchema.StandardFunction standardFunction in fdt1Functions.StandardFunction)
                {
                    functionItems.Add(CreateFunctionItemFromStandardFunction(standardFunction));
                }
            }

            // iterate through function list
            // Create function from function xml of "Function"
            if (fdt1Functions.Function != null)
            {
                foreach (DTMFunctionsSchema.Function function in fdt1Functions.Function)
                {
                    // A function whose Status marks it as a separator becomes a bare
                    // FunctionSeparator. Its label, id and printable flag are ignored, so it never
                    // produces a report entry.
                    if (function.Status != null && function.Status.separator)
                    {
                        functionItems.Add(new FunctionSeparator());
                    }
                    else
                    {
                        functionItems.Add(CreateFunctionItemFromFunction(function, null));
                    }
                }
            }
            // Create function from function xml of "Document"
            if (fdt1Functions.Document != null)
            {
                foreach (DTMFunctionsSchema.Document document in fdt1Functions.Document)
                {
                    // Exceptions from document creation are rethrown and end the whole build.
                    functionItems.Add(CreateDocumentfunction(document));
                }
            }
            functionGroup.FunctionItems = functionItems;
            return functionGroup;
        }

        /// <summary>
        /// Function to Create Function group item from the DTM Function xml
        /// </summary>
        /// <param name="StandardFunctions">Standard function function object</param>
        /// <returns>function group item</returns>
        private static FunctionGroup CreateStandardFunctions(DTMFunctionsSchema.StandardFunctions StandardFunctions)
        {
            // The group label here comes from the name attribute, whereas a Functions group takes
            // it from label.
            FunctionGroup functionGroup = new FunctionGroup();
            functionGroup.Descriptor = StandardFunctions.help;
            functionGroup.Enabled = (StandardFunctions.Status == null) ? true : StandardFunctions.Status.enabled;
            functionGroup.Hidden = (StandardFunctions.Status == null) ? false : StandardFunctions.Status.hidden;
            functionGroup.Label = RemoveEscapeCharactor(StandardFunctions.name);

            functionGroup.FunctionItems = new FdtList<FunctionItem>();
            FdtList<FunctionItem> functionItems = new FdtList<FunctionItem>();

            // Create function from function xml of "Function"
            if (StandardFunctions.Function != null)
            {
                // Plain functions are added before nested groups, whatever their order in the XML.
                foreach (DTMFunctionsSchema.Function function in StandardFunctions.Function)
                {
                    functionItems.Add(CreateFunctionItemFromFunction(function, null));
                }
            }
            if (StandardFunctions.Functions != null)
            {
                foreach (DTMFunctionsSchema.Functions function in StandardFunctions.Functions)
                {
                    functionItems.Add(CreateFunctions(function));
                }
            }
            functionGroup.FunctionItems = functionItems;
            return functionGroup;
        }

        #region Method to Create Dictionary to hold The Default Standarad Function Application Id And Their Corresponding Labels
        /// <summary>
        /// Method of Initializing the Dictionary with the Standard function id and label
        /// </summary>
        private static void InitializeAppIdEnumLabel()
        {
            // Both dictionaries are recreated on every build. The keys are the applicationId
            // strings compared by the lookups elsewhere in this class.
            m_AppIdEnum = new Dictionary<string, Fdt.ApplicationId>();

            m_AppIdLabel = new Dictionary<string, string>();
            m_AppIdEnum.Add("fdtAdjustSetValue", Fdt.ApplicationId.fdtAdjustSetValue);
            m_AppIdEnum.Add("fdtAssetManagement", Fdt.ApplicationId.fdtAssetManagement);
            m_AppIdEnum.Add("fdtAuditTrail", Fdt.ApplicationId.fdtAuditTrail);
            m_AppIdEnum.Add("fdtConfiguration", Fdt.ApplicationId.fdtConfiguration);
            m_AppIdEnum.Add("fdtDiagnosis", Fdt.ApplicationId.fdtDiagnosis);
            m_AppIdEnum.Add("fdtForce", Fdt.ApplicationId.fdtForce);
            m_AppIdEnum.Add("fdtObserve", Fdt.ApplicationId.fdtObserve);
            m_AppIdEnum.Add("fdtOfflineCompare", Fdt.ApplicationId.fdtOfflineCompare);
            m_AppIdEnum.Add("fdtOfflineParameterize", Fdt.ApplicationId.fdtOfflineParameterize);
            m_AppIdEnum.Add("fdtOnlineCompare", Fdt.ApplicationId.fdtOnlineCompare);
            m_AppIdEnum.Add("fdtOnlineParameterize", Fdt.ApplicationId.fdtOnlineParameterize);
            m_AppIdEnum.Add("fdtIdentify", Fdt.ApplicationId.fdtIdentify);
            m_AppIdEnum.Add("fdtCalibration", Fdt.ApplicationId.fdtCalibration);
            m_AppIdEnum.Add("fdtMainOperation", Fdt.ApplicationId.fdtMainOperation);
            m_AppIdEnum.Add("fdtNetworkManagement", Fdt.ApplicationId.fdtNetworkManagement);

            // Labels are read from the resource library each time the dictionaries are rebuilt.
            m_AppIdLabel.Add("fdtAdjustSetValue", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Adjust_Set_Value);
            m_AppIdLabel.Add("fdtAssetManagement", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Asset_Management);
            m_AppIdLabel.Add("fdtAuditTrail", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Audit_Trail);
            m_AppIdLabel.Add("fdtConfiguration", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Configuration);
            m_AppIdLabel.Add("fdtDiagnosis", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Diagnosis);
            m_AppIdLabel.Add("fdtForce", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Force);
            // This key has no counterpart in m_AppIdEnum.
            m_AppIdLabel.Add("fdtManagement", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Management);
            m_AppIdLabel.Add("fdtObserve", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Observe);
            m_AppIdLabel.Add("fdtOfflineCompare", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Offline_Compare);
            m_AppIdLabel.Add("fdtOfflineParameterize", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Offline_Parameter);
            m_AppIdLabel.Add("fdtOnlineCompare", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Online_Compare);
            m_AppIdLabel.Add("fdtOnlineParameterize", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Online_Parameter);
            m_AppIdLabel.Add("fdtIdentify", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Identify);
            m_AppIdLabel.Add("fdtCalibration", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Calibration);
            m_AppIdLabel.Add("fdtMainOperation", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Main_Operation);
            m_AppIdLabel.Add("fdtNetworkManagement", Welbetor.ResourceLibrary.DTMWorks.Properties.Resources.IDR_STD_FUN_Network_Management);
        }
        #endregion

        #region Method to add report items for printable functions

        /// <summary>
        /// To add  report items for functions
        /// </summary>
        /// <param name="label">report label</param>
        /// <param name="description">report description</param>
        /// <param name="functionId">function id</param>
        private static void AddToReportItem(string label, string description, int functionId)
        {
            // The incoming label is compared with stored labels, which were unescaped when they
            // were added. Callers pass labels that are already unescaped, so both sides use the
            // same form. For example, two printable functions both labelled "Diagnosis" produce
            // only one report, the first one.
            var isAlreadyAvailable = ReportItems.Any(item => item.Label == label);
            if (!isAlreadyAvailable)
            {
                // ReportId and LinkedFunctionId both take the function id, tying each report to
                // the function that produces it.
                ReportItems.Add(new ExecutableReport
                {
                    Label = RemoveEscapeCharactor(label),
                    Description = description,
                    ReportId = functionId,
                    LinkedFunctionId = functionId
                });
            }
        }

        #endregion
        #endregion

        #region Method to replace escape charactor sequence with actual string
        /// <summary>
        /// Replace the control sequence with actual chares
        /// </summary>
        /// <param name="xmlString">xml string</param>
        /// <returns>control sequence replaced string</returns>
        private static string RemoveEscapeCharactor(string xmlString)
        {
            // Returns an empty string for null or empty input, so labels built through this method
            // are never null.
            try
            {
                if (string.IsNullOrEmpty(xmlString))
                {
                    return string.Empty;
                }

                // The entity replacements run in a fixed order, with &amp; decoded after the
                // others. Input "&amp;lt;" therefore becomes "&lt;" rather than "<".
                if (xmlString.Contains("&quot;"))
                {
                    xmlString = xmlString.Replace("&quot;", "\"");
                }

                if (xmlString.Contains("&apos;"))
                {
                    xmlString = xmlString.Replace("&apos;", "'");
                }

                if (xmlString.Contains("&lt;"))
                {
                    xmlString = xmlString.Replace("&lt;", "<");
                }

                if (xmlString.Contains("&gt;"))
                {
                    xmlString = xmlString.Replace("&gt;", ">");
                }

                if (xmlString.Contains("&amp;"))
                {
                    xmlString = xmlString.Replace("&amp;", "&");
                }

                // Replace works in one pass over pairs that do not overlap. So "A&&B" becomes
                // "A&B", and "&&&&" becomes "&&", not "&".
                if (xmlString.Contains("&&"))
                {
                    xmlString = xmlString.Replace("&&", "&");
                }
            }
            catch (Exception)
            {
                // ignored
            }
            // On an exception the partly replaced text is returned.
            return xmlString;
        }
        #endregion
        #region Method to reorder standard function items
        /// <summary>
        /// Function to reorder the standard fucntion items.
        /// </summary>
        private static void ReorderStandardFunctionItems()
        {
            // Holds the selected standard functions in configured order; it is appended after all
            // other top-level items.
            List<FunctionItem> standardFunctions = new FdtList<FunctionItem>();
            try
            {
                // The configuration value is a comma-separated list of numeric ApplicationId
                // values. If it is missing or empty, the current order is kept.
                string values = ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("FDT1standardFunctionOrder", "");
                if (string.IsNullOrEmpty(values))
                {
                    return;
                }

                // Process the argument and retrieve and populate the key value pair
                List<string> appId = values.Split(',').ToList();

                // Order FunctionItem from DTM by the AppId in the App.config file.
                foreach (string appIds in appId)
                {
                    // For each configured id, every recorded standard function is scanned. A
                    // function is picked if its numeric ApplicationId matches the entry text and
                    // it sits directly in the top-level list, so nested standard functions stay in
                    // their groups. Entries are compared as they stand, without trimming, so " 5"
                    // never matches 5.
                    foreach (FunctionItem function in mStandardFunctionItems)
                    {
                        if ((function as ExecutableFunction).ApplicationId != null)
                        {
                            // Casting the enum to int and calling ToString gives decimal text such
                            // as "4", which is what the configuration entries must contain.
                            if (((int)(function as ExecutableFunction).ApplicationId.Value).ToString() == appIds && m_functionInfo.FunctionItems.Contains(function))
                            {
                                standardFunctions.Add(function);
                            }
                        }
                    }
                }

                FdtList<FunctionItem> standardOrder = new FdtList<FunctionItem>();

                // If there is any FunctionItem on which the user has not mentiones the AppId then add it to the list
                if (m_functionInfo.FunctionItems != null)
                {
                    // FdtList derives from List<FunctionItem>, which this cast relies on. Items
                    // without an ApplicationId, or not picked, keep their relative order, and the
                    // picked items follow in configured order. Example: with the value "1,4", the
                    // list [Group, Std(4), Fn, Std(1)] becomes [Group, Fn, Std(1), Std(4)].
                    foreach (FunctionItem functions in (List<FunctionItem>)m_functionInfo.FunctionItems)
                    {
                        if ((functions as ExecutableFunction)?.ApplicationId == null || !standardFunctions.Contains(functions))
                        {
                            standardOrder.Add(functions);
                        }
                    }
                    standardOrder.AddRange(standardFunctions);
                    // This assignment is the last step, so an exception anywhere earlier leaves
                    // the original order untouched.
                    m_functionInfo.FunctionItems = standardOrder;
                }
            }
            catch (Exception)
            {
                //Ignored
            }
        }
        #endregion

        #region Method to Create function using xpath
        /// <summary>
        ///  Method to set function item properties from functions object
        /// </summary>
        /// <param name="functions">Function</param>
        /// <param name="functionItem">Function Item</param>
        /// <param name="isRoot">is callback to attributes or its sub item</param>
        private static void ParseFunctions(DTMFunctionsSchema.Functions functions, ref FunctionItem functionItem, bool isRoot = false)
        {
            // With isRoot true this leaves functionItem untouched. Otherwise functionItem must
            // already refer to an object and functions.Status must be non-null.
            if (!isRoot)
            {
                functionItem.Label = RemoveEscapeCharactor(functions.name);
                functionItem.Hidden = functions.Status.hidden;
                functionItem.Enabled = functions.Status.enabled;
                functionItem.Descriptor = functions.help;
            }
        }

        /// <summary>
        /// Method to Create function information using xpath
        /// </summary>
        /// <param name="strDtmFunctionsXml">dtm xml string</param>
        /// <returns>Function information object</returns>
        public static FunctionInfo createFunctionUsingXpath(string strDtmFunctionsXml)
        {
            // Resets the shared result and rebuilds the dictionaries. This route fills no report
            // items, records no standard functions and does no reordering.
            m_functionInfo = new FunctionInfo();
            InitializeAppIdEnumLabel();

            try
            {
                FunctionItem function = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strDtmFunctionsXml);
                XmlElement root = xmlDoc.DocumentElement;
                // Selects the first Functions element anywhere in the document, using the
                // namespace x-schema:DTMFunctionsSchema.xml bound to the prefix "ab".
                string xpath = "//ab:Functions";
                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
                ns.AddNamespace("ab", "x-schema:DTMFunctionsSchema.xml");
                // If no such element exists, nodes is null and the call below throws a
                // NullReferenceException, which the XmlException catch does not handle.
                XmlNode nodes = root.SelectSingleNode(xpath, ns);
                // isRoot true makes the root's children go straight into
                // m_functionInfo.FunctionItems instead of into a wrapping group.
                ParseFunctions(nodes, ref function, true);
            }
            catch (XmlException)
            {
                // Rethrows with the original stack trace, so malformed XML reaches the caller
                // instead of producing an empty result.
                throw;
            }

            return m_functionInfo;
        }  
        /// <summary>
        /// Method to create single function
        /// </summary>
        /// <param name="xmlFunctions">xml function string</param>
        /// <param name="functionItem">Function Item object</param>
        /// <param name="isRoot">is callback to attributes or its sub item</param>
        private static void ParseFunctions(XmlNode xmlFunctions, ref FunctionItem functionItem, bool isRoot = false)
        {
            // Children are handled in document order here, unlike the schema route, which groups
            // them by kind.
            XmlAttributeCollection attributes = xmlFunctions.Attributes;
            XmlNodeList list = xmlFunctions.ChildNodes;
            FdtList<FunctionItem> functionItems = new FdtList<FunctionItem>();

            // Only nested Functions elements become FunctionGroup objects; the root has no group
            // of its own. Labels are taken as read, without RemoveEscapeCharactor.
            if (!isRoot)
            {
                functionItem = new FunctionGroup();
                functionItem.Label = GetValueFromNode(attributes.GetNamedItem("label"));
                functionItem.Descriptor = GetValueFromNode(attributes.GetNamedItem("help"));
            }

            for (int i = 0; i < list.Count; i++)
            {
                FunctionItem tempFunctionItem = null;
                // Names are compared with the qualified node name, so a prefixed element such as
                // "x:Function" is not matched. Text and comment nodes fall through and are
                // skipped.
                if (list.Item(i).Name == "Functions")
                {
                    ParseFunctions(list.Item(i), ref tempFunctionItem, false);
                }
                else if (list.Item(i).Name == "StandardFunctions")
                {
                    ParseStandardFunctions(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "StandardFunction")
                {
                    ParseStandardFunction(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "Function")
                {
                    ParseFunction(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "Document")
                {
                    ParseDocument(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "Status" && !isRoot)
                {
                    ((FunctionGroup)functionItem).Enabled = GetValueFromNode(list.Item(i).Attributes.GetNamedItem("enabled")).Equals("1");
                }

                // Unrecognised children leave tempFunctionItem null and add nothing.
                if (tempFunctionItem != null)
                {
                    functionItems.Add(tempFunctionItem);
                }
            }
            if (!isRoot)
            {
                ((FunctionGroup)functionItem).FunctionItems = functionItems;
            }
            else
            {
                m_functionInfo.FunctionItems = functionItems;
            }
        }

        /// <summary>
        /// Method to parse standard functions
        /// </summary>
        /// <param name="xmlFunctions">xml function string</param>
        /// <param name="functionItem"> Function Item object</param>
        private static void ParseStandardFunctions(XmlNode xmlFunctions, ref FunctionItem functionItem)
        {
            XmlAttributeCollection attributes = xmlFunctions.Attributes;
            XmlNodeList list = xmlFunctions.ChildNodes;
            FdtList<FunctionItem> functionItems = new FdtList<FunctionItem>();

            // A StandardFunctions element becomes a ModuleFunctionGroup whose ModuleId is the raw
            // moduleId text, or "" if that attribute is missing.
            functionItem = new ModuleFunctionGroup();
            functionItem.Label = GetValueFromNode(attributes.GetNamedItem("label"));
            functionItem.Descriptor = GetValueFromNode(attributes.GetNamedItem("help"));
            ((ModuleFunctionGroup)functionItem).ModuleId = GetValueFromNode(attributes.GetNamedItem("moduleId"));

            // Only Functions, StandardFunction, Function and Status children are read here.
            // Document and nested StandardFunctions elements are ignored at this level.
            for (int i = 0; i < list.Count; i++)
            {
                FunctionItem tempFunctionItem = null;

                if (list.Item(i).Name == "Functions")
                {
                    ParseFunctions(list.Item(i), ref tempFunctionItem, false);
                }
                else if (list.Item(i).Name == "StandardFunction")
                {
                    ParseStandardFunction(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "Function")
                {
                    ParseFunction(list.Item(i), ref tempFunctionItem);
                }
                else if (list.Item(i).Name == "Status")
                {
                    ((ModuleFunctionGroup)functionItem).Enabled = GetValueFromNode(list.Item(i).Attributes.GetNamedItem("enabled")).Equals("1");
                }
                // Add parsed function item to the list
                if (tempFunctionItem != null)
                {
                    functionItems.Add(tempFunctionItem);
                }
            }
            ((FunctionGroup)functionItem).FunctionItems = functionItems;
        }

        /// <summary>
        /// Method to parse standard function
        /// </summary>
        /// <param name="xmlFunctions">xml function string</param>
        /// <param name="functionItem">Function Item object</param>
        private static void ParseStandardFunction(XmlNode xmlFunctions, ref FunctionItem functionItem)
        {
            XmlAttributeCollection attributes = xmlFunctions.Attributes;
            XmlNodeList list = xmlFunctions.ChildNodes;

            // Standard functions always become UiFunction. FunctionId stays 0 when the attribute
            // is missing.
            functionItem = new UiFunction();
            functionItem.Descriptor = GetValueFromNode(attributes.GetNamedItem("help"));
            functionItem.Label = GetValueFromNode(attributes.GetNamedItem("label"));

            ((UiFunction)functionItem).FunctionId = 0;
            String functionId = GetValueFromNode(attributes.GetNamedItem("functionId"));

                // Convert.ToInt32 throws FormatException for non-numeric text, and nothing in
                // createFunctionUsingXpath catches it.
                if (functionId != "")
                {
                ((ExecutableFunction)functionItem).FunctionId = System.Convert.ToInt32(functionId);
                }

            for (int i = 0; i < list.Count; i++)
            {
                // Once a Status element is present, Enabled is true only for the exact text "1",
                // so a missing attribute gives false.
                if (list.Item(i).Name == "Status")
                {
                    functionItem.Enabled = GetValueFromNode(list.Item(i).Attributes.GetNamedItem("enabled")).Equals("1");
                }
                else if (list.Item(i).Name == "appId:ApplicationId")
                {
                    Fdt.ApplicationId l_fdtAppId;

                    // The child element must use exactly the prefix "appId". An unknown
                    // applicationId sets ApplicationId to null.
                    bool isKnownAppId = m_AppIdEnum.TryGetValue(GetValueFromNode(list.Item(i).Attributes.GetNamedItem("applicationId")), out l_fdtAppId);
                    string appKeyName;


                    m_AppIdLabel.TryGetValue(GetValueFromNode(list.Item(i).Attributes.GetNamedItem("applicationId")), out appKeyName);


                    ((ExecutableFunction)functionItem).ApplicationId = isKnownAppId ? l_fdtAppId : (Fdt.ApplicationId?)null;
                    // The localized label replaces the attribute label only when the ID is in the
                    // label table. For "fdtManagement" that means a new label but a null
                    // ApplicationId.
                    functionItem.Label = appKeyName ?? functionItem.Label;
                }
            }
        }

        /// <summary>
        ///  Method to parse functions
        /// </summary>
        /// <param name="xmlFunctions">xml functions string</param>
        /// <param name="functionItem">Function Item object</param>
        private static void ParseFunction(XmlNode xmlFunctions, ref FunctionItem functionItem)
        {
            XmlAttributeCollection attributes = xmlFunctions.Attributes;
            XmlNodeList list = xmlFunctions.ChildNodes;
            // hasGUI counts as true only for the text "1", so "true" produces a CommandFunction.
            bool hasGUI = false;

            hasGUI = GetValueFromNode(attributes.GetNamedItem("hasGUI")).Equals("1");

            if (hasGUI)
            {
                functionItem = new UiFunction();

                ((UiFunction)functionItem).FunctionId = 0;
                String functionId = GetValueFromNode(attributes.GetNamedItem("functionId"));

                    if (functionId != "")
                    {
                    ((UiFunction)functionItem).FunctionId = System.Convert.ToInt32(functionId);
                    }
            }
            else
            {
                functionItem = new CommandFunction();

                ((CommandFunction)functionItem).FunctionId = 0;
                String functionId = GetValueFromNode(attributes.GetNamedItem("functionId"));

                    if (functionId != "")
                    {
                    ((CommandFunction)functionItem).FunctionId = System.Convert.ToInt32(functionId);
                }
            }

            // Help and label are set after the id for both types, so the shared code below can
            // overwrite the label.
            functionItem.Descriptor = GetValueFromNode(attributes.GetNamedItem("help"));
            functionItem.Label = GetValueFromNode(attributes.GetNamedItem("label"));

            for (int i = 0; i < list.Count; i++)
            {
                if (list.Item(i).Name == "Status")
                {
                    if (hasGUI)
                    {
                        ((UiFunction)functionItem).Enabled = GetValueFromNode(list.Item(i).Attributes.GetNamedItem("enabled")).Equals("1");
                    }
                    else
                    {
                        ((CommandFunction)functionItem).Enabled = GetValueFromNode(list.Item(i).Attributes.GetNamedItem("enabled")).Equals("1");
                    }
                }
                else if (list.Item(i).Name == "appId:FDTApplicationIds")
                {
                    Fdt.ApplicationId l_fdtAppId;
                    // An unknown ID sets ApplicationId to null; a label found in the table
                    // replaces the attribute label.
                    bool isKnownAppId = m_AppIdEnum.TryGetValue(GetValueFromNode(list.Item(i).Attributes.GetNamedItem("applicationId")), out l_fdtAppId);

                    string appKeyName;
                    m_AppIdLabel.TryGetValue(GetValueFromNode(list.Item(i).Attributes.GetNamedItem("applicationId")), out appKeyName);

                    if (hasGUI)
                    {
                        ((UiFunction)functionItem).ApplicationId = isKnownAppId ? l_fdtAppId : (Fdt.ApplicationId?)null;
                        ((UiFunction)functionItem).Label = appKeyName ?? functionItem.Label;
                    }
                    else
                    {
                        ((CommandFunction)functionItem).ApplicationId = isKnownAppId ? l_fdtAppId : (Fdt.ApplicationId?)null;
                        ((CommandFunction)functionItem).Label = appKeyName ?? functionItem.Label;
                    }
                }
            }
        }

        /// <summary>
        ///  Method to parse documentation
        /// </summary>
        /// <param name="xmlFunctions">xml function string</param>
        /// <param name="functionItem">Function Item object</param>
        private static void ParseDocument(XmlNode xmlFunctions, ref FunctionItem functionItem)
        {
            XmlAttributeCollection attributes = xmlFunctions.Attributes;
            XmlNodeList list = xmlFunctions.ChildNodes;

            // Children of a Document element are not read. A missing path attribute becomes an
            // empty relative URI.
            Fdt.Dtm.Document document = new Fdt.Dtm.Document();

            functionItem = new DocumentFunction();
            functionItem.Descriptor = GetValueFromNode(attributes.GetNamedItem("help"));
            functionItem.Label = GetValueFromNode(attributes.GetNamedItem("label"));
            document.PathOrUrl = new Uri(GetValueFromNode(attributes.GetNamedItem("path")), UriKind.RelativeOrAbsolute);
            document.Label = functionItem.Label;
            // Every document created here is classified as documentation, and the document label
            // always matches the item label.
            document.Classification = Fdt.Dtm.Document.DocumentClassification.Documentation;
            ((DocumentFunction)functionItem).Document = document;
        }

        /// <summary>
        /// Method to get node value
        /// </summary>
        /// <param name="xmlNode">xml node object</param>
        /// <returns>node value</returns>
        private static string GetValueFromNode(XmlNode xmlNode)
        {
            // Returns "" for a missing attribute, so callers can use Equals or compare with ""
            // without null checks. For an attribute node, InnerText is its value.
            if (xmlNode != null)
            {
                return xmlNode.InnerText;
            }
            return string.Empty;
        }
        #endregion
    }
}
