// Stand-in for the game engine's key code enum (UnityEngine.KeyCode), which cannot be had here.
// KeyColor.key only holds a value of it, so it has no members.
namespace UnityEngine
{
    public enum KeyCode
    {
    }
}
