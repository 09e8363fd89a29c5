using UnityEngine;
using UnityEngine.UI;

public class Transparent : MonoBehaviour
{

    public Image _Image;
    public float Transparency;
    public float Minus;
    public bool StartTransparency;
    // Use this for initialization
    void Start()
    {
        _Image = gameObject.GetComponent<Image>();
        Color _Color = _Image.color;
        Transparency = _Color.a;

    }

    // Update is called once per frame
    void Update()
    {
        {
            if (StartTransparency)
            {
                // Minus is taken off every frame, not every second; with Minus at zero the image
                // never disappears.
                Transparency -= Minus;
            }

            Color temp_Color = _Image.color;
            temp_Color.a = Transparency;
            _Image.color = temp_Color;

            if (Transparency <= 0)
            {
                // The object is destroyed at alpha 0, even if the image starts out invisible.
                Destroy(this.gameObject);
            }
        }
    }
}
