/*
 * Turns FDT 1.x HART communication messages into XML strings and back, and builds the other fixed
 * FDT 1.x XML documents (user information, operation phase, function call, supported protocols,
 * init header). The Generate*RequestXml methods emit the same element shapes that
 * BuildConnectRequest, BuildTransactionRequest and BuildDisconnectRequest read back: the root FDT
 * element whose first child is the request element, with address or payload data on that element's
 * first child. The Build*Response methods go the other way, turning typed response objects into
 * XML. Every member is static and keeps no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Communication;
using Logging;
using FA.Fdt1Impl.Environment;
using Fdt.Dtm.Network.Hart;
using Fdt.Communication.Hart;
using FA.CommonUtil.Utility;
namespace FA.Fdt1Impl.CommonUtility
{
    public class FdtXmlUtility
    {
        /// <summary>
        /// Fills an FDT user-information record from the caller's UserInfo, serializes it and logs
        /// the XML. It then returns a trimmed copy. The login time is the local time of this call,
        /// so two calls give different XML.
        /// </summary>
        public static string GenerateUserInfoXml(UserInfo userInfo)
        {
            string output = string.Empty;
            try
            {
                FDT.FDTDatatype userInfoType = new FDT.FDTDatatype();
                FDT.FDTUserInformation dtUserInfo = new FDT.FDTUserInformation();
                dtUserInfo.userName = userInfo.Name;
                // GetUserLevel maps both Admin and any unlisted level to planningEngineer, so the
                // administrator flags below are what tell an Admin apart from other users.
                dtUserInfo.userLevel = GetUserLevel(userInfo.Level);
                dtUserInfo.loginLocation = "FieldMate";
                dtUserInfo.loginTime = System.DateTime.Now;
                dtUserInfo.projectName = userInfo.ProjectName;

                dtUserInfo.sessionDescription = "DTM session";
                // Both administrator and oemService are true only for UserLevel.Admin.
                dtUserInfo.administrator = userInfo.Level == UserInfo.UserLevel.Admin;
                dtUserInfo.oemService = userInfo.Level == UserInfo.UserLevel.Admin;

                userInfoType.fDTUserInformation = dtUserInfo;

                output = FDT.Fdt1DataTypeUtility.SerializeToXml(userInfoType);
                Logger.LogInternalMessage(InternalLogCategory.Init, ("FDT1 Userinfo xml" + output), "FA.Fdt1Impl.CommonUtility", "GenerateUserInfoXml()");

                // These Replace calls match only this exact text. If the serializer writes the
                // namespace declarations in another order or with other spacing, they stay in the
                // output. Dropping the encoding attribute stops the declaration from claiming
                // UTF-16 for the returned string.
                output = output.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
                output = output.Replace("encoding=\"utf-16\"", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        public static string GenerateOperationStateXml()
        {
            // Always reports the operation phase as notSupported.
            return "<?xml version=\"1.0\"?><FDT xmlns=\"x-schema:FDTOperationPhaseSchema.xml\" operationPhase=\"notSupported\"/>";
        }

        /// <summary>
        /// FDT 1.2 HART connect request to the device at the short address (and with the tag, when known).
        /// </summary>
        public static string GenerateConnectRequestXml(string shortAddress, string tag)
        {
            // For example, shortAddress "0" and tag "TT101" give <ConnectRequest
            // fdt:tag="TT101"><ShortAddress shortAddress="0"/></ConnectRequest> inside the HART
            // FDT root. The values are inserted without XML escaping, so a tag holding a quote or
            // '<' produces malformed XML.
            return GenerateHartCommunicationXml(string.Format("<ConnectRequest fdt:tag=\"{0}\"><ShortAddress shortAddress=\"{1}\"/></ConnectRequest>", tag, shortAddress));
        }

        /// <summary>
        /// FDT 1.2 HART transaction request: the command with its request data bytes.
        /// </summary>
        public static string GenerateTransactionRequestXml(string commandNumber, string communicationReference, string byteArray)
        {
            return GenerateHartCommunicationXml(string.Format("<DataExchangeRequest commandNumber=\"{0}\" communicationReference=\"{1}\"><fdt:CommunicationData byteArray=\"{2}\"/></DataExchangeRequest>", commandNumber, communicationReference, byteArray));
        }

        /// <summary>
        /// FDT 1.2 HART disconnect request.
        /// </summary>
        public static string GenerateDisconnectRequestXml(string communicationReference)
        {
            return GenerateHartCommunicationXml(string.Format("<DisconnectRequest communicationReference=\"{0}\"/>", communicationReference));
        }

        private static string GenerateHartCommunicationXml(string request)
        {
            // Wraps a request fragment in the XML declaration and the FDT root element with the
            // HART communication and FDT datatype namespaces. The fdt: prefix used by the
            // fragments is declared here.
            return "<?xml version=\"1.0\"?><FDT xmlns=\"x-schema:FDTHARTCommunicationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">" + request + "</FDT>";
        }

        public static string GenerateFDTFunctionCallXml(int functionId)
        {
            string xml = "<?xml version=\"1.0\"?>"
                            + "<FDT "
                            + "xmlns=\"x-schema:DTMFunctionCallSchema.xml\" "
                            + "xmlns:func=\"x-schema:DTMFunctionsSchema.xml\" "
                            + "xmlns:appId=\" x-schema:FDTApplicationIdSchema.xml\" "
                            + "xmlns:ops=\"x-schema:FDTOperationPhaseSchema.xml\" >"
                            + "<FDTFunctionCall func:functionId=\"[$functionId$]\"></FDTFunctionCall></FDT>";

            // For example, functionId 12 gives func:functionId="12".
            xml = xml.Replace("[$functionId$]", functionId.ToString());
            return xml;
        }

        /// <summary>
        /// The standard requires having a different schema during the DTM init
        /// and when getting the xml from the DTM.
        /// Since in FDT1 the dtm info and init api is the same, the DTM information
        /// schema header of the xml is replaced by the DTM init schema header.
        /// </summary>
        public static string FormatInitXml(string oriXml)
        {
            string strToReplace = "<FDT xmlns=\"x-schema:DTMInformationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\" xmlns:fdtappid=\"x-schema:FDTApplicationIdSchema.xml\">";
            string strReplaceWith = "<FDT xmlns=\"x-schema:DTMInitSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\" xmlns:dtminfo=\"x-schema:DTMInformationSchema.xml\">";
            // Only an exact, character-for-character match of the information-schema root tag is
            // replaced. Any other spacing or attribute order returns the input unchanged.
            return oriXml.Replace(strToReplace, strReplaceWith);
        }

        public static string GenerateSupportedProtocolsXml(List<string> supportedProtocols)
        {
            FDT.DTMProtocolsType outputXmlObject = new FDT.DTMProtocolsType();
            FDTDataTypesSchema.BusCategories busCategories = new FDTDataTypesSchema.BusCategories();

            List<FDTDataTypesSchema.BusCategory> lstBusCategory = new List<FDTDataTypesSchema.BusCategory>();

            // A null list is treated as empty. A BusCategories element with no entries is still
            // serialized.
            if (supportedProtocols != null)
            {
                foreach (string protocol in supportedProtocols)
                {
                    lstBusCategory.Add(new FDTDataTypesSchema.BusCategory { busCategory = protocol });
                }
            }

            busCategories.BusCategory = lstBusCategory.ToArray();
            outputXmlObject.BusCategories = busCategories;

            return FDT.Fdt1DataTypeUtility.SerializeToXml(outputXmlObject);
        }

        /// <summary>
        /// Admin maps to planningEngineer, Guest to observer and User to operator. Any other value
        /// keeps the planningEngineer default. The @ prefix is needed because operator is a C#
        /// keyword.
        /// </summary>
        private static FDT.FDTUserInformationUserLevel GetUserLevel(UserInfo.UserLevel userLevel)
        {
            FDT.FDTUserInformationUserLevel userLvl = FDT.FDTUserInformationUserLevel.planningEngineer;
            switch (userLevel)
            {
                case UserInfo.UserLevel.Admin:
                    userLvl = FDT.FDTUserInformationUserLevel.planningEngineer;
                    break;

                case UserInfo.UserLevel.Guest:
                    userLvl = FDT.FDTUserInformationUserLevel.observer;
                    break;

                case UserInfo.UserLevel.User:
                    userLvl = FDT.FDTUserInformationUserLevel.@operator;
                    break;
            }
            return userLvl;
        }

        public static ConnectRequest BuildConnectRequest(string invokeId, string requestFrame)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // Expects the shape written by GenerateConnectRequestXml: the root's first child is
            // ConnectRequest carrying fdt:tag, and its first child is ShortAddress. A missing node
            // or attribute throws a NullReferenceException, and a non-numeric shortAddress makes
            // int.Parse throw.
            xmlDoc.LoadXml(requestFrame);
            System.Xml.XmlNode xmlNode = xmlDoc.DocumentElement;
            System.Xml.XmlNode fdtNode = xmlNode.FirstChild;
            string shortTagId = fdtNode.Attributes.GetNamedItem("fdt:tag").Value;
            string addressingCategory = fdtNode.FirstChild.Attributes.GetNamedItem("shortAddress").Value;

            // The long tag is left empty with a default long address and Auto addressing mode.
            // Each call creates a new DtmSystemTag GUID, so two parses of the same frame give
            // different tags.
            HartConnectRequest connRequest = new HartConnectRequest
            {
                BusProtocolId = Fdt.Hart.HartBasicInfo.ProtocolId,
                Address = new HartDeviceAddress(int.Parse(addressingCategory), shortTagId, "",
                                                HartDeviceAddress.AddressingModeSelection.Auto,
                                                new HartLongAddress()),
                DtmSystemTag = System.Guid.NewGuid()
            };

            return connRequest;
        }

        public static FdtList<TransactionRequest> BuildTransactionRequest(string invokeId, string requestFrame, out string commRef)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(requestFrame);
            System.Xml.XmlNode xmlNode = xmlDoc.DocumentElement;
            System.Xml.XmlNode fdtNode = xmlNode.FirstChild;
            // A path starting with // searches the whole document from its root, not just below
            // fdtNode. The first commandNumber and communicationReference attributes found
            // anywhere are used.
            System.Xml.XmlNode cmdNumber = fdtNode.SelectSingleNode("//@commandNumber");
            System.Xml.XmlNode commRefNode = fdtNode.SelectSingleNode("//@communicationReference");
            commRef = commRefNode.Value;

            string byteArr = "";
            // When the request element has no child, or the child has no byteArray attribute, the
            // payload comes from an empty string.
            if (fdtNode.FirstChild != null)
            {
                System.Xml.XmlNode byteArrNode = fdtNode.FirstChild.Attributes.GetNamedItem("byteArray");
                if (byteArrNode != null)
                {
                    byteArr = byteArrNode.Value;
                }
            }

            byte[] hartPayload = StringUtility.StrToByteArray(byteArr);

            FdtList<TransactionRequest> transactionRequest = new FdtList<TransactionRequest>();

            // The result always holds exactly one HART request, tagged with the caller's invokeId.
            // commandNumber is parsed as an int and then cast to byte, and a non-numeric value
            // throws.
            transactionRequest.Add(
                new HartTransactionRequest
                {
                    CommandNumber = (byte)int.Parse(cmdNumber.Value),
                    CommunicationData = hartPayload,
                    Id = invokeId
                });

            return transactionRequest;
        }

        public static DisconnectRequest BuildDisconnectRequest(string invokeID, string requestFrame)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(requestFrame);
            System.Xml.XmlNode xmlNode = xmlDoc.DocumentElement;
            System.Xml.XmlNode fdtNode = xmlNode.FirstChild;
            System.Xml.XmlNode commRef = fdtNode.SelectSingleNode("//@communicationReference");


            HartDisconnectRequest disConnReq = new HartDisconnectRequest();
            // communicationReference must be GUID text, or the Guid constructor throws a
            // FormatException. Pending transactions are not aborted.
            disConnReq.CommunicationReference = new System.Guid(commRef.Value);
            disConnReq.AbortPendingTransactions = false;

            return disConnReq;
        }

        public static string BuildConnectResponse(ConnectResponse connectResponse)
        {
            string connectResponseXml = "";
            try
            {
                FDT.FDTHARTCommunicationType communicationType = new FDT.FDTHARTCommunicationType();
                FDT.FDT1ConnectResponse FdtConnectResponse = new FDT.FDT1ConnectResponse();

                HartConnectResponse connResponse = connectResponse as HartConnectResponse;

                FdtConnectResponse.tag = connResponse.Address.ShortTag;
                FdtConnectResponse.preambleCount=4;
                FdtConnectResponse.primaryMaster = connResponse.PrimaryMaster;
                FdtConnectResponse.communicationReference = connResponse.CommunicationReference.ToString();

                FdtConnectResponse.ShortAddress = new FDT.ShortAddress { shortAddress = (byte)connResponse.Address.ShortAddress };

                communicationType.ConnectResponse = FdtConnectResponse;
            }
            catch (System.Exception)
            {
            }

            return connectResponseXml;
        }

        public static string BuildTransactionResponse(TransactionResponse transactionResponse)
        {
            string transactionResponseXml = "";
            try
            {
                HartTransactionResponse transResponse = transactionResponse as HartTransactionResponse;

                // string.Format is called with no arguments and the template has no braces, so the
                // text passes through unchanged. The bracketed placeholders are filled in later by
                // Replace.
                string xmlDataExchangeResponse = string.Format(@"<?xml version=""1.0""?>
                                                <FDT xmlns=""x-schema:FDTHARTCommunicationSchema.xml"" xmlns:fdt=""x-schema:FDTDataTypesSchema.xml"">
	                                                <DataExchangeResponse commandNumber=""[CMDNUMBER]"" communicationReference=""[COMMREF]"">
		                                                <fdt:CommunicationData byteArray=""[COMMDATA]""/>
		                                                <Status deviceStatus=""[DEVICESTATUS]"">
			                                                [CommStatusValue]
		                                                </Status>
	                                                </DataExchangeResponse>
                                                </FDT>");


                string commStatusValue = "";
                // CommunicationStatus takes precedence over CommandStatus, so at most one child
                // goes into Status. If both are null, Status stays empty. If the response is not a
                // HartTransactionResponse, the dereference throws, the catch runs and an empty
                // string is returned.
                if (transResponse.Status.CommunicationStatus != null)
                {
                    commStatusValue = "<CommunicationStatus"
                                     + " value=\""
                                     + transResponse.Status.CommunicationStatus.ToString()
                                     + "\"/>";
                }
                else if (transResponse.Status.CommandStatus != null)
                {
                    commStatusValue = "<CommandResponse"
                                     + " value=\""
                                     + transResponse.Status.CommandStatus.ToString()
                                     + "\"/>";
                }

                // For example, command 3 with device status 0 gives commandNumber="3" and
                // deviceStatus="0". The payload text comes from StringUtility.ByteArrayToStr, the
                // counterpart of the StrToByteArray call used when parsing requests.
                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[CMDNUMBER]", transResponse.CommandNumber.ToString());
                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[COMMREF]", transResponse.CommunicationReference.ToString());
                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[DEVICESTATUS]", transResponse.Status.DeviceStatus.ToString());
                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[CommStatusValue]", commStatusValue);
                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[COMMDATA]", StringUtility.ByteArrayToStr(transResponse.CommunicationData));

                transactionResponseXml = xmlDataExchangeResponse;
            }
            catch (System.Exception)
            {
            }

            return transactionResponseXml;
        }

        public static string BuildDisconnectResponse(DisconnectResponse disconnectResponse)
        {
            string disconnectXml = "";
            try
            {
                // If the response is not a HartDisconnectResponse, the as cast yields null, the
                // catch runs and an empty string is returned.
                HartDisconnectResponse disconResponse = disconnectResponse as HartDisconnectResponse;

                string xmlDataExchangeResponse = string.Format(@"<?xml version=""1.0""?>
                                                <FDT xmlns=""x-schema:FDTHARTCommunicationSchema.xml"" xmlns:fdt=""x-schema:FDTDataTypesSchema.xml"">
                                                <DisconnectResponse communicationReference=""[COMMREF]"">
                                                </DisconnectResponse>		
                                                </FDT>");

                xmlDataExchangeResponse = xmlDataExchangeResponse.Replace("[COMMREF]", disconResponse.CommunicationReference.ToString());
                disconnectXml = xmlDataExchangeResponse;
            }
            catch (System.Exception)
            {
            }

            return disconnectXml;
        }
    }
}
