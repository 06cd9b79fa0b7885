using System.IO;
using System.Reflection;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// Folders of the application: the application's files and its data (schemas, XSL, reports) are beside its assemblies.
    /// </summary>
    public static class PathUtility
    {
        public static string CurrentWorkingDirectory
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        public static string GetDtmWorksAppDataPath()
        {
            return CurrentWorkingDirectory;
        }
    }
}
