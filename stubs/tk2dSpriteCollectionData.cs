// Stand-in for the 2D sprite toolkit's sprite collection class, which ISpriteCollectionForceBuild names.
public class tk2dSpriteCollectionData
{
}
