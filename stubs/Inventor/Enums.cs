// Stand-in of Inventor's API (the host program is not rebuilt): the enumerations the project uses.
namespace Inventor
{
    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject = 12289, kPartDocumentObject = 12290, kAssemblyDocumentObject = 12291,
        kDrawingDocumentObject = 12292, kPresentationDocumentObject = 12293
    }

    public enum CommandTypesEnum
    {
        kShapeEditCmdType = 1, kQueryOnlyCmdType = 2, kFilePropertyEditCmdType = 4, kUpdateWithReferencesCmdType = 8,
        kEditMaskCmdType = 16, kReferencesChangeCmdType = 32, kSchemaChangeCmdType = 64, kFileOperationsCmdType = 128,
        kNonShapeEditCmdType = 256, kNoDocumentCmdType = 512
    }

    public enum MultiUserModeEnum { kSingleUserMode = 54017 }

    public enum PrivateEventTypeEnum { kFileNameEvent = 1 }

    public enum LevelOfDetailEnum { kMasterLevelOfDetail = 1, kCustomLevelOfDetail = 2, kSubstituteLevelOfDetail = 3, kTransientLevelOfDetail = 4 }

    public enum LineTypeEnum { kDefaultLineType = 0, kContinuousLineType = 1, kDashedLineType = 2, kLongDashDoubleDotLineType = 3 }

    public enum HorizontalTextAlignmentEnum { kAlignTextLeft = 19969, kAlignTextCenter = 19970, kAlignTextRight = 19971 }

    public enum VerticalTextAlignmentEnum { kAlignTextUpper = 25601, kAlignTextMiddle = 25602, kAlignTextLower = 25603 }

    public enum AppearanceSourceTypeEnum { kPartAppearance = 84737, kMaterialAppearance = 84738, kOverrideAppearance = 84739 }

    public enum AssetTypeEnum { kAssetTypeAppearance = 100609, kAssetTypeMaterial = 100610 }

    public enum AssetCategoryTypeEnum { kAssetCategoryTypeAppearanceMaterialAsset = 1, kAssetCategoryTypeAppearanceStandaloneAsset = 2 }
    public enum EventTimingEnum { kBefore, kAfter }

    public enum HandlingCodeEnum { kEventNotHandled, kEventHandled, kEventCanceled }

    public enum ValueTypeEnum { kStringType, kDoubleType, kIntegerType }

    public enum ToleranceTypeEnum
    {
        kDefaultTolerance, kSymmetricTolerance, kDeviationTolerance, kLimitsFitsLinearTolerance, kLimitsFitsShowTolerance,
        kLimitsStackedTolerance, kLimitLinearTolerance, kLimitsFitsStackedTolerance, kLimitsFitsShowSizeTolerance
    }

    public enum ChamferTypeEnum { kDistance, kDistanceAndAngle, kTwoDistances }

    public enum HealthStatusEnum { kUpToDateHealth, kOutOfDateHealth, kInconsistentHealth, kRedundantHealth }

    public enum SurfaceTypeEnum { kBasicSurfaceType, kMaterialRemovalRequiredSurfaceType, kMaterialRemovalProhibitedSurfaceType }

    public enum BOMStructureEnum
    {
        kDefaultBOMStructure, kNormalBOMStructure, kPhantomBOMStructure, kReferenceBOMStructure, kPurchasedBOMStructure,
        kInseparableBOMStructure
    }

    public enum SelectionFilterEnum
    {
        kPartFeatureFilter, kAssemblyFeatureFilter, kSketchPointFilter, kPartEdgeFilter, kPartEdgeCircularFilter,
        kPartFaceFilter, kPartFacePlanarFilter, kPartFaceCylindricalFilter, kDrawingSketchedSymbolFilter, kAssemblyOccurrenceFilter
    }

    public enum SelectionDeviceEnum { kGraphicsWindowSelection = 1 }

    public enum CurveTypeEnum { kLineSegmentCurve, kCircleCurve, kCircularArcCurve }

    public enum ObjectTypeEnum
    {
        kInsertConstraintObject, kMateConstraintObject, kFlushConstraintObject, kAngleConstraintObject,
        kComponentOccurrenceObject, kComponentOccurrenceProxyObject, kPartComponentDefinitionObject,
        kAssemblyComponentDefinitionObject, kVirtualComponentDefinitionObject
    }

    public enum InferredTypeEnum { kNoInference, kInferredPoint, kInferredLine }

    public enum AngleConstraintSolutionTypeEnum { kDirectedSolution, kUndirectedSolution }

    public enum LineDefinitionSpaceEnum { kScreenSpace, kModelSpace }

    public enum DisplayTransformBehaviorEnum { kNone, kPixelScaling, kFrontFacing }

    public enum IOMechanismEnum { kFileBrowseIOMechanism }

    public enum PrintRangeEnum { kPrintAllSheets, kPrintCurrentSheet }

    public enum AccuracyEnum { kHigh }

    /// <summary>Only the document's length and mass units for display (here mm and kg, see UnitsOfMeasure).</summary>
    public enum UnitsTypeEnum { kDefaultDisplayLengthUnits, kDefaultDisplayMassUnits }

    public enum DockingStateEnum { kFloat = 1, kDockTop = 2, kDockBottom = 3, kDockLeft = 4, kDockRight = 5 }

    /// <summary>The lay of a surface texture symbol; the default value is no lay.</summary>
    public enum LayDirectionTypeEnum
    {
        kNoLayDirection, kParallelLayDirection, kPerpendicularLayDirection, kCrossedLayDirection,
        kMultiDirectionalLayDirection, kCircularLayDirection, kRadialLayDirection, kParticulateLayDirection
    }
}
