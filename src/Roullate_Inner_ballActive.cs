/*
 * Animates an inner ball along its own path nodes until it reaches the node named after
 * Roullate00_Manager's winning number. BALL_START resets state and enables movement. Update eases
 * toward one node per frame at a rate starting at 15, steps on within 10 units, and after the
 * first pass loops over nodes 76 to 113.
 */
using System.Collections.Generic;
using UnityEngine;

public class Roullate_Inner_ballActive : MonoBehaviour
{
    public static Roullate_Inner_ballActive Inst;
    public List<GameObject> Ball_Path_List;

    int entryIndex;
    public bool Ball_Ratation;
    float bollSpeed;
    bool ballspeed_low;
    void Awake()
    {
        Inst = this;
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        bollSpeed = 15;
    }

    void Update()
    {
        if (Ball_Ratation)
        {
            Vector3 step_Pos = Ball_Path_List[entryIndex].transform.localPosition;
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(step_Pos.x, step_Pos.y, -4f), Time.deltaTime * bollSpeed);

            if (Vector3.Distance(transform.localPosition, new Vector3(step_Pos.x, step_Pos.y, -4f)) < 10)
            {

                if (Roullate00_Manager.Inst.Win_wheel_Number.Equals(Ball_Path_List[entryIndex].name))
                {
                    Debug.Log("NO :" + Roullate00_Manager.Inst.Win_wheel_Number);
                    Debug.Log("<Color=green>Number reched :</color>" + Ball_Path_List[entryIndex].name);
                }
                else
                {
                    if (Ball_Path_List[entryIndex].name.Equals("10"))
                    {
                        ballspeed_low = true;
                    }

                    if (ballspeed_low)
                    {
                        // Unlike the outer ball, slowing here scales with frame time: at 60 frames
                        // per second, each node step after "10" removes about 0.17.
                        bollSpeed -= 10 * Time.deltaTime;
                    }
                    entryIndex++;
                    // Needs at least 114 nodes; indexes 0 to 75 run only once.
                    if (entryIndex >= 114)
                    {
                        entryIndex = 76;
                    }
                }
            }
        }
    }

    public void BALL_START()
    {
        Reset_Ball();
        Ball_Ratation = true;
    }

    public void Reset_Ball()
    {
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        bollSpeed = 15;
    }
}
