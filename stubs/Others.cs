// A stand-in for AutoCAD's API, not AutoCAD: the enums, classes and helpers that TabEvaluator's
// rules read from AutoCAD's graphics, database and internal namespaces, written from its own calls.
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    #region public enum DrawableType

    /// <summary>
    /// The kinds of lights that the lights rules tell apart.
    /// </summary>
    public enum DrawableType
    {
        PointLight,
        SpotLight
    }

    #endregion
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    #region public enum ContentType

    /// <summary>
    /// What a multileader holds.
    /// </summary>
    public enum ContentType
    {
        BlockContent,
        MTextContent
    }

    #endregion

    #region public class SubDMesh

    /// <summary>
    /// A smooth mesh: the parent type of the mesh subentities.
    /// </summary>
    public class SubDMesh
    {
    }

    #endregion
}

namespace Autodesk.AutoCAD.Internal
{
    #region public static class Utils

    /// <summary>
    /// Helpers of the associative array rules.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// If the object is an associative array of that type (Rectangular, Path or Polar)
        /// return true
        /// </summary>
        public static bool IsAssociativeArrayRibbonContextApplicable(string arrayType, object objectId)
        {
            return arrayType.Equals(((DrawingObject)objectId)["ArrayType"]);
        }
    }

    #endregion
}
