// Stand-in for Unity's UI Image and TextMesh Pro's text.
namespace UnityEngine.UI { public class Image : Component { public Sprite sprite; } }

namespace TMPro { public class TextMeshProUGUI : UnityEngine.Component { public string text; public void SetText(string value) => text = value; } }
