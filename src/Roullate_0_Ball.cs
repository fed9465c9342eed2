/*
 * Moves a roulette ball along a chain of path points until it rests on the point named for the
 * winning number. BALL_START resets the state, picks a starting speed from a table keyed by the
 * manager's Win_wheel_Number and the spinner's itemNumber, asks the linker list for the stop
 * point's name, and then sets Ball_Ratation so that Update starts stepping. Each frame, Update
 * lerps the ball toward the current path point and advances entryIndex once the ball is within 10
 * units. After the ball has passed the point named "0", each further point slows it by a fixed
 * step. When it reaches the point whose name matches MyMoingLocation it stops advancing and stays
 * on that point.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_0_Ball : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake. With more than one instance in a scene, it refers to whichever
    /// instance woke last.
    /// </summary>
    public static Roullate_0_Ball Inst;

    // myBall Path Till Win Number Location  
    public List<GameObject> Ball_Path_List;

    /// <summary>
    /// Index into Ball_Path_List of the point the ball is heading for. It starts at 0 and wraps
    /// from 150 back to 113 in Update, so the list must hold at least 150 entries.
    /// </summary>
    private int entryIndex;

    /// <summary>
    /// Gate for Update: while false the ball does not move. BALL_START sets it and Reset_Ball
    /// clears it. Arriving does not clear it, so the ball keeps being pulled onto the stop point.
    /// </summary>
    public bool Ball_Ratation;

    /// <summary>
    /// Per-second factor passed to Lerp for every point after the first. Defin_Ball_Speed sets it,
    /// and it drops by 0.5 per point once ballspeed_low is on.
    /// </summary>
    private float bollSpeed;

    /// <summary>
    /// Latches true the first time the ball reaches the path point named "0" and stays true until
    /// Reset_Ball, switching on the per-point slowdown.
    /// </summary>
    private bool ballspeed_low;

    /// <summary>
    /// Ball_Stop_Location matches each entry's MyName against the winning number to find the stop
    /// point's name.
    /// </summary>
    public List<Roullate_0_LinkerNumber> LinkNumber_List;

    /// <summary>
    /// Name of the path point where the ball must stop. Update compares it with the GameObject name
    /// of each point the ball reaches.
    /// </summary>
    public string MyMoingLocation;

    public List<string> lastList;

    private void Awake()
    {
        // The last instance to wake becomes Inst.
        Inst = this;
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        // 20 is the same idle speed that Reset_Ball and the default branch of Defin_Ball_Speed
        // use.
        bollSpeed = 20f;
        MyMoingLocation = "";
    }

    // Update is called once per frame
    private void Update()
    {
        // Nothing moves until BALL_START turns rotation on.
        if (Ball_Ratation)
        {
            // Only x and y of the target are used; every target built below forces z to -4.
            Vector3 pathPoint = Ball_Path_List[entryIndex].transform.localPosition;
            // The first point uses a factor of 100. At 60 fps t is about 1.67, which Lerp clamps
            // to 1, so the ball snaps onto point 0 in a single frame.
            if (entryIndex == 0)
            {
                base.transform.localPosition =
                    Vector3.Lerp(base.transform.localPosition,
                    new Vector3(pathPoint.x, pathPoint.y, -4f),
                    Time.deltaTime * 100f);
            }
            else
            {
                // Later points ease in. With bollSpeed 20 at 60 fps, t is about 0.33, so each
                // frame covers a third of the remaining gap. Vector3.Lerp clamps t to 0..1, so a
                // speed at or below zero leaves the ball where it is.
                base.transform.localPosition =
                    Vector3.Lerp(base.transform.localPosition,
                    new Vector3(pathPoint.x, pathPoint.y, -4f),
                    Time.deltaTime * bollSpeed);
            }
            // Arrival is a 10-unit radius rather than an exact hit, because an eased approach only
            // nears its target. A higher bollSpeed closes the gap faster and so enters each radius
            // in fewer frames.
            if (Vector3.Distance(base.transform.localPosition,
                new Vector3(pathPoint.x, pathPoint.y, -4f)) < 10f)
            {
                // On the stop point the method returns before entryIndex moves. Every later frame
                // therefore re-targets the same point, and the ball stays there.
                if (MyMoingLocation.Equals(Ball_Path_List[entryIndex].name))
                {
                    Debug.Log("NO :" + Roullate_0_Manager.Inst.Win_wheel_Number);
                    Debug.Log("<Color=green>Number reched :</color>" + Ball_Path_List[entryIndex].name);
                    return;
                }
                // Passing the point named "0" starts the slowdown. The flag is set before the
                // decrement check, so that point itself already costs 0.5.
                if (Ball_Path_List[entryIndex].name.Equals("0"))
                {
                    ballspeed_low = true;
                }
                if (ballspeed_low == true)
                {
                    // Worked example: starting at 13, the speed is 12.5 after the "0" point and 8
                    // after nine more points.
                    bollSpeed -= 0.5f;
                }
                Debug.Log("bollSpeed :" + bollSpeed);
                entryIndex++;
                // Indices 113 to 149 form a loop. After point 149, entryIndex becomes 150 and is
                // reset to 113, so the ball can keep circling until it meets its stop point.
                if (entryIndex >= 150)
                {
                    entryIndex = 113;
                }
            }
        }
    }

    /// <summary>
    /// Starts one spin. The winning number on the manager and the spinner's itemNumber must already
    /// be set, because both the speed and the stop point are read from them here.
    /// </summary>
    public void BALL_START()
    {
        // Reset_Ball runs first so that a leftover entryIndex, slowdown flag or stop name from the
        // last spin does not carry over. It also sets the speed to 20, which stays as the fallback
        // when the table has no entry.
        Reset_Ball();
        // Must follow Reset_Ball, which would otherwise overwrite the chosen speed with 20.
        Defin_Ball_Speed();
        MyMoingLocation = Ball_Stop_Location();
        Debug.Log("MY LOCATION :" + MyMoingLocation);
        // From the next frame, Update begins pulling the ball toward point 0.
        Ball_Ratation = true;
    }

    /// <summary>
    /// Picks the starting speed from a two-key table. The outer switch is on the manager's
    /// Win_wheel_Number string ("0" to "36"); the inner switch is on the spinner's itemNumber,
    /// which only has cases 0, 10, 20 and 35. For example, winning number "3" with itemNumber 0
    /// gives 18.5. An itemNumber outside those four leaves bollSpeed untouched (20 when called from
    /// BALL_START).
    /// </summary>
    private void Defin_Ball_Speed()
    {
        // Keys are compared as exact strings, so a value such as "03" does not match "3" and falls
        // to the default.
        switch (Roullate_0_Manager.Inst.Win_wheel_Number)
        {
            case "0":
                // itemNumber is read at call time. A change on the spinner after BALL_START does
                // not affect this spin's speed.
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.7f;
                        break;
                    case 10:
                        bollSpeed = 14.7f;
                        break;
                    case 20:
                        bollSpeed = 11.7f;
                        break;
                    case 35:
                        bollSpeed = 9.7f;
                        break;
                }
                break;
            case "1":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 13f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 13.5f;
                        break;
                }
                break;
            case "2":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 18f;
                        break;
                    case 20:
                        bollSpeed = 13.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "3":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18.5f;
                        break;
                    case 10:
                        bollSpeed = 14f;
                        break;
                    case 20:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 10f;
                        break;
                }
                break;
            case "4":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 18f;
                        break;
                    case 20:
                        bollSpeed = 13.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "5":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 19f;
                        break;
                    case 35:
                        bollSpeed = 12.5f;
                        break;
                }
                break;
            case "6":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 10f;
                        break;
                    case 20:
                        bollSpeed = 14.5f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "7":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.5f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 17.5f;
                        break;
                }
                break;
            case "8":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 18f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "9":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15.5f;
                        break;
                    case 10:
                        bollSpeed = 12f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 16f;
                        break;
                }
                break;
            case "10":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 18.3f;
                        break;
                    case 35:
                        bollSpeed = 12.5f;
                        break;
                }
                break;
            case "11":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 12.5f;
                        break;
                    case 35:
                        bollSpeed = 14f;
                        break;
                }
                break;
            case "12":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.5f;
                        break;
                    case 10:
                        bollSpeed = 13.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 18.5f;
                        break;
                }
                break;
            case "13":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10f;
                        break;
                    case 20:
                        bollSpeed = 16.5f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "14":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15f;
                        break;
                    case 10:
                        bollSpeed = 11.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 15f;
                        break;
                }
                break;
            case "15":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 16f;
                        break;
                    case 20:
                        bollSpeed = 12.5f;
                        break;
                    case 35:
                        bollSpeed = 10f;
                        break;
                }
                break;
            case "16":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 14f;
                        break;
                }
                break;
            case "17":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 19f;
                        break;
                    case 20:
                        bollSpeed = 14.5f;
                        break;
                    case 35:
                        bollSpeed = 11f;
                        break;
                }
                break;
            case "18":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 17f;
                        break;
                }
                break;
            case "19":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10f;
                        break;
                    case 10:
                        bollSpeed = 17f;
                        break;
                    case 20:
                        bollSpeed = 12.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "20":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14f;
                        break;
                    case 10:
                        bollSpeed = 11.5f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 15f;
                        break;
                }
                break;
            case "21":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10f;
                        break;
                    case 10:
                        bollSpeed = 17.5f;
                        break;
                    case 20:
                        bollSpeed = 12.5f;
                        break;
                    case 35:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "22":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15.5f;
                        break;
                    case 10:
                        bollSpeed = 12f;
                        break;
                    case 20:
                        bollSpeed = 10.5f;
                        break;
                    case 35:
                        bollSpeed = 16.5f;
                        break;
                }
                break;
            case "23":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 18f;
                        break;
                    case 35:
                        bollSpeed = 12.5f;
                        break;
                }
                break;
            case "24":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 13f;
                        break;
                }
                break;
            case "25":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.5f;
                        break;
                    case 10:
                        bollSpeed = 18f;
                        break;
                    case 20:
                        bollSpeed = 14f;
                        break;
                    case 35:
                        bollSpeed = 11f;
                        break;
                }
                break;
            case "26":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 19f;
                        break;
                    case 10:
                        bollSpeed = 14.5f;
                        break;
                    case 20:
                        bollSpeed = 11.7f;
                        break;
                    case 35:
                        bollSpeed = 13.5f;
                        break;
                }
                break;
            case "27":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10f;
                        break;
                    case 20:
                        bollSpeed = 15.5f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "28":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18f;
                        break;
                    case 10:
                        bollSpeed = 12.7f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 18.3f;
                        break;
                }
                break;
            case "29":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16.5f;
                        break;
                    case 10:
                        bollSpeed = 12.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                    case 35:
                        bollSpeed = 17.3f;
                        break;
                }
                break;
            case "30":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 17.5f;
                        break;
                    case 35:
                        bollSpeed = 12f;
                        break;
                }
                break;
            case "31":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15f;
                        break;
                    case 10:
                        bollSpeed = 11.5f;
                        break;
                    case 20:
                        bollSpeed = 10.5f;
                        break;
                    case 35:
                        bollSpeed = 15.5f;
                        break;
                }
                break;
            case "32":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.3f;
                        break;
                    case 10:
                        bollSpeed = 15.5f;
                        break;
                    case 20:
                        bollSpeed = 12f;
                        break;
                    case 35:
                        bollSpeed = 10f;
                        break;
                }
                break;
            case "33":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 13.5f;
                        break;
                    case 10:
                        bollSpeed = 11f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                    case 35:
                        bollSpeed = 14f;
                        break;
                }
                break;
            case "34":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 19f;
                        break;
                    case 20:
                        bollSpeed = 14.5f;
                        break;
                    case 35:
                        bollSpeed = 11f;
                        break;
                }
                break;
            case "35":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18f;
                        break;
                    case 10:
                        bollSpeed = 14.5f;
                        break;
                    case 20:
                        bollSpeed = 11.5f;
                        break;
                    case 35:
                        bollSpeed = 18.7f;
                        break;
                }
                break;
            case "36":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.5f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 16.5f;
                        break;
                    case 35:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            // Reached only for a winning string outside "0" to "36". The speed is then the same 20
            // that Reset_Ball sets.
            default:
                bollSpeed = 20f;
                break;
        }
    }

    /// <summary>
    /// Returns every field Update reads to its idle value. It does not move the ball, so the ball
    /// stays where the last spin left it until SET_BALL_ON_START runs or the next spin snaps it to
    /// point 0.
    /// </summary>
    public void Reset_Ball()
    {
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        bollSpeed = 20f;
        MyMoingLocation = "";
    }

    /// <summary>
    /// Places the ball over the path point whose name equals ballNo. All points are scanned, so
    /// with duplicate names the last match wins; with no match the ball does not move. entryIndex
    /// is untouched, so the next spin still starts by snapping to point 0.
    /// </summary>
    public void SET_BALL_ON_START(string ballNo)
    {
        for (int i = 0; i < Ball_Path_List.Count; i++)
        {
            if (ballNo.Equals(Ball_Path_List[i].name))
            {
                // Only x and y come from the path point. The ball keeps its current z, unlike
                // Update, which forces -4.
                this.transform.localPosition =
                    new Vector3(Ball_Path_List[i].transform.localPosition.x,
                    Ball_Path_List[i].transform.localPosition.y,
                    this.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Finds the linker entry whose MyName equals the winning number and returns its Link_Json_Data
    /// value, which serves as the stop point's name.
    /// </summary>
    public string Ball_Stop_Location()
    {
        Debug.Log("WheelNumber :::" + Roullate_0_Manager.Inst.Win_wheel_Number);
        string result = "";
        // The loop does not break, so if several entries match, the last one's value is returned.
        // If none match, the result stays empty.
        for (int i = 0; i < LinkNumber_List.Count; i++)
        {
            if (LinkNumber_List[i].MyName.Equals(Roullate_0_Manager.Inst.Win_wheel_Number))
            {
                result = LinkNumber_List[i].Link_Json_Data();
            }
        }
        return result;
    }


}
