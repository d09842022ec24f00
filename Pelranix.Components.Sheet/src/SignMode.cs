/*
 * Lists the choices for sign placement, and Default is 0, the value of an uninitialized field.
 */
namespace Pelranix.Components.Sheet {
    public enum SignMode {
        Default,
        SignNear,
        SignFar,
        NoSign,
        SignInText
    }
}
