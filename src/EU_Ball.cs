/*
 * Moves the ball along a chain of path points until it rests on the point linked to the server's
 * winning number. BALL_START resets state, picks a starting speed from the winning number and
 * EU_Spinner's itemNumber, looks up the target name through LinkNumber_List, and then turns
 * rotation on. Each frame, Update eases the ball toward the current point. Once the ball is within
 * 10 units, it either stops advancing (if that point is the target) or steps to the next point.
 * After a point named "0" has been reached, each step also lowers the speed by 0.5. Indices past
 * 149 loop back to 113.
 */
using System.Collections.Generic;
using UnityEngine;

public class EU_Ball : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake is the one other scripts reach.
    /// </summary>
    public static EU_Ball Inst;
    /// <summary>
    /// Ordered path points. Their GameObject names are compared with the target name and with "0".
    /// Update indexes up to 149, so the list needs at least 150 entries.
    /// </summary>
    public List<GameObject> Ball_Path_List;
    /// <summary>
    /// Index of the path point the ball is currently heading for.
    /// </summary>
    int entryIndex;
    /// <summary>
    /// Gates all movement in Update. BALL_START sets it true, and Awake and Reset_Ball clear it.
    /// </summary>
    public  bool Ball_Ratation;
    /// <summary>
    /// Lerp rate for every point after the first. Defin_Ball_Speed sets it from its table, and it
    /// drops by 0.5 per point once the slowdown has started.
    /// </summary>
    private float bollSpeed;
    /// <summary>
    /// Candidates for the stop point. Ball_Stop_Location matches their MyName against the winning
    /// number.
    /// </summary>
    public List<EU_LinkerNumber> LinkNumber_List;
    /// <summary>
    /// Name of the path point the ball must stop on, as returned by Ball_Stop_Location.
    /// </summary>
    public string MyMoingLocation;
    /// <summary>
    /// Latched true when the ball reaches a point named "0". From then on, every point reached
    /// lowers bollSpeed.
    /// </summary>
    private bool ballspeed_low;
    public List<string> lastList;
    void Awake()
    {
        Inst = this;
        Ball_Ratation = false;
        ballspeed_low = false;
        // Same starting values as Reset_Ball, so the ball sits idle until BALL_START.
        entryIndex = 0;
        bollSpeed = 20f;
        MyMoingLocation = "";

    }

    void Update()
    {
       // Nothing moves until BALL_START sets this flag. Reset_Ball halts the ball wherever it is
       // on the path.
       if (Ball_Ratation)
        {
            // The target is re-read from the current index every frame, so the ball follows the
            // path one point at a time.
            Vector3 MyBallPath = Ball_Path_List[entryIndex].transform.localPosition;
            if (entryIndex == 0)
            {
                // Vector3.Lerp clamps its fraction to 1. With a frame of 0.02 s,
                // the factor of 100 gives 2, so the ball jumps straight onto the first point.
                this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(MyBallPath.x, MyBallPath.y, -4), Time.deltaTime * 100);
            }
            else
            {
                // Later points are approached by a share of the remaining gap each frame. For
                // example, speed 14 with a 0.02 s frame covers 0.28 of the gap per frame, so the ball
                // eases in rather than jumping. Every target is given z = -4.
                this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(MyBallPath.x, MyBallPath.y, -4), Time.deltaTime * bollSpeed);
            }

            // Lerp only shrinks the gap by a fraction each frame, so a distance threshold is
            // needed for the ball to count a point as reached and move on.
            if (Vector3.Distance(this.transform.localPosition, new Vector3(MyBallPath.x, MyBallPath.y, -4)) < 10)
            {
                // At the target the index stops advancing. Later frames keep pulling the ball onto
                // this point and log both lines every frame for as long as Ball_Ratation stays
                // true.
                if (MyMoingLocation.Equals(Ball_Path_List[entryIndex].name))
                {
                    Debug.Log("NO :" + EU_Manager.Inst.Win_wheel_Number);
                    Debug.Log("<Color=green>Number reched :</color>" + Ball_Path_List[entryIndex].name);
                }
                else
                {
                    // Reaching the point named "0" starts the slowdown. The flag stays set until
                    // Reset_Ball.
                    if (Ball_Path_List[entryIndex].name.Equals("0"))
                    {
                        ballspeed_low = true;
                    }

                    if (ballspeed_low)
                    {
                        // The point named "0" itself already takes a step off. For example,
                        // starting at 14, the rate is 13.5 at "0" and 9 after nine more points.
                        bollSpeed -= 0.5f;
                    }
                    Debug.Log("bollSpeed :" + bollSpeed);
                    // The index advances only after the 10-unit check passes, so no point along
                    // the path is skipped.
                    entryIndex++;
                    // Points 113 to 149 form a loop: reaching 150 sends the ball back to 113, so
                    // it keeps circling until it meets the target name.
                    if (entryIndex >= 150)
                    {
                        entryIndex = 113;
                    }
                }
            }
        }
         
    }

    //=============================== FUNCTION CALL START BALL=======================================
    public void BALL_START()
    {
        // Reset comes first so the index, the slowdown flag and the speed all start fresh.
        // Defin_Ball_Speed then overwrites the speed of 20 only for cases its table covers.
        Reset_Ball();
        Defin_Ball_Speed();
        // EU_Manager.Inst.Win_wheel_Number must already be set before BALL_START, because both the
        // speed and the stop point are read from it.
        MyMoingLocation = Ball_Stop_Location();
        Debug.Log("MY LOCATION :" + MyMoingLocation);
        // Movement begins on the next Update.
        Ball_Ratation = true;
    }

    void Defin_Ball_Speed()
    {

        // The table is keyed first by the winning number as text, then by
        // EU_Spinner.Inst.itemNumber. For example, winning "7" with itemNumber 10 starts at 11.5.
        // The stop point is fixed by the name match in Update, so these rates change only how fast
        // the ball gets there.
        switch (EU_Manager.Inst.Win_wheel_Number)
        {
            case "0":
                // itemNumber is read only here. Only 0, 10 and 20 set a value; any other
                // itemNumber keeps the 20 left by Reset_Ball.
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7;
                        break;
                    case 10:
                        bollSpeed = 14;
                        break;
                    case 20:
                        bollSpeed = 9.5f;
                        break;
                }
                break;
            case "1":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12;
                        break;
                    case 10:
                        bollSpeed = 8.5f;
                        break;
                    case 20:
                        bollSpeed = 7.2f;
                        break;
                }
                break;
            case "2":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.5f;
                        break;
                    case 10:
                        bollSpeed = 17.2f;
                        break;
                    case 20:
                        bollSpeed = 12f;
                        break;
                }
                break;
            case "3":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18f;
                        break;
                    case 10:
                        bollSpeed = 13.5f;
                        break;
                    case 20:
                        bollSpeed = 9f;
                        break;
                }
                break;
            case "4":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7;
                        break;
                    case 10:
                        bollSpeed = 16;
                        break;
                    case 20:
                        bollSpeed = 11.5f;
                        break;
                }
                break;
            case "5":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10.3f;
                        break;
                    case 10:
                        bollSpeed = 7.5f;
                        break;
                    case 20:
                        bollSpeed = 18.5f;
                        break;
                }
                break;
            case "6":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.5f;
                        break;
                    case 10:
                        bollSpeed = 6.5f;
                        break;
                    case 20:
                        bollSpeed = 14;
                        break;
                }
                break;
            case "7":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16.3f;
                        break;
                    case 10:
                        bollSpeed = 11.5f;
                        break;
                    case 20:
                        bollSpeed = 8f;
                        break;
                }
                break;
            case "8":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.3f;
                        break;
                    case 10:
                        bollSpeed = 7.5f;
                        break;
                    case 20:
                        bollSpeed = 17f;
                        break;
                }
                break;
            case "9":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14;
                        break;
                    case 10:
                        bollSpeed = 9.5f;
                        break;
                    case 20:
                        bollSpeed = 7.3f;
                        break;
                }
                break;
            case "10":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 10;
                        break;
                    case 10:
                        bollSpeed = 7.7f;
                        break;
                    case 20:
                        bollSpeed = 18.2f;
                        break;
                }
                break;
            case "11":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9;
                        break;
                    case 10:
                        bollSpeed = 7f;
                        break;
                    case 20:
                        bollSpeed = 16.5f;
                        break;
                }
                break;
            case "12":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.2f;
                        break;
                    case 10:
                        bollSpeed = 12.2f;
                        break;
                    case 20:
                        bollSpeed = 8.3f;
                        break;
                }
                break;
            case "13":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 8.3f;
                        break;
                    case 10:
                        bollSpeed = 7f;
                        break;
                    case 20:
                        bollSpeed = 13.5f;
                        break;
                }
                break;
            case "14":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 13;
                        break;
                    case 10:
                        bollSpeed = 9f;
                        break;
                    case 20:
                        bollSpeed = 7f;
                        break;
                }
                break;
            case "15":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7f;
                        break;
                    case 10:
                        bollSpeed = 15;
                        break;
                    case 20:
                        bollSpeed = 10.5f;
                        break;
                }
                break;
            case "16":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11.3f;
                        break;
                    case 10:
                        bollSpeed = 8.3f;
                        break;
                    case 20:
                        bollSpeed = 7f;
                        break;
                }
                break;
            case "17":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.6f;
                        break;
                    case 10:
                        bollSpeed = 18.3f;
                        break;
                    case 20:
                        bollSpeed = 13.3f;
                        break;
                }
                break;
            case "18":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 15.3f;
                        break;
                    case 10:
                        bollSpeed = 10.5f;
                        break;
                    case 20:
                        bollSpeed = 7.3f;
                        break;
                }
                break;
            case "19":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.2f;
                        break;
                    case 10:
                        bollSpeed = 15.5f;
                        break;
                    case 20:
                        bollSpeed = 11f;
                        break;
                }
                break;
            case "20":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.7f;
                        break;
                    case 10:
                        bollSpeed = 9.2f;
                        break;
                    case 20:
                        bollSpeed = 7.6f;
                        break;
                }
                break;
            case "21":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.3f;
                        break;
                    case 10:
                        bollSpeed = 16.7f;
                        break;
                    case 20:
                        bollSpeed = 12f;
                        break;
                }
                break;
            case "22":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 14.5f;
                        break;
                    case 10:
                        bollSpeed = 10.3f;
                        break;
                    case 20:
                        bollSpeed = 7.5f;
                        break;
                }
                break;
            case "23":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9.7f;
                        break;
                    case 10:
                        bollSpeed = 7.3f;
                        break;
                    case 20:
                        bollSpeed = 17.6f;
                        break;
                }
                break;
            case "24":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 11f;
                        break;
                    case 10:
                        bollSpeed = 7.7f;
                        break;
                    case 20:
                        bollSpeed = 7f;
                        break;
                }
                break;
            case "25":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.5f;
                        break;
                    case 10:
                        bollSpeed = 17.7f;
                        break;
                    case 20:
                        bollSpeed = 12.7f;
                        break;
                }
                break;
            case "26":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 18.7f;
                        break;
                    case 10:
                        bollSpeed = 13.5f;
                        break;
                    case 20:
                        bollSpeed = 9.2f;
                        break;
                }
                break;
            case "27":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 8.2f;
                        break;
                    case 10:
                        bollSpeed = 7f;
                        break;
                    case 20:
                        bollSpeed = 15f;
                        break;
                }
                break;
            case "28":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16.7f;
                        break;
                    case 10:
                        bollSpeed = 11.7f;
                        break;
                    case 20:
                        bollSpeed = 8.6f;
                        break;
                }
                break;
            case "29":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 16f;
                        break;
                    case 10:
                        bollSpeed = 11.3f;
                        break;
                    case 20:
                        bollSpeed = 7.5f;
                        break;
                }
                break;
            case "30":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 9;
                        break;
                    case 10:
                        bollSpeed = 7f;
                        break;
                    case 20:
                        bollSpeed = 16.5f;
                        break;
                }
                break;
            case "31":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 13.7f;
                        break;
                    case 10:
                        bollSpeed = 9.3f;
                        break;
                    case 20:
                        bollSpeed = 7.2f;
                        break;
                }
                break;
            case "32":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7f;
                        break;
                    case 10:
                        bollSpeed = 14.5f;
                        break;
                    case 20:
                        bollSpeed = 10f;
                        break;
                }
                break;
            case "33":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 12.2f;
                        break;
                    case 10:
                        bollSpeed = 8.2f;
                        break;
                    case 20:
                        bollSpeed = 7f;
                        break;
                }
                break;
            case "34":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 7.5f;
                        break;
                    case 10:
                        bollSpeed = 18.7f;
                        break;
                    case 20:
                        bollSpeed = 13.7f;
                        break;
                }
                break;
            case "35":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 17.6f;
                        break;
                    case 10:
                        bollSpeed = 12.8f;
                        break;
                    case 20:
                        bollSpeed = 8.7f;
                        break;
                }
                break;
            case "36":
                switch (EU_Spinner.Inst.itemNumber)
                {
                    case 0:
                        bollSpeed = 8.7f;
                        break;
                    case 10:
                        bollSpeed = 7f;
                        break;
                    case 20:
                        bollSpeed = 15.5f;
                        break;
                }
                break;
            // Any text outside "0" to "36" ends up here, including an unset winning number.
            default:
                bollSpeed = 20;
                break;
        }
    }



    //=====================================RESET BALL==================================
    public void Reset_Ball() {
        // Stops movement and restores the idle values also set in Awake. The ball's position is
        // left unchanged.
        Ball_Ratation = false;
        ballspeed_low = false;
        entryIndex = 0;
        bollSpeed = 20f;
        MyMoingLocation = "";
    }

    /// <summary>
    /// Places the ball on the path point whose name equals ballNo and keeps the ball's own z. If
    /// several points match, the last one wins; if none match, the ball doesn't move.
    /// </summary>
    public void SET_BALL_ON_START(string ballNo)
    {
        for (int i = 0; i < Ball_Path_List.Count; i++)
        {
            if (ballNo.Equals(Ball_Path_List[i].name))
            {
                this.transform.localPosition = new Vector3(Ball_Path_List[i].transform.localPosition.x, Ball_Path_List[i].transform.localPosition.y, this.transform.localPosition.z);
            }
        }
    }
    /// <summary>
    /// Returns the Link_Json_Data of the linker whose MyName equals the winning number. If several
    /// linkers match, the last one wins; if none match, the result stays empty. Update uses the
    /// returned text only as a path point name to compare against.
    /// </summary>
    public string Ball_Stop_Location() {
        Debug.Log("WheelNumber :::" + EU_Manager.Inst.Win_wheel_Number);
        string Json_Data = "";
        for (int i = 0; i < LinkNumber_List.Count; i++)
        {
            // Plain string equality, so MyName must be exactly the same text as the winning
            // number, such as "7".
            if (LinkNumber_List[i].MyName.Equals(EU_Manager.Inst.Win_wheel_Number))
            {
              Json_Data = LinkNumber_List[i].Link_Json_Data();
            }
        }
        return Json_Data;
    } 
}
