// Stand-in for the Unity engine's UI.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
