/*
 * Declares an empty type with no members or behaviour.
 */
namespace Zalvotia.Ics.SafetyActivities.Localization;

public class SafetyActivitiesResource;
