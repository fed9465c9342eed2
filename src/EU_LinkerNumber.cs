/*
 * Translates the name of the scene object this component sits on, together with the spinner's
 * current itemNumber, into a numeric string. Each instance copies its object's name once in Awake
 * and also publishes itself as the shared static instance, so the last one to awaken is the one
 * other code reaches through Inst. Link_Json_Data then does a two-level lookup. The outer switch
 * picks a row by the cached name, and the inner switch picks a column by
 * EU_Spinner.Inst.itemNumber, read at call time. With itemNumber 0 the result is the name itself;
 * with 10, 20 or 35 it is a fixed rearrangement of the names 0 to 36; any other input yields an
 * empty string.
 */
using UnityEngine;

/// <summary>
/// A Unity component, so it only runs while attached to a GameObject. The lookup keys on that
/// object's name, so the object must be named with a bare whole number from 0 to 36 for any row to
/// match.
/// </summary>
public class EU_LinkerNumber : MonoBehaviour {
    /// <summary>
    /// Static handle assigned in Awake. If several objects carry this component, each Awake
    /// overwrites it, so Inst refers to whichever awoke last, and calls made through Inst use that
    /// object's name rather than their own. It stays null until some instance has awoken, and
    /// nothing here clears it when the object is destroyed.
    /// </summary>
    public static EU_LinkerNumber Inst;
    /// <summary>
    /// Row key for the lookup, copied from gameObject.name. Being public, it can be set from the
    /// Inspector or other code, but Awake overwrites any such value. Changes made to this field
    /// after Awake do take effect on the next lookup, while renaming the GameObject afterwards does
    /// not.
    /// </summary>
    public string MyName;
    /// <summary>
    /// Unity calls this once when the object is loaded, before any Start, so both fields are ready
    /// for code that runs in Start or later. Code calling through Inst from another component's
    /// Awake may find it still null, depending on the order in which objects awaken.
    /// </summary>
    void Awake() {
        // No check is made for an existing instance, so an earlier object loses its registration
        // without any warning.
        Inst = this;
        // Later matching is an exact string comparison. A name such as "07", " 7" or "7 (1)" (the
        // suffix Unity adds when duplicating) fits no case and produces an empty result.
        MyName = gameObject.name;
    }

