/*
 * Maps this GameObject's own name, together with the spinner's current itemNumber, to another
 * number string through a fixed lookup table. Awake records the name once and publishes the
 * component through a static field. Link_Json_Data later reads
 * Roullate_Mini_Spinner.Inst.itemNumber and picks one of four hard-coded results for that name.
 * The spinner's static instance must be assigned before Link_Json_Data runs, and the GameObject's
 * name must already be final when Awake runs. A name or itemNumber that matches no case yields an
 * empty string rather than an error.
 */
using UnityEngine;

/// <summary>
/// Only GameObjects named with one of the strings "0" through "36" get a non-empty result from
/// Link_Json_Data, because the name selects the table row and nothing else about the object is
/// read.
/// </summary>
public class Roullate_Mini_LinkNumber : MonoBehaviour
{

    /// <summary>
    /// Holds whichever instance ran Awake last. If several objects carry this component, each Awake
    /// overwrites it, so Inst points at only one of them. Each instance's Link_Json_Data still uses
    /// its own MyName.
    /// </summary>
    public static Roullate_Mini_LinkNumber Inst;

    /// <summary>
    /// Copy of the GameObject name taken in Awake. Because the field is public, any value set
    /// before Awake is replaced. A rename after Awake is not seen unless this field is updated too.
    /// </summary>
    public string MyName;

    /// <summary>
    /// Unity calls Awake once per instance before that object's Start, so both fields are ready for
    /// code that calls Link_Json_Data from Start or later.
    /// </summary>
    private void Awake()
    {
        // Assigning here rather than in Start lets other scripts' Start methods find the instance.
        // With no instance in the scene, Inst stays null.
        Inst = this;
        // this.name is the GameObject's name. The string switch in Link_Json_Data is exact and
        // case-sensitive, so a name such as "05", or one with a trailing space, matches no case.
        MyName = this.name;
    }

