namespace FDT {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMDeviceListSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public partial class BusAddress {
        
        private string nodeIdField;
        
        private string busAddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string busAddress {
            get {
                return this.busAddressField;
            }
            set {
                this.busAddressField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMDeviceListSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public partial class BusAddressList {
        
        private BusAddress[] busAddressField;
        
        private string nodeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BusAddress")]
        public BusAddress[] BusAddress {
            get {
                return this.busAddressField;
            }
            set {
                this.busAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMDeviceListSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Device {
        
        private BusAddressList busAddressListField;
        
        private string nodeIdField;
        
        private string systemTagField;
        
        private DeviceErrorInfo errorInfoField;
        
        private bool errorInfoFieldSpecified;
        
        private string errorDescriptionField;
        
        /// <remarks/>
        public BusAddressList BusAddressList {
            get {
                return this.busAddressListField;
            }
            set {
                this.busAddressListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string systemTag {
            get {
                return this.systemTagField;
            }
            set {
                this.systemTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DeviceErrorInfo errorInfo {
            get {
                return this.errorInfoField;
            }
            set {
                this.errorInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorInfoSpecified {
            get {
                return this.errorInfoFieldSpecified;
            }
            set {
                this.errorInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string errorDescription {
            get {
                return this.errorDescriptionField;
            }
            set {
                this.errorDescriptionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMDeviceListSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceList {
        
        private Device[] deviceField;
        
        private string nodeIdField;
        
        private DeviceErrorInfo errorInfoField;
        
        private bool errorInfoFieldSpecified;
        
        private string errorDescriptionField;
        
        private DeviceListShowUserInterface showUserInterfaceField;
        
        private bool showUserInterfaceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Device")]
        public Device[] Device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DeviceErrorInfo errorInfo {
            get {
                return this.errorInfoField;
            }
            set {
                this.errorInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorInfoSpecified {
            get {
                return this.errorInfoFieldSpecified;
            }
            set {
                this.errorInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string errorDescription {
            get {
                return this.errorDescriptionField;
            }
            set {
                this.errorDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DeviceListShowUserInterface showUserInterface {
            get {
                return this.showUserInterfaceField;
            }
            set {
                this.showUserInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showUserInterfaceSpecified {
            get {
                return this.showUserInterfaceFieldSpecified;
            }
            set {
                this.showUserInterfaceFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMDeviceListSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public partial class FDT3 {
        
        private DeviceList deviceListField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public DeviceList DeviceList {
            get {
                return this.deviceListField;
            }
            set {
                this.deviceListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
}
