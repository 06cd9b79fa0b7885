/*
 * Turns audit-trail callbacks from a version 1 DTM into notifications for the frame's audit trail
 * events listener. DerivedOnAuditTrailEvent checks and parses the system tag, then hands the XML
 * log entry to GetAuditTrial. GetAuditTrial deserializes the entry and builds function,
 * parameter-change and device-status notifications from it. The resulting list goes to the
 * listener reached through the stored container. The transaction start and end callbacks only log
 * and report success. Errors are logged rather than thrown, so a bad event is dropped without the
 * caller being told.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Fdt;
using Fdt.Frame;
using Fdt.Frame.AuditTrail;


using FA.FdtFacilitation;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
   internal class Fdt1DtmAudittrialListener
    {
        /// <summary>
        /// Set once by the constructor and read only when forwarding an audit event; a null
        /// container or a null link in the listener chain causes an exception that the handler's
        /// catch logs and swallows.
        /// </summary>
        private FdtContainer RefToFdtContainer  
        { 
            get; 
            set; 
        }
        public Fdt1DtmAudittrialListener(FdtContainer container)
        {
            this.RefToFdtContainer = container;

        }

        /// <summary>
        /// Any failure here ends in the catch and is only logged, so no notification is sent for
        /// that event. This covers an empty tag, a tag that is not a GUID, or an exception while
        /// building notifications.
        /// </summary>
        public void DerivedOnAuditTrailEvent(string systemTag, string logEntry)
        {
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("Function called"), "Fdt1DtmAudittrialListener", "Fdt1DtmAudittrialListener()");
            try
            {
                // This exception is caught by this method's own catch, so an empty tag just
                // produces an error log entry.
                if (String.IsNullOrEmpty(systemTag))
                {
    				throw new Exception("Invalid system tag");

                }
                // The Guid constructor throws FormatException for text that is not a GUID in one
                // of its accepted formats, which also lands in the catch below.
                Guid tag = new Guid(systemTag);
                // If the log entry cannot be deserialized, the list is empty, but Notify is still
                // called with the tag and the raw entry.
                FdtList<AuditTrailNotification> audittrialDetails = GetAuditTrial(logEntry);
                this.RefToFdtContainer.FdtEventsListener.FrameEvents.AuditTrailEventsListener.Notify(tag, audittrialDetails, logEntry, true);
            }
            catch (Exception exception)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error , exception.Message, "Fdt1DtmAudittrialListener", "DerivedOnAuditTrailEvent()");
                
            }
        }

        /// <summary>
        /// Implementation of the CommunicationNodeEvents.OnEndTransaction
        /// </summary>
        public bool DerivedOnEndTransaction(string systemTag)
        {
            // Logs the call and always returns true; systemTag is not used.
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("Function called"), "Fdt1DtmAudittrialListener", "DerivedOnEndTransaction()");
            return true;
        }

        /// <summary>
        /// Implementation of the CommunicationNodeEvents.OnStartTransaction
        /// </summary>
        public bool DerivedOnStartTransaction(string systemTag)
        {
            // Logs the call and always returns true; systemTag is not used.
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("Function called"), "Fdt1DtmAudittrialListener", "DerivedOnStartTransaction()");
            return true;
        }

        /// <summary>
        /// To get the auditrial Information
        /// </summary>
        /// <example>
        /// To get the auditrial Information
        /// </example>
        /// <param name="auditTrailXml"></param>
        /// <returns>FdtList<AuditTrailNotification></returns>
        private  FdtList<AuditTrailNotification> GetAuditTrial(string auditTrailXml)
        {
            // Notifications are added in a fixed order: function, then parameter change, then one
            // per status entry. For example, an event with a function section, a variable section
            // and three status entries yields five notifications.
            FdtList<AuditTrailNotification> notifications = new FdtList<AuditTrailNotification>();

            DTMAuditTrailSchema.FDT Fdt1Audittrial = GetFDT1SchemaDataType(auditTrailXml);

          
            // Null here means deserialization failed or the XML had no AuditTrailEvent element;
            // either way an empty list is returned.
            if (Fdt1Audittrial != null && Fdt1Audittrial.AuditTrailEvent != null)
            {
                if (Fdt1Audittrial.AuditTrailEvent.AuditTrailFunctionEvent != null)
                {
                    FunctionStartNotification functionStartNotification = ConstructFunctionNotification(Fdt1Audittrial);
                    if (functionStartNotification != null)
                    {
                        notifications.Add(functionStartNotification);
                    }
                }

                if (Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent != null)
                {
                    ParameterChangeNotification parameterChangeNotification = ConstructParameterChangeNotification(Fdt1Audittrial);
                    // ConstructParameterChangeNotification reads ChangedFrom and ChangedTo without
                    // null checks. If either is missing, the exception propagates to
                    // DerivedOnAuditTrailEvent and the whole event is dropped.
                    notifications.Add(parameterChangeNotification);

                }

                if (Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent != null)
                {
                    int count = 0;
                    if (Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation != null)
                    {
                        // A missing StstusInformation or a null entry collection both leave count
                        // at zero, so a device status event may add no notifications.
                        count = Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry == null ? 0 : Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry.Count<FDTDataTypesSchema.EnumeratorEntry>();
                    }

                    for (int counter = 0; counter < count; counter++)
                    {
                        // The loop index selects which status entry this notification is built
                        // from.
                        GeneralNotification generalNotification = ConstructGeneralNotification(Fdt1Audittrial, counter);
                        notifications.Add(generalNotification);
                    }
                }

            }
            return notifications;
        }
        /// <summary>
        /// To Construct Function Notification. specific to FDT V1.3 DTM
        /// </summary>
        /// <example>
        /// To Contruct the function notification
        /// </example>
        /// <param name="Fdt1Audittrial"></param>
        /// <returns>FunctionStartNotification</returns>
        private static FunctionStartNotification ConstructFunctionNotification(DTMAuditTrailSchema.FDT Fdt1Audittrial)
        {
            FunctionStartNotification functionStartNotification = new FunctionStartNotification();
            functionStartNotification.Descriptor = Fdt1Audittrial.AuditTrailEvent.descriptor;
            // Display text is preferred; when it is null or empty, the event descriptor is reused
            // as the name. For example, display "" with descriptor "Reset" gives Name "Reset".
            functionStartNotification.Name = string.IsNullOrEmpty(Fdt1Audittrial.AuditTrailEvent.AuditTrailFunctionEvent.display) ? Fdt1Audittrial.AuditTrailEvent.descriptor : Fdt1Audittrial.AuditTrailEvent.AuditTrailFunctionEvent.display;

            return functionStartNotification;
        }

        /// <summary>
        /// To Construct General notification
        /// </summary>
        /// <param name="Fdt1Audittrial"></param>
        /// <param name="i"></param>
        /// <returns>GeneralNotification</returns>
        private static GeneralNotification ConstructGeneralNotification(DTMAuditTrailSchema.FDT Fdt1Audittrial, int i)
        {
            // Each null descriptor or name of the selected entry becomes an empty string, so the
            // notification never carries nulls for these two fields.
            GeneralNotification generalNotification = new GeneralNotification()
            {
                Descriptor = Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry[i].descriptor == null ? string.Empty : Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry[i].descriptor,
                Message = Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry[i].name == null ? string.Empty : Fdt1Audittrial.AuditTrailEvent.AuditTrailDeviceStatusEvent.StstusInformation.EnumeratorEntry[i].name,
            };
            return generalNotification;

        }
        /// <summary>
        /// To Construct Parameter Change notification
        /// </summary>
        /// <param name="Fdt1Audittrial"></param>
        /// <returns>ParameterChangeNotification</returns>

        private ParameterChangeNotification ConstructParameterChangeNotification(DTMAuditTrailSchema.FDT Fdt1Audittrial)
        {
            // These stay empty when any step of the unit's enumerator chain is missing.
            string beforeChangeEnum = string.Empty;
            string afterChangeEnum = string.Empty;

            BTMDataTypes.Unit changedFromUnit = null;
            BTMDataTypes.Unit changedToUnit = null;

            // The unit text is taken from the enumerator entry's name, not from a numeric code.
            changedFromUnit = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable.Unit;
            if (changedFromUnit != null)
            {
                BTMDataTypes.EnumeratorVariable enumeratorVariableChangedFromUnit = changedFromUnit.EnumeratorVariable;
                if (enumeratorVariableChangedFromUnit != null &&
                    enumeratorVariableChangedFromUnit.Variable != null &&
                    enumeratorVariableChangedFromUnit.Variable.EnumeratorEntry != null)
                {
                    beforeChangeEnum = enumeratorVariableChangedFromUnit.Variable.EnumeratorEntry.name;
                }
            }

            // Same lookup as for ChangedFrom, applied to the new value's unit.
            changedToUnit = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable.Unit;
            if (changedToUnit != null)
            {
                BTMDataTypes.EnumeratorVariable enumeratorVariableChangedToUnit = changedToUnit.EnumeratorVariable;
                if (enumeratorVariableChangedToUnit != null &&
                    enumeratorVariableChangedToUnit.Variable != null &&
                    enumeratorVariableChangedToUnit.Variable.EnumeratorEntry != null)
                {
                    afterChangeEnum = enumeratorVariableChangedToUnit.Variable.EnumeratorEntry.name;
                }
            }

            // Both descriptions share the variable's name and descriptor, with a null descriptor
            // mapped to an empty string. Only Value, taken from each side's display text, and Unit
            // differ between before and after.
            ParameterChangeNotification parameterChangeNotification = new ParameterChangeNotification()
            {
                BeforeChange = new ParameterDescription()
                {
                    Name = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.name,
                    Value = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable.display,
                    Unit = beforeChangeEnum,
                    Descriptor = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.descriptor == null ? string.Empty : Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.descriptor
                },

                AfterChange = new ParameterDescription()
                {
                    Name = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.name,
                    Value = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable.display,
                    Unit = afterChangeEnum,
                    Descriptor = Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.descriptor == null ? string.Empty : Fdt1Audittrial.AuditTrailEvent.AuditTrailVariableEvent.descriptor
                }
            };
            return parameterChangeNotification;
        }

        /// <summary>
        /// To Get the FDTDataTypesSchema datatype
        /// </summary>
        /// <example>
        /// To Get the FDTDataTypesSchema datatype
        /// </example>
        /// <param name="auditTrailXml"></param>
        /// <returns>FDTDataTypesSchema</returns>
        private DTMAuditTrailSchema.FDT GetFDT1SchemaDataType(string auditTrailXml)
        {
            try
            {
                // Malformed XML or a root that does not match the schema makes this throw. The
                // catch turns that into null, which GetAuditTrial treats as an event with nothing
                // to report.
                return FA.FrameCommon.Utility.XMLSerializeDeserializeUtility.XmlDeserializeFromString<DTMAuditTrailSchema.FDT>(auditTrailXml);
            }
            catch (Exception exception)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error , "Unable to conver to AuditTrail schema data type , " + exception.Message, "Fdt1DtmAudittrialListener", "GetFDT1SchemaDataType");
                return null;
            }
        }
    }
}
