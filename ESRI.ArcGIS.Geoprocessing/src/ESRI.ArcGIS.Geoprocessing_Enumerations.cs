namespace ESRI.ArcGIS.Geoprocessing
{
using System;
using System.Runtime.InteropServices;
    /// <summary>
    ///       <para>Defines may types of geoprocessing tools.</para>
    /// </summary>
	public enum esriGPToolType 
	{
        /// <summary>
        ///       <para>A geoprocessing function tool.</para>
        /// </summary>
		esriGPFunctionTool = 1,
        /// <summary>
        ///       <para>A geoprocessing model tool.</para>
        /// </summary>
		esriGPModelTool = 2,
        /// <summary>
        ///       <para>A geoprocessing script tool.</para>
        /// </summary>
		esriGPScriptTool = 3,
        /// <summary>
        ///       <para>A geoprocessing custom tool.</para>
        /// </summary>
		esriGPCustomTool = 4,
	}

    /// <summary>
    ///       <para>Defines various types of geoprocessing model connections.</para>
    /// </summary>
	public enum esriMdConnectionType 
	{
        /// <summary>
        ///       <para>Any kind of connection.</para>
        /// </summary>
		esriMdConnectionTypeAny = 0,
        /// <summary>
        ///       <para>A connection between geoprocessing tools, involving the passing of parameter values.</para>
        /// </summary>
		esriMdConnectionTypeParameter = 101,
        /// <summary>
        ///       <para>A connection between geoprocessing tools, involving the passing of environment settings.</para>
        /// </summary>
		esriMdConnectionTypeEnvironment = 102,
        /// <summary>
        ///       <para>A geoprocessing precondition connection between tools.</para>
        /// </summary>
		esriMdConnectionTypePrecondition = 103,
	}

    /// <summary>
    ///       <para>Defines various directions data is passed in the geoprocessing model.</para>
    /// </summary>
	public enum esriMdDirection 
	{
        /// <summary>
        ///       <para>The parameter value is passed into the tool.</para>
        /// </summary>
		esriMdDirectionInput = 0,
        /// <summary>
        ///       <para>The parameter value is passed out of the tool.</para>
        /// </summary>
		esriMdDirectionOutput = 1,
	}

    /// <summary>
    ///       <para>Defines various states of an element within a geoprocessing model.</para>
    /// </summary>
	public enum esriMdElementState 
	{
        /// <summary>
        ///       <para>The element contains invalid data.</para>
        /// </summary>
		esriMdElementNotValid = 0,
        /// <summary>
        ///       <para>The element contains valid data but the geoprocessing tool that will process it has not yet run.</para>
        /// </summary>
		esriMdElementReadyToRun = 1,
        /// <summary>
        ///       <para>The geoprocessing tool has run process the element data.</para>
        /// </summary>
		esriMdElementHasRun = 2,
	}

    /// <summary>
    ///       <para>Defines various edge line styles for geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramEdgeStyle 
	{
        /// <summary>
        ///       <para>A solid line.</para>
        /// </summary>
		esriModelDiagramEdgeStyleSolid = 0,
        /// <summary>
        ///       <para>A dashed line.</para>
        /// </summary>
		esriModelDiagramEdgeStyleDash = 1,
        /// <summary>
        ///       <para>A dotted line.</para>
        /// </summary>
		esriModelDiagramEdgeStyleDot = 2,
        /// <summary>
        ///       <para>A dash-dot line.</para>
        /// </summary>
		esriModelDiagramEdgeStyleDashDot = 3,
        /// <summary>
        ///       <para>A dash-dash-dot line.</para>
        /// </summary>
		esriModelDiagramEdgeStyleDashDotDash = 4,
	}

    /// <summary>
    ///       <para>Defines various grid types for geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramGridType 
	{
		/// <summary>
		/// This is the only member with no doc comment. Numbering starts at 1, so a zeroed field or
		/// default(esriModelDiagramGridType) holds 0, which matches no named member and falls
		/// through any switch over these values. Keep the explicit numbers when adding members,
		/// since stored or marshaled values depend on them.
		/// </summary>
		esriModelDiagramGridTypeLines = 1,
        /// <summary>
        ///       <para>Three pixels per grid unit.</para>
        /// </summary>
		esriModelDiagramGridTypePoints = 2,
	}

    /// <summary>
    ///       <para>Defines various quality settings for layout of model items in geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramLayoutQuality 
	{
        /// <summary>
        ///       <para>Faster layout performance but less space efficiency.</para>
        /// </summary>
		esriModelDiagramLayoutQualityDraft = 0,
        /// <summary>
        ///       <para>Layout optimized for performance and space efficiency.</para>
        /// </summary>
		esriModelDiagramLayoutQualityDefault = 1,
        /// <summary>
        ///       <para>Slower layout performance but with better space efficiency.</para>
        /// </summary>
		esriModelDiagramLayoutQualityProof = 2,
	}

    /// <summary>
    ///       <para>Defines various alignment strategies for layout of model items in geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramLevelAlignment 
	{
        /// <summary>
        ///       <para>Alignment to the midpoint of each level.</para>
        /// </summary>
		esriModelDiagramLevelAlignmentCenter = 0,
        /// <summary>
        ///       <para>Left alignment.</para>
        /// </summary>
		esriModelDiagramLevelAlignmentLeft = 1,
        /// <summary>
        ///       <para>Right alignment.</para>
        /// </summary>
		esriModelDiagramLevelAlignmentRight = 2,
        /// <summary>
        ///       <para>Top alignment.</para>
        /// </summary>
		esriModelDiagramLevelAlignmentTop = 1,
        /// <summary>
        ///       <para>Bottom alignment.</para>
        /// </summary>
		esriModelDiagramLevelAlignmentBottom = 2,
	}

    /// <summary>
    ///       <para>Defines various constraints on the location of model items in the global graph layout for geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramLevelConstraint 
	{
        /// <summary>
        ///       <para>No special constraints.</para>
        /// </summary>
		esriModelDiagramLevelConstraintNone = 0,
        /// <summary>
        ///       <para>Ensures that no node will be above its parent in any tree within the given subgraph.</para>
        /// </summary>
		esriModelDiagramLevelConstraintTowardsInput = 1,
        /// <summary>
        ///       <para>Ensures that no node will be below its parent in any tree within the given subgraph.</para>
        /// </summary>
		esriModelDiagramLevelConstraintTowardsOutput = 2,
	}

    /// <summary>
    ///       <para>Defines various orientation strategies for layout of model items in geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramLevelOrientation 
	{
        /// <summary>
        ///       <para>Orients nodes left-to-right.</para>
        /// </summary>
		esriModelDiagramLevelOrientationLeftToRight = 0,
        /// <summary>
        ///       <para>Orients nodes bottom-to-top.</para>
        /// </summary>
		esriModelDiagramLevelOrientationBottomToTop = 1,
        /// <summary>
        ///       <para>Orients nodes right-to-left.</para>
        /// </summary>
		esriModelDiagramLevelOrientationRightToLeft = 2,
        /// <summary>
        ///       <para>Orients nodes top-to-bottom.</para>
        /// </summary>
		esriModelDiagramLevelOrientationTopToBottom = 3,
	}

    /// <summary>
    ///       <para>Defines various geometric designs of nodes for geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramNodeShape 
	{
        /// <summary>
        ///       <para>A rectangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeRectangle = 0,
        /// <summary>
        ///       <para>A rounded rectangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeRoundedRectangle = 1,
        /// <summary>
        ///       <para>An ellipse shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeEllipse = 2,
        /// <summary>
        ///       <para>A five-sided polygon shape.</para>
        /// </summary>
		esriModelDiagramNodeShapePentagon = 3,
        /// <summary>
        ///       <para>A horizontal six-sided polygon shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeHexagon1 = 4,
        /// <summary>
        ///       <para>A vertical six-sided polygon shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeHexagon2 = 5,
        /// <summary>
        ///       <para>An eight-sided polygon shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeOctagon = 6,
        /// <summary>
        ///       <para>A triangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeTriangle = 7,
        /// <summary>
        ///       <para>An inverted triangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeTriangleDown = 8,
        /// <summary>
        ///       <para>A left pointing triangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeTriangleLeft = 9,
        /// <summary>
        ///       <para>A right pointing triangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeTriangleRight = 10,
        /// <summary>
        ///       <para>A diamond shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeDiamond = 11,
        /// <summary>
        ///       <para>A left-shifted rectangle shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeParallelogram = 12,
        /// <summary>
        ///       <para>A five-pointed star shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeStar = 13,
        /// <summary>
        ///       <para>A cross shape.</para>
        /// </summary>
		esriModelDiagramNodeShapeCross = 14,
	}

    /// <summary>
    ///       <para>Defines various types of nodes in geoprocessing model user interfaces.</para>
    /// </summary>
	public enum esriModelDiagramNodeType 
	{
        /// <summary>
        ///       <para>Used to specify an existing dataset.</para>
        /// </summary>
		esriModelDiagramNodeTypeDataset = 0,
        /// <summary>
        ///       <para>Used to specify a constant value.</para>
        /// </summary>
		esriModelDiagramNodeTypeConstant = 1,
        /// <summary>
        ///       <para>Used to specify a dataset produced as the output of a geoprocessing tool.</para>
        /// </summary>
		esriModelDiagramNodeTypeDerivedDataset = 2,
        /// <summary>
        ///       <para>Used to specify a non-constant value produced as the output of a geoprocessing tool.</para>
        /// </summary>
		esriModelDiagramNodeTypeDerivedConstant = 3,
        /// <summary>
        ///       <para>Used to specify a geoprocessing tool.</para>
        /// </summary>
		esriModelDiagramNodeTypeTool = 4,
        /// <summary>
        ///       <para>Used to specify label text.</para>
        /// </summary>
		esriModelDiagramNodeTypeLabel = 5,
	}

    /// <summary>
    ///       <para>Defines sampling functions for the CreateConstant and CreateUniformRaster geoprocessing tools.</para>
    /// </summary>
	[Guid("7E63DED4-253B-427c-A041-A5F06F141466")]
	public enum esriRasterDistributionEnum 
	{
        /// <summary>
        ///       <para>Invalid sampling function.</para>
        /// </summary>
		esriRasterInvalidDistribution = 0,
        /// <summary>
        ///       <para>Constant integer.</para>
        /// </summary>
		esriRasterIntegerConstant = 1,
        /// <summary>
        ///       <para>Constant float.</para>
        /// </summary>
		esriRasterFloatConstant = 2,
        /// <summary>
        ///       <para>Normal distribution.</para>
        /// </summary>
		esriRasterNormalDistribution = 3,
        /// <summary>
        ///       <para>Uniform distribution.</para>
        /// </summary>
		esriRasterRandomDistribution = 4,
	}
}
