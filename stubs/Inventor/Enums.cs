// Stand-in of Inventor's API (the host program is not rebuilt): the enumerations the project uses.
namespace Inventor
{
    /// <summary>
    /// Members here count from 0 in the order listed. Inventor's enums carry their own fixed values
    /// instead, so numbers stored or compared as int do not match the host's.
    /// </summary>
    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject, kPartDocumentObject, kAssemblyDocumentObject, kDrawingDocumentObject, kPresentationDocumentObject
    }

    public enum CommandTypesEnum { kShapeEditCmdType, kQueryOnlyCmdType, kNonShapeEditCmdType }

    public enum MultiUserModeEnum { kSingleUserMode }

    public enum PrivateEventTypeEnum { kFileNameEvent }

    public enum LevelOfDetailEnum { kMasterLevelOfDetail, kCustomLevelOfDetail, kSubstituteLevelOfDetail, kTransientLevelOfDetail }

    public enum LineTypeEnum { kDefaultLineType, kContinuousLineType, kDashedLineType, kLongDashDoubleDotLineType }

    public enum HorizontalTextAlignmentEnum { kAlignTextLeft, kAlignTextCenter, kAlignTextRight }

    public enum VerticalTextAlignmentEnum { kAlignTextUpper, kAlignTextMiddle, kAlignTextLower }

    public enum AppearanceSourceTypeEnum { kMaterialAppearance, kOverrideAppearance }

    public enum AssetTypeEnum { kAssetTypeAppearance, kAssetTypeMaterial }

    public enum AssetCategoryTypeEnum { kAssetCategoryTypeAppearanceMaterialAsset, kAssetCategoryTypeAppearanceStandaloneAsset }
    public enum EventTimingEnum { kBefore, kAfter }

    public enum HandlingCodeEnum { kEventNotHandled, kEventHandled, kEventCanceled }

    public enum ValueTypeEnum { kStringType }

    public enum ToleranceTypeEnum
    {
        kDefaultTolerance, kSymmetricTolerance, kDeviationTolerance, kLimitsFitsLinearTolerance, kLimitsFitsShowTolerance,
        kLimitsStackedTolerance, kLimitLinearTolerance, kLimitsFitsStackedTolerance, kLimitsFitsShowSizeTolerance
    }

    public enum ChamferTypeEnum { kDistance, kDistanceAndAngle, kTwoDistances }

    public enum HealthStatusEnum { kUpToDateHealth, kOutOfDateHealth, kInconsistentHealth, kRedundantHealth }

    /// <summary>The kind of a surface texture symbol: the project only hands it on from one symbol to another.</summary>
    public enum SurfaceTypeEnum { }

    public enum BOMStructureEnum
    {
        kNormalBOMStructure, kPhantomBOMStructure, kReferenceBOMStructure, kPurchasedBOMStructure, kInseparableBOMStructure
    }

    public enum SelectionFilterEnum
    {
        kPartFeatureFilter, kAssemblyFeatureFilter, kSketchPointFilter, kPartEdgeFilter, kPartEdgeCircularFilter,
        kPartFaceFilter, kPartFacePlanarFilter, kPartFaceCylindricalFilter, kDrawingSketchedSymbolFilter, kAssemblyOccurrenceFilter
    }

    public enum SelectionDeviceEnum { kGraphicsWindowSelection }

    public enum CurveTypeEnum { kLineSegmentCurve, kCircleCurve, kCircularArcCurve }

    public enum ObjectTypeEnum
    {
        kInsertConstraintObject, kMateConstraintObject, kFlushConstraintObject, kAngleConstraintObject,
        kComponentOccurrenceObject, kComponentOccurrenceProxyObject, kPartComponentDefinitionObject,
        kAssemblyComponentDefinitionObject, kVirtualComponentDefinitionObject
    }

    public enum InferredTypeEnum { kNoInference, kInferredPoint, kInferredLine }

    public enum AngleConstraintSolutionTypeEnum { kDirectedSolution }

    public enum LineDefinitionSpaceEnum { kModelSpace }

    public enum DisplayTransformBehaviorEnum { kPixelScaling }

    public enum IOMechanismEnum { kFileBrowseIOMechanism }

    public enum PrintRangeEnum { kPrintAllSheets, kPrintCurrentSheet }

    public enum AccuracyEnum { kHigh }

    /// <summary>Only the document's length and mass units for display (here mm and kg, see UnitsOfMeasure).</summary>
    public enum UnitsTypeEnum { kDefaultDisplayLengthUnits, kDefaultDisplayMassUnits }

    public enum DockingStateEnum { kFloat, kDockLeft }

    /// <summary>The lay of a surface texture symbol; the default value is no lay.</summary>
    public enum LayDirectionTypeEnum { kNoLayDirection }
}
