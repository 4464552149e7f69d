namespace Ixdalor.Features.Comments.Core;

/// <summary>The natural size of the shown media in pixels, which annotation coordinates scale to.</summary>
public readonly record struct PixelSize(double Width, double Height);
