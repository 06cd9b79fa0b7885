using System;


namespace FA.Fdt1Impl.Environment.PersistentDataManagement
{
    /// <summary>
    /// A data item to be stored by the persistent manager
    /// </summary>
    [Serializable]
    public class PropertyDataItem
    {
        #region Local variables
        private string mPropertyName;
        /// <summary>
        /// The class is [Serializable], so whatever object is stored here must be serializable too,
        /// or serializing the item fails.
        /// </summary>
        private object mPropertyValue;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get
            {
                return mPropertyName;
            }
            set
            {
                mPropertyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        public object PropertyValue
        {
            get
            {
                return mPropertyValue;
            }
            set
            {
                mPropertyValue = value;
            }
        }
        #endregion

        #region C'tor
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDataItem"/> class.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        /// <param name="propValue">The prop value.</param>
        public PropertyDataItem(string propName, object propValue)
        {
            // With a null name the value is dropped as well. The item keeps a null name and a null
            // value, and no exception is raised.
            if (propName != null)
            {
                this.PropertyName = propName;
                this.PropertyValue = propValue;
            }
        }
        #endregion
    }
}
