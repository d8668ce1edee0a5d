/*
 * Gives every member an explicit number: Previous is -1, Next is 0, then StudentList 1 through
 * SpecificActivitiesAdapt 24.
 */
namespace om
{
    public enum ScrID
    {
        Previous = -1,
        Next = 0,
        StudentList = 1,
        BookletIntroduction = 2,
        AboutThisBooklet = 3,
        EyeConditions = 4,
        VisualFunctioning = 5,
        AdditionalImpairments = 6,
        SpecificGoals = 7,
        OMSkillConcepts = 8,
        OMSkillInstruction = 9,
        GeneralStrategies = 10,
        SpecificActivities = 11,
        ContactForm = 12,
        FamilyBooklet = 13,
        Overview = 14,
        SignIn = 15,
        SampleOne = 16,
        HelpfulReferences = 17,
        CulturalSensitivity = 18,
        RecreationalPrograms = 19,
        DogGuideSchools = 20,
        Management = 21,
        Instructor = 22,
        About = 23,
        /// <summary>
        /// Because every value is explicit, reordering members keeps each number, and a new member
        /// needs a number no other member uses.
        /// </summary>
        SpecificActivitiesAdapt = 24
    }
}
