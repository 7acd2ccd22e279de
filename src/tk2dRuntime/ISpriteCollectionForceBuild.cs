/*
 * Lets tk2d ask an object whether it uses a sprite collection and rebuild it.
 */
using UnityEngine;

namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild
    {
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
