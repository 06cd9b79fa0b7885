namespace FA
{
    public enum ProjectItemCategory { }

    /// <summary>
    /// An FDT project.
    /// </summary>
    public class ProjectData { }

    /// <summary>
    /// A device node of an FDT project.
    /// </summary>
    public class ProjectItem { }

    public class ChildProjectItemInfo { }

    public class VendorModelRevisionFile { }

    public class VendorModelRevisionInfo { }
}
