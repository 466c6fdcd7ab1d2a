/*
 * Enums for scrolling text direction, including bouncing, and vertical text placement.
 */
namespace IntelligentPlanning.CustomControls
{
  public enum ScrollDirection
  {
    RightToLeft,
    LeftToRight,
    Bouncing,
  }

  public enum VerticleTextPosition
  {
    Top,
    Center,
    Botom,
  }
}
