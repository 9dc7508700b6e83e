// Stand-in for Unity's UnityEngine.UI: the text and the input field hold their text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
