/*
 * Drives a roulette ball sprite along an ordered chain of path nodes and halts it on the node that
 * stands for the round's result. BALL_START resets state, picks an easing rate from a table keyed
 * by Roullate00_Manager's winning number and Roullate00_Spinner's itemNumber, asks the linker list
 * for the target node name, and only then enables movement. Update then eases the ball toward one
 * node per frame and steps to the next node once within 10 units. It loops over the tail of the
 * chain and starts slowing after passing the node named "10". SET_BALL_ON_START parks the ball on
 * a node without animating it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Roullate00_ball : MonoBehaviour
{
    /// <summary>
    /// Singleton handle assigned in Awake; if several instances exist, the last one to wake is the
    /// one other code reaches.
    /// </summary>
    public static Roullate00_ball Inst;
    /// <summary>
    /// Ordered path nodes whose GameObject names are compared against result strings. Update needs
    /// at least 152 entries, because indexes run up to 151 before wrapping back to 114.
    /// </summary>
    public List<GameObject> Ball_Path_List;

    /// <summary>
    /// Index into Ball_Path_List of the node the ball is currently easing toward.
    /// </summary>
    int entryIndex;
    /// <summary>
    /// Movement gate read by Update. BALL_START sets it last, after the target and speed are ready,
    /// and Reset_Ball clears it.
    /// </summary>
    public bool Ball_Ratation;
    /// <summary>
    /// Multiplier for Time.deltaTime in the Lerp factor, so larger values close more of the
    /// remaining gap per frame. It is set from the table in Defin_Ball_Speed and reduced at each
    /// node once slowing starts.
    /// </summary>
    float bollSpeed;
    /// <summary>
    /// Latches true when the ball passes the node named "10" and stays true until Reset_Ball, so
    /// every later node step lowers bollSpeed.
    /// </summary>
    bool ballspeed_low;
    /// <summary>
    /// Linker components searched by Ball_Stop_Location for the one whose MyName equals the winning
    /// number.
    /// </summary>
    public List<Roullate00_Linker_Number> LinkNumber_List;
    /// <summary>
    /// Name of the node where the ball must stop, filled by Ball_Stop_Location on each BALL_START
    /// and compared with node names in Update.
    /// </summary>
    public string MyMoingLocation;
    public List<string> lastList;
    /// <summary>
    /// Sets the same starting values as Reset_Ball, so Update does nothing until BALL_START runs.
    /// </summary>
    void Awake()
    {
        Inst = this;
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        bollSpeed = 20;
        MyMoingLocation = "";
    }

    /// <summary>
    /// Runs every frame but works only while Ball_Ratation is true. Each frame moves the ball
    /// toward one node and, once it is close enough, either holds at the target or advances
    /// entryIndex.
    /// </summary>
    void Update()
    {
        if (Ball_Ratation)
        {
            // Target node position; z is replaced by -4 in every use below, so only the node's x
            // and y matter.
            Vector3 step_Pos = Ball_Path_List[entryIndex].transform.localPosition;
            if (entryIndex == 0)
            {
                // On the first node the factor is 100, which Vector3.Lerp clamps to 1, so the ball
                // jumps straight onto node 0 instead of easing from wherever it was parked.
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(step_Pos.x, step_Pos.y, -4f), 100f);
            }
            else
            {
                // Closes the fraction Time.deltaTime * bollSpeed of the remaining gap. For
                // example, at 60 frames per second and bollSpeed 20 the factor is about 0.33, so a
                // third of the gap closes this frame. Lerp clamps the factor to 0..1, so once
                // bollSpeed reaches 0 or below the ball stays where it is.
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(step_Pos.x, step_Pos.y, -4f), Time.deltaTime * bollSpeed);
            }

            // Counts the node as reached within 10 local units, because easing only approaches the
            // target and never lands on it exactly. The check runs after the move above, so it
            // sees this frame's new position.
            if (Vector3.Distance(transform.localPosition, new Vector3(step_Pos.x, step_Pos.y, -4f)) < 10)
            {
                // At the target node entryIndex is no longer advanced. Each later frame keeps
                // easing onto the same node and repeats these logs while Ball_Ratation stays true.
                if (MyMoingLocation.Equals(Ball_Path_List[entryIndex].name))
                {
                    Debug.Log("NO :" + Roullate00_Manager.Inst.Win_wheel_Number);
                    Debug.Log("<Color=green>Number reched :</color>" + Ball_Path_List[entryIndex].name);
                }
                else
                {
                    // The node named "10" switches deceleration on. Because ballspeed_low is
                    // checked right after, that node's own step already loses 0.5.
                    if (Ball_Path_List[entryIndex].name.Equals("10"))
                    {
                        ballspeed_low = true;
                    }

                    // Checked on every node step, not only at node "10", because the flag stays
                    // set for the rest of the spin.
                    if (ballspeed_low)
                    {
                        // Each node passed from then on lowers the rate by 0.5. For example, a
                        // table speed of 14.5 falls to 0 after 29 such steps, at which point the
                        // clamped Lerp factor holds the ball still.
                        bollSpeed -= 0.5f;
                    }
                    entryIndex++;
                    // Indexes 0 to 113 run once as the lead-in. After index 151 the ball returns
                    // to 114, so nodes 114 to 151 form a 38-node loop that repeats until the
                    // target name is met.
                    if (entryIndex >= 152)
                    {
                        entryIndex = 114;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts a spin. Roullate00_Manager.Inst.Win_wheel_Number and
    /// Roullate00_Spinner.Inst.itemNumber must already hold this round's values, because both are
    /// read here.
    /// </summary>
    public void BALL_START()
    {
        // Resetting first clears the previous target and sets bollSpeed back to 20. That value
        // remains the speed when the table below has no entry for the current pair.
        Reset_Ball();
        Defin_Ball_Speed();
        // The target name comes from the linker for the current winning number; Update stops
        // advancing once it reaches a node with this name.
        MyMoingLocation = Ball_Stop_Location();
        // Enabled last so that Update never runs with a stale target or speed.
        Ball_Ratation = true;
    }

    /// <summary>
    /// Chooses the starting easing rate from a fixed two-level table: the outer switch is on the
    /// winning number string, the inner one on the spinner's itemNumber. For example, winning
    /// number "7" with itemNumber 25 gives 19.3.
    /// </summary>
    void Defin_Ball_Speed()
    {
        // Matching is exact string equality, so "00" and "0" are separate rows, and a value such
        // as "07" falls to the default.
        switch (Roullate00_Manager.Inst.Win_wheel_Number)
        {
            case "00":
                // Every row has entries only for itemNumber 0, 10, 25, 30 and 35. Any other value
                // assigns nothing, so bollSpeed keeps what it held before, which is 20 when called
                // from BALL_START.
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 19;
                        break;
                    case 10:
                        bollSpeed = 14.5f;
                        break;
                    case 25:
                        bollSpeed = 12;
                        break;
                    case 30:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 9.5f;
                        break;
                }
                break;
            case "0":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10;
                        break;
                    case 25:
                        bollSpeed = 16f;
                        break;
                    case 30:
                        bollSpeed = 14;
                        break;
                    case 35:
                        bollSpeed = 12.5f;
                        break;
                }
                break;
            case "1":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18.2f;
                        break;
                    case 10:
                        bollSpeed = 14f;
                        break;
                    case 25:
                        bollSpeed = 10;
                        break;
                    case 30:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 9f;
                        break;
                }
                break;
            case "2":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 9.5f;
                        break;
                    case 25:
                        bollSpeed = 15.5f;
                        break;
                    case 30:
                        bollSpeed = 13.5f;
                        break;
                    case 35:
                        bollSpeed = 12.5f;
                        break;
                }
                break;
            case "3":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 25:
                        bollSpeed = 10f;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed = 18f;
                        break;
                }
                break;
            case "4":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 9f;
                        break;
                    case 25:
                        bollSpeed = 14f;
                        break;
                    case 30:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "5":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 18.5f;
                        break;
                    case 35:
                        bollSpeed = 16f;
                        break;
                }
                break;
            case "6":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10;
                        break;
                    case 10:
                        bollSpeed = 19f;
                        break;
                    case 25:
                        bollSpeed = 12;
                        break;
                    case 30:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 10;
                        break;
                }
                break;
            case "7":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 25:
                        bollSpeed = 19.3f;
                        break;
                    case 30:
                        bollSpeed = 16.5f;
                        break;
                    case 35:
                        bollSpeed = 14.5f;
                        break;
                }
                break;
            case "8":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 17f;
                        break;
                    case 25:
                        bollSpeed = 11.5f;
                        break;
                    case 30:
                        bollSpeed = 10.5f;
                        break;
                    case 35:
                        bollSpeed = 10f;
                        break;
                }
                break;
            case "9":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10.1f;
                        break;
                    case 25:
                        bollSpeed = 17.5f;
                        break;
                    case 30:
                        bollSpeed = 15f;
                        break;
                    case 35:
                        bollSpeed = 13f;
                        break;
                }
                break;
            case "10":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9;
                        break;
                    case 10:
                        bollSpeed = 16f;
                        break;
                    case 25:
                        bollSpeed = 10;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed = 9f;
                        break;
                }
                break;
            case "11":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 13f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 25:
                        bollSpeed = 18.5f;
                        break;
                    case 30:
                        bollSpeed =16.5f;
                        break;
                    case 35:
                        bollSpeed = 14f;
                        break;
                }
                break;
            case "12":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 16.5f;
                        break;
                    case 25:
                        bollSpeed = 11;
                        break;
                    case 30:
                        bollSpeed = 10;
                        break;
                    case 35:
                        bollSpeed =9.5f;
                        break;
                }
                break;
            case "13":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18;
                        break;
                    case 10:
                        bollSpeed = 14.5f;
                        break;
                    case 25:
                        bollSpeed = 10;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed = 19.5f;
                        break;
                }
                break;
            case "14":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 9;
                        break;
                    case 25:
                        bollSpeed = 15.5f;
                        break;
                    case 30:
                        bollSpeed = 13.5f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "15":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16.5f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed = 17.5f;
                        break;
                }
                break;
            case "16":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 9;
                        break;
                    case 25:
                        bollSpeed = 13.5f;
                        break;
                    case 30:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "17":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 18;
                        break;
                    case 35:
                        bollSpeed = 16;
                        break;
                }
                break;
            case "18":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 18.5f;
                        break;
                    case 25:
                        bollSpeed = 12.5f;
                        break;
                    case 30:
                        bollSpeed = 10.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "19":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 17.5f;
                        break;
                    case 25:
                        bollSpeed = 11.5f;
                        break;
                    case 30:
                        bollSpeed = 11;
                        break;
                    case 35:
                        bollSpeed = 10;
                        break;
                }
                break;
            case "20":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 25:
                        bollSpeed = 19.5f;
                        break;
                    case 30:
                        bollSpeed = 17.5f;
                        break;
                    case 35:
                        bollSpeed = 15.3f;
                        break;
                }
                break;
            case "21":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10;
                        break;
                    case 10:
                        bollSpeed = 19.3f;
                        break;
                    case 25:
                        bollSpeed = 12.5f;
                        break;
                    case 30:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "22":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15.2f;
                        break;
                    case 10:
                        bollSpeed = 11.5f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 19f;
                        break;
                    case 35:
                        bollSpeed = 17f;
                        break;
                }
                break;
            case "23":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 9.5f;
                        break;
                    case 25:
                        bollSpeed = 14.5f;
                        break;
                    case 30:
                        bollSpeed = 12.5f;
                        break;
                    case 35:
                        bollSpeed = 11;
                        break;
                }
                break;
            case "24":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.5f;
                        break;
                    case 10:
                        bollSpeed = 13;
                        break;
                    case 25:
                        bollSpeed = 10;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed = 18.5f;
                        break;
                }
                break;
            case "25":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 25:
                        bollSpeed = 10;
                        break;
                    case 30:
                        bollSpeed = 10;
                        break;
                    case 35:
                        bollSpeed = 9.5f;
                        break;
                }
                break;
            case "26":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 10;
                        break;
                    case 25:
                        bollSpeed = 17.5f;
                        break;
                    case 30:
                        bollSpeed = 15.5f;
                        break;
                    case 35:
                        bollSpeed = 13.5f;
                        break;
                }
                break;
            case "27":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 19.5f;
                        break;
                    case 10:
                        bollSpeed = 15f;
                        break;
                    case 25:
                        bollSpeed = 10f;
                        break;
                    case 30:
                        bollSpeed = 10;
                        break;
                    case 35:
                        bollSpeed = 9.5f;
                        break;
                }
                break;
            case "28":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 9.5f;
                        break;
                    case 25:
                        bollSpeed = 17f;
                        break;
                    case 30:
                        bollSpeed = 14.5f;
                        break;
                    case 35:
                        bollSpeed = 12.7f;
                        break;
                }
                break;
            case "29":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.5f;
                        break;
                    case 10:
                        bollSpeed = 16.5f;
                        break;
                    case 25:
                        bollSpeed = 11;
                        break;
                    case 30:
                        bollSpeed = 10;
                        break;
                    case 35:
                        bollSpeed = 10;
                        break;
                }
                break;
            case "30":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 10;
                        break;
                    case 25:
                        bollSpeed = 18.5f;
                        break;
                    case 30:
                        bollSpeed = 16f;
                        break;
                    case 35:
                        bollSpeed = 14f;
                        break;
                }
                break;
            case "31":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed =10;
                        break;
                    case 10:
                        bollSpeed = 18f;
                        break;
                    case 25:
                        bollSpeed = 12;
                        break;
                    case 30:
                        bollSpeed = 11;
                        break;
                    case 35:
                        bollSpeed = 12;
                        break;
                }
                break;
            case "32":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 17.5f;
                        break;
                    case 35:
                        bollSpeed = 15.5f;
                        break;
                }
                break;
            case "33":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10;
                        break;
                    case 10:
                        bollSpeed = 9.5f;
                        break;
                    case 25:
                        bollSpeed = 13.5f;
                        break;
                    case 30:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "34":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16f;
                        break;
                    case 10:
                        bollSpeed = 12f;
                        break;
                    case 25:
                        bollSpeed = 9.5f;
                        break;
                    case 30:
                        bollSpeed = 19.5f;
                        break;
                    case 35:
                        bollSpeed = 17.3f;
                        break;
                }
                break;
            case "35":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 9.6f;
                        break;
                    case 25:
                        bollSpeed = 15;
                        break;
                    case 30:
                        bollSpeed = 13;
                        break;
                    case 35:
                        bollSpeed = 11;
                        break;
                }
                break;
            case "36":
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.7f;
                        break;
                    case 10:
                        bollSpeed = 13.5f;
                        break;
                    case 25:
                        bollSpeed = 10f;
                        break;
                    case 30:
                        bollSpeed = 9.5f;
                        break;
                    case 35:
                        bollSpeed =19;
                        break;
                }
                break;
            // Any winning number outside "00", "0" and "1" to "36" uses the same 20 that
            // Reset_Ball sets.
            default:
                bollSpeed = 20;
                break;
        }
    }

    /// <summary>
    /// Returns every field that drives Update to its idle value and stops movement. The ball's
    /// transform is left where it is.
    /// </summary>
    public void Reset_Ball()
    {
        Ball_Ratation = false;
        ballspeed_low = false;
        // With entryIndex at 0, the next active Update snaps the ball onto the first node through
        // the clamped factor of 100.
        entryIndex = 0;
        bollSpeed = 20;
        MyMoingLocation = "";
    }

    /// <summary>
    /// Places the ball on the node whose name equals ballNo, keeping its current z instead of the
    /// -4 that Update uses. Nothing moves if no node matches, and entryIndex and Ball_Ratation are
    /// left untouched.
    /// </summary>
    public void SET_BALL_ON_START(string ballNo)
    {
        // The loop does not stop at the first match, so with duplicate node names the last
        // matching node wins.
        for (int i = 0; i < Ball_Path_List.Count; i++)
        {
            if (ballNo.Equals(Ball_Path_List[i].name))
            {
                transform.localPosition = new Vector3(Ball_Path_List[i].transform.localPosition.x, Ball_Path_List[i].transform.localPosition.y, transform.localPosition.z);
            }
        }
    }

    #region Link_Ball
    /// <summary>
    /// Returns the node name produced by Link_Json_Data of the linker whose MyName equals the
    /// winning number. If several linkers match, the last one in the list wins.
    /// </summary>
    public string Ball_Stop_Location()
    {
        Debug.Log("WheelNumber :::" + Roullate00_Manager.Inst.Win_wheel_Number);
        
        // Starts empty, so the method returns an empty string when no linker's MyName matches.
        string myPath = "";
        for (int i = 0; i < LinkNumber_List.Count; i++)
        {
            if (LinkNumber_List[i].MyName.Equals(Roullate00_Manager.Inst.Win_wheel_Number))
            {
                myPath = LinkNumber_List[i].Link_Json_Data();
            }
        }
        return myPath;
    }
    #endregion
}
