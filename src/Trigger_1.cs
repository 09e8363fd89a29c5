/*
 * A trigger zone that sends TOPCoinDead to any TOPCoin-tagged collider entering it, which starts
 * that coin's fade.
 */
using UnityEngine;

public class Trigger_1 : MonoBehaviour
{




    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "TOPCoin")
        {
            other.SendMessage("TOPCoinDead");
            
        }
    }

}
