/*
 * Maps this object's name and the spinner's current itemNumber to a number string. Awake stores
 * the GameObject name once. Link_Json_Data reads Roullate_0_Spinner.Inst.itemNumber at call time
 * and looks the pair up in a nested switch. That switch covers names "0" to "36" and itemNumber
 * values 0, 10, 20 and 35. Any pair outside those gives an empty string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Roullate_0_LinkerNumber : MonoBehaviour
{
    /// <summary>
    /// Every instance's Awake overwrites Inst, so Inst points to whichever instance woke last; to
    /// get a particular number's mapping, call Link_Json_Data on that instance itself.
    /// </summary>
    public static Roullate_0_LinkerNumber Inst;
    /// <summary>
    /// Set from the GameObject name in Awake, overwriting any Inspector value; renaming the object
    /// later has no effect, but assigning MyName directly changes the lookup.
    /// </summary>
    public string MyName;

    void Awake()
    {
        Inst = this;
        // The name must be exactly "0" to "36"; a name such as "05" or "5 (1)" matches no case and
        // the method returns "".
        MyName = name;
    }

    /// <summary>
    /// The result is never null, and because the spinner is read on each call, one object can give
    /// a different result after itemNumber changes.
    /// </summary>
    public string Link_Json_Data()
    {
        // Stays as the result when the name or itemNumber matches no case.
        string Linked = "";
        // The outer switch picks a row by exact, case-sensitive name match, and the inner switch
        // picks a column by itemNumber.
        switch (MyName)
        {
            case "0":
                // Only 0, 10, 20 and 35 are listed, so itemNumber 5 leaves Linked as "" even for a
                // valid name.
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    // In the itemNumber 0 column every name maps to itself, which holds for all 37
                    // rows.
                    case 0: Linked = "0"; break;
                    // In each of the other three columns every number from 0 to 36 appears exactly
                    // once, so for a given itemNumber no two names share a result.
                    case 10: Linked = "9"; break;
                    case 20: Linked = "23"; break;
                    case 35: Linked = "15"; break;
                }
                // The inner break only leaves the inner switch; this break then ends the lookup
                // with Linked set.
                break;
            case "1":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "1"; break;
                    case 10: Linked = "36"; break;
                    case 20: Linked = "19"; break;
                    case 35: Linked = "14"; break;
                }
                break;
            case "2":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "2"; break;
                    case 10: Linked = "12"; break;
                    case 20: Linked = "1"; break;
                    case 35: Linked = "17"; break;
                }
                break;
            case "3":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "3"; break;
                    case 10: Linked = "14"; break;
                    case 20: Linked = "30"; break;
                    case 35: Linked = "0"; break;
                }
                break;
            // Example: MyName "4" with itemNumber 35 gives "2", and with itemNumber 20 gives "16".
            case "4":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "4"; break;
                    case 10: Linked = "7"; break;
                    case 20: Linked = "16"; break;
                    case 35: Linked = "2"; break;
                }
                break;
            case "5":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "5"; break;
                    case 10: Linked = "34"; break;
                    case 20: Linked = "26"; break;
                    case 35: Linked = "16"; break;
                }
                break;
            case "6":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "6"; break;
                    case 10: Linked = "0"; break;
                    case 20: Linked = "9"; break;
                    case 35: Linked = "13"; break;
                }
                break;
            // Example: MyName "7" with itemNumber 10 gives "16", and "16" with itemNumber 10 gives
            // "27"; chaining lookups walks through the column.
            case "7":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "7"; break;
                    case 10: Linked = "16"; break;
                    case 20: Linked = "27"; break;
                    case 35: Linked = "12"; break;
                }
                break;
            case "8":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "8"; break;
                    case 10: Linked = "2"; break;
                    case 20: Linked = "12"; break;
                    case 35: Linked = "10"; break;
                }
                break;
            case "9":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "9"; break;
                    case 10: Linked = "23"; break;
                    case 20: Linked = "25"; break;
                    case 35: Linked = "18"; break;
                }
                break;
            case "10":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "10"; break;
                    case 10: Linked = "17"; break;
                    case 20: Linked = "3"; break;
                    case 35: Linked = "24"; break;
                }
                break;
            case "11":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "11"; break;
                    case 10: Linked = "4"; break;
                    case 20: Linked = "7"; break;
                    case 35: Linked = "8"; break;
                }
                break;
            // Example: MyName "12" with itemNumber 20 gives "36", and "36" with itemNumber 20
            // gives "29".
            case "12":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "12"; break;
                    case 10: Linked = "1"; break;
                    case 20: Linked = "36"; break;
                    case 35: Linked = "3"; break;
                }
                break;
            case "13":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "13"; break;
                    case 10: Linked = "15"; break;
                    case 20: Linked = "18"; break;
                    case 35: Linked = "11"; break;
                }
                break;
            case "14":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "14"; break;
                    case 10: Linked = "30"; break;
                    case 20: Linked = "21"; break;
                    case 35: Linked = "9"; break;
                }
                break;
            case "15":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "15"; break;
                    case 10: Linked = "18"; break;
                    case 20: Linked = "5"; break;
                    case 35: Linked = "4"; break;
                }
                break;
            case "16":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "16"; break;
                    case 10: Linked = "27"; break;
                    case 20: Linked = "32"; break;
                    case 35: Linked = "1"; break;
                }
                break;
            // Example: MyName "17" with itemNumber 10 gives "3", and with itemNumber 35 gives "6".
            case "17":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "17"; break;
                    case 10: Linked = "3"; break;
                    case 20: Linked = "14"; break;
                    case 35: Linked = "6"; break;
                }
                break;
            case "18":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "18"; break;
                    case 10: Linked = "5"; break;
                    case 20: Linked = "34"; break;
                    case 35: Linked = "7"; break;
                }
                break;
            case "19":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "19"; break;
                    case 10: Linked = "29"; break;
                    case 20: Linked = "24"; break;
                    case 35: Linked = "21"; break;
                }
                break;
            case "20":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "20"; break;
                    case 10: Linked = "11"; break;
                    case 20: Linked = "4"; break;
                    case 35: Linked = "31"; break;
                }
                break;
            case "21":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "21"; break;
                    case 10: Linked = "28"; break;
                    case 20: Linked = "33"; break;
                    case 35: Linked = "25"; break;
                }
                break;
            // Example: MyName "22" with itemNumber 20 gives "17".
            case "22":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "22"; break;
                    case 10: Linked = "10"; break;
                    case 20: Linked = "17"; break;
                    case 35: Linked = "29"; break;
                }
                break;
            case "23":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "23"; break;
                    case 10: Linked = "25"; break;
                    case 20: Linked = "35"; break;
                    case 35: Linked = "5"; break;
                }
                break;
            case "24":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "24"; break;
                    case 10: Linked = "6"; break;
                    case 20: Linked = "0"; break;
                    case 35: Linked = "33"; break;
                }
                break;
            case "25":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "25"; break;
                    case 10: Linked = "35"; break;
                    case 20: Linked = "20"; break;
                    case 35: Linked = "34"; break;
                }
                break;
            case "26":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "26"; break;
                    case 10: Linked = "31"; break;
                    case 20: Linked = "8"; break;
                    case 35: Linked = "32"; break;
                }
                break;
            // Example: MyName "27" with itemNumber 35 gives "36", the only row where that column
            // yields "36".
            case "27":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "27"; break;
                    case 10: Linked = "32"; break;
                    case 20: Linked = "22"; break;
                    case 35: Linked = "36"; break;
                }
                break;
            case "28":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "28"; break;
                    case 10: Linked = "33"; break;
                    case 20: Linked = "13"; break;
                    case 35: Linked = "35"; break;
                }
                break;
            case "29":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "29"; break;
                    case 10: Linked = "24"; break;
                    case 20: Linked = "6"; break;
                    case 35: Linked = "28"; break;
                }
                break;
            case "30":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "30"; break;
                    case 10: Linked = "21"; break;
                    case 20: Linked = "28"; break;
                    case 35: Linked = "23"; break;
                }
                break;
            case "31":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "31"; break;
                    case 10: Linked = "8"; break;
                    case 20: Linked = "2"; break;
                    case 35: Linked = "22"; break;
                }
                break;
            // Example: MyName "32" with itemNumber 10 gives "22", while "22" with itemNumber 10
            // gives "10".
            case "32":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "32"; break;
                    case 10: Linked = "22"; break;
                    case 20: Linked = "10"; break;
                    case 35: Linked = "19"; break;
                }
                break;
            case "33":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "33"; break;
                    case 10: Linked = "13"; break;
                    case 20: Linked = "15"; break;
                    case 35: Linked = "20"; break;
                }
                break;
            case "34":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "34"; break;
                    case 10: Linked = "26"; break;
                    case 20: Linked = "31"; break;
                    case 35: Linked = "27"; break;
                }
                break;
            case "35":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "35"; break;
                    case 10: Linked = "20"; break;
                    case 20: Linked = "11"; break;
                    case 35: Linked = "26"; break;
                }
                break;
            // Last listed row: a name such as "37" falls through the outer switch and leaves
            // Linked as "".
            case "36":
                switch (Roullate_0_Spinner.Inst.itemNumber)
                {
                    case 0: Linked = "36"; break;
                    case 10: Linked = "19"; break;
                    case 20: Linked = "29"; break;
                    case 35: Linked = "30"; break;
                }
                break;
        }
        // Gives "" when either the name or itemNumber is unlisted, so callers should test for an
        // empty string, not for null.
        return Linked;
    }
}
