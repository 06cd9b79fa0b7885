/*
 * Builds and holds the FDT 1.2 side of the application and acts as the environment that its
 * listeners, managers and sequences reach back into. Initialize creates the system tag map, the BL
 * and dataset managers, and the BL and frame event listeners joined to the frame's sinks. It then
 * combines the two listeners into the FdtEventsListener that the frame object manager takes. Last
 * come the service handlers, which all share one sequence manager. Uninitialize shuts down the BL
 * manager and the frame events listener, then drops every reference, so the properties return null
 * again.
 */
using System;
using FA.Fdt1Impl.Environment;
using FA.Fdt1Impl.Environment.BLManagement;
using FA.Fdt1Impl.Environment.FrameObjectManagement;
using FA.Fdt1Impl.Environment.PersistentDataManagement;
using FA.Fdt1Impl.SequenceManagement;
using FA.Fdt1Impl.Services;
using FA.FdtFacilitation;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Environment.DatasetManagement;
using FA.FdtImpl.Environment.FrameObjectManagement;
using FA.FdtImpl.Events;
using FA.FdtImpl.Services;
using Logging;

namespace FA.Fdt1Impl
{
    /// <summary>
    /// The FDT 1.2 service provider: the frame initializes it with its sinks and calls the FDT 1.2 part through its
    /// services; every FDT 1.2 class reaches the managers and listeners through it as its environment.
    /// </summary>
    public class Fdt1ServiceProvider : IFdtEnvironment, IFdtServiceProvider
    {
        #region Private Data Members
        /// <summary>
        /// The frame supplies this in Initialize. It answers topology queries by BLKey.
        /// </summary>
        private IBLInstanceInfoHelper mBLInstanceInfoHelper;
        private Fdt1BLManager mBLManager;
        private PersistentDataManager mDatasetManager;
        private FrameObjectManager mFrameObjectManager;
        /// <summary>
        /// Kept in a field so that Uninitialize can shut it down; the BL events listener is reached
        /// only through FdtEventsListener.
        /// </summary>
        private FdtFrameEventsListener mFrameEventsListener;
        #endregion

        #region Properties
        /// <summary>
        /// Maps the frame's BLKeys to the DTM system tags.
        /// </summary>
        internal IDtmSystemTagMapping DtmSystemTagMap { get; private set; }

        /// <summary>
        /// Hub of the events of the DTMs' frame objects.
        /// </summary>
        internal FdtEventsListener FdtEventsListener { get; private set; }
        #endregion

        #region IFdtEnvironment Members
        /// <summary>
        /// These getters, like the service properties, return null before Initialize and after
        /// Uninitialize.
        /// </summary>
        public IBLManagement BLManager
        {
            get { return mBLManager; }
        }

        public IDatasetManagement DatasetManager
        {
            get { return mDatasetManager; }
        }

        public IFrameObjectManagement FrameObjectManager
        {
            get { return mFrameObjectManager; }
        }

        public IBLInstanceInfoHelper BLInstanceInfoHelper
        {
            get { return mBLInstanceInfoHelper; }
        }
        #endregion

        #region IFdtServiceProvider Members
        public IFdtBLLifeCycleService BLLifeCycleService { get; private set; }

        public IFdtBLMessagingService BLMessagingService { get; private set; }

        public IFdtBLOperationService BLOperationService { get; private set; }

        public IFdtCatalogDataService CatalogDataService { get; private set; }

        public IFdtChildBLEventsService ChildBLEventsNotifier { get; private set; }

        public IFdtEngineeringService EngineeringService { get; private set; }

        public IFdtNetworkScanService NetworkScanService { get; private set; }

        public IFdtNetworkScanService2 NetworkScanService2 { get; private set; }

        public IFdtPersistencyService PersistencyService { get; private set; }

        /// <summary>
        /// Creates the managers, listeners and services of the FDT 1.2 part and joins them to the frame's sinks.
        /// </summary>
        public void Initialize(IBLInstanceInfoHelper BLinstanceInfoHelper, IFdtSPEvents fdtEvents)
        {
            Logger.LogInternalMessage(InternalLogCategory.Init, "Function started", "Fdt1Impl.Fdt1ServiceProvider", "Initialize()");
            mBLInstanceInfoHelper = BLinstanceInfoHelper;
            // The map is created before any listener or service that converts between BLKeys and
            // system tags.
            DtmSystemTagMap = new DtmSystemTagMap();
            mBLManager = new Fdt1BLManager();
            mBLManager.Initialize();
            mDatasetManager = new PersistentDataManager();

            BLEventsListener blEventsListener = new BLEventsListener();
            // Both listeners take this provider as their environment and one of the frame's sinks:
            // device instance events or frame events.
            blEventsListener.Initialize(this, fdtEvents.DeviceInstanceEvents);
            mFrameEventsListener = new FdtFrameEventsListener();
            mFrameEventsListener.Initialize(this, fdtEvents.FrameEvents);
            // Has to exist before FrameObjectManager.Initialize, which receives it.
            FdtEventsListener = new FdtEventsListener(blEventsListener, mFrameEventsListener);
            mFrameObjectManager = new FrameObjectManager();
            mFrameObjectManager.Initialize(FdtEventsListener);

            // One sequence manager is shared by all service handlers, so all their sequences go
            // through the same instance.
            FdtSequenceManager sequenceManager = new FdtSequenceManager(this);
            BLLifeCycleService = new FdtBLLifeCycleServiceHandler(this, sequenceManager);
            BLMessagingService = new FdtBLMessagingServiceHandler(this, sequenceManager);
            BLOperationService = new FdtBLOperationServiceHandler(this, sequenceManager);
            CatalogDataService = new FdtCatalogDataServiceHandler(this, sequenceManager);
            ChildBLEventsNotifier = new FdtChildBLEventsServiceHandler(this, sequenceManager);
            EngineeringService = new FdtEngineeringServiceHandler(this, sequenceManager);
            // One handler serves both scan interfaces, so NetworkScanService and
            // NetworkScanService2 are the same object.
            FdtScanServiceHandler scanServiceHandler = new FdtScanServiceHandler(this, sequenceManager);
            NetworkScanService = scanServiceHandler;
            NetworkScanService2 = scanServiceHandler;
            PersistencyService = new FdtPersistencyServiceHandler(this, sequenceManager);
        }

        /// <summary>
        /// Releases the DTMs and what Initialize made.
        /// </summary>
        public void Uninitialize()
        {
            Logger.LogInternalMessage(InternalLogCategory.Init, "Function started", "Fdt1Impl.Fdt1ServiceProvider", "Uninitialize()");
            // Needs Initialize to have run, because it calls into the BL manager and the frame
            // events listener. Both are shut down before any reference is dropped.
            mBLManager.Uninitialize();
            mFrameEventsListener.Uninitialize();
            BLLifeCycleService = null;
            BLMessagingService = null;
            BLOperationService = null;
            CatalogDataService = null;
            ChildBLEventsNotifier = null;
            EngineeringService = null;
            NetworkScanService = null;
            NetworkScanService2 = null;
            PersistencyService = null;
            FdtEventsListener = null;
            mFrameObjectManager = null;
            mDatasetManager = null;
            mBLManager = null;
            DtmSystemTagMap = null;
            mBLInstanceInfoHelper = null;
        }
        #endregion
    }
}
