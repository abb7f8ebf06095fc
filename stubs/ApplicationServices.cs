// A stand-in for AutoCAD's API, not AutoCAD: the application state that TabEvaluator reads,
// written from TabEvaluator's own calls. Like AutoCAD's Application it is process-wide.
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.ApplicationServices
{
    #region public static class Application

    /// <summary>
    /// The application's bindings for the user interface.
    /// </summary>
    public static class Application
    {
        private static UIBindings m_uiBindings = new UIBindings();

        /// <summary>
        /// The selection, running commands, system variables and geographic data; a host
        /// sets new bindings to start over.
        /// </summary>
        public static UIBindings UIBindings
        {
            get { return m_uiBindings; }
            set { m_uiBindings = value; }
        }
    }

    #endregion

    #region public class UIBindings

    /// <summary>
    /// The state that the ribbon binds to.
    /// </summary>
    public class UIBindings
    {
        private BindingCollections m_collections = new BindingCollections();

        private CommandStack m_activeCommands = new CommandStack();

        private Lookup<SystemVariable> m_systemVariables = new Lookup<SystemVariable>();

        private GeoData m_geoData = new GeoData();

        /// <summary>
        /// The bound collections.
        /// </summary>
        public BindingCollections Collections
        {
            get { return m_collections; }
        }

        /// <summary>
        /// The running commands.
        /// </summary>
        public CommandStack ActiveCommands
        {
            get { return m_activeCommands; }
        }

        /// <summary>
        /// The drawing's system variables by name.
        /// </summary>
        public Lookup<SystemVariable> SystemVariables
        {
            get { return m_systemVariables; }
        }

        /// <summary>
        /// The geographic data.
        /// </summary>
        public GeoData GeoData
        {
            get { return m_geoData; }
        }
    }

    #endregion

    #region public class BindingCollections

    /// <summary>
    /// The bound collections.
    /// </summary>
    public class BindingCollections
    {
        private Selection m_selection = new Selection();

        /// <summary>
        /// The objects selected now.
        /// </summary>
        public Selection Selection
        {
            get { return m_selection; }
        }
    }

    #endregion

    #region public class GeoData

    /// <summary>
    /// The geographic data.
    /// </summary>
    public class GeoData
    {
        private bool m_isGeoCsSupported;

        /// <summary>
        /// Whether geographic coordinate systems are supported; the host sets it.
        /// </summary>
        public bool IsGeoCsSupported
        {
            get { return m_isGeoCsSupported; }
            set { m_isGeoCsSupported = value; }
        }
    }

    #endregion

    #region public class Document

    /// <summary>
    /// An open drawing.
    /// </summary>
    public class Document
    {
    }

    #endregion
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    #region public static class Application

    /// <summary>
    /// The application's system variables and documents.
    /// </summary>
    public static class Application
    {
        private static DocumentManager m_documentManager = new DocumentManager();

        /// <summary>
        /// The open drawings.
        /// </summary>
        public static DocumentManager DocumentManager
        {
            get { return m_documentManager; }
        }

        /// <summary>
        /// The value of the system variable, or null when there is no such variable.
        /// </summary>
        public static object TryGetSystemVariable(string name)
        {
            // In this stub the value comes from UIBindings.SystemVariables, so a test's one Set
            // feeds both this call and the bindings; AutoCAD reads its own system variables here
            // instead.
            SystemVariable variable = ApplicationServices.Application.UIBindings.SystemVariables[name];
            return variable == null ? null : variable.Value;
        }
    }

    #endregion

    #region public class DocumentManager

    /// <summary>
    /// The open drawings.
    /// </summary>
    public class DocumentManager
    {
        private Document m_mdiActiveDocument;

        /// <summary>
        /// The drawing open now, null while none is open.
        /// </summary>
        public Document MdiActiveDocument
        {
            get { return m_mdiActiveDocument; }
            set { m_mdiActiveDocument = value; }
        }
    }

    #endregion
}
