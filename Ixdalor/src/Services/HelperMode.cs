/*
 * Whether the helper runs AppManaged or in the Background.
 */
namespace Ixdalor.Services;

public enum HelperMode
{
    AppManaged,

    Background,
}
