/*
 * A coin that drifts left at a random height until a Ball-tagged trigger collects it or it
 * expires. Collecting it adds a point and a shooting point on TOPArm_1, sets GameOverTime to 4,
 * spawns Explosion and destroys both objects. Expiry comes from the 11-second GoEnable timer or
 * from a TOPCoinDead message such as Trigger_1 sends. Both set Boom, after which Update fades the
 * sprite until TOPCoin is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TOPCoin_1 : MonoBehaviour
{
    

    public GameObject Explosion;

    public TOPArm_1 TOPArm_1;

    public GameObject TOPCoin;

    private bool Boom;

    public SpriteRenderer _SpriteRenderer;

    public float Transparency;

    private bool _TOPCoinDead;


    // Use this for initialization
    void Start()
    {
        StartCoroutine(GoEnable());
        
        // Only y is randomized, within -2.4 to 2.4; x and z keep their scene values.
        TOPCoin.transform.position = new Vector3(TOPCoin.transform.position.x, Random.Range(-2.4f, 2.4f), TOPCoin.transform.position.z);
        _SpriteRenderer = GetComponent<SpriteRenderer>();
        // The sprite's starting alpha becomes the fade's start, since Update writes Transparency
        // back every frame.
        Transparency = _SpriteRenderer.color.a;
    }

    IEnumerator GoEnable()
    {
        yield return new WaitForSeconds(11);
        Boom = true;
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Ball")
        {
            TOPArm_1.GameOverTime = 4f;
            TOPArm_1.Score++;
            TOPArm_1.ShootingPoints++;
            Instantiate(Explosion, transform.position, transform.rotation);
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }   
    }

    void Update()
    {
        TOPCoin.transform.position -= transform.right * 1.25f * Time.deltaTime;

        if (Boom)
        {
            TOPCoinDead();
            Destroy(GetComponent<CircleCollider2D>());
            // The fade is per frame, not per second: from alpha 1 it reaches zero after 34 frames.
            Transparency -= 0.03f;
        }


        Color color = _SpriteRenderer.color;
        color.a = Transparency;
        _SpriteRenderer.color = color;

        if (Transparency <= 0)
        {
            Destroy(TOPCoin);
        }
    }

    void TOPCoinDead()
    {
        // Update calls this every frame once Boom is set, so _TOPCoinDead limits the penalty to
        // one point per coin. The Score > 0 check keeps the score from going negative.
        if (TOPArm_1.Score > 0 && !_TOPCoinDead && !TOPArm_1.GameOver)
        {
            TOPArm_1.Score--;
            _TOPCoinDead = true;
        }
        Boom = true;

    }

}
