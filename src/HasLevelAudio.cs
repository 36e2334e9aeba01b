/*
 * Abstract component whose subclasses each return an array of audio prefab resources.
 */
using TypeSafe;
using UnityEngine;

public abstract class HasLevelAudio : MonoBehaviour {

    public abstract PrefabResource[] AudioResources();

}
