/*
 * Holds the remote service name as a single shared constant.
 */
namespace Zalvotia.Ics.SafetyActivities;

public static class SafetyActivitiesRemoteServiceConsts
{
    public const string RemoteServiceName = "SafetyActivities";
}
