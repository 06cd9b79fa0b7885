using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FA.FdtImpl;
using FA.FdtImpl.Services;
using Fdt.Dtm.Reporting;
using Logging;

namespace FA.Fdt1Impl.CommonUtility
{
    public static class Utility
    {
        /// <summary>
        /// Gets the System Tag from the given Channel Path
        /// </summary>
        /// <param name="ChannelPath"></param>
        /// <returns></returns>
        public static string GetSystemTagFromChannelPath(string ChannelPath)
        {
            string sSystemTag = string.Empty;
            char[] delimit = { '/', '\\' };
            // Both '/' and '\\' separate segments, so "ABC/ch1" and "ABC\ch1" both give "ABC". An
            // empty path gives an empty tag, and a null path throws.
            string[] ChannelPathSplitArray = ChannelPath.Split(delimit);
            if (null != ChannelPathSplitArray && ChannelPathSplitArray.Count() > 0)
            {
                sSystemTag = ChannelPathSplitArray[0];
            }
            return sSystemTag;
        }

        /// <summary>
        /// Gets the Channel Reference from the given Channel Path
        /// </summary>
        /// <param name="ChannelPath"></param>
        /// <returns></returns>
        public static string GetChannelRefFromChannelPath(string ChannelPath)
        {
            string sChannelRef = string.Empty;
            string strSplitChannelRefParse = ChannelPath;

            //Slit with String
            string[] strName = ChannelPath.Split(new string[] { "//" }, StringSplitOptions.None);
            if (strName.Count() > 1)
            {
                strSplitChannelRefParse = strName[strName.Count() - 1];
            }

            char[] delimit = { '/', '\\' };
            string[] ChannelPathSplitArray = strSplitChannelRefParse.Split(delimit);
            // The reference is the second segment of what remains. "Sys/Ref/x" gives "Ref", "B/C"
            // gives "C", and a path with no separator gives an empty string.
            if (null != ChannelPathSplitArray && ChannelPathSplitArray.Count() > 1)
            {
                sChannelRef = ChannelPathSplitArray[1];
            }
            return sChannelRef;
        }

        /// <summary>
        /// Converts the User level from FA to FDT format
        /// </summary>
        /// <param name="userLevel"></param>
        /// <returns></returns>
        public static Fdt.UserInfo.UserLevel ConvertToFdtUserLevel(FAUserLevel userLevel)
        {
            // Any level without a case of its own, including new enum members, maps to Operator.
            switch (userLevel)
            {
                case FAUserLevel.MAINTAINER:
                    return Fdt.UserInfo.UserLevel.Maintainer;
                case FAUserLevel.OPERATOR:
                    return Fdt.UserInfo.UserLevel.Operator;
                case FAUserLevel.SPECIALIST:
                    return Fdt.UserInfo.UserLevel.Specialist;
                default:
                    return Fdt.UserInfo.UserLevel.Operator;
            }
        }

        /// <summary>
        /// Generate Device List Schema
        /// </summary>
        /// <param name="BLKeys"></param>
        /// <returns></returns>
        public static string GenerateDeviceListSchema(List<string> BLKeys)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Class to Create FDT1 Identification Factory
    /// </summary>
    public class Fdt1IdentificationFactory
    {
        /// <summary>
        /// Method to Create Fdt1 Identificat Handler
        /// </summary>
        /// <param name="scanProtocolName"></param>
        /// <returns></returns>
        public static IFdt1Identification CreateFdt1IdentHandler(string scanProtocolName)
        {
            IFdt1Identification fdt1Ident = null;
            // The configuration maps the protocol name to a DLL file name. An empty value means
            // the protocol is not configured, and the method returns null without loading
            // anything.
            string identHandlerFileName = GetConfigValue(scanProtocolName);

            if (string.IsNullOrEmpty(identHandlerFileName))
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Protocol name: {0} not found in DLL file", scanProtocolName), "Fdt1IdentificationFactory", "CreateFdt1IdentHandler()");
                return fdt1Ident;
            }

