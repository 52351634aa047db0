// Stand-in for TextMeshPro: a text component that keeps its text and draws nothing.
namespace TMPro;

public class TextMeshPro : UnityEngine.Component {
    public string text;
}
