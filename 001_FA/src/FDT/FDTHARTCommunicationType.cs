using System.Xml.Serialization;
using FDTDataTypesSchema;

namespace FDT {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FDT")]
    public class FDTHARTCommunicationType {
        
        private FDT1ConnectRequest connectRequestField;
        
        private FDT1ConnectResponse connectResponseField;
        
        private FDT1DisconnectRequest disconnectRequestField;
        
        private FDT1DisconnectResponse disconnectResponseField;
        
        private FDT1DataExchangeRequest dataExchangeRequestField;
        
        private FDT1DataExchangeResponse dataExchangeResponseField;
        
        private FDT1SequenceBegin sequenceBeginField;
        
        private FDT1SequenceEnd sequenceEndField;
        
        private FDT1SequenceStart sequenceStartField;
        
        private FDT1Abort abortField;
        
        private FDT1SubscribeRequest subscribeRequestField;
        
        private FDT1SubscribeResponse subscribeResponseField;
        
        private FDT1UnsubscribeRequest unsubscribeRequestField;
        
        private FDT1UnsubscribeResponse unsubscribeResponseField;
        
        private CommunicationError communicationErrorField;
        
        private decimal schemaVersionField;
        
        private bool schemaVersionFieldSpecified;
        
        private string nodeIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] { new System.Xml.XmlQualifiedName("", "FDTHARTCommunicationSchema.xml") });

        public FDTHARTCommunicationType() {
            this.schemaVersionField = ((decimal)(new decimal(121, 0, 0, false, 2)));
        }

        /// <remarks/>
        public FDT1ConnectRequest ConnectRequest {
            get {
                return this.connectRequestField;
            }
            set {
                this.connectRequestField = value;
            }
        }

        /// <remarks/>
        public FDT1ConnectResponse ConnectResponse {
            get {
                return this.connectResponseField;
            }
            set {
                this.connectResponseField = value;
            }
        }

        /// <remarks/>
        public FDT1DisconnectRequest DisconnectRequest {
            get {
                return this.disconnectRequestField;
            }
            set {
                this.disconnectRequestField = value;
            }
        }

        /// <remarks/>
        public FDT1DisconnectResponse DisconnectResponse {
            get {
                return this.disconnectResponseField;
            }
            set {
                this.disconnectResponseField = value;
            }
        }

        /// <remarks/>
        public FDT1DataExchangeRequest DataExchangeRequest {
            get {
                return this.dataExchangeRequestField;
            }
            set {
                this.dataExchangeRequestField = value;
            }
        }

        /// <remarks/>
        public FDT1DataExchangeResponse DataExchangeResponse {
            get {
                return this.dataExchangeResponseField;
            }
            set {
                this.dataExchangeResponseField = value;
            }
        }

        /// <remarks/>
        public FDT1SequenceBegin SequenceBegin {
            get {
                return this.sequenceBeginField;
            }
            set {
                this.sequenceBeginField = value;
            }
        }

        /// <remarks/>
        public FDT1SequenceEnd SequenceEnd {
            get {
                return this.sequenceEndField;
            }
            set {
                this.sequenceEndField = value;
            }
        }

        /// <remarks/>
        public FDT1SequenceStart SequenceStart {
            get {
                return this.sequenceStartField;
            }
            set {
                this.sequenceStartField = value;
            }
        }

        /// <remarks/>
        public FDT1Abort Abort {
            get {
                return this.abortField;
            }
            set {
                this.abortField = value;
            }
        }

        /// <remarks/>
        public FDT1SubscribeRequest SubscribeRequest {
            get {
                return this.subscribeRequestField;
            }
            set {
                this.subscribeRequestField = value;
            }
        }

        /// <remarks/>
        public FDT1SubscribeResponse SubscribeResponse {
            get {
                return this.subscribeResponseField;
            }
            set {
                this.subscribeResponseField = value;
            }
        }

        /// <remarks/>
        public FDT1UnsubscribeRequest UnsubscribeRequest {
            get {
                return this.unsubscribeRequestField;
            }
            set {
                this.unsubscribeRequestField = value;
            }
        }

        /// <remarks/>
        public FDT1UnsubscribeResponse UnsubscribeResponse {
            get {
                return this.unsubscribeResponseField;
            }
            set {
                this.unsubscribeResponseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public CommunicationError CommunicationError {
            get {
                return this.communicationErrorField;
            }
            set {
                this.communicationErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "1.21")]
        public decimal schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool schemaVersionSpecified {
            get {
                return this.schemaVersionFieldSpecified;
            }
            set {
                this.schemaVersionFieldSpecified = value;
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
}
