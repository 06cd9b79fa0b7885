namespace FDTUserMessage
{
    using FDTDataTypesSchema;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTUserMessageSchema", IsNullable=false)]
    public partial class TextLine {
        
        private string nodeIdField;
        
        private string stringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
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
        public string @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTUserMessageSchema", IsNullable=false)]
    public partial class FDTUserMessage {
        
        private TextLine[] textLineField;
        
        private DtmVariable[] dtmVariableField;
        
        private string nodeIdField;
        
        private FDTUserMessageMessageType messageTypeField;
        
        private FDTUserMessageMessageButtons messageButtonsField;
        
        private FDTUserMessageMessageDefault messageDefaultField;
        
        private string titleField;
        
        private string helpFileField;
        
        private decimal helpContextField;
        
        private bool helpContextFieldSpecified;
        
        private FDTUserMessageResultMessage resultMessageField;
        
        private bool resultMessageFieldSpecified;
        
        private FDTUserMessageResultStatus resultStatusField;
        
        private bool resultStatusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TextLine")]
        public TextLine[] TextLine {
            get {
                return this.textLineField;
            }
            set {
                this.textLineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DtmVariable", Namespace="FDTDataTypesSchema")]
        public DtmVariable[] DtmVariable {
            get {
                return this.dtmVariableField;
            }
            set {
                this.dtmVariableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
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
        public FDTUserMessageMessageType messageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTUserMessageMessageButtons messageButtons {
            get {
                return this.messageButtonsField;
            }
            set {
                this.messageButtonsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTUserMessageMessageDefault messageDefault {
            get {
                return this.messageDefaultField;
            }
            set {
                this.messageDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string helpFile {
            get {
                return this.helpFileField;
            }
            set {
                this.helpFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal helpContext {
            get {
                return this.helpContextField;
            }
            set {
                this.helpContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool helpContextSpecified {
            get {
                return this.helpContextFieldSpecified;
            }
            set {
                this.helpContextFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTUserMessageResultMessage resultMessage {
            get {
                return this.resultMessageField;
            }
            set {
                this.resultMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultMessageSpecified {
            get {
                return this.resultMessageFieldSpecified;
            }
            set {
                this.resultMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTUserMessageResultStatus resultStatus {
            get {
                return this.resultStatusField;
            }
            set {
                this.resultStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultStatusSpecified {
            get {
                return this.resultStatusFieldSpecified;
            }
            set {
                this.resultStatusFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTUserMessageSchema", IsNullable=false)]
    public partial class FDT {
        
        private FDTUserMessage fDTUserMessageField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public FDTUserMessage FDTUserMessage {
            get {
                return this.fDTUserMessageField;
            }
            set {
                this.fDTUserMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTUserMessageMessageButtons {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsAbortRetryIgnore")]
        abortRetryIgnore,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsOk")]
        ok,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsOkCancel")]
        okCancel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsRetryCancel")]
        retryCancel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsYesNo")]
        yesNo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonsYesNoCancel")]
        yesNoCancel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTUserMessageMessageDefault {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonAbort")]
        abort,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonRetry")]
        retry,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonIgnore")]
        ignore,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonOk")]
        ok,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonCancel")]
        cancel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonYes")]
        yes,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonNo")]
        no,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    public enum FDTUserMessageMessageType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("messageExclamation")]
        warning,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("messageInformation")]
        information,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("messageQuestion")]
        question,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("messageStop")]
        error,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTUserMessageResultMessage {
        
        /// <remarks/>
        nobutton,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonAbort")]
        abort,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonRetry")]
        retry,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonIgnore")]
        ignore,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonOk")]
        ok,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonCancel")]
        cancel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonYes")]
        yes,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buttonNo")]
        no,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserMessageSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTUserMessageResultStatus {
        
        /// <remarks/>
        notSupported,
        
        /// <remarks/>
        denied,
        
        /// <remarks/>
        systemResponse,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ok")]
        executed,
    }
}
