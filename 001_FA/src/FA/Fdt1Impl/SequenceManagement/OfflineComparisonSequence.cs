/*
 * Compares a device's live parameter set with a saved dataset and produces a ComparisonResult made
 * of per-item rows. DoWork finds the DTM from BLKey and reads its parameters as XML. It
 * deserializes both that XML and the parameters stored in DataToBeCompared, then adds a Tag row.
 * ConstructComparisonDetails pairs the variables that CheckDtmVariables flattens and turns each
 * pair into a row through CheckPerVariable and GetValue. Rows collect in the shared
 * mComparisonDetails list, which DoWork recreates on each run. BLKey and DataToBeCompared must be
 * set before the sequence runs, and the outcome reaches mAsyncResult through either Complete or
 * HandleException.
 */
using System;
using System.Linq;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;

//platform
using System.ServiceModel;
using System.Xml.Serialization;

//FDT
using FA;
using FA.FdtImpl;
using Jigfdt.Fdt100;
using FA.FrameCommon.SequenceManagement;
using FA.FdtImpl.Environment;

//FDT1.2
using Fdt;
using FDT;


using FA.FdtFacilitation;
using FA.FdtFacilitation.Exceptions;
using FA.Fdt1Impl.Environment;


// For DOC
using Fdt.Dtm.Comparison;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Compares the persisted DTM parameters with the current DTM parameters.
    /// </summary>
    internal class OfflineComparisonSequence : CancellableFdtSequence
    {
        #region Private Variables

        /// <summary>
        /// Full runtime type name, set in the constructor and passed as the source name in every
        /// log entry of this class.
        /// </summary>
        private string CLASS_NAME;
        /// <summary>
        /// Rows of the current run, filled by DoWork and ConstructComparisonDetails and handed out
        /// as ComparisonResult.Details.
        /// </summary>
        private FdtList<ComparisonDetails> mComparisonDetails;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Data to be compared.
        /// </summary>
        public PersistentDatasetInfo DataToBeCompared { get; internal set; }

        /// <summary>
        /// Gets or sets the progress handler.
        /// </summary>
        public FAProgressCallback Progress { get; internal set; }

        /// <summary>
        /// Gets or sets the DatasetFormatId.
        /// </summary>
        public Guid DatasetFormatId { get; internal set; }

        /// <summary>
        /// Gets or sets the BLKey.
        /// </summary>
        public string BLKey { get; internal set; }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineComparisonSequence"/> class.
        /// </summary>        
        /// <param name="env">FDT environment.</param>
        /// <param name="sequenceManager">sequence manager.</param>
        public OfflineComparisonSequence(FA.FdtImpl.Environment.IFdtEnvironment env, FA.FrameCommon.SequenceManagement.ISequenceManagement sequenceManager)
            :
                base(env, sequenceManager)
        {
            // Uses the runtime type, so a derived class logs under its own name.
            CLASS_NAME = this.GetType().FullName;
        }

        #endregion
        #region Private Functions
        /// <summary>
        /// Reports through mAsyncResult instead of throwing. Any exception from the lookup,
        /// deserialization or comparison is logged and passed to HandleException, and Complete is
        /// reached only after every row has been built.
        /// </summary>
        protected override void DoWork()
        {
            // For FDT 1.2
            ComparisonResult aComparisonResult = new ComparisonResult();
            // Comparison Details holds the compared values of the tag and of the variables.
            mComparisonDetails = new FdtList<ComparisonDetails>();

            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information,  @"Executing Comparison Request", CLASS_NAME, "DoWork()");
            try
            {
                //Get DtmSystemTag
                Guid dtmSystemTag = (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.GetDtmSystemTagFromBLKey(BLKey);
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("DtmSystemTag {0}", dtmSystemTag), CLASS_NAME, "DoWork()");

                //Get DTM
                IDtm aDTM = Environment.BLManager.GetDtm(dtmSystemTag) as IDtm;
                string dtmParameter = ((IDtmParameter)aDTM).GetParameters("FDT");
                // An empty string, either from the live DTM or in the saved dataset, ends the run
                // here before any deserialization takes place.
                if (string.IsNullOrEmpty(dtmParameter) || string.IsNullOrEmpty(DataToBeCompared.PersistentData.DtmParameters))
                    throw new Exception("DTM Parameter is null");

                // Deserializing the parameters of the DTM - Reffered as Current in Comparison
                DTMParameterSchema.FDT parameterPersisted = Fdt1DataTypeUtility.DeserializeFromXml<DTMParameterSchema.FDT>(dtmParameter);
                // parameterPersisted holds the XML read from the live DTM, and parameterCurrent
                // holds the XML from DataToBeCompared; the row-building code below relies on this
                // assignment.
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("Current Parameter XML: {0}", dtmParameter), CLASS_NAME, "DoWork()");

                // Deserializing the persisted parameters - Reffered as ToBeCompare in Comparison
                DTMParameterSchema.FDT parameterCurrent = Fdt1DataTypeUtility.DeserializeFromXml<DTMParameterSchema.FDT>(DataToBeCompared.PersistentData.DtmParameters);
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, string.Format("Persisted Parameter XML: {0}", DataToBeCompared.PersistentData.DtmParameters), CLASS_NAME, "DoWork()");

                // The Tag row always comes first. The saved tag goes to ValueInInstanceDataSet and
                // the live tag to ValueInReference, and a missing tag shows as an empty string
                // rather than "<Not Available>".
                ComparisonDetails d1 = new ComparisonDetails
                {
                    Descriptor = "Tag",
                    Label = "Tag",
                    ValueInInstanceDataSet = string.IsNullOrEmpty(parameterCurrent.DtmDevice.tag) ? string.Empty : parameterCurrent.DtmDevice.tag,
                    ValueInReference = string.IsNullOrEmpty(parameterPersisted.DtmDevice.tag) ? string.Empty : parameterPersisted.DtmDevice.tag
                };
                mComparisonDetails.Add(d1);

                // Variables are compared only when the live parameter set exports any. The live
                // set is passed as dtmInfoCurrent and the saved set as dtmInfoToCompare.
                if (parameterPersisted.DtmDevice != null && parameterPersisted.DtmDevice.ExportedVariables != null)
                { 
                    ConstructComparisonDetails(parameterPersisted, parameterCurrent);
                }

                // Set the comparison result
                if (mComparisonDetails.Count > 0)
                {
                    // The Tag row guarantees at least one entry at this point. Values are compared
                    // as exact strings, so "5" against "5.0" counts as a difference, while two
                    // "<Not Available>" sides count as equal.
                    aComparisonResult.IsDifferent = mComparisonDetails.Any(detail => detail.ValueInInstanceDataSet != detail.ValueInReference);
                    aComparisonResult.Details = mComparisonDetails;
                }


                
                ((CancellableAsyncResult<object>)mAsyncResult).Complete(aComparisonResult); 
            }
            catch (Exception ex)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.ErrorMessage, string.Format("Exception: {0} , Inner Exception : {1}", ex.Message, ex.InnerException), CLASS_NAME, "DoWork()");
                ((AsyncResult)mAsyncResult).HandleException(ex);
            }            
        }

        /// <summary>
        /// Pairs variables by list position, not by name. A pair with equal names yields one row,
        /// while a mismatched pair yields one row per side, with the other side shown as "&lt;Not
        /// Available&gt;". Example: live [A, B, C] and saved [A, C] give totalCount 3. The rows are
        /// A (both sides), B (live only), C (saved only) and C (live only).
        /// </summary>
        private void ConstructComparisonDetails(DTMParameterSchema.FDT dtmInfoCurrent, DTMParameterSchema.FDT dtmInfoToCompare)
        {
            List<FDTDataTypesSchema.DtmVariable> dtmVariablesCurrent = CheckDtmVariables(dtmInfoCurrent);
            List<FDTDataTypesSchema.DtmVariable> dtmVariablesToCompare = CheckDtmVariables(dtmInfoToCompare);
            // CheckDtmVariables never returns null when it returns normally. Nothing is added when
            // both lists are empty.
            if (dtmVariablesCurrent != null && dtmVariablesToCompare != null && (dtmVariablesCurrent.Count > 0 || dtmVariablesToCompare.Count > 0))
            {
                int totalCount = 0;
                // totalCount is the length of the longer list, so the missing positions of the
                // shorter list read as null below.
                if (dtmVariablesCurrent.Count > dtmVariablesToCompare.Count) { totalCount = dtmVariablesCurrent.Count; }
                else if (dtmVariablesCurrent.Count < dtmVariablesToCompare.Count) { totalCount = dtmVariablesToCompare.Count; }
                else if (dtmVariablesCurrent.Count == dtmVariablesToCompare.Count) { totalCount = dtmVariablesCurrent.Count; }
                for (int i = 0; i < totalCount; i++)
                {
                    ComparisonDetails comparedResult = null;
                    FDTDataTypesSchema.DtmVariable variableCurrent = i < dtmVariablesCurrent.Count ? dtmVariablesCurrent[i] : null;
                    FDTDataTypesSchema.DtmVariable variableToCompare = i < dtmVariablesToCompare.Count ? dtmVariablesToCompare[i] : null;
                    // Name matching is case-sensitive. A null name on the live variable throws,
                    // and DoWork turns that into a failed sequence.
                    if (variableCurrent != null && variableToCompare != null && variableCurrent.name.Equals(variableToCompare.name))
                    {
                        comparedResult = this.CheckPerVariable(variableCurrent, variableToCompare);
                        if (comparedResult != null)
                        {
                            mComparisonDetails.Add(comparedResult);
                        }
                    }
                    else
                    {
                        if (variableCurrent != null)
                        {
                            comparedResult = this.CheckPerVariable(variableCurrent, null);
                            if (comparedResult != null)
                            {
                                mComparisonDetails.Add(comparedResult);
                            }
                        }

                        if (variableToCompare != null)
                        {
                            comparedResult = this.CheckPerVariable(null, variableToCompare);
                            if (comparedResult != null)
                            {
                                mComparisonDetails.Add(comparedResult);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raise progress event to listener.
        /// </summary>
        /// <param name="message">progress message.</param>
        /// <param name="percent">progress percentage</param>
        private void OnProgress(string message, int percent)
        {
            FAProgressInfo progressInfo = new FAProgressInfo(percent, SequenceId);
            progressInfo.Message = message;

            if (Progress != null)
                Progress.BeginInvoke(progressInfo, null, null);
        }

        /// <summary>
        /// Flattens the exported variables into one list. Top-level DtmVariable entries come first,
        /// with nulls skipped, followed by the entries of each nested DtmVariables1 group in order.
        /// Returns an empty list when nothing is exported. A null DtmDevice throws, and the
        /// exception is logged and rethrown.
        /// </summary>
        public List<FDTDataTypesSchema.DtmVariable> CheckDtmVariables(DTMParameterSchema.FDT schema)
        {
            List<FDTDataTypesSchema.DtmVariable> dtmVariablesFinalRet = new List<FDTDataTypesSchema.DtmVariable>();
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, @"Function Started: Checking variables", CLASS_NAME, "CheckDtmVariables(DTMParameterSchema.FDT schema)");
            try
            {
                if (schema.DtmDevice.ExportedVariables?.DtmVariables != null && schema.DtmDevice.ExportedVariables.DtmVariables.DtmVariable != null)
                {
                    foreach (FDTDataTypesSchema.DtmVariable dtmVariable in schema.DtmDevice.ExportedVariables.DtmVariables.DtmVariable)
                    {
                        if (dtmVariable != null)
                        {
                            dtmVariablesFinalRet.Add(dtmVariable);
                        }
                    }
                }

                if (schema.DtmDevice.ExportedVariables?.DtmVariables != null && schema.DtmDevice.ExportedVariables.DtmVariables.DtmVariables1 != null)
                {
                    foreach (FDTDataTypesSchema.DtmVariables dtmVariable in schema.DtmDevice.ExportedVariables.DtmVariables.DtmVariables1)
                    {
                        // Null groups and groups without entries are skipped.
                        if (dtmVariable != null && dtmVariable.DtmVariable != null)
                        {
                            foreach (FDTDataTypesSchema.DtmVariable dtmVariableToInsert in dtmVariable.DtmVariable)
                            {
                                dtmVariablesFinalRet.Add(dtmVariableToInsert);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.ErrorMessage, string.Format("Exception: {0} , Inner Exception : {1}", ex.Message, ex.InnerException), CLASS_NAME, "DoWork()");
                throw;
            }
            return dtmVariablesFinalRet;
        }

        /// <summary>
        /// Builds one row from a pair in which at least one side is non-null. Every call in
        /// ConstructComparisonDetails meets this, and two nulls would throw. Descriptor and label
        /// come from the live variable when it is present, otherwise from the saved one.
        /// </summary>
        private ComparisonDetails CheckPerVariable(FDTDataTypesSchema.DtmVariable current, FDTDataTypesSchema.DtmVariable tobeCompare)
        {
            ComparisonDetails dtmVariableRet = new ComparisonDetails();
            string valueCompare = string.Empty; string valueCurrent = string.Empty;
            string notAvailableString = "<Not Available>";
            try
            {
                FDTDataTypesSchema.DtmVariable source = current ?? tobeCompare;
                dtmVariableRet.Descriptor = string.IsNullOrEmpty(source.descriptor) ? string.Empty : source.descriptor;
                dtmVariableRet.Label = string.IsNullOrEmpty(source.name) ? string.Empty : source.name;
                valueCompare = GetValue(tobeCompare);
                valueCurrent = GetValue(current);
                // The saved value fills ValueInInstanceDataSet and the live value fills
                // ValueInReference, matching the Tag row. An absent side or an empty value becomes
                // "<Not Available>".
                dtmVariableRet.ValueInInstanceDataSet = string.IsNullOrEmpty(valueCompare) ? notAvailableString : valueCompare;
                dtmVariableRet.ValueInReference = string.IsNullOrEmpty(valueCurrent) ? notAvailableString : valueCurrent;                
            }
            catch (Exception ex)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.ErrorMessage, string.Format("Exception: {0} , Inner Exception : {1}", ex.Message, ex.InnerException), CLASS_NAME, "CheckPerVariable");
                throw;
            }
            return dtmVariableRet;
        }

        /// <summary>
        /// Returns an empty string for a null variable or for one without a Variant. The checks run
        /// in sequence and each match overwrites the previous value. If several kinds are set,
        /// TimeData wins over StringData, StringData over NumberData, and NumberData over the
        /// enumerator entry name.
        /// </summary>
        private string GetValue(FDTDataTypesSchema.DtmVariable x)
        {
            string value = string.Empty;
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Information, @"Function Started: GetValue", CLASS_NAME, "GetValue(FDTDataTypesSchema.DtmVariable x)");
            try
            {
                if (x != null && x.Value.Variant != null)
                {
                    if (x.Value.Variant.EnumeratorVariable != null)
                    {
                        value = x.Value.Variant.EnumeratorVariable.Variable.EnumeratorEntry.name;
                    }
                    if (x.Value.Variant.NumberData != null)
                    {
                        value = x.Value.Variant.NumberData.number.ToString();
                    }
                    if (x.Value.Variant.StringData != null)
                    {
                        value = x.Value.Variant.StringData.@string;
                    }
                    if (x.Value.Variant.TimeData != null)
                    {
                        // Keeps only the short date part, formatted with the current culture, so
                        // different times on the same date compare as equal.
                        value = x.Value.Variant.TimeData.time.ToShortDateString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.ErrorMessage, string.Format("Exception: {0} , Inner Exception : {1}", ex.Message, ex.InnerException), CLASS_NAME, "CheckPerVariable");
                throw;
            }
            return value;
        }
        #endregion
    }
}
