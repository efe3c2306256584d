/*
 * Review states in C- and G-prefixed groups; CUnknown is zero.
 */
namespace EmissionCalculator
{
    public enum ReviewStatus
    {
        CUnknown = 0,
        CTentative = 1,
        CApproved = 2,
        GUnknown = 3,
        GTentative = 4,
        GApproved = 5,
        GOnly = 6
    }
}
