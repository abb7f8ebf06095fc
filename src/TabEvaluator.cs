/*
 * Decides which ribbon tab ids to show by running a fixed list of 103 rules against the current
 * selection, system variables and a few application-state queries. The constructor fills m_rules,
 * and Evaluate walks that array by hard-coded index, pairing index n with one private predicate,
 * so the array order and the Evaluate blocks must stay in step. Each predicate reads live state
 * through the Selection and SystemVariables properties, which go to Application.UIBindings on
 * every access; the surface and array checks go on to SurfaceRules.Instance and Utils. A rule's
 * Tabs are appended when its predicate holds and not all of them are already collected, and an
 * exception inside a rule drops only that rule.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows.Data;
using System.Collections;
using System.ComponentModel;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Ribbon
{
    #region public class TabEvaluator : ITabEvaluator

    /// <summary>
    /// Implements ITabEvaluator. The only state is the rule array; everything the predicates test
    /// is read again from Application.UIBindings during each Evaluate call, so one instance serves
    /// successive selections and commands with nothing to reset in between.
    /// </summary>
    public class TabEvaluator : ITabEvaluator
    {
        #region Private fields, Properties

        /// <summary>
        /// Rules in evaluation order, built once by the constructor. Position n is tied to the nth
        /// predicate block in Evaluate, and each entry's first constructor argument is the name of
        /// the predicate at that position. Reordering, inserting or removing an entry must
        /// therefore be mirrored in Evaluate.
        /// </summary>
        private Rule[] m_rules;

        /// <summary>
        /// Re-evaluates the Application.UIBindings.Collections.Selection chain on every access;
        /// nothing is cached here, so a predicate that touches Count, ContainsOnly and the indexer
        /// performs three separate lookups.
        /// </summary>
        private Selection Selection
        {
            get
            { 
                return Application.UIBindings.Collections.Selection;
            }
        }

        private CommandStack ActiveCommands
        {
            get
            {
                return Application.UIBindings.ActiveCommands; 
            }
        }

		/// <summary>
		/// Indexer over system variables by name. Predicates cast Value straight to short or
		/// string; a Value of another boxed type throws InvalidCastException, which the try in
		/// Evaluate catches, so that rule simply adds no tabs.
		/// </summary>
		private ILookup<SystemVariable> SystemVariables
		{
			get
			{
				return Application.UIBindings.SystemVariables;
			}
		}

        #endregion

        #region Private methods


        /// <summary>
        /// If passed List contains all elements from Second List
        /// return true
        /// </summary>
        /// <param name="selectedTabs">the first list</param>
        /// <param name="tabs">the second list</param>
        /// <returns></returns>
        private bool ContainsAll(ICollection<string> selectedTabs, List<string> tabs)
        {
            // Linear scan over tabs, each id looked up in selectedTabs. An empty tabs list returns
            // true at once, and Evaluate then skips that rule's predicate entirely, because
            // !ContainsAll is false. A null tabs throws here at tabs.Count, inside Evaluate's try,
            // so that rule is lost and the rest still run.
            for (int i = 0; i < tabs.Count; i++)
            {
                // The first missing id ends the scan with false. Example: selectedTabs = [A, B],
                // tabs = [B, C]; B is found and C is not, so the result is false and Evaluate goes
                // on to test the predicate.
                if (!selectedTabs.Contains(tabs[i]))
                {
                    return false;
                }
            }

            // Reached only when every id in tabs was found, or when tabs is empty.
            return true;
        }

        #region Creation

        /// <summary>
        /// If creation of Drawing Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDrawingViewsMSCreation()
        {
            // True when VIEWCREATION is 2 or 3. AcDrawingViewsINVCreation takes 1, so for the
            // values 1, 2 and 3 exactly one of the two creation predicates holds, and for 0 or any
            // other value neither does. The variable is read twice, each time through the
            // SystemVariables property.
            return (((((short)(SystemVariables["VIEWCREATION"].Value) == 3)) || (((short)(SystemVariables["VIEWCREATION"].Value) == 2))));
        }

        /// <summary>
        /// If creation of Drawing Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDrawingViewsINVCreation()
        {
            // Example: VIEWCREATION = 1 gives true here and false in AcDrawingViewsMSCreation;
            // VIEWCREATION = 3 gives the reverse.
            return ((short)(SystemVariables["VIEWCREATION"].Value) == 1);
        }

        /// <summary>
        /// If selected Drawing Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDrawingViewsMSSelected()
        {
            // Same split as the creation pair, but on VIEWEDITOR: 2 or 3 here and 1 in
            // AcDrawingViewsINVSelected. The creation and editor variables are read independently,
            // so a creation rule and a selected rule can both fire in one Evaluate call.
            return (((((short)(SystemVariables["VIEWEDITOR"].Value) == 3)) || (((short)(SystemVariables["VIEWEDITOR"].Value) == 2))));
        }

        /// <summary>
        /// If selected Drawing Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDrawingViewsINVSelected()
        {
            // Counterpart of AcDrawingViewsMSSelected on the same variable; only the value 1
            // passes.
            return ((short)(SystemVariables["VIEWEDITOR"].Value) == 1);
        }

        /// <summary>
        /// If creation of Section Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionViewsMSCreation()
        {
            // Unlike the drawing-view pair, only 3 counts here, not 2. Example:
            // VIEWSECTIONCREATION = 2 makes both this and AcSectionViewsINVCreation false.
            return ((short)(SystemVariables["VIEWSECTIONCREATION"].Value) == 3);
        }

        /// <summary>
        /// If creation of Section Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionViewsINVCreation()
        {
            // Value 1 only; 2 and 3 leave this false.
            return ((short)(SystemVariables["VIEWSECTIONCREATION"].Value) == 1);
        }

        /// <summary>
        /// If selected Section Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionViewsMSSelected()
        {
            // Mirrors the section creation pair on VIEWSECTIONEDITOR: 3 here and 1 in
            // AcSectionViewsINVSelected, and 2 matches neither.
            return ((short)(SystemVariables["VIEWSECTIONEDITOR"].Value) == 3);
        }

        /// <summary>
        /// If selected Section Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionViewsINVSelected()
        {
            return ((short)(SystemVariables["VIEWSECTIONEDITOR"].Value) == 1);
        }

        /// <summary>
        /// If creation of Detail Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDetailViewsMSCreation()
        {
            // Detail views use the same 3-and-1 split as section views, on VIEWDETAILCREATION, so
            // a value of 2 satisfies neither detail creation predicate.
            return ((short)(SystemVariables["VIEWDETAILCREATION"].Value) == 3);
        }

        /// <summary>
        /// If creation of Detail Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDetailViewsINVCreation()
        {
            return ((short)(SystemVariables["VIEWDETAILCREATION"].Value) == 1);
        }

        /// <summary>
        /// If selected Detail Views from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDetailViewsMSSelected()
        {
            // 3 here and 1 in AcDetailViewsINVSelected, both read from VIEWDETAILEDITOR.
            return ((short)(SystemVariables["VIEWDETAILEDITOR"].Value) == 3);
        }

        /// <summary>
        /// If selected Detail Views from INVENTOR
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDetailViewsINVSelected()
        {
            return ((short)(SystemVariables["VIEWDETAILEDITOR"].Value) == 1);
        }

        /// <summary>
        /// If Section View is selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionViewsSelected()
        {
            // The test is delegated to Selection.ContainsOnlyDrawingView and no system variable is
            // read, so rule 12 depends on the selection alone.
            return Selection.ContainsOnlyDrawingView();
        }

        /// <summary>
        /// If creation of Sketch Views 
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSketchViewsCreation()
        {
            // Reads VIEWSKETCHMODE without the TryGetSystemVariable guard that AcSketchViewsEdit
            // uses; any exception from the lookup or the cast becomes "no tabs" for rule 13
            // through Evaluate's catch. AcSketchViewsEdit tests the same value, so when the
            // variable exists and equals 1, rules 13 and 94 are both candidates.
            return ((short)(SystemVariables["VIEWSKETCHMODE"].Value) == 1);
        }

        #endregion

        /// <summary>
        /// If Arc selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcArcSelected()
        {
            // ContainsOnly takes a type-name string. The string has to match the name the
            // selection reports, not the method name, so a misspelt string yields false at run
            // time instead of a compile error.
            return Selection.ContainsOnly("Arc");
        }

        /// <summary>
        /// If Attribute selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcAttributeDefinitionSelected()
        {
            // The type name AttributeDefinition is the only link between this rule and the entity
            // kind.
            return Selection.ContainsOnly("AttributeDefinition");
        }

        /// <summary>
        /// If Block editor in progress
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcBlockEditorInProgress()
        {
            // BLOCKEDITOR must equal exactly 1; 0 or any other value keeps rule 16 from adding
            // tabs.
            return ((short)(SystemVariables["BLOCKEDITOR"].Value) == 1);
        }

        /// <summary>
        /// If Block selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcBlockSelected()
        {
            // Two conditions: every item must pass ContainsOnly("BlockReference"), and the common
            // ClassName value must equal an empty string. A null ClassName entry or a null value
            // raises NullReferenceException, and Evaluate then drops the rule. Rules 32, 88 to 90
            // and 98 also start from ContainsOnly("BlockReference"), and nothing here excludes
            // them, so one selection can satisfy several of these rules.
            return (Selection.ContainsOnly("BlockReference") && Selection.CommonProperties["ClassName"].GetValue().Equals(""));
        }

        /// <summary>
        /// If Body Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcBodySelected()
        {
            return Selection.ContainsOnly("Body");
        }

        /// <summary>
        /// If Camera Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcCameraSelected()
        {
            return Selection.ContainsOnly("Camera");
        }

        /// <summary>
        /// if Circle Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcCircleSelected()
        {
            return Selection.ContainsOnly("Circle");
        }

        /// <summary>
        /// if Aligned Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcAlignedDimensionSelected()
        {
            // Each dimension predicate, indexes 21 to 28 in Evaluate, passes a single type name to
            // ContainsOnly and shares no other test with the others.
            return Selection.ContainsOnly("AlignedDimension");
        }

        /// <summary>
        /// if 3 Point Angular Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool Ac3PointAngularDimensionSelected()
        {
            // The string is Point3AngularDimension, with the digit after the word, which is not
            // the order used in the method name.
            return Selection.ContainsOnly("Point3AngularDimension");
        }

        /// <summary>
        /// if  Angular Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcAngularDimensionSelected()
        {
            // Matches the type name LineAngularDimension2; the trailing 2 is part of the name
            // being compared.
            return Selection.ContainsOnly("LineAngularDimension2");
        }

        /// <summary>
        /// if  Arc Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcArcDimensionSelected()
        {
            return Selection.ContainsOnly("ArcDimension");
        }

        /// <summary>
        /// if Diametric Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDiametricDimensionSelected()
        {
            return Selection.ContainsOnly("DiametricDimension");
        }

        /// <summary>
        /// if  Jogged Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcJoggedDimensionSelected()
        {
            // The jogged rule is keyed on RadialDimensionLarge, while AcRadialDimensionSelected
            // uses RadialDimension; the two strings are distinct.
            return Selection.ContainsOnly("RadialDimensionLarge");
        }

        /// <summary>
        /// if  Radial Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRadialDimensionSelected()
        {
            return Selection.ContainsOnly("RadialDimension");
        }

        /// <summary>
        /// if Rotated Dimension Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRotatedDimensionSelected()
        {
            return Selection.ContainsOnly("RotatedDimension");
        }

        /// <summary>
        /// if Object Dgn Underlay Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDgnUnderlaySelected()
        {
            // The underlay predicates (DGN, DWF and PDF, at indexes 29, 30 and 50) differ only in
            // the type-name string.
            return Selection.ContainsOnly("DgnReference");
        }

        /// <summary>
        /// if Object Dwf Underlay Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcDwfUnderlaySelected()
        {
            return Selection.ContainsOnly("DwfReference");
        }

        /// <summary>
        /// if Object Ellipse Selecteds
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcEllipseSelected()
        {
            return Selection.ContainsOnly("Ellipse");
        }

        /// <summary>
        /// if XRef selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcXrefSelected()
        {
            // After ContainsOnly confirms block references, only Selection[0] is inspected. Its
            // BlockTableRecord property value is fetched, cast to ICustomTypeDescriptor, and that
            // record's IsFromExternalReference property is read and cast to bool. The record is
            // fetched twice, once for the descriptor and once as the component passed to GetValue.
            // Other selected references are not examined, so with several selected the first one
            // decides. A failing cast or a null along the chain throws, and Evaluate drops the
            // rule.
            return (Selection.ContainsOnly("BlockReference") && (bool)((ICustomTypeDescriptor)Selection[0].GetProperties()["BlockTableRecord"]
        .GetValue(Selection[0])).GetProperties()["IsFromExternalReference"].GetValue(Selection[0].GetProperties()["BlockTableRecord"]
        .GetValue(Selection[0]))
            );
        }

        /// <summary>
        /// if Object Helix Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcHelixSelected()
        {
            return Selection.ContainsOnly("Helix");
        }

        /// <summary>
        /// if Hatch creation from Model Space
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcHatchCreation()
        {
            // HATCHCREATION = 1 selects the creation rule. The two hatch-selected predicates need
            // 0, so the creation rule and the selected hatch rules cannot both fire in one call.
            return ((short)(SystemVariables["HATCHCREATION"].Value) == 1);
        }

        /// <summary>
        /// if Gradient Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcGradientSelected()
        {
            // Always return FALSE.
            return 
                false;
        }

        /// <summary>
        /// if Hatch  Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcHatchSelected()
        {
            // Count >= 1 is checked before ContainsOnly, so an empty selection returns false here
            // whatever ContainsOnly reports for an empty set.
            if (Selection.Count >= 1 && Selection.ContainsOnly("Hatch")) 
            {
                // Hatch-selection tabs are offered only while HATCHCREATION is 0; at 1 this falls
                // through to false.
                if ((short) SystemVariables["HATCHCREATION"].Value == 0)
                {
                    // Negated test: true when isContainSectionViewHatch reports false.
                    // AcHatchSelected_SV takes the other side with isOnlySectionViewHatchs, so a
                    // hatch selection is routed to rule 36 or 37 by these two calls. When the
                    // first reports true and the second false, neither rule fires.
                    return 
                        !Selection.isContainSectionViewHatch();
                }
            }
            return false;
        }

        /// <summary>
        /// if Hatch of Section View Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcHatchSelected_SV()
        {
            // Same guards as AcHatchSelected: at least one item, and hatches only.
            if (Selection.Count >= 1 && Selection.ContainsOnly("Hatch"))
            {
                // only if selection is a section view hatch the SV tabs should display
                if ((short)SystemVariables["HATCHCREATION"].Value == 0)
                {
                    // True only when isOnlySectionViewHatchs holds, the section-view side of the
                    // split with AcHatchSelected.
                    return 
                        Selection.isOnlySectionViewHatchs();
                }
            }
            return false;
        }

        /// <summary>
        /// if Solid Fill Hatch Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSolidFillHatchSelected()
        {
            // Returns a constant false, so rule 38 never adds its tabs, whatever is selected.
            return false;
        }

        /// <summary>
        /// if Image selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRasterImageSelected()
        {
            return Selection.ContainsOnly("RasterImage");
        }

        /// <summary>
        /// if  Leader selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcLeadersSelected()
        {
            return Selection.ContainsOnly("Leader");
        }

        /// <summary>
        /// if Line selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcLineSelected()
        {
            return Selection.ContainsOnly("Line");
        }

        /// <summary>
        /// if  Point Lights selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPointLightsSelected()
        {
            // Both light rules need an all-Lights selection and then compare the common LightType
            // value, unboxed to DrawableType, with one enum member: PointLight here, SpotLight in
            // AcSpotLightsSelected. Any other DrawableType value satisfies neither. A null value
            // throws when unboxed, and Evaluate drops the rule.
            return Selection.ContainsOnly("Lights") && (DrawableType)Selection.CommonProperties["LightType"].GetValue() == DrawableType.PointLight;
        }

        /// <summary>
        /// if Spot Lights Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSpotLightsSelected()
        {
            // Spot counterpart of AcPointLightsSelected. LightType yields one value per call, so
            // at most one of the two holds.
            return Selection.ContainsOnly("Lights") && (DrawableType)Selection.CommonProperties["LightType"].GetValue() == DrawableType.SpotLight;
        }

        /// <summary>
        /// if Smooth Mesh selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSmoothMeshSelected()
        {
            return Selection.ContainsOnly("SubDMesh");
        }

        /// <summary>
        /// if Smooth Mesh Face Subentity selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSmoothMeshFaceSubentitySelected()
        {
            // Four checks in short-circuit order: a non-empty selection, a ParentType common
            // property that exists, its value as a Type named SubDMesh, and at least one
            // FaceSubEntity among the items. The null check on the property keeps GetValue from
            // being called on a missing entry. A null value still throws at .Name and is caught by
            // Evaluate.
            return Selection.Count > 0 && Selection.CommonProperties["ParentType"] != null && ((Type)Selection.CommonProperties["ParentType"].GetValue()).Name == "SubDMesh" && Selection.ContainsAny("FaceSubEntity");
        }

        /// <summary>
        /// if Smooth Mesh Crease Subentity selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSmoothMeshCreaseSubentitySelected()
        {
            // Same prefix as AcSmoothMeshFaceSubentitySelected with the last test negated, so for
            // any selection that passes the prefix exactly one of rules 45 and 46 holds. Example:
            // items under a SubDMesh parent with no FaceSubEntity give true here and false there.
            return Selection.Count > 0 && Selection.CommonProperties["ParentType"] != null && ((Type)Selection.CommonProperties["ParentType"].GetValue()).Name == "SubDMesh" && !Selection.ContainsAny("FaceSubEntity");
        }

        /// <summary>
        /// if Multileader Block selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcOneBlockMLeaderSelected()
        {
            // GetValue is called with null as the component, and the result is cast to ContentType
            // and compared with BlockContent. Multileaders whose common ContentType is neither
            // BlockContent nor MTextContent match neither rule 47 nor rule 48.
            return Selection.ContainsOnly("MLeader") &&
                (ContentType)(Selection.CommonProperties["ContentType"]).GetValue(null) == ContentType.BlockContent;
        }

        /// <summary>
        /// if Multileader Text Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcOneTextMLeaderSelected()
        {
            // Text side of the ContentType test, using the same null component argument.
            return Selection.ContainsOnly("MLeader") &&
                (ContentType)(Selection.CommonProperties["ContentType"]).GetValue(null) == ContentType.MTextContent;
        }

        /// <summary>
        /// if Multiple Insert Block selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcMInsertBlockSelected()
        {
            return Selection.ContainsOnly("MInsertBlock");
        }

        /// <summary>
        /// if PDF Underlay selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPdfUnderlaySelected()
        {
            return Selection.ContainsOnly("PdfReference");
        }

        /// <summary>
        /// if Polyface Mesh Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPolyfaceMeshSelected()
        {
            return Selection.ContainsOnly("PolyFaceMesh");
        }

        /// <summary>
        /// if Polygon Mesh Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPolygonMeshSelected()
        {
            return Selection.ContainsOnly("PolygonMesh");
        }

        /// <summary>
        /// if Point Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPointSelected()
        {
            // The type name passed is DBPoint.
            return Selection.ContainsOnly("DBPoint");
        }

        /// <summary>
        /// if Polyline Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPolylineSelected()
        {
            // 2D and 3D polylines use separate strings, Polyline and Polyline3d, so each has its
            // own rule.
            return Selection.ContainsOnly("Polyline");
        }

        /// <summary>
        /// if Object Polyline (3D) Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool Ac3DPolylineSelected()
        {
            return Selection.ContainsOnly("Polyline3d");
        }

        /// <summary>
        /// if Object Ray Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRaySelected()
        {
            return Selection.ContainsOnly("Ray");
        }

        /// <summary>
        /// if Xref editing mode
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRefEditInProgress()
        {
            // "REFEDITNAME" is set when we start Edit Block In-Place (REFEDIT) command
            // "VIEWSKETCHMODE" is set when we start Sketch Views. It must be turn off in order the tab not to display.
            return !String.IsNullOrEmpty((string)SystemVariables["REFEDITNAME"].Value) &&
                    (Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("VIEWSKETCHMODE") == null 
                    || (short)SystemVariables["VIEWSKETCHMODE"].Value == 0);
        }

        /// <summary>
        /// if Region selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRegionSelected()
        {
            return Selection.ContainsOnly("Region");
        }

        /// <summary>
        /// if  Section selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSectionSelected()
        {
            return Selection.ContainsOnly("Section");
        }

        /// <summary>
        /// if Shape selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcShapeSelected()
        {
            return Selection.ContainsOnly("Shape");
        }

        /// <summary>
        /// if Solid selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSolidSelected()
        {
            // Matches the type name Solid3d.
            return Selection.ContainsOnly("Solid3d");
        }

        /// <summary>
        /// if Spline selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSplineSelected()
        {
            return Selection.ContainsOnly("Spline");
        }

        /// <summary>
        /// if Extrusion Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcExtrudedSurfaceSelected()
        {
            // Surface kinds are decided by SurfaceRules.Instance, which receives the live
            // Selection object; this class adds no checks of its own to any of the surface rules
            // 63 to 75.
            return
                SurfaceRules.Instance.ExtrudedSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Loft Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcLoftedSurfaceSelected()
        {
            return
                SurfaceRules.Instance.LoftedSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Offset Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcOffsetSurfaceSelected()
        {
            return
                SurfaceRules.Instance.OffsetSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Blend Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcBlendSurfaceSelected()
        {
            return
                SurfaceRules.Instance.BlendSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Patch Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPatchSurfaceSelected()
        {
            return
                SurfaceRules.Instance.PatchSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Fillet Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcFilletSurfaceSelected()
        {
            return
                SurfaceRules.Instance.FilletSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Network Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcNetworkSurfaceSelected()
        {
            return
                SurfaceRules.Instance.NetworkSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Extend Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcExtendSurfaceSelected()
        {
            return
                SurfaceRules.Instance.ExtendSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Swept Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSweptSurfaceSelected()
        {
            return
                SurfaceRules.Instance.SweptSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Revolved Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRevolvedSurfaceSelected()
        {
            return
                SurfaceRules.Instance.RevolvedSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Planar Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPlanarSurfaceSelected()
        {
            return
                SurfaceRules.Instance.PlanarSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Nurb Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcNurbSurfaceSelected()
        {
            return
                SurfaceRules.Instance.NurbSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Surface Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcGenericSurfaceSelected()
        {
            // The generic surface rule is evaluated after the twelve specific ones, at index 75.
            // Whether it fires alongside them is left to GenericSurfaceSelected.
            return 
                SurfaceRules.Instance.GenericSurfaceSelected(Selection);
        }

        /// <summary>
        /// if Table Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTableSelected()
        {
            return Selection.ContainsOnly("Table");
        }

        /// <summary>
        /// if Table Cell Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTableCellSelected()
        {
            // Requires exactly one item exposing a HasSubSelection property whose value casts to
            // bool. The descriptor is looked up twice; the null check stops items without that
            // property from throwing. No type name is checked.
            return Selection.Count == 1 && Selection[0].GetProperties()["HasSubSelection"] != null && (bool)Selection[0].GetProperties()["HasSubSelection"].GetValue(Selection[0]);
        }

        /// <summary>
        /// if  Test Block active
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTestBlockActive()
        {
            // BLOCKTESTWINDOW must equal 1; every other value leaves rule 78 inactive.
            return ((short)(SystemVariables["BLOCKTESTWINDOW"].Value) == 1);
        }

        /// <summary>
        /// if Text Editor in progress
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTextEditorInProgress()
        {
            // TEXTEDITOR must equal 1. This rule and the MText rule 80 are tested independently,
            // so both can add tabs in one call.
            return ((short)(SystemVariables["TEXTEDITOR"].Value) == 1);
        }


        /// <summary>
        /// if Mtext Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcMtextSelected()
        {
            return Selection.ContainsOnly("MText");
        }

        /// <summary>
        /// if Text selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTextSelected()
        {
            // Single-line text is matched by the type name DBText, distinct from the MText string
            // in AcMtextSelected.
            return Selection.ContainsOnly("DBText");
        }

        /// <summary>
        /// if Trace Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTraceSelected()
        {
            return Selection.ContainsOnly("Trace");
        }

        /// <summary>
        /// if Tolerance selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcToleranceSelected()
        {
            return Selection.ContainsOnly("Tolerance");
        }

        /// <summary>
        /// if Viewport Selecteds
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcViewportSelected()
        {
            return Selection.ContainsOnly("Viewport");
        }

        /// <summary>
        /// if Object Wipeout Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcWipeoutSelected()
        {
            return Selection.ContainsOnly("Wipeout");
        }

        /// <summary>
        /// if Xline Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcXLineSelected()
        {
            return Selection.ContainsOnly("Xline");
        }

        /// <summary>
        /// if Assoc Array in editing state
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcAssocArrayEditInProgress()
        {
            // ARRAYEDITSTATE must equal 1; other values leave rule 87 inactive.
            return ((short)(SystemVariables["ARRAYEDITSTATE"].Value) == 1);
        }

        /// <summary>
        /// if Rectangular Array selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRectangularAssociativeArraySelected()
        {
            // The order matters: Count == 1 guards the Selection[0] access, then comes the
            // BlockReference check, then Utils.IsAssociativeArrayRibbonContextApplicable receives
            // the kind string and the item's ObjectId value. The path and polar predicates differ
            // only in that string, so which of rules 88 to 90 fires rests entirely on that call.
            return
                Selection.Count == 1 && Selection.ContainsOnly("BlockReference") &&
                Utils.IsAssociativeArrayRibbonContextApplicable("Rectangular",
                    Selection[0].GetProperties()["ObjectId"].GetValue(Selection[0]));
        }

        /// <summary>
        /// if Path Array selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPathAssociativeArraySelected()
        {
            return
                Selection.Count == 1 && Selection.ContainsOnly("BlockReference") &&
                Utils.IsAssociativeArrayRibbonContextApplicable("Path",
                    Selection[0].GetProperties()["ObjectId"].GetValue(Selection[0]));
        }

        /// <summary>
        /// if Polar Array selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPolarAssociativeArraySelected()
        {
            return
                Selection.Count == 1 && Selection.ContainsOnly("BlockReference") &&
                Utils.IsAssociativeArrayRibbonContextApplicable("Polar",
                    Selection[0].GetProperties()["ObjectId"].GetValue(Selection[0]));
        }

        /// <summary>
        /// if Rectangular Assoc Array in creation phase
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcRectangularAssociativeArrayCreation()
        {
            // ARRAYCREATION picks one creation rule by value: 1 rectangular, 2 polar, 3 path.
            // Because all three read one variable, at most one of rules 91 to 93 fires, and 0 or
            // any other value fires none.
            return 
                ((short)(SystemVariables["ARRAYCREATION"].Value) == 1);
        }

        /// <summary>
        /// if Polar Assoc Array in creation phase
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPolarAssociativeArrayCreation()
        {
            // Value 2 only, the polar member of the ARRAYCREATION split.
            return
               ((short)(SystemVariables["ARRAYCREATION"].Value) == 2);
        }

        /// <summary>
        /// if Path Assoc Array in creation phase
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPathAssociativeArrayCreation()
        {
            return
               ((short)(SystemVariables["ARRAYCREATION"].Value) == 3);
        }

        /// <summary>
        /// if we are in Sketch Views and is in Edit mode
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcSketchViewsEdit()
        {
            // TryGetSystemVariable runs first, and a null result short-circuits to false, so the
            // cast is attempted only when the variable is found. With the variable present and
            // equal to 1, this holds together with AcSketchViewsCreation.
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("VIEWSKETCHMODE") != null && ((short)(SystemVariables["VIEWSKETCHMODE"].Value) == 1);
        }

        /// <summary>
        /// if  Point Cloud selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPointCloudSelected()
        {
            return Selection.ContainsOnly("PointCloud");
        }

        /// <summary>
        /// if  Point Cloud Extension selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcPointCloudExSelected()
        {
            // PointCloudEx is a separate type name from PointCloud, so rules 95 and 96 are matched
            // independently.
            return Selection.ContainsOnly("PointCloudEx");
        }

        /// <summary>
        /// if  Coordination Model selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcCoordinationModelSelected()
        {
            // Delegated to Selection.ContainsOnlyCoordinationModel; no type-name string is passed.
            return Selection.ContainsOnlyCoordinationModel();
        }

        /// <summary>
        /// if Block with Normal Solid or Surface is selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcBlockWithSolidOrSurfaceSelected()
        {
            // Same single-item BlockReference guard as the associative array checks, after which
            // SurfaceRules.Instance decides from the item's ObjectId value. The guard order keeps
            // Selection[0] from being read unless Count is 1.
            return
                Selection.Count == 1 &&
                Selection.ContainsOnly("BlockReference") &&
                SurfaceRules.Instance.BlockWithSolidOrSurfaceSelected(Selection[0].GetProperties()["ObjectId"].GetValue(Selection[0]));
        }

        /// <summary>
        /// if Layout Selected
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcLayoutSelected()
        {
            // Not a selection test: true when TILEMODE is 0 and DocumentManager has an active
            // document. TILEMODE is read through UIBindings and first, while the document check
            // goes through Core.Application.
            return ((short)SystemVariables["TILEMODE"].Value) == 0 && (null != Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument) ;
        }

        /// <summary>
        /// If Touch Mode enabled
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool AcTouchModeEnabled()
        {
            // Both conditions are needed: TOUCHMODE equal to 1 and MAXTOUCHES not below 2.
            // Example: TOUCHMODE 1 with MAXTOUCHES 1 gives false; with MAXTOUCHES 2 or 10 it gives
            // true; TOUCHMODE 0 gives false whatever MAXTOUCHES holds.
            return ((short)(SystemVariables["TOUCHMODE"].Value) == 1 && !((short)(SystemVariables["MAXTOUCHES"].Value) < 2));
        }

        /// <summary>
        /// If geo coordinate system is assigned to drawing
        /// </summary>
        /// <returns></returns>
        private bool AcGeoCoordSysAssigned()
        {
            // CGEOCS must be a non-empty string. Because of short-circuiting,
            // GeoData.IsGeoCsSupported is read only when a coordinate system name is present, and
            // the result is cast to bool.
            return !string.IsNullOrEmpty((string)SystemVariables["CGEOCS"].Value) && (bool)Application.UIBindings.GeoData.IsGeoCsSupported;
        }

        /// <summary>
        /// If Geo Map Image is selected
        /// </summary>
        /// <returns></returns>
        private bool AcGeoMapImageSelected()
        {
            return Selection.ContainsOnlyGeoMapImage();
        }


        #endregion

        #region Public methods

        /// <summary>
        /// This is ITabEvaluator member.
        /// Return list of tab id's which must be displayed in ribbon
        /// </summary>
        /// <param name="trigger">tigger - SELECTION or COMMAND</param>
        /// <returns></returns>
        public ICollection<string> Evaluate(Rule.TriggerCondition trigger)
        {
            // Built fresh on each call. Tabs appear in rule order, and within a rule in the order
            // of rule.Tabs.
            List<string> selectedTabs = new List<string>();

            // Creation
            Rule rule = m_rules[0];
            // Every rule block follows this shape. m_rules[n] is read outside the try, so an array
            // shorter than 103 entries throws IndexOutOfRangeException out of Evaluate. Any
            // exception from ContainsAll, rule.Tabs or the predicate is swallowed, and only that
            // rule is lost.
            try
            {
                // ContainsAll runs first, so a predicate is never called when all of its rule's
                // tabs are already collected or when the rule has no tabs. Example: rule 0 fires
                // and adds [A, B]; a later rule whose Tabs are [B, A] finds both present, and its
                // predicate is skipped.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDrawingViewsMSCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            // From here on each block repeats the pattern with the next index and predicate. The
            // index must equal that predicate's position in the constructor list.
            rule = m_rules[1];
            try
            {
                // Rules 0 and 1 read the same VIEWCREATION value and are exclusive, so at most one
                // of them adds tabs.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDrawingViewsINVCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[2];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDrawingViewsMSSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[3];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDrawingViewsINVSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[4];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionViewsMSCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[5];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionViewsINVCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[6];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionViewsMSSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[7];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionViewsINVSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[8];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDetailViewsMSCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[9];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDetailViewsINVCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[10];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDetailViewsMSSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[11];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDetailViewsINVSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[12];
            try
            {
                // Rule 12 depends on the selection, not on a system variable, so it can add tabs
                // on top of any of the view rules above.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionViewsSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[13];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSketchViewsCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[14];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcArcSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[15];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcAttributeDefinitionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[16];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcBlockEditorInProgress())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[17];
            try
            {
                // Rule 17 runs before the external reference, array and block-with-solid rules. If
                // a later rule's tabs are all among those rule 17 added, that later predicate is
                // not called.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcBlockSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[18];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcBodySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[19];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcCameraSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[20];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcCircleSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[21];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcAlignedDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[22];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && Ac3PointAngularDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[23];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcAngularDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[24];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcArcDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[25];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDiametricDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[26];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcJoggedDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[27];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRadialDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[28];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRotatedDimensionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[29];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDgnUnderlaySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[30];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcDwfUnderlaySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[31];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcEllipseSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[32];
            try
            {
                // The external reference predicate dereferences several properties, and a failure
                // in any of them is absorbed by this try.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcXrefSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[33];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcHelixSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[34];
            try
            {
                // Rules 34, 36 and 37 split on HATCHCREATION: 1 fires only the creation rule, and
                // 0 leaves the choice to the two hatch-selected predicates.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcHatchCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[35];
            try
            {
                // AcGradientSelected returns false, so this block never adds tabs, and
                // AcSolidFillHatchSelected does the same for rule 38 below.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcGradientSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[36];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcHatchSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[37];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcHatchSelected_SV())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[38];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSolidFillHatchSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[39];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRasterImageSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[40];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcLeadersSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[41];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcLineSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[42];
            try
            {
                // Rules 42 and 43 read the same LightType value, so at most one of them fires.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPointLightsSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[43];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSpotLightsSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[44];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSmoothMeshSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[45];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSmoothMeshFaceSubentitySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[46];
            try
            {
                // Rules 45 and 46 are complementary for any selection that passes their shared
                // prefix. Exactly one of them adds tabs, unless its tabs are already present or it
                // throws.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSmoothMeshCreaseSubentitySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[47];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcOneBlockMLeaderSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[48];
            try
            {
                // Rules 47 and 48 compare the same ContentType, so a given multileader selection
                // fires at most one of them.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcOneTextMLeaderSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[49];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcMInsertBlockSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[50];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPdfUnderlaySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[51];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPolyfaceMeshSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[52];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPolygonMeshSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[53];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPointSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[54];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPolylineSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[55];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && Ac3DPolylineSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[56];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRaySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[57];
            try
            {
                // Rules 57 and 94 cannot both hold in one call: this rule needs VIEWSKETCHMODE to
                // be absent or 0, while AcSketchViewsEdit needs it present and equal to 1.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRefEditInProgress())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[58];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRegionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[59];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSectionSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[60];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcShapeSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[61];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSolidSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[62];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSplineSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[63];
            try
            {
                // Rules 63 to 75 all hand the same Selection to SurfaceRules.Instance. The only
                // ordering effect here is that an earlier surface rule's tabs can suppress a later
                // one through ContainsAll.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcExtrudedSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[64];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcLoftedSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[65];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcOffsetSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[66];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcBlendSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[67];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPatchSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[68];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcFilletSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[69];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcNetworkSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[70];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcExtendSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[71];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSweptSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[72];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRevolvedSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[73];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPlanarSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[74];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcNurbSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[75];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcGenericSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[76];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTableSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[77];
            try
            {
                // Rule 77 checks no type name, only HasSubSelection on a single item, so it is
                // decided independently of rule 76's ContainsOnly("Table").
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTableCellSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[78];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTestBlockActive())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[79];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTextEditorInProgress())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[80];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcMtextSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[81];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTextSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[82];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTraceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[83];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcToleranceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[84];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcViewportSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[85];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcWipeoutSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[86];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcXLineSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[87];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcAssocArrayEditInProgress())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[88];
            try
            {
                // Rules 88 to 90 share the single-BlockReference guard, and each asks Utils with a
                // different kind string.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRectangularAssociativeArraySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[89];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPathAssociativeArraySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[90];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPolarAssociativeArraySelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[91];
            try
            {
                // Rules 91 to 93 read one ARRAYCREATION value, so at most one of them adds tabs.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcRectangularAssociativeArrayCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[92];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPolarAssociativeArrayCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[93];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPathAssociativeArrayCreation())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[94];
            try
            {
                // Rule 94 guards the VIEWSKETCHMODE lookup; rule 13 tests the same value without
                // the guard.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcSketchViewsEdit())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[95];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPointCloudSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[96];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcPointCloudExSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[97];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcCoordinationModelSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            rule = m_rules[98];
            try
            {
                // Rule 98 can fire together with rule 17 or the array rules, since each applies
                // its own test after the BlockReference check.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcBlockWithSolidOrSurfaceSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[99];
            try
            {
                // Rules 99 to 101 depend on drawing or application state, not on the selection, so
                // they can add tabs with nothing selected.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcLayoutSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[100];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcTouchModeEnabled())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[101];
            try
            {
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcGeoCoordSysAssigned())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }

            rule = m_rules[102];
            try
            {
                // Last rule: index 102 is the final entry of the 103-entry array.
                if (!ContainsAll(selectedTabs, rule.Tabs) && AcGeoMapImageSelected())
                {
                    selectedTabs.AddRange(rule.Tabs);
                }
            }
            catch (Exception)
            {
            }
            // The list is returned in the order in which the rules added their tabs.
            return selectedTabs;
        }

        /// <summary>
        /// Enumerator of Rules.
        /// </summary>
        public IEnumerable<Rule> Rules
        {
            get
            {
                // Hands out the m_rules array instance itself rather than a copy. Evaluate reads
                // its entries, including each rule's Tabs, on every call.
                return m_rules;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TabEvaluator()
        {
            // Builds the 103 rules in the exact order Evaluate indexes them, 0 to 102. Each first
            // argument names the predicate paired with that index; for example, entry 34 is
            // AcHatchCreation, and Evaluate's block for index 34 calls AcHatchCreation. A new rule
            // needs both an entry here and a matching block at the same position in Evaluate, and
            // inserting an entry in the middle shifts every later index.
            m_rules = new Rule[]
            {
                new Rule("AcDrawingViewsMSCreation", "Drawing Views creation from MS", true, "Blue", 2),
                new Rule("AcDrawingViewsINVCreation", "Drawing Views creation from INV", true, "Blue", 2),
                new Rule("AcDrawingViewsMSSelected", "Drawing Views selected from MS", true, "Blue", 2),
                new Rule("AcDrawingViewsINVSelected", "Drawing Views selected from INV", true, "Blue", 2),
                new Rule("AcSectionViewsMSCreation", "Section Views creation from MS", true, "Blue", 2),
                new Rule("AcSectionViewsINVCreation", "Section Views creation from INV", true, "Blue", 2),
                new Rule("AcSectionViewsMSSelected", "Section Views selected from MS", true, "Blue", 2),
                new Rule("AcSectionViewsINVSelected", "Section Views selected from INV", true, "Blue", 2),
                new Rule("AcDetailViewsMSCreation", "Detail Views creation from MS", true, "Blue", 2),
                new Rule("AcDetailViewsINVCreation", "Detail Views creation from INV", true, "Blue", 2),
                new Rule("AcDetailViewsMSSelected", "Detail Views selected from MS", true, "Blue", 2),
                new Rule("AcDetailViewsINVSelected", "Detail Views selected from INV", true, "Blue", 2),

                new Rule("AcSectionViewsSelected", "Section Views selected", false, "Blue", 1),

                new Rule("AcSketchViewsCreation", "Sketch Views Creation", true, "Blue", 2),

                new Rule("AcArcSelected", "Arc selected", false, "Green", 1),
                new Rule("AcAttributeDefinitionSelected", "Attribute selected", false, "Yellow", 1),
                new Rule("AcBlockEditorInProgress", "Block editor mode", true, "Yellow", 2),
                new Rule("AcBlockSelected", "Block selected", false, "Yellow", 1),
                new Rule("AcBodySelected", "Body selected", false, "Green", 1),
                new Rule("AcCameraSelected", "Camera selected", false, "Green", 1),
                new Rule("AcCircleSelected", "Circle selected", false, "Green", 1),

                new Rule("AcAlignedDimensionSelected", "Dimension, Aligned selected", false, "Purple", 1),
                new Rule("Ac3PointAngularDimensionSelected", "Dimension, 3 Point Angular selected", false, "Purple", 1),
                new Rule("AcAngularDimensionSelected", "Dimension, Angular selected", false, "Purple", 1),
                new Rule("AcArcDimensionSelected", "Dimension, Arc selected", false, "Purple", 1),
                new Rule("AcDiametricDimensionSelected", "Dimension, Diametric selected", false, "Purple", 1),
                new Rule("AcJoggedDimensionSelected", "Dimension, Jogged selected", false, "Purple", 1),
                new Rule("AcRadialDimensionSelected", "Dimension, Radial selected", false, "Purple", 1),
                new Rule("AcRotatedDimensionSelected", "Dimension, Rotated selected", false, "Purple", 1),

                new Rule("AcDgnUnderlaySelected", "DGN Underlay selected", false, "Cyan", 1),
                new Rule("AcDwfUnderlaySelected", "DWF Underlay selected", false, "Cyan", 1),
                new Rule("AcEllipseSelected", "Ellipse selected", false, "Green", 1),
                new Rule("AcXrefSelected", "External Reference selected", false, "Cyan", 1),
                new Rule("AcHelixSelected", "Helix selected", false, "Green", 1),
                new Rule("AcHatchCreation", "Hatch creation", true, "Blue", 2),
                new Rule("AcGradientSelected", "Gradient selected", false, "Purple", 1),
                new Rule("AcHatchSelected", "Hatch selected", false, "Purple", 1),
                new Rule("AcHatchSelected_SV", "Hatch of Section View selected", false, "Purple", 1),
                new Rule("AcSolidFillHatchSelected", "Hatch - Solid Fill selected", false, "Purple", 1),
                new Rule("AcRasterImageSelected", "Image selected", false, "Cyan", 1),
                new Rule("AcLeadersSelected", "Leader selected", false, "Purple", 1),
                new Rule("AcLineSelected", "Line selected", false, "Green", 1),
                new Rule("AcPointLightsSelected", "Lights - Point selected", false, "Green", 1),
                new Rule("AcSpotLightsSelected", "Lights - Spot selected", false, "Green", 1),
                new Rule("AcSmoothMeshSelected", "Mesh (smooth) selected", false, "Green", 1),
                new Rule("AcSmoothMeshFaceSubentitySelected", "Mesh Subentity with Faces (smooth) selected", false, "Green", 1),
                new Rule("AcSmoothMeshCreaseSubentitySelected", "Mesh Subentity without Faces (smooth) selected", false, "Green", 1),
                new Rule("AcOneBlockMLeaderSelected", "Multileader - Block selected", false, "Purple", 1),
                new Rule("AcOneTextMLeaderSelected", "Multileader - Text selected", false, "Purple", 1),
                new Rule("AcMInsertBlockSelected", "Multiple Insert Block selected", false, "Green", 1),
                new Rule("AcPdfUnderlaySelected", "PDF Underlay selected", false, "Cyan", 1),
                new Rule("AcPolyfaceMeshSelected", "Polyface Mesh selected", false, "Green", 1),
                new Rule("AcPolygonMeshSelected", "Polygon Mesh selected", false, "Green", 1),
                new Rule("AcPointSelected", "Point selected", false, "Green", 1),
                new Rule("AcPolylineSelected", "Polyline selected", false, "Green", 1),
                new Rule("Ac3DPolylineSelected", "Polyline (3D) selected", false, "Green", 1),
                new Rule("AcRaySelected", "Ray selected", false, "Green", 1),
                new Rule("AcRefEditInProgress", "Reference editing mode",true, "Cyan", 2),
                new Rule("AcRegionSelected", "Region selected", false, "Green", 1),
                new Rule("AcSectionSelected", "Section selected", false, "Green", 1),
                new Rule("AcShapeSelected", "Shape selected", false, "Green", 1),
                new Rule("AcSolidSelected", "Solid selected", false, "Green", 1),
                new Rule("AcSplineSelected", "Spline selected", false, "Green", 1),
                new Rule("AcExtrudedSurfaceSelected", "Surface (Extrusion) selected", false, "Green", 1),
                new Rule("AcLoftedSurfaceSelected", "Surface (Loft) selected", false, "Green", 1),
                new Rule("AcOffsetSurfaceSelected", "Surface (Offset) selected", false, "Green", 1),
                new Rule("AcBlendSurfaceSelected", "Surface (Blend) selected", false, "Green", 1),
                new Rule("AcPatchSurfaceSelected", "Surface (Patch) selected", false, "Green", 1),
                new Rule("AcFilletSurfaceSelected", "Surface (Fillet) selected", false, "Green", 1),
                new Rule("AcNetworkSurfaceSelected", "Surface (Network) selected", false, "Green", 1),
                new Rule("AcExtendSurfaceSelected", "Surface (Extend) selected", false, "Green", 1),
                new Rule("AcSweptSurfaceSelected", "Surface (Sweep) selected", false, "Green", 1),
                new Rule("AcRevolvedSurfaceSelected", "Surface (Revolve) selected", false, "Green", 1),
                new Rule("AcPlanarSurfaceSelected", "Surface (Planar) selected", false, "Green", 1),
                new Rule("AcNurbSurfaceSelected", "Surface (Nurb) selected", false, "Green", 1),
                new Rule("AcGenericSurfaceSelected", "Surface selected", false, "Green", 1),
                new Rule("AcTableSelected", "Table selected", false, "Purple", 1),
                new Rule("AcTableCellSelected", "Table cell(s) selected",true, "Purple", 1),
                new Rule("AcTestBlockActive", "Test Block mode",true, "Yellow", 2),
                new Rule("AcTextEditorInProgress", "Text Editor in progress",true, "Blue", 2),
                new Rule("AcMtextSelected", "Text, Multiline selected", false, "Purple", 1),
                new Rule("AcTextSelected", "Text, Single Line selected", false, "Purple", 1),
                new Rule("AcTraceSelected", "Trace selected", false, "Green", 1),
                new Rule("AcToleranceSelected", "Tolerance selected", false, "Purple", 1),
                new Rule("AcViewportSelected", "Viewport selected", false, "Purple", 1),

                new Rule("AcWipeoutSelected", "Wipeout selected", false, "Green", 1),
                new Rule("AcXLineSelected", "Xline selected", false, "Green", 1),
                new Rule("AcAssocArrayEditInProgress", "AssocArray editing state",true, "Yellow", 2),

                new Rule("AcRectangularAssociativeArraySelected", "Rectangular Associative Array Selected", false, "Green", 1),
                new Rule("AcPathAssociativeArraySelected", "Path Associative Array Selected", false, "Green", 1),
                new Rule("AcPolarAssociativeArraySelected", "Polar Associative Array Selected", false, "Green", 1),

                new Rule("AcRectangularAssociativeArrayCreation", "Rectangular Associative Array Creation",true, "Green", 2),
                new Rule("AcPolarAssociativeArrayCreation", "Polar Associative Array Creation",true, "Green", 2),
                new Rule("AcPathAssociativeArrayCreation", "Path Associative Array Creation",true, "Green", 2),

                new Rule("AcSketchViewsEdit", "Sketch Views Edit", true, "Blue", 2),

                new Rule("AcPointCloudSelected", "Point Cloud selected", false, "Green", 1),
                new Rule("AcPointCloudExSelected", "Point Cloud Extension Selected", false, "Green", 1),

                new Rule("AcCoordinationModelSelected", "Coordination Model Selected", false, "Green", 1),
                new Rule("AcBlockWithSolidOrSurfaceSelected", "Block With Solid Or Surface Selected", false, "Green", 1),

                new Rule("AcLayoutSelected", "Layout Selected", true, "Blue", 2),

                new Rule("AcTouchModeEnabled", "Touch Mode Enabled", true, "Blue", 2),

                new Rule("AcGeoCoordSysAssigned", "Geo Coordinate System Assigned", true, "Blue", 2),

                new Rule("AcGeoMapImageSelected", "Map Image selected", true, "Cyan", 1),
            };            
        }

        #endregion

    }

    #endregion

}
