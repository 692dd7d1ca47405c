/*
 * Declares four quality levels, ordered from High down to Fastest.
 */
namespace BloomProNS
{
  public enum EffectsQuality { High, Normal, Fast, Fastest }
}
