using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TopCoin_2 : MonoBehaviour
{
    public TOPArm_2 TOPArm_2;

    public AudioSource Coin;

    public GameObject TopBaza;

   public GameObject[] Ball_s;

    public GameObject[] Camers;

    public Aln_2 Aln_2;

    // Этот скрипт нужно разместить на Монетке

    // Use this for initialization
    void Start()
    {
        Coin = GetComponent<AudioSource>();
    }

    void StartGame()
    {
        // The Aln_2 object becomes fully opaque again for the new round.
        Aln_2.Transparency = 1;
        TopBaza.transform.position = new Vector3(TopBaza.transform.position.x, Random.Range(-2.4f, 2.4f), TopBaza.transform.position.z);
        // Moves the base to a new random height and a new x between -30.94 and -39.024.
        TopBaza.transform.position = new Vector3(Random.Range(-30.94f, -39.024f), TopBaza.transform.position.y, TopBaza.transform.position.z);

    }

    void NewCamera()
    {
        /* Для работы данного скрипта (меры) необходимо для создания переключателя камер перед игрой,
        нужно создать пустой оьект, создать массив в этом скрипте и вписать в него все камеры, а в том
        объекте оставить код, не нтужно ))) */

        foreach (GameObject Camer in Camers)
        {
            // Every camera is switched off first, so only the randomly chosen one stays active.
            Camer.active = false;
        }

        if (Camers.Length > 0)
        {
            // The int overload excludes the upper bound, so any index is valid; the length check
            // covers an empty array.
            int Rand = Random.Range(0, Camers.Length);
            Camers[Rand].active = true;
        }
    }

    IEnumerator GoCoinEnable()
    {
        yield return new WaitForSeconds(2);
        // Balls are gathered after the 2-second wait, so balls fired during the wait are removed
        // too.
        Ball_s = GameObject.FindGameObjectsWithTag("Ball");
        GetComponent<SpriteRenderer>().enabled = true;
        GetComponent<CircleCollider2D>().enabled = true;
        StartGame();
        DestroyBall_s();
        NewCamera();
    }

    void DestroyBall_s()
    {
        foreach (GameObject Ball in Ball_s)

            if (Ball_s != null)
            {
                Destroy(Ball);
            }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Ball")
        {
            TOPArm_2.GameOverTime = 4f;
            Coin.Play();
            TOPArm_2.ShootingPoints++;
            TOPArm_2.Score++;
            // The coin is hidden and cannot be hit for 2 seconds, then comes back at a new spot.
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<CircleCollider2D>().enabled = false;
            StartCoroutine(GoCoinEnable());
        }
    }
}
