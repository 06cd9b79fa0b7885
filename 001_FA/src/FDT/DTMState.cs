namespace DTMStateSchema {
    using System.Xml.Serialization;
    using FDTDataTypesSchema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMStateSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMStateSchema", IsNullable=false)]
    public partial class PreviousState {
        
        private string nodeIdField;
        
        private DtmStateMachine dtmStateMachineField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public DtmStateMachine dtmStateMachine {
            get {
                return this.dtmStateMachineField;
            }
            set {
                this.dtmStateMachineField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMStateSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMStateSchema", IsNullable=false)]
    public partial class CurrentState {
        
        private string nodeIdField;
        
        private DtmStateMachine dtmStateMachineField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public DtmStateMachine dtmStateMachine {
            get {
                return this.dtmStateMachineField;
            }
            set {
                this.dtmStateMachineField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMStateSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMStateSchema", IsNullable=false)]
    public partial class DtmStateTransition {
        
        private PreviousState previousStateField;
        
        private CurrentState currentStateField;
        
        private CommunicationError communicationErrorField;
        
        private string nodeIdField;
        
        public PreviousState PreviousState {
            get {
                return this.previousStateField;
            }
            set {
                this.previousStateField = value;
            }
        }
        
        public CurrentState CurrentState {
            get {
                return this.currentStateField;
            }
            set {
                this.currentStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public CommunicationError CommunicationError {
            get {
                return this.communicationErrorField;
            }
            set {
                this.communicationErrorField = value;
            }
        }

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
}
