// Stand-in of Inventor's API (the host program is not rebuilt): the enumerations the project uses.
namespace Inventor
{
    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject = 12289, kPartDocumentObject = 12290, kAssemblyDocumentObject = 12291,
        kDrawingDocumentObject = 12292, kPresentationDocumentObject = 12293, kDesignElementDocumentObject = 12294,
        kForeignModelDocumentObject = 12295, kSATFileDocumentObject = 12296, kNoDocument = 12297, kNestingDocument = 12298
    }

    public enum EventTimingEnum { kBefore = 18433, kAfter = 18434, kAbort = 18435 }

    public enum HandlingCodeEnum { kEventNotHandled = 21249, kEventHandled = 21250, kEventCanceled = 21251 }

    public enum CommandTypesEnum
    {
        kShapeEditCmdType = 1, kQueryOnlyCmdType = 2, kFilePropertyEditCmdType = 4, kUpdateWithReferencesCmdType = 8,
        kEditMaskCmdType = 16, kReferencesChangeCmdType = 32, kSchemaChangeCmdType = 64, kFileOperationsCmdType = 128,
        kNonShapeEditCmdType = 256, kNoDocumentCmdType = 512
    }

    public enum ButtonDisplayEnum { kDisplayTextInLearningMode = 26625, kAlwaysDisplayText = 26626, kNoTextWithIcon = 26627 }

    public enum InterfaceStyleEnum { kClassicInterface = 82433, kRibbonInterface = 82434 }

    public enum PrivateEventTypeEnum { kFileNameEvent = 1 }

    public enum ValueTypeEnum { kIntegerType = 100865, kDoubleType = 100866, kStringType = 100867, kByteArrayType = 100868 }

    public enum UnitsTypeEnum
    {
        kDefaultDisplayLengthUnits = 11266, kDefaultDisplayAngleUnits = 11267, kDefaultDisplayMassUnits = 11268,
        kDatabaseLengthUnits = 11269, kCentimeterLengthUnits = 11268 + 5, kMillimeterLengthUnits = 11269 + 5,
        kMeterLengthUnits = 11270 + 5, kInchLengthUnits = 11272, kRadianAngleUnits = 11276 + 100,
        kDegreeAngleUnits = 11277 + 100, kKilogramMassUnits = 11283, kGramMassUnits = 11284, kUnitlessUnits = 11522
    }

    public enum HorizontalTextAlignmentEnum { kAlignTextLeft = 19969, kAlignTextCenter = 19970, kAlignTextRight = 19971 }

    public enum VerticalTextAlignmentEnum { kAlignTextUpper = 25601, kAlignTextMiddle = 25602, kAlignTextLower = 25603 }
}
