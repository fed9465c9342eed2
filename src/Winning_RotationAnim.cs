/*
 * Spins the object 0.5 degrees about z each frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class Winning_RotationAnim : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(0, 0, -0.5f);
    }
}
