// Stand-in for NGUI's widgets: only the label text, slider value and sprite name that the game sets and reads.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISlider : MonoBehaviour
{
    float current;

    // Kept within 0..1, as a slider's fill is.
    public float value
    {
        get { return current; }
        set { current = value < 0f ? 0f : value > 1f ? 1f : value; }
    }
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
}
