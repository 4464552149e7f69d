/*
 * Playhead position in milliseconds, tied to an Sri string.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed record PlayheadReading(string Sri, int Milliseconds);
