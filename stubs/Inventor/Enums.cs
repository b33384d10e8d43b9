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

    public enum HorizontalTextAlignmentEnum { kAlignTextLeft = 19969, kAlignTextCenter = 19970, kAlignTextRight = 19971 }

    public enum VerticalTextAlignmentEnum { kAlignTextUpper = 25601, kAlignTextMiddle = 25602, kAlignTextLower = 25603 }
}
