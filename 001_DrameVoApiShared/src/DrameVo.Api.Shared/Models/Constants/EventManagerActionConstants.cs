/*
 * String keys for Event Manager action parameters. Each value is the literal key both sides read
 * and write, so renaming a constant is harmless but changing its value changes the key.
 */
namespace DrameVo.Api.Shared.Constants;

public static class EventManagerActionConstants
{
    public const string EventManagerCalculationsParameter = "eventManagerCalculations";

    public const string EventManagerConstantsParameter = "eventManagerConstants";

    public const string EventManagerIncidentSpecsParameter = "eventManagerIncidentSpecs";

    public const string EventManagerIncidentSpecProblemSpecsParameter = "eventManagerIncidentSpecProblemSpecs";

    public const string EventManagerIncidentSpecActionsParameter = "eventManagerIncidentSpecActions";

    public const string EventManagerIncidentSpecCommentSpecsParameter = "eventManagerIncidentSpecCommentSpecs";

    public const string EventManagerIncidentSpecMappingsParameter = "eventManagerIncidentSpecMappings";

    public const string EventManagerParameter = "eventManager";
    
    /// <summary>
    /// Has the same value as EventManagerTestPayloadsParameter, so the two constants name one key
    /// and cannot be told apart once sent.
    /// </summary>
    public const string EventManagerPayloadsParameter = "eventManagerTestPayloads";
    
    public const string EventManagerProblemSpecActionsParameter = "eventManagerProblemSpecActions";
    
    public const string EventManagerProblemSpecCommentSpecsParameter = "eventManagerProblemSpecCommentSpecs";
    
    public const string EventManagerProblemSpecMappingsParameter = "eventManagerProblemSpecMappings";
    
    public const string EventManagerSnippetsParameter = "eventManagerSnippets";
    
    public const string EventManagerTestPayloadsParameter = "eventManagerTestPayloads";
    
    public const string EventManagerTestsParameter = "eventManagerTests";

    public const string EventManagerTestOverridesParameter = "eventManagerTestOverrides";

    /// <summary>
    /// The value omits "Version", so the key text differs from the constant name; match on the
    /// value, not the name.
    /// </summary>
    public const string EventManagerVersionDeduplicationFieldTransformationsParameter = "eventManagerDeduplicationFieldTransformations";

    /// <summary>
    /// EventManagerVersionParameter and EventManagerVersionIdParameter are different keys.
    /// </summary>
    public const string EventManagerVersionParameter = "eventManagerVersion";

    public const string EventManagerVersionIdParameter = "eventManagerVersionId";
}
