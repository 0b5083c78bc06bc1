// Stand-in for the Unity engine's UI: the controls hold their values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue;
        public float maxValue = 1;

        /// <summary>Kept within minValue..maxValue.</summary>
        public float value
        {
            get => current;
            set => current = value < minValue ? minValue : value > maxValue ? maxValue : value;
        }
    }
}
