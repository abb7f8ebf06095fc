// A stand-in for AutoCAD's API, not AutoCAD: the ribbon types that TabEvaluator uses,
// written from TabEvaluator's own calls so that it builds and runs without the host.
using System.Collections.Generic;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.Ribbon
{
    #region public interface ITabEvaluator

    /// <summary>
    /// What the ribbon calls to learn which contextual tabs to show.
    /// </summary>
    public interface ITabEvaluator
    {
        /// <summary>
        /// The tabs of every rule whose condition holds now.
        /// </summary>
        ICollection<string> Evaluate(Rule.TriggerCondition trigger);

        /// <summary>
        /// The rules that the ribbon binds tabs to.
        /// </summary>
        IEnumerable<Rule> Rules { get; }
    }

    #endregion

    #region public class Rule

    /// <summary>
    /// A contextual tab rule: the host lists it by display name and binds tabs to it by Uid.
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// What made the ribbon evaluate: the selection or the running command changed.
        /// </summary>
        public enum TriggerCondition
        {
            Selection,
            Command
        }

        private string m_uid;

        private string m_displayName;

        private List<string> m_tabs = new List<string>();

        /// <summary>
        /// Constructor. The flag, theme and level are taken and not kept: nothing reads them.
        /// </summary>
        public Rule(string uid, string displayName, bool flag, string theme, int level)
        {
            m_uid = uid;
            m_displayName = displayName;
        }

        /// <summary>
        /// The id that the host binds tabs by.
        /// </summary>
        public string Uid
        {
            get { return m_uid; }
        }

        /// <summary>
        /// The name that the host lists the rule by.
        /// </summary>
        public string DisplayName
        {
            get { return m_displayName; }
        }

        /// <summary>
        /// The tab ids bound to this rule; empty until the host binds them.
        /// </summary>
        public List<string> Tabs
        {
            get { return m_tabs; }
        }
    }

    #endregion

    #region public class SurfaceRules

    /// <summary>
    /// The surface rules: each holds when the selection holds only surfaces of its type.
    /// </summary>
    public class SurfaceRules
    {
        private static SurfaceRules m_instance = new SurfaceRules();

        /// <summary>
        /// The single instance.
        /// </summary>
        public static SurfaceRules Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// If only extruded surfaces are selected
        /// return true
        /// </summary>
        public bool ExtrudedSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("ExtrudedSurface");
        }

        /// <summary>
        /// If only lofted surfaces are selected
        /// return true
        /// </summary>
        public bool LoftedSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("LoftedSurface");
        }

        /// <summary>
        /// If only offset surfaces are selected
        /// return true
        /// </summary>
        public bool OffsetSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("OffsetSurface");
        }

        /// <summary>
        /// If only blend surfaces are selected
        /// return true
        /// </summary>
        public bool BlendSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("BlendSurface");
        }

        /// <summary>
        /// If only patch surfaces are selected
        /// return true
        /// </summary>
        public bool PatchSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("PatchSurface");
        }

        /// <summary>
        /// If only fillet surfaces are selected
        /// return true
        /// </summary>
        public bool FilletSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("FilletSurface");
        }

        /// <summary>
        /// If only network surfaces are selected
        /// return true
        /// </summary>
        public bool NetworkSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("NetworkSurface");
        }

        /// <summary>
        /// If only extend surfaces are selected
        /// return true
        /// </summary>
        public bool ExtendSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("ExtendSurface");
        }

        /// <summary>
        /// If only swept surfaces are selected
        /// return true
        /// </summary>
        public bool SweptSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("SweptSurface");
        }

        /// <summary>
        /// If only revolved surfaces are selected
        /// return true
        /// </summary>
        public bool RevolvedSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("RevolvedSurface");
        }

        /// <summary>
        /// If only planar surfaces are selected
        /// return true
        /// </summary>
        public bool PlanarSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("PlanarSurface");
        }

        /// <summary>
        /// If only NURBS surfaces are selected
        /// return true
        /// </summary>
        public bool NurbSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("NurbSurface");
        }

        /// <summary>
        /// If only generic surfaces are selected
        /// return true
        /// </summary>
        public bool GenericSurfaceSelected(Selection selection)
        {
            return selection.ContainsOnly("Surface");
        }

        /// <summary>
        /// If the block reference's definition holds a solid or a surface
        /// return true
        /// </summary>
        /// <param name="objectId">the block reference</param>
        public bool BlockWithSolidOrSurfaceSelected(object objectId)
        {
            DrawingObject definition = (DrawingObject)((DrawingObject)objectId)["BlockTableRecord"];
            foreach (DrawingObject entity in (IEnumerable<DrawingObject>)definition["Entities"])
            {
                if (entity.TypeName == "Solid3d" || entity.TypeName.EndsWith("Surface"))
                {
                    return true;
                }
            }

            return false;
        }
    }

    #endregion
}
