// A plain stand-in for Unity's UI Text.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
