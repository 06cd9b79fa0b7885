<?xml version="1.0"?>
<!-- HART FDT 1.2.1 scan response (FDTHARTScanIdentSchema) to scan identifications (DTMScanIdentSchema). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:hart="x-schema:FDTHARTScanIdentSchema.xml"
    xmlns:fdt="x-schema:FDTDataTypesSchema.xml" xmlns:ident="x-schema:DTMIdentSchema.xml" xmlns="x-schema:DTMScanIdentSchema.xml" exclude-result-prefixes="hart">
  <xsl:template match="/">
    <FDT>
      <ScanIdentifications>
        <xsl:for-each select="//hart:ScanIdentification">
          <ScanIdentification>
            <ident:IdAddress ident:value="{@shortAddress}"/>
            <ident:IdManufacturer ident:value="{@manufacturerId}"/>
            <ident:IdTypeID ident:value="{@deviceTypeId}"/>
            <ident:IdSoftwareRevision ident:value="{@deviceRevision}"/>
            <ident:IdDeviceTag ident:value="{@fdt:tag}"/>
          </ScanIdentification>
        </xsl:for-each>
      </ScanIdentifications>
    </FDT>
  </xsl:template>
</xsl:stylesheet>
