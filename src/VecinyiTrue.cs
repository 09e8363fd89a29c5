/*
 * While enabled, this sets Shoot.TrajectoryPoints to 5 every frame, overriding any other change.
 */
using UnityEngine;

public class VecinyiTrue : MonoBehaviour
{

    public Shoot Shoot;

    void Update()
    {
        Shoot.TrajectoryPoints = 5;
    }
}