            try
            {
                // The DLL is looked up beside the executing assembly, not in the working
                // directory.
                string fileLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string fdtIdentDLLFullPath = Path.Combine(fileLocation, identHandlerFileName);
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("DLL Full Path: {0}", fdtIdentDLLFullPath), "Fdt1IdentificationFactory", "CreateFdt1IdentHandler()");

                Assembly assemblies = Assembly.LoadFrom(fdtIdentDLLFullPath);
                // The interface is matched by its full name as a string, so renaming or moving
                // IFdt1Identification breaks the lookup without a compile error.
                Type[] types = Array.FindAll(assemblies.GetTypes(), type => { return type.GetInterface("FA.FdtImpl.IFdt1Identification") != null; });



                // Only the first matching type in GetTypes order is created. When no type matches,
                // the index throws, the catch below logs it, and the caller gets null.
                fdt1Ident = (IFdt1Identification)Activator.CreateInstance(types[0]);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Protocol Name not found in Configuration File: {0}", ex), "Fdt1IdentificationFactory", "CreateFdt1IdentHandler()");
                return fdt1Ident;
            }
            return fdt1Ident;
        }

        /// <summary>
        /// Method to Get Fdt1 Identification Dll Name
        /// </summary>
        /// <param name="scanProtocolName"></param>
        /// <returns></returns>
        private static string GetConfigValue(string scanProtocolName)
        {
            string FdtIdentDLL = string.Empty;
            try
            {
                // Any exception while reading the configuration is logged and yields an empty
                // string. The caller treats that the same as a missing key.
                FdtIdentDLL = Welbetor.Fa.Config.Utility.ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey(scanProtocolName, "");
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Unable to get value from key: {0}, {1}", scanProtocolName, ex), "Fdt1IdentificationFactory", "GetConfigValue()");
            }
            return FdtIdentDLL;
        }
    }
}

namespace FA.Fdt1Impl.CommonUtility
{
    /// <summary>
    /// COM helpers of the FDT 1.2 part: installed DTM classes by component category, ProgIDs by CLSID.
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// Component categories of the FDT 1.2 DTM classes.
        /// </summary>
        public static class DefaultValues
        {
            public const string CATID_FDT_DEVICE = "{272E1E8B-9F70-4BCA-A44C-8391B9707042}";
            public const string CATID_FDT_DTM = "{A10FC520-61E5-4205-AC55-C2076C34D06C}";
            public const string CATID_FDT_DTM_NET2 = "{1FE42550-65DE-439C-BC30-0B0ACAA5BDCE}";
            public const string CATID_WELBETOR_DEVICE = "{187AE646-D245-4457-97E5-0CB783BCC163}";
            public const string CATID_WELBETOR_DTM = "{E4DF9641-7D05-4A35-9212-7EDAED04667B}";
        }

        /// <summary>
        /// Gets the CLSIDs of the installed classes that implement all the given categories.
        /// </summary>
        public static List<string> GetClassesOfImplementedCategory(List<string> categoryIds)
        {
            // CatInformation is disposed in the finally block, so it is released even when a
            // category string is not a valid GUID and new Guid throws inside the query.
            Com.CatInformation catInformation = new Com.CatInformation();
            try
            {
                // ToArray forces the GUID parsing to run inside the try. The returned CLSIDs use
                // Guid.ToString() format: lower case, hyphenated, no braces. That differs from the
                // braced upper-case DefaultValues constants, so compare them with that in mind.
                return catInformation.GetClassesofImplCategories(categoryIds.Select(categoryId => new Guid(categoryId)).ToArray()).Select(clsid => clsid.ToString()).ToList();
            }
            finally
            {
                catInformation.Dispose();
            }
        }

        /// <summary>
        /// Gets the ProgID of a COM class, or an empty string when it has none.
        /// </summary>
        public static string GetProgIDFromCLSID(string clsid)
        {
            string progId;
            Guid classId = new Guid(clsid);
            // A result of 0 is S_OK. Any other HRESULT, such as for a class with no ProgID, gives
            // an empty string. A malformed clsid throws FormatException before the call.
            return Ole32Method.ProgIDFromCLSID(ref classId, out progId) == 0 ? progId : string.Empty;
        }
    }
}