    /// <summary>
    /// Returns the table entry for this object's name and the spinner's current itemNumber. The
    /// lookup is two nested switches: the outer one picks a row by MyName, and the inner one picks
    /// one of four columns keyed by itemNumber 0, 10, 20 or 35. The spinner value is read at call
    /// time, so calling again after itemNumber changes can give a different result for the same
    /// object. Nothing is cached or modified.
    /// </summary>
    public string Link_Json_Data()
    {
        // This is the default for every miss. It stays empty when MyName is not one of "0" to
        // "36", or when itemNumber is any value other than 0, 10, 20 or 35, so callers get an
        // empty string for no match.
        string mByName = "";
        // Outer switch on the cached name. At most one case runs, and each case ends with break,
        // so there is no fall-through between rows.
        switch (MyName)
        {
            #region Begin:

            // Every row has the same shape: itemNumber 0 returns the row's own name unchanged,
            // while 10, 20 and 35 return other fixed strings. For this row, itemNumber 20 gives
            // "23".
            case "0":
                {
                    // Roullate_Mini_Spinner.Inst must be non-null here. A null instance throws a
                    // NullReferenceException at this read, which is reached only after a name has
                    // matched.
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "0"; break;
                        // itemNumber is compared by exact integer value, so 9 or 11 do not land in
                        // the 10 column. Only these four values produce output.
                        case 10: mByName = "9"; break;
                        case 20: mByName = "23"; break;
                        case 35: mByName = "15"; break;
                    }
                }
                break;

            // Worked example: an object named "1" returns "1" at itemNumber 0, "36" at 10, "19" at
            // 20 and "14" at 35. An itemNumber of 5 matches no inner case and leaves the result
            // empty.
            case "1":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "1"; break;
                        case 10: mByName = "36"; break;
                        case 20: mByName = "19"; break;
                        case 35: mByName = "14"; break;
                    }
                }
                break;

            case "2":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "2"; break;
                        case 10: mByName = "12"; break;
                        case 20: mByName = "1"; break;
                        case 35: mByName = "17"; break;
                    }
                }
                break;

            // Results are strings, not ints. Here itemNumber 35 yields "0", which is a non-empty
            // string and so stays distinct from the empty no-match result.
            case "3":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "3"; break;
                        case 10: mByName = "14"; break;
                        case 20: mByName = "30"; break;
                        case 35: mByName = "0"; break;
                    }
                }
                break;

            case "4":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "4"; break;
                        case 10: mByName = "7"; break;
                        case 20: mByName = "16"; break;
                        case 35: mByName = "2"; break;
                    }
                }
                break;

            case "5":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "5"; break;
                        case 10: mByName = "34"; break;
                        case 20: mByName = "26"; break;
                        case 35: mByName = "16"; break;
                    }
                }
                break;

            // The same output can come from different rows and columns. "0" is returned here for
            // itemNumber 10, by row "24" for 20, and by row "3" for 35, so the result alone does
            // not identify the name that produced it.
            case "6":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "6"; break;
                        case 10: mByName = "0"; break;
                        case 20: mByName = "9"; break;
                        case 35: mByName = "13"; break;
                    }
                }
                break;

            case "7":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "7"; break;
                        case 10: mByName = "16"; break;
                        case 20: mByName = "27"; break;
                        case 35: mByName = "12"; break;
                    }
                }
                break;

            case "8":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "8"; break;
                        case 10: mByName = "2"; break;
                        case 20: mByName = "12"; break;
                        case 35: mByName = "10"; break;
                    }
                }
                break;

            case "9":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "9"; break;
                        case 10: mByName = "23"; break;
                        case 20: mByName = "25"; break;
                        case 35: mByName = "18"; break;
                    }
                }
                break;

            // Two-digit names are matched as whole strings, so "10" selects this row and never row
            // "1".
            case "10":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "10"; break;
                        case 10: mByName = "17"; break;
                        case 20: mByName = "3"; break;
                        case 35: mByName = "24"; break;
                    }
                }
                break;

            case "11":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "11"; break;
                        case 10: mByName = "4"; break;
                        case 20: mByName = "7"; break;
                        case 35: mByName = "8"; break;
                    }
                }
                break;

            case "12":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "12"; break;
                        case 10: mByName = "1"; break;
                        case 20: mByName = "36"; break;
                        case 35: mByName = "3"; break;
                    }
                }
                break;

            case "13":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "13"; break;
                        case 10: mByName = "15"; break;
                        case 20: mByName = "18"; break;
                        case 35: mByName = "11"; break;
                    }
                }
                break;

            case "14":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "14"; break;
                        case 10: mByName = "30"; break;
                        case 20: mByName = "21"; break;
                        case 35: mByName = "9"; break;
                    }
                }
                break;

            case "15":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "15"; break;
                        case 10: mByName = "18"; break;
                        case 20: mByName = "5"; break;
                        case 35: mByName = "4"; break;
                    }
                }
                break;

            case "16":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "16"; break;
                        case 10: mByName = "27"; break;
                        case 20: mByName = "32"; break;
                        case 35: mByName = "1"; break;
                    }
                }
                break;

            case "17":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "17"; break;
                        case 10: mByName = "3"; break;
                        case 20: mByName = "14"; break;
                        case 35: mByName = "6"; break;
                    }
                }
                break;

            case "18":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "18"; break;
                        case 10: mByName = "5"; break;
                        case 20: mByName = "34"; break;
                        case 35: mByName = "7"; break;
                    }
                }
                break;

            case "19":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "19"; break;
                        case 10: mByName = "29"; break;
                        case 20: mByName = "24"; break;
                        case 35: mByName = "21"; break;
                    }
                }
                break;

            case "20":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "20"; break;
                        case 10: mByName = "11"; break;
                        case 20: mByName = "4"; break;
                        case 35: mByName = "31"; break;
                    }
                }
                break;

            case "21":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "21"; break;
                        case 10: mByName = "28"; break;
                        case 20: mByName = "33"; break;
                        case 35: mByName = "25"; break;
                    }
                }
                break;

            case "22":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "22"; break;
                        case 10: mByName = "10"; break;
                        case 20: mByName = "17"; break;
                        case 35: mByName = "29"; break;
                    }
                }
                break;

            // Trace for an object named "23" with itemNumber 35: the outer switch lands here, the
            // inner switch takes the 35 case, and the method returns "5".
            case "23":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "23"; break;
                        case 10: mByName = "25"; break;
                        case 20: mByName = "35"; break;
                        case 35: mByName = "5"; break;
                    }
                }
                break;

            case "24":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "24"; break;
                        case 10: mByName = "6"; break;
                        case 20: mByName = "0"; break;
                        case 35: mByName = "33"; break;
                    }
                }
                break;

            case "25":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "25"; break;
                        case 10: mByName = "35"; break;
                        case 20: mByName = "20"; break;
                        case 35: mByName = "34"; break;
                    }
                }
                break;

            case "26":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "26"; break;
                        case 10: mByName = "31"; break;
                        case 20: mByName = "8"; break;
                        case 35: mByName = "32"; break;
                    }
                }
                break;

            case "27":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "27"; break;
                        case 10: mByName = "32"; break;
                        case 20: mByName = "22"; break;
                        case 35: mByName = "36"; break;
                    }
                }
                break;

            case "28":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "28"; break;
                        case 10: mByName = "33"; break;
                        case 20: mByName = "13"; break;
                        case 35: mByName = "35"; break;
                    }
                }
                break;

            case "29":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "29"; break;
                        case 10: mByName = "24"; break;
                        case 20: mByName = "6"; break;
                        case 35: mByName = "28"; break;
                    }
                }
                break;

            case "30":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "30"; break;
                        case 10: mByName = "21"; break;
                        case 20: mByName = "28"; break;
                        case 35: mByName = "23"; break;
                    }
                }
                break;

            case "31":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "31"; break;
                        case 10: mByName = "8"; break;
                        case 20: mByName = "2"; break;
                        case 35: mByName = "22"; break;
                    }
                }
                break;

            case "32":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "32"; break;
                        case 10: mByName = "22"; break;
                        case 20: mByName = "10"; break;
                        case 35: mByName = "19"; break;
                    }
                }
                break;

            case "33":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "33"; break;
                        case 10: mByName = "13"; break;
                        case 20: mByName = "15"; break;
                        case 35: mByName = "20"; break;
                    }
                }
                break;

            case "34":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "34"; break;
                        case 10: mByName = "26"; break;
                        case 20: mByName = "31"; break;
                        case 35: mByName = "27"; break;
                    }
                }
                break;

            case "35":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "35"; break;
                        case 10: mByName = "20"; break;
                        case 20: mByName = "11"; break;
                        case 35: mByName = "26"; break;
                    }
                }
                break;

            // This is the last row. When editing the table, keep one outer case per name and all
            // four inner cases per row. A missing inner case silently returns an empty string
            // instead of failing.
            case "36":
                {
                    switch (Roullate_Mini_Spinner.Inst.itemNumber)
                    {
                        case 0: mByName = "36"; break;
                        case 10: mByName = "19"; break;
                        case 20: mByName = "29"; break;
                        case 35: mByName = "30"; break;
                    }
                }
                break;

            #endregion
        }
        // Single exit point: the method returns either the value set by exactly one inner case or
        // the initial empty string.
        return mByName;
    }
}