    /// <summary>
    /// Returns the mapped value as a string, never null, because it starts empty and is only
    /// replaced inside a matching inner case. If the name matches a row, it throws a
    /// NullReferenceException when EU_Spinner.Inst is unassigned, since itemNumber is read only
    /// inside each row's inner switch. An unmatched name finishes without touching the spinner at
    /// all.
    /// </summary>
    public string Link_Json_Data() {
        // Default for every miss. Callers get an empty string both when the name is unknown and
        // when itemNumber is not 0, 10, 20 or 35, so the two failures cannot be told apart from
        // the result.
        string ss = "";
        // Every row has the same four inner cases. Within any single itemNumber column, no two
        // rows give the same value, so for a fixed itemNumber each of the 37 names maps to a
        // distinct result from 0 to 36.
        switch (MyName) {
            case "0":
                // itemNumber is compared as an exact integer, so in-between values such as 5 or 36
                // fall through and leave the result empty. Example: name "0" with itemNumber 35
                // lands here and returns "15".
                switch (EU_Spinner.Inst.itemNumber) {
                    // Column 0 is the identity column in every row: the result equals MyName, so
                    // name "0" gives "0" and name "17" gives "17".
                    case 0:
                        ss = "0";
                        break;
                    case 10:
                        ss = "9";
                        break;
                    case 20:
                        ss = "23";
                        break;
                    case 35:
                        ss = "15";
                        break;
                }
                break;
            case "1":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "1";
                        break;
                    case 10:
                        ss = "36";
                        break;
                    case 20:
                        ss = "19";
                        break;
                    case 35:
                        ss = "14";
                        break;
                }
                break;
            // Example: name "2" with itemNumber 20 returns "1", and name "12" with itemNumber 10
            // also returns "1". These are different columns, so the rule of no duplicates within a
            // column still holds.
            case "2":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "2";
                        break;
                    case 10:
                        ss = "12";
                        break;
                    case 20:
                        ss = "1";
                        break;
                    case 35:
                        ss = "17";
                        break;
                }
                break;
            // Trace: name "3" with itemNumber 20 returns "30", and with 35 returns "0". The string
            // "0" is a real mapped value, distinct from the empty result of a miss.
            case "3":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "3";
                        break;
                    case 10:
                        ss = "14";
                        break;
                    case 20:
                        ss = "30";
                        break;
                    case 35:
                        ss = "0";
                        break;
                }
                break;
            case "4":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "4";
                        break;
                    case 10:
                        ss = "7";
                        break;
                    case 20:
                        ss = "16";
                        break;
                    case 35:
                        ss = "2";
                        break;
                }
                break;
            case "5":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "5";
                        break;
                    case 10:
                        ss = "34";
                        break;
                    case 20:
                        ss = "26";
                        break;
                    case 35:
                        ss = "16";
                        break;
                }
                break;
            // Row "6" is where column 10 yields "0"; under itemNumber 20 the same name gives "9",
            // and under 35 it gives "13".
            case "6":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "6";
                        break;
                    case 10:
                        ss = "0";
                        break;
                    case 20:
                        ss = "9";
                        break;
                    case 35:
                        ss = "13";
                        break;
                }
                break;
            case "7":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "7";
                        break;
                    case 10:
                        ss = "16";
                        break;
                    case 20:
                        ss = "27";
                        break;
                    case 35:
                        ss = "12";
                        break;
                }
                break;
            case "8":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "8";
                        break;
                    case 10:
                        ss = "2";
                        break;
                    case 20:
                        ss = "12";
                        break;
                    case 35:
                        ss = "10";
                        break;
                }
                break;
            case "9":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "9";
                        break;
                    case 10:
                        ss = "23";
                        break;
                    case 20:
                        ss = "25";
                        break;
                    case 35:
                        ss = "18";
                        break;
                }
                break;
            // Two-digit names start here. They match only in their exact decimal spelling, with no
            // leading zero, sign or padding, because the comparison is on the string and not on a
            // parsed number.
            case "10":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "10";
                        break;
                    case 10:
                        ss = "17";
                        break;
                    case 20:
                        ss = "3";
                        break;
                    case 35:
                        ss = "24";
                        break;
                }
                break;
            case "11":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "11";
                        break;
                    case 10:
                        ss = "4";
                        break;
                    case 20:
                        ss = "7";
                        break;
                    case 35:
                        ss = "8";
                        break;
                }
                break;
            case "12":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "12";
                        break;
                    case 10:
                        ss = "1";
                        break;
                    case 20:
                        ss = "36";
                        break;
                    case 35:
                        ss = "3";
                        break;
                }
                break;
            case "13":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "13";
                        break;
                    case 10:
                        ss = "15";
                        break;
                    case 20:
                        ss = "18";
                        break;
                    case 35:
                        ss = "11";
                        break;
                }
                break;
            // Results bear no arithmetic relation to the name. Name "14" under itemNumber 10 gives
            // "30", while name "3" under 10 gives "14". Editing one entry without adjusting
            // another would put a duplicate into that column.
            case "14":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "14";
                        break;
                    case 10:
                        ss = "30";
                        break;
                    case 20:
                        ss = "21";
                        break;
                    case 35:
                        ss = "9";
                        break;
                }
                break;
            case "15":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "15";
                        break;
                    case 10:
                        ss = "18";
                        break;
                    case 20:
                        ss = "5";
                        break;
                    case 35:
                        ss = "4";
                        break;
                }
                break;
            case "16":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "16";
                        break;
                    case 10:
                        ss = "27";
                        break;
                    case 20:
                        ss = "32";
                        break;
                    case 35:
                        ss = "1";
                        break;
                }
                break;
            case "17":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "17";
                        break;
                    case 10:
                        ss = "3";
                        break;
                    case 20:
                        ss = "14";
                        break;
                    case 35:
                        ss = "6";
                        break;
                }
                break;
            case "18":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "18";
                        break;
                    case 10:
                        ss = "5";
                        break;
                    case 20:
                        ss = "34";
                        break;
                    case 35:
                        ss = "7";
                        break;
                }
                break;
            case "19":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "19";
                        break;
                    case 10:
                        ss = "29";
                        break;
                    case 20:
                        ss = "24";
                        break;
                    case 35:
                        ss = "21";
                        break;
                }
                break;
            // Example: name "20" with itemNumber 35 returns "31"; with itemNumber 20 it returns
            // "4".
            case "20":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "20";
                        break;
                    case 10:
                        ss = "11";
                        break;
                    case 20:
                        ss = "4";
                        break;
                    case 35:
                        ss = "31";
                        break;
                }
                break;
            case "21":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "21";
                        break;
                    case 10:
                        ss = "28";
                        break;
                    case 20:
                        ss = "33";
                        break;
                    case 35:
                        ss = "25";
                        break;
                }
                break;
            case "22":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "22";
                        break;
                    case 10:
                        ss = "10";
                        break;
                    case 20:
                        ss = "17";
                        break;
                    case 35:
                        ss = "29";
                        break;
                }
                break;
            case "23":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "23";
                        break;
                    case 10:
                        ss = "25";
                        break;
                    case 20:
                        ss = "35";
                        break;
                    case 35:
                        ss = "5";
                        break;
                }
                break;
            // Row "24" maps to "0" under itemNumber 20. "0" appears exactly once in each
            // non-identity column: under 10 from row "6", under 20 from this row, and under 35
            // from row "3".
            case "24":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "24";
                        break;
                    case 10:
                        ss = "6";
                        break;
                    case 20:
                        ss = "0";
                        break;
                    case 35:
                        ss = "33";
                        break;
                }
                break;
            case "25":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "25";
                        break;
                    case 10:
                        ss = "35";
                        break;
                    case 20:
                        ss = "20";
                        break;
                    case 35:
                        ss = "34";
                        break;
                }
                break;
            case "26":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "26";
                        break;
                    case 10:
                        ss = "31";
                        break;
                    case 20:
                        ss = "8";
                        break;
                    case 35:
                        ss = "32";
                        break;
                }
                break;
            case "27":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "27";
                        break;
                    case 10:
                        ss = "32";
                        break;
                    case 20:
                        ss = "22";
                        break;
                    case 35:
                        ss = "36";
                        break;
                }
                break;
            case "28":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "28";
                        break;
                    case 10:
                        ss = "33";
                        break;
                    case 20:
                        ss = "13";
                        break;
                    case 35:
                        ss = "35";
                        break;
                }
                break;
            case "29":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "29";
                        break;
                    case 10:
                        ss = "24";
                        break;
                    case 20:
                        ss = "6";
                        break;
                    case 35:
                        ss = "28";
                        break;
                }
                break;
            // Trace: name "30" with itemNumber 10 returns "21", and with 35 returns "23".
            case "30":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "30";
                        break;
                    case 10:
                        ss = "21";
                        break;
                    case 20:
                        ss = "28";
                        break;
                    case 35:
                        ss = "23";
                        break;
                }
                break;
            case "31":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "31";
                        break;
                    case 10:
                        ss = "8";
                        break;
                    case 20:
                        ss = "2";
                        break;
                    case 35:
                        ss = "22";
                        break;
                }
                break;
            case "32":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "32";
                        break;
                    case 10:
                        ss = "22";
                        break;
                    case 20:
                        ss = "10";
                        break;
                    case 35:
                        ss = "19";
                        break;
                }
                break;
            case "33":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "33";
                        break;
                    case 10:
                        ss = "13";
                        break;
                    case 20:
                        ss = "15";
                        break;
                    case 35:
                        ss = "20";
                        break;
                }
                break;
            case "34":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "34";
                        break;
                    case 10:
                        ss = "26";
                        break;
                    case 20:
                        ss = "31";
                        break;
                    case 35:
                        ss = "27";
                        break;
                }
                break;
            case "35":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "35";
                        break;
                    case 10:
                        ss = "20";
                        break;
                    case 20:
                        ss = "11";
                        break;
                    case 35:
                        ss = "26";
                        break;
                }
                break;
            // Last row. "36" is the highest name handled, so a GameObject named "37" or higher
            // falls through the outer switch and returns the empty string.
            case "36":
                switch (EU_Spinner.Inst.itemNumber) {
                    case 0:
                        ss = "36";
                        break;
                    case 10:
                        ss = "19";
                        break;
                    case 20:
                        ss = "29";
                        break;
                    case 35:
                        ss = "30";
                        break;
                }
                break;
        }
        // The result is returned as text rather than a number. A caller that parses it must handle
        // the empty case, since int.Parse on an empty string throws a FormatException.
        return ss;
    }
}
