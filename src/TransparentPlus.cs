using UnityEngine;
using UnityEngine.UI;

public class TransparentPlus : MonoBehaviour
{

    /// <summary>
    /// просто плавное затемнение: в последствии использутеся при смене уровня
    /// </summary>

    public Image _Image;
    public float Transparency;
    public float Plus;
    // Use this for initialization
    void Start()
    {
        _Image = gameObject.GetComponent<Image>();
        Transparency = _Image.color.a;

    }

    // Update is called once per frame
    void Update()
    {

        // Plus is added every frame from the image's starting alpha. For example, Plus 0.02 from 0
        // reaches full darkness after 50 frames.
        Transparency += Plus;

        Color color = _Image.color;
        color.a = Transparency;
        _Image.color = color;

        if (Transparency >= 1)
        {
            UnityEngine.Application.LoadLevel("Scene");
        }
    }
}
