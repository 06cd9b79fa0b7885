namespace FA.PackageServer
{
    public enum InstallTypes { }

    /// <summary>
    /// A DTM package held by the package server.
    /// </summary>
    public class DtmPackageInfo { }

    public class DtmPackageSyncInfo { }

    public class PSErrorInfo { }

    public class TransferFileInfo { }

    public class TransferResult { }
}
