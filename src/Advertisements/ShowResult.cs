/*
 * Lists the outcomes a shown ad can report to callers.
 */
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Closed,
        Clicked,
    }
}
