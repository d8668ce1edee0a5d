/*
 * Declares one hundred keys, numbered 0 to 99 in declaration order. The keys are grouped by
 * prefix: student details, Intro, About, Eye, Func, AddImpairment, Goals, Concept and Instruction,
 * then Strategies, Activities, Booklet and the display settings. Concept and Instruction keys come
 * as Option and Comments pairs, so each Comments key is its Option key plus one. Inserting or
 * reordering members renumbers every later key, so anything that keeps these keys as numbers would
 * then read the wrong entry.
 */
using System;

namespace om
{
    public enum SI
    {
        Version,
        TitleDate,
        StudentFirstName,
        StudentMiddle,
        StudentLastName,
        StudentBirthDate,
        StudentAge,
        IntroGreetingText,
        IntroPhotoType,
        IntroPhotoAttachText,
        IntroLessonText,
        IntroMessageText,
        AboutWhyBooklet,
        AboutBookletIncludes,
        AboutWhatIsOM,
        AboutINstructionalAreas,
        EyeConditionList,
        EyeDiagramInclude,
        EyeDiagramColor,
        FuncVisionFlag,
        FuncVisionLeftEye,
        FuncVisionRightEye,
        /// <summary>
        /// Runs 22 to 29: the right eye first, then the left, each as near, near with glasses,
        /// distance and distance with glasses, while the two keys above list the left eye first.
        /// </summary>
        FuncAcuityRightNear,
        FuncAcuityRightNearGlasses,
        FuncAcuityRightDistance,
        FuncAcuityRightDistanceGlasses,
        FuncAcuityLeftNear,
        FuncAcuityLeftNearGlasses,
        FuncAcuityLeftDistance,
        FuncAcuityLeftDistanceGlasses,
        FuncAcuityComments,
        FuncFieldText,
        FuncDepthProblemsOption,
        FuncDepthProblemsComments,
        FuncFluctuationOption,
        FuncFluctuationComments,
        FuncGlareProblemsOption,
        FuncGlareProblemsComments,
        FuncSunGlassesOption,
        FuncSunGlassesComments,
        FuncDeviceFlag,
        FuncDeviceTelescope,
        FuncDeviceMagnifier,
        FuncDeviceVideo,
        FuncDeviceOtherNames,
        FuncDeviceOtherComments,
        FuncLowVisionEvaluationOption,
        FuncLowVisionEvaluationComments,
        AddImpairmentText,
        AddImpairmentImpactText,
        GoalsIntro,
        GoalsText,
        /// <summary>
        /// Runs 52 to 61 in BIConceptItem order, so an item's Option key is 52 plus twice its
        /// value; for example, Colors (2) gives 56, ConceptColorOption.
        /// </summary>
        ConceptBodyOption,
        ConceptBodyComments,
        ConceptShapeOption,
        ConceptShapeComments,
        ConceptColorOption,
        ConceptColorComments,
        ConceptPositionOption,
        ConceptPositionComments,
        ConceptObjectsOption,
        ConceptObjectsComments,
        /// <summary>
        /// Runs 62 to 89 as fourteen pairs, but the cane pair sits at 78 and 79, after Indoor; 62
        /// plus twice BIInstructionItem.LongCane (3) gives 68, which is
        /// InstructionOpticalDevicesOption.
        /// </summary>
        InstructionMotorOption,
        InstructionMotorComments,
        InstructionSensoryOption,
        InstructionSensoryComments,
        InstructionVisualOption,
        InstructionVisualComments,
        InstructionOpticalDevicesOption,
        InstructionOpticalDevicesComments,
        InstructionOtherDevicesOption,
        InstructionOtherDevicesComments,
        InstructionSocialOption,
        InstructionSocialComments,
        InstructionGuideOption,
        InstructionGuideComments,
        InstructionIndoorOption,
        InstructionIndoorComments,
        InstructionCaneOption,
        InstructionCaneComments,
        InstructionOrientationOption,
        InstructionOrientationComments,
        InstructionResidentialOption,
        InstructionResidentialComments,
        InstructionCrossingsOption,
        InstructionCrossingsComments,
        InstructionBusinessOption,
        InstructionBusinessComments,
        InstructionTransportationOption,
        InstructionTransportationComments,
        StrategiesItemList,
        ActivitiesCriteriaFlag,
        ActivitiesCriteriaFilter,
        ActivitiesItemList,
        BookletPrintList,
        BookletPrintingFormat,
        /// <summary>
        /// The zoom and web display settings close the list, at 96 to 99.
        /// </summary>
        ZoomLevel,
        WebColor,
        WebBackgroundColor,
        WebFontSize
    }
}
