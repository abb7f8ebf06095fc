/*
 * xUnit tests that drive TabEvaluator through the process-wide application state: each test sets
 * system variables, the open drawing, the geographic flag and the selection, calls Evaluate and
 * compares the returned tabs with an expected array. The constructor resets that state and binds
 * tabs before any test runs. Set writes a variable, Evaluate replaces the selection and picks the
 * trigger, and Block builds a block reference with its definition. Because Assert.Equal compares
 * arrays element by element, the expected arrays also fix the order in which tabs come back.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Windows.Data;
using Xunit;

namespace Tests
{
    #region public class TabEvaluatorTests

    /// <summary>
    /// TabEvaluator as the ribbon joins it: each rule's Uid bound as its tab, the stand-in's
    /// state set, Evaluate called. The state is process-wide, so the tests share one collection.
    /// </summary>
    [Collection("AutoCAD")]
    public class TabEvaluatorTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own evaluator,
        /// and each rule's Tabs list starts empty before the constructor binds it.
        /// </summary>
        private TabEvaluator m_evaluator = new TabEvaluator();

        /// <summary>
        /// Starts each test with no drawing, no selection, no system variables, and every rule bound.
        /// </summary>
        public TabEvaluatorTests()
        {
            // New bindings drop the previous test's selection and variables and set
            // IsGeoCsSupported back to false.
            Application.UIBindings = new UIBindings();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = null;
            foreach (Rule rule in m_evaluator.Rules)
            {
                // Binding the Uid makes each returned tab name the rule that held; a rule with no
                // bound tabs adds nothing.
                rule.Tabs.Add(rule.Uid);
            }
        }

        #region Helpers

        /// <summary>
        /// Sets a system variable.
        /// </summary>
        private static void Set(string name, object value)
        {
            // The value's runtime type counts: Main stores whole numbers as short, and the last
            // test stores an int on purpose.
            Application.UIBindings.SystemVariables[name] = new SystemVariable(value);
        }

        /// <summary>
        /// Selects these objects alone and evaluates.
        /// </summary>
        private ICollection<string> Evaluate(params DrawingObject[] selected)
        {
            Selection selection = Application.UIBindings.Collections.Selection;
            // Clear matters because this is the shared selection, so objects from an earlier
            // Evaluate in the same test would otherwise remain.
            selection.Clear();
            foreach (DrawingObject drawingObject in selected)
            {
                selection.Add(drawingObject);
            }

            // The trigger follows Main's choice: any selected object gives Selection, and an empty
            // call gives Command.
            return m_evaluator.Evaluate(selected.Length > 0 ? Rule.TriggerCondition.Selection : Rule.TriggerCondition.Command);
        }

        /// <summary>
        /// A block reference whose definition holds these entities.
        /// </summary>
        private static DrawingObject Block(bool isXref, params DrawingObject[] entities)
        {
            // Entities holds a DrawingObject array, which BlockWithSolidOrSurfaceSelected
            // enumerates; ClassName is empty unless a test sets it, as the xref test sets "Xref".
            DrawingObject definition = new DrawingObject("BlockTableRecord") { ["IsFromExternalReference"] = isXref, ["Entities"] = entities };
            return new DrawingObject("BlockReference") { ["ClassName"] = "", ["BlockTableRecord"] = definition };
        }

        #endregion

        #region Rules

        [Fact]
        public void RulesHaveUniqueUidsAndAnUnboundRuleNeverShows()
        {
            List<string> uids = m_evaluator.Rules.Select(r => r.Uid).ToList();
            // The expected count of 103 must change whenever a rule is added or removed.
            Assert.Equal(103, uids.Count);
            Assert.Equal(uids.Count, uids.Distinct().Count());

            // The arc condition still holds, but with no tabs bound the result is empty.
            m_evaluator.Rules.Single(r => r.Uid == "AcArcSelected").Tabs.Clear();
            Assert.Empty(Evaluate(new DrawingObject("Arc")));
        }

        #endregion

        #region Selection

        [Fact]
        public void SelectionOfOneTypeShowsItsTab()
        {
            // Two arcs give the arc tab once; an arc with a line gives none; and no selection,
            // evaluated as Command with no variables set, gives none.
            Assert.Equal(new[] { "AcArcSelected" }, Evaluate(new DrawingObject("Arc"), new DrawingObject("Arc")));
            Assert.Empty(Evaluate(new DrawingObject("Arc"), new DrawingObject("Line")));
            Assert.Empty(Evaluate());
        }

        #endregion

        #region Commands and modes

        [Theory]
        [InlineData("BLOCKEDITOR", 1, "AcBlockEditorInProgress")]
        [InlineData("VIEWCREATION", 1, "AcDrawingViewsINVCreation")]
        [InlineData("VIEWCREATION", 2, "AcDrawingViewsMSCreation")]
        [InlineData("ARRAYCREATION", 2, "AcPolarAssociativeArrayCreation")]
        public void SystemVariableShowsItsTab(string name, short value, string tab)
        {
            Set(name, value);
            Assert.Equal(new[] { tab }, Evaluate());
        }

        [Fact]
        public void LayoutShowsOnlyWithAnOpenDrawing()
        {
            // TILEMODE 0 alone shows nothing until a drawing is open.
            Set("TILEMODE", (short)0);
            Assert.Empty(Evaluate());

            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = new Document();
            Assert.Equal(new[] { "AcLayoutSelected" }, Evaluate());
        }

        [Fact]
        public void TouchModeNeedsTwoTouches()
        {
            // With TOUCHMODE 1, MAXTOUCHES 1 shows nothing and 2 shows the tab.
            Set("TOUCHMODE", (short)1);
            Set("MAXTOUCHES", (short)1);
            Assert.Empty(Evaluate());

            Set("MAXTOUCHES", (short)2);
            Assert.Equal(new[] { "AcTouchModeEnabled" }, Evaluate());
        }

        [Fact]
        public void RefEditGivesWayToSketchViews()
        {
            // REFEDITNAME is stored as text; setting VIEWSKETCHMODE to 1 afterwards replaces the
            // ref edit tab with the two sketch view tabs, in this order.
            Set("REFEDITNAME", "Door");
            Assert.Equal(new[] { "AcRefEditInProgress" }, Evaluate());

            Set("VIEWSKETCHMODE", (short)1);
            Assert.Equal(new[] { "AcSketchViewsCreation", "AcSketchViewsEdit" }, Evaluate());
        }

        [Fact]
        public void GeoCoordinateSystemNeedsGeoSupport()
        {
            // A text CGEOCS shows nothing until geographic coordinate systems are flagged as
            // supported.
            Set("CGEOCS", "CA83-IF");
            Assert.Empty(Evaluate());

            Application.UIBindings.GeoData.IsGeoCsSupported = true;
            Assert.Equal(new[] { "AcGeoCoordSysAssigned" }, Evaluate());
        }

        #endregion

        #region Selections told apart by properties

        [Fact]
        public void BlockAgainstXref()
        {
            Assert.Equal(new[] { "AcBlockSelected" }, Evaluate(Block(false)));

            DrawingObject xref = Block(true);
            xref["ClassName"] = "Xref";
            Assert.Equal(new[] { "AcXrefSelected" }, Evaluate(xref));
        }

        [Fact]
        public void PointAgainstSpotLight()
        {
            // Each light type alone shows its tab; a point and a spot light together show none.
            DrawingObject point = new DrawingObject("Lights") { ["LightType"] = DrawableType.PointLight };
            DrawingObject spot = new DrawingObject("Lights") { ["LightType"] = DrawableType.SpotLight };
            Assert.Equal(new[] { "AcPointLightsSelected" }, Evaluate(point));
            Assert.Equal(new[] { "AcSpotLightsSelected" }, Evaluate(spot));
            Assert.Empty(Evaluate(point, spot));
        }

        [Fact]
        public void BlockAgainstTextMultileader()
        {
            Assert.Equal(new[] { "AcOneBlockMLeaderSelected" }, Evaluate(new DrawingObject("MLeader") { ["ContentType"] = ContentType.BlockContent }));
            Assert.Equal(new[] { "AcOneTextMLeaderSelected" }, Evaluate(new DrawingObject("MLeader") { ["ContentType"] = ContentType.MTextContent }));
        }

        [Fact]
        public void SmoothMeshFaceAgainstCreaseSubentities()
        {
            // A face alongside an edge gives the face tab; an edge alone gives the crease tab.
            DrawingObject face = new DrawingObject("FaceSubEntity") { ["ParentType"] = typeof(SubDMesh) };
            DrawingObject edge = new DrawingObject("EdgeSubEntity") { ["ParentType"] = typeof(SubDMesh) };
            Assert.Equal(new[] { "AcSmoothMeshFaceSubentitySelected" }, Evaluate(face, edge));
            Assert.Equal(new[] { "AcSmoothMeshCreaseSubentitySelected" }, Evaluate(edge));
        }

        [Fact]
        public void TableCellSelected()
        {
            // A table with a subselection yields both the table and the cell tab, table first.
            Assert.Equal(new[] { "AcTableSelected", "AcTableCellSelected" }, Evaluate(new DrawingObject("Table") { ["HasSubSelection"] = true }));
        }

        [Fact]
        public void HatchAgainstSectionViewHatch()
        {
            DrawingObject hatch = new DrawingObject("Hatch");
            DrawingObject sectionHatch = new DrawingObject("Hatch") { ["IsSectionViewHatch"] = true };
            // With HATCHCREATION 0 a plain hatch and a section view hatch each get their own tab,
            // and a mix gets none; with 1 the plain hatch gives the creation tab.
            Set("HATCHCREATION", (short)0);
            Assert.Equal(new[] { "AcHatchSelected" }, Evaluate(hatch));
            Assert.Equal(new[] { "AcHatchSelected_SV" }, Evaluate(sectionHatch));
            Assert.Empty(Evaluate(hatch, sectionHatch));

            Set("HATCHCREATION", (short)1);
            Assert.Equal(new[] { "AcHatchCreation" }, Evaluate(hatch));
        }

        #endregion

        #region Surfaces

        [Fact]
        public void ExtrudedSurfaceSelected()
        {
            Assert.Equal(new[] { "AcExtrudedSurfaceSelected" }, Evaluate(new DrawingObject("ExtrudedSurface")));
        }

        [Fact]
        public void BlockWithSolidAgainstBlockWithLines()
        {
            // A Solid3d among the definition's entities adds the second tab after the block tab;
            // lines alone give only the block tab.
            Assert.Equal(new[] { "AcBlockSelected", "AcBlockWithSolidOrSurfaceSelected" }, Evaluate(Block(false, new DrawingObject("Line"), new DrawingObject("Solid3d"))));
            Assert.Equal(new[] { "AcBlockSelected" }, Evaluate(Block(false, new DrawingObject("Line"), new DrawingObject("Line"))));
        }

        #endregion

        #region Associative arrays

        [Fact]
        public void OnePolarArrayShowsItsTab()
        {
            // Utils compares "Polar" with the object's ArrayType through Equals; a single polar
            // array shows the tab, and two show nothing.
            DrawingObject array = new DrawingObject("BlockReference") { ["ArrayType"] = "Polar" };
            Assert.Equal(new[] { "AcPolarAssociativeArraySelected" }, Evaluate(array));
            Assert.Empty(Evaluate(array, new DrawingObject("BlockReference") { ["ArrayType"] = "Polar" }));
        }

        #endregion

        #region Together

        [Fact]
        public void TwoRulesBoundToOneTabGiveItOnce()
        {
            // Both rules hold in this test and are bound to the same tab, yet the expected result
            // lists "Shared" once.
            foreach (Rule rule in m_evaluator.Rules.Where(r => r.Uid == "AcArcSelected" || r.Uid == "AcBlockEditorInProgress"))
            {
                rule.Tabs.Clear();
                rule.Tabs.Add("Shared");
            }

            Set("BLOCKEDITOR", (short)1);
            Assert.Equal(new[] { "Shared" }, Evaluate(new DrawingObject("Arc")));
        }

        [Fact]
        public void SystemVariableStoredAsIntSkipsOnlyItsRule()
        {
            // The int 1 is not a short, so only the block editor tab is missing; the arc tab still
            // comes back and Evaluate does not throw.
            Set("BLOCKEDITOR", 1);
            Assert.Equal(new[] { "AcArcSelected" }, Evaluate(new DrawingObject("Arc")));
        }

        #endregion
    }

    #endregion
}
