// Stand-in for a COM class's component category registration (HKCR\CLSID\{clsid}\Implemented Categories / Required Categories).
using System;

namespace ComRegistry
{
    /// <summary>
    /// Component category a COM class implements (or requires), recorded by "ComRegistry.exe install".
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ComCategoryAttribute : Attribute
    {
        public ComCategoryAttribute(string catid, string description)
        {
            CatId = new Guid(catid);
            Description = description;
        }

        public Guid CatId { get; }

        public string Description { get; }

        /// <summary>
        /// The class requires the category of its container instead of implementing it.
        /// </summary>
        public bool Required { get; set; }
    }
}
