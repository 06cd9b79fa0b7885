namespace FDT {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum AlarmAlarmType {
        
        /// <remarks/>
        highHighAlarm,
        
        /// <remarks/>
        highAlarm,
        
        /// <remarks/>
        lowLowAlarm,
        
        /// <remarks/>
        lowAlarm,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTApplicationIdSchema")]
    public enum ApplicationIdApplicationId {
        
        /// <remarks/>
        fdtAdjustSetValue,
        
        /// <remarks/>
        fdtAssetManagement,
        
        /// <remarks/>
        fdtAuditTrail,
        
        /// <remarks/>
        fdtConfiguration,
        
        /// <remarks/>
        fdtDiagnosis,
        
        /// <remarks/>
        fdtForce,
        
        /// <remarks/>
        fdtManagement,
        
        /// <remarks/>
        fdtObserve,
        
        /// <remarks/>
        fdtOfflineCompare,
        
        /// <remarks/>
        fdtOfflineParameterize,
        
        /// <remarks/>
        fdtOnlineCompare,
        
        /// <remarks/>
        fdtOnlineParameterize,
        
        /// <remarks/>
        fdtIdentify,
        
        /// <remarks/>
        fdtCalibration,
        
        /// <remarks/>
        fdtMainOperation,
        
        /// <remarks/>
        fdtNetworkManagement,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="BtmDataTypesSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum BtmVariableUsage {
        
        /// <remarks/>
        contained,
        
        /// <remarks/>
        input,
        
        /// <remarks/>
        output,
        
        /// <remarks/>
        eventSource,
        
        /// <remarks/>
        eventSink,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum ChannelModeChannelMode {
        
        /// <remarks/>
        communication,
        
        /// <remarks/>
        moduleSlot,
        
        /// <remarks/>
        processValue,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ClassificationIdClassificationId {
        
        /// <remarks/>
        flow,
        
        /// <remarks/>
        level,
        
        /// <remarks/>
        pressure,
        
        /// <remarks/>
        temperature,
        
        /// <remarks/>
        valve,
        
        /// <remarks/>
        positioner,
        
        /// <remarks/>
        actuator,
        
        /// <remarks/>
        nc_rc,
        
        /// <remarks/>
        encoder,
        
        /// <remarks/>
        speedDrive,
        
        /// <remarks/>
        hmi,
        
        /// <remarks/>
        analogInput,
        
        /// <remarks/>
        analogOutput,
        
        /// <remarks/>
        digitalInput,
        
        /// <remarks/>
        digitalOutput,
        
        /// <remarks/>
        electrochemicalAnalyser,
        
        /// <remarks/>
        dtmSpecific,
        
        /// <remarks/>
        universal,
        
        /// <remarks/>
        analyser,
        
        /// <remarks/>
        remoteIO,
        
        /// <remarks/>
        analogCombinedIO,
        
        /// <remarks/>
        digitalCombinedIO,
        
        /// <remarks/>
        recorder,
        
        /// <remarks/>
        controller,
        
        /// <remarks/>
        angle,
        
        /// <remarks/>
        limitSwitch,
        
        /// <remarks/>
        converter,
        
        /// <remarks/>
        motor,
        
        /// <remarks/>
        switchboard,
        
        /// <remarks/>
        circuitBreaker,
        
        /// <remarks/>
        powerMonitoring,
        
        /// <remarks/>
        distributionPanel,
        
        /// <remarks/>
        contactor,
        
        /// <remarks/>
        protectionStarter,
        
        /// <remarks/>
        softStarter,
        
        /// <remarks/>
        drive,
        
        /// <remarks/>
        axisControl,
        
        /// <remarks/>
        motorControlCenter,
        
        /// <remarks/>
        controlValve,
        
        /// <remarks/>
        electrical,
        
        /// <remarks/>
        density,
        
        /// <remarks/>
        quality,
        
        /// <remarks/>
        speedOrRotaryFrequency,
        
        /// <remarks/>
        radiation,
        
        /// <remarks/>
        weightMass,
        
        /// <remarks/>
        distanceOrPositionPresence,
        
        /// <remarks/>
        pushButton,
        
        /// <remarks/>
        joystick,
        
        /// <remarks/>
        keypad,
        
        /// <remarks/>
        pilotLight,
        
        /// <remarks/>
        stackLight,
        
        /// <remarks/>
        display,
        
        /// <remarks/>
        combinedButtonsAndLights,
        
        /// <remarks/>
        operatorStation,
        
        /// <remarks/>
        generalInput,
        
        /// <remarks/>
        generalOutput,
        
        /// <remarks/>
        combinedInputOutput,
        
        /// <remarks/>
        relay,
        
        /// <remarks/>
        timer,
        
        /// <remarks/>
        scanner,
        
        /// <remarks/>
        programmableController,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum ClassificationIdsClassificationDomainId {
        
        /// <remarks/>
        powerDistribution,
        
        /// <remarks/>
        motionControl,
        
        /// <remarks/>
        measurement,
        
        /// <remarks/>
        operatorInterface,
        
        /// <remarks/>
        modulesAndControllers,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum CommunicationErrorCommunicationError {
        
        /// <remarks/>
        abort,
        
        /// <remarks/>
        busy,
        
        /// <remarks/>
        invalidCommunicationReference,
        
        /// <remarks/>
        noConnection,
        
        /// <remarks/>
        noParallelServices,
        
        /// <remarks/>
        noPendingRequest,
        
        /// <remarks/>
        unknownError,
        
        /// <remarks/>
        timeout,
        
        /// <remarks/>
        dtmSpecific,
        
        /// <remarks/>
        notSupportedFeature,
        
        /// <remarks/>
        sequenceTimeExpired,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMOnlineCompareSchema")]
    public enum CompareResultStatusFlag {
        
        /// <remarks/>
        equal,
        
        /// <remarks/>
        notEqual,
        
        /// <remarks/>
        noComparableData,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum DeviceErrorInfo {
        
        /// <remarks/>
        ok,
        
        /// <remarks/>
        failedToSet,
        
        /// <remarks/>
        failedDuplicateAddress,
        
        /// <remarks/>
        cancelled,
        
        /// <remarks/>
        dtmSpecificError,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceListSchema")]
    public enum DeviceListShowUserInterface {
        
        /// <remarks/>
        openUserInterface,
        
        /// <remarks/>
        noUserInterface,
        
        /// <remarks/>
        setNextValidAddress,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum DtmDocumentDocumentClassification {
        
        /// <remarks/>
        help,
        
        /// <remarks/>
        technicalDocumentation,
        
        /// <remarks/>
        orderingInformation,
        
        /// <remarks/>
        miscellaneous,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum DtmItemInfoItemType {
        
        /// <remarks/>
        standard,
        
        /// <remarks/>
        specific,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum DtmVariableStatusFlag {
        
        /// <remarks/>
        ok,
        
        /// <remarks/>
        warning,
        
        /// <remarks/>
        error,
        
        /// <remarks/>
        invalid,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum FDTDataSetState {
        
        /// <remarks/>
        @default,
        
        /// <remarks/>
        validModified,
        
        /// <remarks/>
        invalidModified,
        
        /// <remarks/>
        allDataLoaded,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTOperationPhase {
        
        /// <remarks/>
        notSupported,
        
        /// <remarks/>
        engineering,
        
        /// <remarks/>
        commissioning,
        
        /// <remarks/>
        runtime,
        
        /// <remarks/>
        service,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum FDTStorageState {
        
        /// <remarks/>
        persistent,
        
        /// <remarks/>
        transient,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserInformationSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum FDTUserInformationUserLevel {
        
        /// <remarks/>
        observer,
        
        /// <remarks/>
        @operator,
        
        /// <remarks/>
        maintenance,
        
        /// <remarks/>
        planningEngineer,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ItemErrorDescriptionItemErrorDescription {
        
        /// <remarks/>
        dtmSpecific,
        
        /// <remarks/>
        noLock,
        
        /// <remarks/>
        notLongerValid,
        
        /// <remarks/>
        outOfResources,
        
        /// <remarks/>
        invalidValue,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    public enum ItemKindItemKind {
        
        /// <remarks/>
        alarm,
        
        /// <remarks/>
        analogInput,
        
        /// <remarks/>
        analogOutput,
        
        /// <remarks/>
        computation,
        
        /// <remarks/>
        contained,
        
        /// <remarks/>
        correction,
        
        /// <remarks/>
        device,
        
        /// <remarks/>
        diagnostic,
        
        /// <remarks/>
        digitalInput,
        
        /// <remarks/>
        digitalOutput,
        
        /// <remarks/>
        discrete,
        
        /// <remarks/>
        discreteInput,
        
        /// <remarks/>
        discreteOutput,
        
        /// <remarks/>
        @dynamic,
        
        /// <remarks/>
        frequency,
        
        /// <remarks/>
        frequencyInput,
        
        /// <remarks/>
        frequencyOutput,
        
        /// <remarks/>
        hart,
        
        /// <remarks/>
        input,
        
        /// <remarks/>
        local,
        
        /// <remarks/>
        localDisplay,
        
        /// <remarks/>
        operate,
        
        /// <remarks/>
        output,
        
        /// <remarks/>
        sensorCorrection,
        
        /// <remarks/>
        service,
        
        /// <remarks/>
        tune,
        
        /// <remarks/>
        others,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    public enum QualityLimitBits {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        low,
        
        /// <remarks/>
        high,
        
        /// <remarks/>
        constant,
    }
}
