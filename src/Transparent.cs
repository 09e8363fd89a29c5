/*
 * Fades a UI Image and then destroys its object. While StartTransparency is true, alpha drops by
 * Minus each frame; ToRecord sets that flag.
 */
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
        Transparency = _Image.color.a;

    }

    // Update is called once per frame
    void Update()
    {
        if (StartTransparency)
        {
            Transparency -= Minus;
        }

        Color color = _Image.color;
        color.a = Transparency;
        _Image.color = color;

        // This check runs even when the flag is off, so an Image that starts at alpha 0 is
        // destroyed on its first frame.
        if (Transparency <= 0)
        {
            Destroy(this.gameObject);
        }
    }
}
