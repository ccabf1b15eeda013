// Stands in for Unity's UI components: only the members that src/ and example/ call.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : Component
    {
        public float value;
    }
}
