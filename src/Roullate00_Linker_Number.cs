/*
 * Turns the spinner's stop index into the roulette number that label's position on the wheel
 * yields, returned as a numeral string. In Awake each instance takes its GameObject name as its
 * key and stores itself in the static Inst field. Link_Json_Data then uses that key to choose one
 * of 38 lookup tables and reads Roullate00_Spinner.Inst.itemNumber to choose an entry. Every table
 * is the same 38-pocket double-zero order (00, 1, 13, 36, ... 10, 27) rotated so that entry 0 is
 * the label's own number, which makes entry k the pocket k places after the label in that order. A
 * name or index outside the tables gives an empty string instead of an error.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Put this component on a GameObject whose name is exactly one pocket label, "00" or "0" through
/// "36". The whole lookup is keyed on that string, so a copy named "12 (1)" or "Label12" matches no
/// table. The tables all follow one rule: for a label at index p in the "00" table's order, entry k
/// equals order[(p + k) mod 38]. If the wheel order is ever changed, all 38 tables have to be
/// changed together under that rule, or different labels will disagree about the same stop.
/// </summary>
public class Roullate00_Linker_Number : MonoBehaviour
{
    /* Script 文字傳輸 */

    public static Roullate00_Linker_Number Inst;
    /// <summary>
    /// The key for the outer switch. It is public, but Awake replaces any value typed in the
    /// Inspector with the GameObject name, so the hierarchy name is what counts at runtime. It must
    /// match a case label exactly, with no padding, suffix or different case.
    /// </summary>
    public string MyName;
    /// <summary>
    /// Unity calls this once when the object is loaded. Setting both fields here means another
    /// script can call Link_Json_Data from its own Start or later and find the key already filled
    /// in.
    /// </summary>
    void Awake()
    {
        Inst = this;
        // The name is read only here, so renaming the GameObject after Awake has no effect on the
        // lookup.
        MyName = this.name;
    }
    /// <summary>
    /// A two-level lookup. The outer switch picks the table for this label, and the inner switch
    /// indexes that table with the spinner's itemNumber. The result matches order[(p + k) mod 38],
    /// where order is the "00" table, p is the label's index in it and k is itemNumber. Example:
    /// label "7" has p = 13; with k = 30 the index is 43 mod 38 = 5, which gives "3". The number
    /// comes back as text so that "00" stays distinct from "0".
    /// </summary>
    public string Link_Json_Data()
    {
        // Stays empty when nothing matches. That happens for an unknown MyName, or for an
        // itemNumber outside 0..37 such as 38 or -1. Neither case throws, so the empty string is
        // the only sign of a miss.
        string result = "";
        
        // Matching a string in a switch is an exact ordinal comparison. "00" and "0" are therefore
        // separate keys, and " 5" or "05" would not match "5".
        switch (MyName)
        {
            // The double-zero pocket sits at index 0, so this table is the wheel order itself and
            // every other table is a rotation of it. Entry k is simply order[k]. For example,
            // itemNumber 19 gives "0", which lies exactly halfway round the 38-pocket order from
            // "00".
            case "00": //No Direct 00
                // Each inner switch reads itemNumber at the moment of the call, so the result
                // reflects whatever stop index the spinner holds right then. There is no default
                // branch: a value outside 0..37 leaves result empty.
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    // Index 0 of every table is the label's own number, so a stop index of 0
                    // always returns MyName unchanged.
                    case 0: result = "00"; break;
                    case 1: result = "1"; break;
                    case 2: result = "13"; break;
                    case 3: result = "36"; break;
                    case 4: result = "24"; break;
                    case 5: result = "3"; break;
                    case 6: result = "15"; break;
                    case 7: result = "34"; break;
                    case 8: result = "22"; break;
                    case 9: result = "5"; break;
                    case 10: result = "17"; break;
                    case 11: result = "32"; break;
                    case 12: result = "20"; break;
                    case 13: result = "7"; break;
                    case 14: result = "11"; break;
                    case 15: result = "30"; break;
                    case 16: result = "26"; break;
                    case 17: result = "9"; break;
                    case 18: result = "28"; break;
                    case 19: result = "0"; break;
                    case 20: result = "2"; break;
                    case 21: result = "14"; break;
                    case 22: result = "35"; break;
                    case 23: result = "23"; break;
                    case 24: result = "4"; break;
                    case 25: result = "16"; break;
                    case 26: result = "33"; break;
                    case 27: result = "21"; break;
                    case 28: result = "6"; break;
                    case 29: result = "18"; break;
                    case 30: result = "31"; break;
                    case 31: result = "19"; break;
                    case 32: result = "8"; break;
                    case 33: result = "12"; break;
                    case 34: result = "29"; break;
                    case 35: result = "25"; break;
                    case 36: result = "10"; break;
                    // The last entry is the pocket just before "00" in the order. After 27 the
                    // sequence returns to the start, which is the wrap every other table
                    // reproduces at a different k.
                    case 37: result = "27"; break;
                }
                break;
            // Label "0" is at index 19 of the order, so entry k = order[(19 + k) mod 38]. Example:
            // k = 5 gives index 24, which holds "4". Because 19 is half of 38, this table is the
            // "00" table with its two halves swapped.
            case "0": //No Direct 0
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "0"; break;
                    case 1: result = "2"; break;
                    case 2: result = "14"; break;
                    case 3: result = "35"; break;
                    case 4: result = "23"; break;
                    case 5: result = "4"; break;
                    case 6: result = "16"; break;
                    case 7: result = "33"; break;
                    case 8: result = "21"; break;
                    case 9: result = "6"; break;
                    case 10: result = "18"; break;
                    case 11: result = "31"; break;
                    case 12: result = "19"; break;
                    case 13: result = "8"; break;
                    case 14: result = "12"; break;
                    case 15: result = "29"; break;
                    case 16: result = "25"; break;
                    case 17: result = "10"; break;
                    case 18: result = "27"; break;
                    // At k = 19 the index reaches 38 and wraps to 0. The double zero therefore
                    // appears here, 19 steps from "0" in either direction.
                    case 19: result = "00"; break;
                    case 20: result = "1"; break;
                    case 21: result = "13"; break;
                    case 22: result = "36"; break;
                    case 23: result = "24"; break;
                    case 24: result = "3"; break;
                    case 25: result = "15"; break;
                    case 26: result = "34"; break;
                    case 27: result = "22"; break;
                    case 28: result = "5"; break;
                    case 29: result = "17"; break;
                    case 30: result = "32"; break;
                    case 31: result = "20"; break;
                    case 32: result = "7"; break;
                    case 33: result = "11"; break;
                    case 34: result = "30"; break;
                    case 35: result = "26"; break;
                    case 36: result = "9"; break;
                    // k = 37 gives index 56 mod 38 = 18, the "28" that comes right before "0" in
                    // the order.
                    case 37: result = "28"; break;
                }
                break;
            // Label "1" comes straight after "00" (index 1), so this table is the "00" table
            // shifted by one place: entry k = order[k + 1]. Example: k = 10 reads index 11, which
            // is "32".
            case "1": //No Direct 1
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "1"; break;
                    case 1: result = "13"; break;
                    case 2: result = "36"; break;
                    case 3: result = "24"; break;
                    case 4: result = "3"; break;
                    case 5: result = "15"; break;
                    case 6: result = "34"; break;
                    case 7: result = "22"; break;
                    case 8: result = "5"; break;
                    case 9: result = "17"; break;
                    case 10: result = "32"; break;
                    case 11: result = "20"; break;
                    case 12: result = "7"; break;
                    case 13: result = "11"; break;
                    case 14: result = "30"; break;
                    case 15: result = "26"; break;
                    case 16: result = "9"; break;
                    case 17: result = "28"; break;
                    // "0" appears at k = 18 here, one step earlier than in the "00" table, because
                    // the starting point moved one place forward.
                    case 18: result = "0"; break;
                    case 19: result = "2"; break;
                    case 20: result = "14"; break;
                    case 21: result = "35"; break;
                    case 22: result = "23"; break;
                    case 23: result = "4"; break;
                    case 24: result = "16"; break;
                    case 25: result = "33"; break;
                    case 26: result = "21"; break;
                    case 27: result = "6"; break;
                    case 28: result = "18"; break;
                    case 29: result = "31"; break;
                    case 30: result = "19"; break;
                    case 31: result = "8"; break;
                    case 32: result = "12"; break;
                    case 33: result = "29"; break;
                    case 34: result = "25"; break;
                    case 35: result = "10"; break;
                    case 36: result = "27"; break;
                    // Only k = 37 needs the wrap: 1 + 37 = 38, which is index 0, so this table
                    // ends on "00".
                    case 37: result = "00"; break;
                }
                break;
            // Label "2" follows "0" at index 20, so entry k = order[(20 + k) mod 38]. Example: k =
            // 3 gives index 23, which holds "23".
            case "2": //No Direct 2
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "2"; break;
                    case 1: result = "14"; break;
                    case 2: result = "35"; break;
                    case 3: result = "23"; break;
                    case 4: result = "4"; break;
                    case 5: result = "16"; break;
                    case 6: result = "33"; break;
                    case 7: result = "21"; break;
                    case 8: result = "6"; break;
                    case 9: result = "18"; break;
                    case 10: result = "31"; break;
                    case 11: result = "19"; break;
                    case 12: result = "8"; break;
                    case 13: result = "12"; break;
                    case 14: result = "29"; break;
                    case 15: result = "25"; break;
                    case 16: result = "10"; break;
                    case 17: result = "27"; break;
                    // Wrap point: 20 + 18 = 38, which is index 0, giving "00". The entries after
                    // it retrace the start of the order, beginning with "1".
                    case 18: result = "00"; break;
                    case 19: result = "1"; break;
                    case 20: result = "13"; break;
                    case 21: result = "36"; break;
                    case 22: result = "24"; break;
                    case 23: result = "3"; break;
                    case 24: result = "15"; break;
                    case 25: result = "34"; break;
                    case 26: result = "22"; break;
                    case 27: result = "5"; break;
                    case 28: result = "17"; break;
                    case 29: result = "32"; break;
                    case 30: result = "20"; break;
                    case 31: result = "7"; break;
                    case 32: result = "11"; break;
                    case 33: result = "30"; break;
                    case 34: result = "26"; break;
                    case 35: result = "9"; break;
                    case 36: result = "28"; break;
                    // The final entry closes the cycle on "0", the pocket immediately before "2"
                    // in the order.
                    case 37: result = "0"; break;
                }
                break;
            // Label "3" is at index 5, so entry k = order[(5 + k) mod 38]. Example: k = 12 gives
            // index 17, which holds "9".
            case "3": //No Direct 3
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "3"; break;
                    case 1: result = "15"; break;
                    case 2: result = "34"; break;
                    case 3: result = "22"; break;
                    case 4: result = "5"; break;
                    case 5: result = "17"; break;
                    case 6: result = "32"; break;
                    case 7: result = "20"; break;
                    case 8: result = "7"; break;
                    case 9: result = "11"; break;
                    case 10: result = "30"; break;
                    case 11: result = "26"; break;
                    case 12: result = "9"; break;
                    case 13: result = "28"; break;
                    // "0" falls at k = 14, because 5 + 14 = 19, the index of "0" in the order.
                    case 14: result = "0"; break;
                    case 15: result = "2"; break;
                    case 16: result = "14"; break;
                    case 17: result = "35"; break;
                    case 18: result = "23"; break;
                    case 19: result = "4"; break;
                    case 20: result = "16"; break;
                    case 21: result = "33"; break;
                    case 22: result = "21"; break;
                    case 23: result = "6"; break;
                    case 24: result = "18"; break;
                    case 25: result = "31"; break;
                    case 26: result = "19"; break;
                    case 27: result = "8"; break;
                    case 28: result = "12"; break;
                    case 29: result = "29"; break;
                    case 30: result = "25"; break;
                    case 31: result = "10"; break;
                    case 32: result = "27"; break;
                    // Wrap: 5 + 33 = 38, which is index 0, giving "00". The remaining four entries
                    // are order[1] to order[4], ending on "24" just before "3".
                    case 33: result = "00"; break;
                    case 34: result = "1"; break;
                    case 35: result = "13"; break;
                    case 36: result = "36"; break;
                    case 37: result = "24"; break;
                }
                break;
            // Label "4" is at index 24, so entry k = order[(24 + k) mod 38]. Example: k = 8 gives
            // index 32, which holds "8".
            case "4": //No Direct 4
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "4"; break;
                    case 1: result = "16"; break;
                    case 2: result = "33"; break;
                    case 3: result = "21"; break;
                    case 4: result = "6"; break;
                    case 5: result = "18"; break;
                    case 6: result = "31"; break;
                    case 7: result = "19"; break;
                    case 8: result = "8"; break;
                    case 9: result = "12"; break;
                    case 10: result = "29"; break;
                    case 11: result = "25"; break;
                    case 12: result = "10"; break;
                    case 13: result = "27"; break;
                    // 24 + 14 = 38 wraps to index 0, so "00" comes at k = 14, much earlier than
                    // for labels near the start of the order.
                    case 14: result = "00"; break;
                    case 15: result = "1"; break;
                    case 16: result = "13"; break;
                    case 17: result = "36"; break;
                    case 18: result = "24"; break;
                    case 19: result = "3"; break;
                    case 20: result = "15"; break;
                    case 21: result = "34"; break;
                    case 22: result = "22"; break;
                    case 23: result = "5"; break;
                    case 24: result = "17"; break;
                    case 25: result = "32"; break;
                    case 26: result = "20"; break;
                    case 27: result = "7"; break;
                    case 28: result = "11"; break;
                    case 29: result = "30"; break;
                    case 30: result = "26"; break;
                    case 31: result = "9"; break;
                    case 32: result = "28"; break;
                    // "0" comes 33 steps on: (24 + 33) mod 38 = 57 - 38 = 19.
                    case 33: result = "0"; break;
                    case 34: result = "2"; break;
                    case 35: result = "14"; break;
                    case 36: result = "35"; break;
                    case 37: result = "23"; break;
                }
                break;
            // Label "5" is at index 9, so entry k = order[(9 + k) mod 38]. Example: k = 20 gives
            // index 29, which holds "18".
            case "5": //No Direct 5
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "5"; break;
                    case 1: result = "17"; break;
                    case 2: result = "32"; break;
                    case 3: result = "20"; break;
                    case 4: result = "7"; break;
                    case 5: result = "11"; break;
                    case 6: result = "30"; break;
                    case 7: result = "26"; break;
                    case 8: result = "9"; break;
                    case 9: result = "28"; break;
                    // 9 + 10 = 19, the index of "0", so the single zero comes at k = 10.
                    case 10: result = "0"; break;
                    case 11: result = "2"; break;
                    case 12: result = "14"; break;
                    case 13: result = "35"; break;
                    case 14: result = "23"; break;
                    case 15: result = "4"; break;
                    case 16: result = "16"; break;
                    case 17: result = "33"; break;
                    case 18: result = "21"; break;
                    case 19: result = "6"; break;
                    case 20: result = "18"; break;
                    case 21: result = "31"; break;
                    case 22: result = "19"; break;
                    case 23: result = "8"; break;
                    case 24: result = "12"; break;
                    case 25: result = "29"; break;
                    case 26: result = "25"; break;
                    case 27: result = "10"; break;
                    case 28: result = "27"; break;
                    // (9 + 29) mod 38 = 0, so "00" comes at k = 29, ten steps after "0" in the
                    // same way it does in every table.
                    case 29: result = "00"; break;
                    case 30: result = "1"; break;
                    case 31: result = "13"; break;
                    case 32: result = "36"; break;
                    case 33: result = "24"; break;
                    case 34: result = "3"; break;
                    case 35: result = "15"; break;
                    case 36: result = "34"; break;
                    case 37: result = "22"; break;
                }
                break;
            // Label "6" is at index 28, so entry k = order[(28 + k) mod 38]. Example: k = 4 gives
            // index 32, which holds "8".
            case "6": //No Direct 6
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "6"; break;
                    case 1: result = "18"; break;
                    case 2: result = "31"; break;
                    case 3: result = "19"; break;
                    case 4: result = "8"; break;
                    case 5: result = "12"; break;
                    case 6: result = "29"; break;
                    case 7: result = "25"; break;
                    case 8: result = "10"; break;
                    case 9: result = "27"; break;
                    // 28 + 10 = 38 wraps to 0, so "00" comes at k = 10.
                    case 10: result = "00"; break;
                    case 11: result = "1"; break;
                    case 12: result = "13"; break;
                    case 13: result = "36"; break;
                    case 14: result = "24"; break;
                    case 15: result = "3"; break;
                    case 16: result = "15"; break;
                    case 17: result = "34"; break;
                    case 18: result = "22"; break;
                    case 19: result = "5"; break;
                    case 20: result = "17"; break;
                    case 21: result = "32"; break;
                    case 22: result = "20"; break;
                    case 23: result = "7"; break;
                    case 24: result = "11"; break;
                    case 25: result = "30"; break;
                    case 26: result = "26"; break;
                    case 27: result = "9"; break;
                    case 28: result = "28"; break;
                    // "0" at k = 29: (28 + 29) mod 38 = 57 - 38 = 19.
                    case 29: result = "0"; break;
                    case 30: result = "2"; break;
                    case 31: result = "14"; break;
                    case 32: result = "35"; break;
                    case 33: result = "23"; break;
                    case 34: result = "4"; break;
                    case 35: result = "16"; break;
                    case 36: result = "33"; break;
                    case 37: result = "21"; break;
                }
                break;
            // Label "7" is at index 13, so entry k = order[(13 + k) mod 38]. Example: k = 15 gives
            // index 28, which holds "6".
            case "7": //No Direct 7
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "7"; break;
                    case 1: result = "11"; break;
                    case 2: result = "30"; break;
                    case 3: result = "26"; break;
                    case 4: result = "9"; break;
                    case 5: result = "28"; break;
                    // 13 + 6 = 19, so "0" is only six steps on from "7".
                    case 6: result = "0"; break;
                    case 7: result = "2"; break;
                    case 8: result = "14"; break;
                    case 9: result = "35"; break;
                    case 10: result = "23"; break;
                    case 11: result = "4"; break;
                    case 12: result = "16"; break;
                    case 13: result = "33"; break;
                    case 14: result = "21"; break;
                    case 15: result = "6"; break;
                    case 16: result = "18"; break;
                    case 17: result = "31"; break;
                    case 18: result = "19"; break;
                    case 19: result = "8"; break;
                    case 20: result = "12"; break;
                    case 21: result = "29"; break;
                    case 22: result = "25"; break;
                    case 23: result = "10"; break;
                    case 24: result = "27"; break;
                    // 13 + 25 = 38 wraps to index 0, so "00" comes at k = 25.
                    case 25: result = "00"; break;
                    case 26: result = "1"; break;
                    case 27: result = "13"; break;
                    case 28: result = "36"; break;
                    case 29: result = "24"; break;
                    case 30: result = "3"; break;
                    case 31: result = "15"; break;
                    case 32: result = "34"; break;
                    case 33: result = "22"; break;
                    case 34: result = "5"; break;
                    case 35: result = "17"; break;
                    case 36: result = "32"; break;
                    case 37: result = "20"; break;
                }
                break;
            // Label "8" is at index 32, near the end of the order, so entry k = order[(32 + k) mod
            // 38]. Example: k = 2 gives index 34, which holds "29".
            case "8": //No Direct 8
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "8"; break;
                    case 1: result = "12"; break;
                    case 2: result = "29"; break;
                    case 3: result = "25"; break;
                    case 4: result = "10"; break;
                    case 5: result = "27"; break;
                    // 32 + 6 = 38 wraps to 0, so "00" comes at k = 6.
                    case 6: result = "00"; break;
                    case 7: result = "1"; break;
                    case 8: result = "13"; break;
                    case 9: result = "36"; break;
                    case 10: result = "24"; break;
                    case 11: result = "3"; break;
                    case 12: result = "15"; break;
                    case 13: result = "34"; break;
                    case 14: result = "22"; break;
                    case 15: result = "5"; break;
                    case 16: result = "17"; break;
                    case 17: result = "32"; break;
                    case 18: result = "20"; break;
                    case 19: result = "7"; break;
                    case 20: result = "11"; break;
                    case 21: result = "30"; break;
                    case 22: result = "26"; break;
                    case 23: result = "9"; break;
                    case 24: result = "28"; break;
                    // "0" at k = 25: (32 + 25) mod 38 = 57 - 38 = 19.
                    case 25: result = "0"; break;
                    case 26: result = "2"; break;
                    case 27: result = "14"; break;
                    case 28: result = "35"; break;
                    case 29: result = "23"; break;
                    case 30: result = "4"; break;
                    case 31: result = "16"; break;
                    case 32: result = "33"; break;
                    case 33: result = "21"; break;
                    case 34: result = "6"; break;
                    case 35: result = "18"; break;
                    case 36: result = "31"; break;
                    case 37: result = "19"; break;
                }
                break;
            // Label "9" is at index 17, so entry k = order[(17 + k) mod 38]. Example: k = 11 gives
            // index 28, which holds "6".
            case "9": //No Direct 9
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "9"; break;
                    case 1: result = "28"; break;
                    // 17 + 2 = 19, so "0" is just two steps past "9".
                    case 2: result = "0"; break;
                    case 3: result = "2"; break;
                    case 4: result = "14"; break;
                    case 5: result = "35"; break;
                    case 6: result = "23"; break;
                    case 7: result = "4"; break;
                    case 8: result = "16"; break;
                    case 9: result = "33"; break;
                    case 10: result = "21"; break;
                    case 11: result = "6"; break;
                    case 12: result = "18"; break;
                    case 13: result = "31"; break;
                    case 14: result = "19"; break;
                    case 15: result = "8"; break;
                    case 16: result = "12"; break;
                    case 17: result = "29"; break;
                    case 18: result = "25"; break;
                    case 19: result = "10"; break;
                    case 20: result = "27"; break;
                    // 17 + 21 = 38 wraps to index 0, so "00" comes at k = 21.
                    case 21: result = "00"; break;
                    case 22: result = "1"; break;
                    case 23: result = "13"; break;
                    case 24: result = "36"; break;
                    case 25: result = "24"; break;
                    case 26: result = "3"; break;
                    case 27: result = "15"; break;
                    case 28: result = "34"; break;
                    case 29: result = "22"; break;
                    case 30: result = "5"; break;
                    case 31: result = "17"; break;
                    case 32: result = "32"; break;
                    case 33: result = "20"; break;
                    case 34: result = "7"; break;
                    case 35: result = "11"; break;
                    case 36: result = "30"; break;
                    case 37: result = "26"; break;
                }
                break;
            // Label "10" is at index 36, the second-to-last position, so entry k = order[(36 + k)
            // mod 38]. Example: k = 1 gives index 37, which holds "27".
            case "10": //No Direct 10
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "10"; break;
                    case 1: result = "27"; break;
                    // Wrap at k = 2, because 36 + 2 = 38. From here on the entries follow the
                    // order from its start.
                    case 2: result = "00"; break;
                    case 3: result = "1"; break;
                    case 4: result = "13"; break;
                    case 5: result = "36"; break;
                    case 6: result = "24"; break;
                    case 7: result = "3"; break;
                    case 8: result = "15"; break;
                    case 9: result = "34"; break;
                    case 10: result = "22"; break;
                    case 11: result = "5"; break;
                    case 12: result = "17"; break;
                    case 13: result = "32"; break;
                    case 14: result = "20"; break;
                    case 15: result = "7"; break;
                    case 16: result = "11"; break;
                    case 17: result = "30"; break;
                    case 18: result = "26"; break;
                    case 19: result = "9"; break;
                    case 20: result = "28"; break;
                    // "0" at k = 21: (36 + 21) mod 38 = 57 - 38 = 19.
                    case 21: result = "0"; break;
                    case 22: result = "2"; break;
                    case 23: result = "14"; break;
                    case 24: result = "35"; break;
                    case 25: result = "23"; break;
                    case 26: result = "4"; break;
                    case 27: result = "16"; break;
                    case 28: result = "33"; break;
                    case 29: result = "21"; break;
                    case 30: result = "6"; break;
                    case 31: result = "18"; break;
                    case 32: result = "31"; break;
                    case 33: result = "19"; break;
                    case 34: result = "8"; break;
                    case 35: result = "12"; break;
                    case 36: result = "29"; break;
                    case 37: result = "25"; break;
                }
                break;
            // Label "11" is at index 14, so entry k = order[(14 + k) mod 38]. Example: k = 9 gives
            // index 23, which holds "23".
            case "11": //No Direct 11
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "11"; break;
                    case 1: result = "30"; break;
                    case 2: result = "26"; break;
                    case 3: result = "9"; break;
                    case 4: result = "28"; break;
                    // 14 + 5 = 19, so "0" comes at k = 5.
                    case 5: result = "0"; break;
                    case 6: result = "2"; break;
                    case 7: result = "14"; break;
                    case 8: result = "35"; break;
                    case 9: result = "23"; break;
                    case 10: result = "4"; break;
                    case 11: result = "16"; break;
                    case 12: result = "33"; break;
                    case 13: result = "21"; break;
                    case 14: result = "6"; break;
                    case 15: result = "18"; break;
                    case 16: result = "31"; break;
                    case 17: result = "19"; break;
                    case 18: result = "8"; break;
                    case 19: result = "12"; break;
                    case 20: result = "29"; break;
                    case 21: result = "25"; break;
                    case 22: result = "10"; break;
                    case 23: result = "27"; break;
                    // 14 + 24 = 38 wraps to 0, so "00" comes at k = 24.
                    case 24: result = "00"; break;
                    case 25: result = "1"; break;
                    case 26: result = "13"; break;
                    case 27: result = "36"; break;
                    case 28: result = "24"; break;
                    case 29: result = "3"; break;
                    case 30: result = "15"; break;
                    case 31: result = "34"; break;
                    case 32: result = "22"; break;
                    case 33: result = "5"; break;
                    case 34: result = "17"; break;
                    case 35: result = "32"; break;
                    case 36: result = "20"; break;
                    case 37: result = "7"; break;
                }
                break;
            // Label "12" is at index 33, so entry k = order[(33 + k) mod 38]. Example: k = 4 gives
            // index 37, which holds "27", the last pocket before the wrap.
            case "12": //No Direct 12
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "12"; break;
                    case 1: result = "29"; break;
                    case 2: result = "25"; break;
                    case 3: result = "10"; break;
                    case 4: result = "27"; break;
                    // 33 + 5 = 38 wraps to index 0, so "00" comes at k = 5.
                    case 5: result = "00"; break;
                    case 6: result = "1"; break;
                    case 7: result = "13"; break;
                    case 8: result = "36"; break;
                    case 9: result = "24"; break;
                    case 10: result = "3"; break;
                    case 11: result = "15"; break;
                    case 12: result = "34"; break;
                    case 13: result = "22"; break;
                    case 14: result = "5"; break;
                    case 15: result = "17"; break;
                    case 16: result = "32"; break;
                    case 17: result = "20"; break;
                    case 18: result = "7"; break;
                    case 19: result = "11"; break;
                    case 20: result = "30"; break;
                    case 21: result = "26"; break;
                    case 22: result = "9"; break;
                    case 23: result = "28"; break;
                    // "0" at k = 24: (33 + 24) mod 38 = 57 - 38 = 19.
                    case 24: result = "0"; break;
                    case 25: result = "2"; break;
                    case 26: result = "14"; break;
                    case 27: result = "35"; break;
                    case 28: result = "23"; break;
                    case 29: result = "4"; break;
                    case 30: result = "16"; break;
                    case 31: result = "33"; break;
                    case 32: result = "21"; break;
                    case 33: result = "6"; break;
                    case 34: result = "18"; break;
                    case 35: result = "31"; break;
                    case 36: result = "19"; break;
                    case 37: result = "8"; break;
                }
                break;
            // Label "13" is at index 2, so entry k = order[(2 + k) mod 38]. Example: k = 20 gives
            // index 22, which holds "35".
            case "13": //No Direct 13
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "13"; break;
                    case 1: result = "36"; break;
                    case 2: result = "24"; break;
                    case 3: result = "3"; break;
                    case 4: result = "15"; break;
                    case 5: result = "34"; break;
                    case 6: result = "22"; break;
                    case 7: result = "5"; break;
                    case 8: result = "17"; break;
                    case 9: result = "32"; break;
                    case 10: result = "20"; break;
                    case 11: result = "7"; break;
                    case 12: result = "11"; break;
                    case 13: result = "30"; break;
                    case 14: result = "26"; break;
                    case 15: result = "9"; break;
                    case 16: result = "28"; break;
                    // 2 + 17 = 19, so "0" comes at k = 17.
                    case 17: result = "0"; break;
                    case 18: result = "2"; break;
                    case 19: result = "14"; break;
                    case 20: result = "35"; break;
                    case 21: result = "23"; break;
                    case 22: result = "4"; break;
                    case 23: result = "16"; break;
                    case 24: result = "33"; break;
                    case 25: result = "21"; break;
                    case 26: result = "6"; break;
                    case 27: result = "18"; break;
                    case 28: result = "31"; break;
                    case 29: result = "19"; break;
                    case 30: result = "8"; break;
                    case 31: result = "12"; break;
                    case 32: result = "29"; break;
                    case 33: result = "25"; break;
                    case 34: result = "10"; break;
                    case 35: result = "27"; break;
                    // 2 + 36 = 38 wraps to 0, so "00" comes at k = 36, the second-to-last entry.
                    case 36: result = "00"; break;
                    // The last entry, "1", is index 1, the pocket right before "13".
                    case 37: result = "1"; break;
                }
                break;
            // Label "14" is at index 21, so entry k = order[(21 + k) mod 38]. Example: k = 10
            // gives index 31, which holds "19".
            case "14": //No Direct 14
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "14"; break;
                    case 1: result = "35"; break;
                    case 2: result = "23"; break;
                    case 3: result = "4"; break;
                    case 4: result = "16"; break;
                    case 5: result = "33"; break;
                    case 6: result = "21"; break;
                    case 7: result = "6"; break;
                    case 8: result = "18"; break;
                    case 9: result = "31"; break;
                    case 10: result = "19"; break;
                    case 11: result = "8"; break;
                    case 12: result = "12"; break;
                    case 13: result = "29"; break;
                    case 14: result = "25"; break;
                    case 15: result = "10"; break;
                    case 16: result = "27"; break;
                    // 21 + 17 = 38 wraps to index 0, so "00" comes at k = 17.
                    case 17: result = "00"; break;
                    case 18: result = "1"; break;
                    case 19: result = "13"; break;
                    case 20: result = "36"; break;
                    case 21: result = "24"; break;
                    case 22: result = "3"; break;
                    case 23: result = "15"; break;
                    case 24: result = "34"; break;
                    case 25: result = "22"; break;
                    case 26: result = "5"; break;
                    case 27: result = "17"; break;
                    case 28: result = "32"; break;
                    case 29: result = "20"; break;
                    case 30: result = "7"; break;
                    case 31: result = "11"; break;
                    case 32: result = "30"; break;
                    case 33: result = "26"; break;
                    case 34: result = "9"; break;
                    case 35: result = "28"; break;
                    // "0" at k = 36: (21 + 36) mod 38 = 57 - 38 = 19. That is two steps before the
                    // end, since "0" precedes "2", which precedes "14".
                    case 36: result = "0"; break;
                    case 37: result = "2"; break;
                }
                break;
            // Label "15" is at index 6, so entry k = order[(6 + k) mod 38]. Example: k = 7 gives
            // index 13, which holds "7".
            case "15": //No Direct 15
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "15"; break;
                    case 1: result = "34"; break;
                    case 2: result = "22"; break;
                    case 3: result = "5"; break;
                    case 4: result = "17"; break;
                    case 5: result = "32"; break;
                    case 6: result = "20"; break;
                    case 7: result = "7"; break;
                    case 8: result = "11"; break;
                    case 9: result = "30"; break;
                    case 10: result = "26"; break;
                    case 11: result = "9"; break;
                    case 12: result = "28"; break;
                    // 6 + 13 = 19, so "0" comes at k = 13.
                    case 13: result = "0"; break;
                    case 14: result = "2"; break;
                    case 15: result = "14"; break;
                    case 16: result = "35"; break;
                    case 17: result = "23"; break;
                    case 18: result = "4"; break;
                    case 19: result = "16"; break;
                    case 20: result = "33"; break;
                    case 21: result = "21"; break;
                    case 22: result = "6"; break;
                    case 23: result = "18"; break;
                    case 24: result = "31"; break;
                    case 25: result = "19"; break;
                    case 26: result = "8"; break;
                    case 27: result = "12"; break;
                    case 28: result = "29"; break;
                    case 29: result = "25"; break;
                    case 30: result = "10"; break;
                    case 31: result = "27"; break;
                    // 6 + 32 = 38 wraps to 0, so "00" comes at k = 32.
                    case 32: result = "00"; break;
                    case 33: result = "1"; break;
                    case 34: result = "13"; break;
                    case 35: result = "36"; break;
                    case 36: result = "24"; break;
                    case 37: result = "3"; break;
                }
                break;
            // Label "16" is at index 25, so entry k = order[(25 + k) mod 38]. Example: k = 6 gives
            // index 31, which holds "19".
            case "16": //No Direct 16
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "16"; break;
                    case 1: result = "33"; break;
                    case 2: result = "21"; break;
                    case 3: result = "6"; break;
                    case 4: result = "18"; break;
                    case 5: result = "31"; break;
                    case 6: result = "19"; break;
                    case 7: result = "8"; break;
                    case 8: result = "12"; break;
                    case 9: result = "29"; break;
                    case 10: result = "25"; break;
                    case 11: result = "10"; break;
                    case 12: result = "27"; break;
                    // 25 + 13 = 38 wraps to index 0, so "00" comes at k = 13.
                    case 13: result = "00"; break;
                    case 14: result = "1"; break;
                    case 15: result = "13"; break;
                    case 16: result = "36"; break;
                    case 17: result = "24"; break;
                    case 18: result = "3"; break;
                    case 19: result = "15"; break;
                    case 20: result = "34"; break;
                    case 21: result = "22"; break;
                    case 22: result = "5"; break;
                    case 23: result = "17"; break;
                    case 24: result = "32"; break;
                    case 25: result = "20"; break;
                    case 26: result = "7"; break;
                    case 27: result = "11"; break;
                    case 28: result = "30"; break;
                    case 29: result = "26"; break;
                    case 30: result = "9"; break;
                    case 31: result = "28"; break;
                    // "0" at k = 32: (25 + 32) mod 38 = 57 - 38 = 19.
                    case 32: result = "0"; break;
                    case 33: result = "2"; break;
                    case 34: result = "14"; break;
                    case 35: result = "35"; break;
                    case 36: result = "23"; break;
                    case 37: result = "4"; break;
                }
                break;
            // Label "17" is at index 10, so entry k = order[(10 + k) mod 38]. Example: k = 15
            // gives index 25, which holds "16".
            case "17": //No Direct 17
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "17"; break;
                    case 1: result = "32"; break;
                    case 2: result = "20"; break;
                    case 3: result = "7"; break;
                    case 4: result = "11"; break;
                    case 5: result = "30"; break;
                    case 6: result = "26"; break;
                    case 7: result = "9"; break;
                    case 8: result = "28"; break;
                    // 10 + 9 = 19, so "0" comes at k = 9.
                    case 9: result = "0"; break;
                    case 10: result = "2"; break;
                    case 11: result = "14"; break;
                    case 12: result = "35"; break;
                    case 13: result = "23"; break;
                    case 14: result = "4"; break;
                    case 15: result = "16"; break;
                    case 16: result = "33"; break;
                    case 17: result = "21"; break;
                    case 18: result = "6"; break;
                    case 19: result = "18"; break;
                    case 20: result = "31"; break;
                    case 21: result = "19"; break;
                    case 22: result = "8"; break;
                    case 23: result = "12"; break;
                    case 24: result = "29"; break;
                    case 25: result = "25"; break;
                    case 26: result = "10"; break;
                    case 27: result = "27"; break;
                    // 10 + 28 = 38 wraps to 0, so "00" comes at k = 28.
                    case 28: result = "00"; break;
                    case 29: result = "1"; break;
                    case 30: result = "13"; break;
                    case 31: result = "36"; break;
                    case 32: result = "24"; break;
                    case 33: result = "3"; break;
                    case 34: result = "15"; break;
                    case 35: result = "34"; break;
                    case 36: result = "22"; break;
                    case 37: result = "5"; break;
                }
                break;
            // Label "18" is at index 29, so entry k = order[(29 + k) mod 38]. Example: k = 3 gives
            // index 32, which holds "8".
            case "18": //No Direct 18
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "18"; break;
                    case 1: result = "31"; break;
                    case 2: result = "19"; break;
                    case 3: result = "8"; break;
                    case 4: result = "12"; break;
                    case 5: result = "29"; break;
                    case 6: result = "25"; break;
                    case 7: result = "10"; break;
                    case 8: result = "27"; break;
                    // 29 + 9 = 38 wraps to index 0, so "00" comes at k = 9.
                    case 9: result = "00"; break;
                    case 10: result = "1"; break;
                    case 11: result = "13"; break;
                    case 12: result = "36"; break;
                    case 13: result = "24"; break;
                    case 14: result = "3"; break;
                    case 15: result = "15"; break;
                    case 16: result = "34"; break;
                    case 17: result = "22"; break;
                    case 18: result = "5"; break;
                    case 19: result = "17"; break;
                    case 20: result = "32"; break;
                    case 21: result = "20"; break;
                    case 22: result = "7"; break;
                    case 23: result = "11"; break;
                    case 24: result = "30"; break;
                    case 25: result = "26"; break;
                    case 26: result = "9"; break;
                    case 27: result = "28"; break;
                    // "0" at k = 28: (29 + 28) mod 38 = 57 - 38 = 19.
                    case 28: result = "0"; break;
                    case 29: result = "2"; break;
                    case 30: result = "14"; break;
                    case 31: result = "35"; break;
                    case 32: result = "23"; break;
                    case 33: result = "4"; break;
                    case 34: result = "16"; break;
                    case 35: result = "33"; break;
                    case 36: result = "21"; break;
                    case 37: result = "6"; break;
                }
                break;
            // Label "19" is at index 31, so entry k = order[(31 + k) mod 38]. Example: k = 4 gives
            // index 35, which holds "25".
            case "19": //No Direct 19
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "19"; break;
                    case 1: result = "8"; break;
                    case 2: result = "12"; break;
                    case 3: result = "29"; break;
                    case 4: result = "25"; break;
                    case 5: result = "10"; break;
                    case 6: result = "27"; break;
                    // 31 + 7 = 38 wraps to 0, so "00" comes at k = 7.
                    case 7: result = "00"; break;
                    case 8: result = "1"; break;
                    case 9: result = "13"; break;
                    case 10: result = "36"; break;
                    case 11: result = "24"; break;
                    case 12: result = "3"; break;
                    case 13: result = "15"; break;
                    case 14: result = "34"; break;
                    case 15: result = "22"; break;
                    case 16: result = "5"; break;
                    case 17: result = "17"; break;
                    case 18: result = "32"; break;
                    case 19: result = "20"; break;
                    case 20: result = "7"; break;
                    case 21: result = "11"; break;
                    case 22: result = "30"; break;
                    case 23: result = "26"; break;
                    case 24: result = "9"; break;
                    case 25: result = "28"; break;
                    // "0" at k = 26: (31 + 26) mod 38 = 57 - 38 = 19.
                    case 26: result = "0"; break;
                    case 27: result = "2"; break;
                    case 28: result = "14"; break;
                    case 29: result = "35"; break;
                    case 30: result = "23"; break;
                    case 31: result = "4"; break;
                    case 32: result = "16"; break;
                    case 33: result = "33"; break;
                    case 34: result = "21"; break;
                    case 35: result = "6"; break;
                    case 36: result = "18"; break;
                    case 37: result = "31"; break;
                }
                break;
            // Label "20" is at index 12, so entry k = order[(12 + k) mod 38]. Example: k = 10
            // gives index 22, which holds "35".
            case "20": //No Direct 20
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "20"; break;
                    case 1: result = "7"; break;
                    case 2: result = "11"; break;
                    case 3: result = "30"; break;
                    case 4: result = "26"; break;
                    case 5: result = "9"; break;
                    case 6: result = "28"; break;
                    // 12 + 7 = 19, so "0" comes at k = 7.
                    case 7: result = "0"; break;
                    case 8: result = "2"; break;
                    case 9: result = "14"; break;
                    case 10: result = "35"; break;
                    case 11: result = "23"; break;
                    case 12: result = "4"; break;
                    case 13: result = "16"; break;
                    case 14: result = "33"; break;
                    case 15: result = "21"; break;
                    case 16: result = "6"; break;
                    case 17: result = "18"; break;
                    case 18: result = "31"; break;
                    case 19: result = "19"; break;
                    case 20: result = "8"; break;
                    case 21: result = "12"; break;
                    case 22: result = "29"; break;
                    case 23: result = "25"; break;
                    case 24: result = "10"; break;
                    case 25: result = "27"; break;
                    // 12 + 26 = 38 wraps to index 0, so "00" comes at k = 26.
                    case 26: result = "00"; break;
                    case 27: result = "1"; break;
                    case 28: result = "13"; break;
                    case 29: result = "36"; break;
                    case 30: result = "24"; break;
                    case 31: result = "3"; break;
                    case 32: result = "15"; break;
                    case 33: result = "34"; break;
                    case 34: result = "22"; break;
                    case 35: result = "5"; break;
                    case 36: result = "17"; break;
                    case 37: result = "32"; break;
                }
                break;
            // Label "21" is at index 27, so entry k = order[(27 + k) mod 38]. Example: k = 5 gives
            // index 32, which holds "8".
            case "21": //No Direct 21
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "21"; break;
                    case 1: result = "6"; break;
                    case 2: result = "18"; break;
                    case 3: result = "31"; break;
                    case 4: result = "19"; break;
                    case 5: result = "8"; break;
                    case 6: result = "12"; break;
                    case 7: result = "29"; break;
                    case 8: result = "25"; break;
                    case 9: result = "10"; break;
                    case 10: result = "27"; break;
                    // 27 + 11 = 38 wraps to 0, so "00" comes at k = 11.
                    case 11: result = "00"; break;
                    case 12: result = "1"; break;
                    case 13: result = "13"; break;
                    case 14: result = "36"; break;
                    case 15: result = "24"; break;
                    case 16: result = "3"; break;
                    case 17: result = "15"; break;
                    case 18: result = "34"; break;
                    case 19: result = "22"; break;
                    case 20: result = "5"; break;
                    case 21: result = "17"; break;
                    case 22: result = "32"; break;
                    case 23: result = "20"; break;
                    case 24: result = "7"; break;
                    case 25: result = "11"; break;
                    case 26: result = "30"; break;
                    case 27: result = "26"; break;
                    case 28: result = "9"; break;
                    case 29: result = "28"; break;
                    // "0" at k = 30: (27 + 30) mod 38 = 57 - 38 = 19.
                    case 30: result = "0"; break;
                    case 31: result = "2"; break;
                    case 32: result = "14"; break;
                    case 33: result = "35"; break;
                    case 34: result = "23"; break;
                    case 35: result = "4"; break;
                    case 36: result = "16"; break;
                    case 37: result = "33"; break;
                }
                break;
            // Label "22" is at index 8, so entry k = order[(8 + k) mod 38]. Example: k = 13 gives
            // index 21, which holds "14".
            case "22": //No Direct 22
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "22"; break;
                    case 1: result = "5"; break;
                    case 2: result = "17"; break;
                    case 3: result = "32"; break;
                    case 4: result = "20"; break;
                    case 5: result = "7"; break;
                    case 6: result = "11"; break;
                    case 7: result = "30"; break;
                    case 8: result = "26"; break;
                    case 9: result = "9"; break;
                    case 10: result = "28"; break;
                    // 8 + 11 = 19, so "0" comes at k = 11.
                    case 11: result = "0"; break;
                    case 12: result = "2"; break;
                    case 13: result = "14"; break;
                    case 14: result = "35"; break;
                    case 15: result = "23"; break;
                    case 16: result = "4"; break;
                    case 17: result = "16"; break;
                    case 18: result = "33"; break;
                    case 19: result = "21"; break;
                    case 20: result = "6"; break;
                    case 21: result = "18"; break;
                    case 22: result = "31"; break;
                    case 23: result = "19"; break;
                    case 24: result = "8"; break;
                    case 25: result = "12"; break;
                    case 26: result = "29"; break;
                    case 27: result = "25"; break;
                    case 28: result = "10"; break;
                    case 29: result = "27"; break;
                    // 8 + 30 = 38 wraps to index 0, so "00" comes at k = 30.
                    case 30: result = "00"; break;
                    case 31: result = "1"; break;
                    case 32: result = "13"; break;
                    case 33: result = "36"; break;
                    case 34: result = "24"; break;
                    case 35: result = "3"; break;
                    case 36: result = "15"; break;
                    case 37: result = "34"; break;
                }
                break;
            // Label "23" is at index 23, its own value, so entry k = order[(23 + k) mod 38].
            // Example: k = 10 gives index 33, which holds "12".
            case "23": //No Direct 23
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "23"; break;
                    case 1: result = "4"; break;
                    case 2: result = "16"; break;
                    case 3: result = "33"; break;
                    case 4: result = "21"; break;
                    case 5: result = "6"; break;
                    case 6: result = "18"; break;
                    case 7: result = "31"; break;
                    case 8: result = "19"; break;
                    case 9: result = "8"; break;
                    case 10: result = "12"; break;
                    case 11: result = "29"; break;
                    case 12: result = "25"; break;
                    case 13: result = "10"; break;
                    case 14: result = "27"; break;
                    // 23 + 15 = 38 wraps to 0, so "00" comes at k = 15.
                    case 15: result = "00"; break;
                    case 16: result = "1"; break;
                    case 17: result = "13"; break;
                    case 18: result = "36"; break;
                    case 19: result = "24"; break;
                    case 20: result = "3"; break;
                    case 21: result = "15"; break;
                    case 22: result = "34"; break;
                    case 23: result = "22"; break;
                    case 24: result = "5"; break;
                    case 25: result = "17"; break;
                    case 26: result = "32"; break;
                    case 27: result = "20"; break;
                    case 28: result = "7"; break;
                    case 29: result = "11"; break;
                    case 30: result = "30"; break;
                    case 31: result = "26"; break;
                    case 32: result = "9"; break;
                    case 33: result = "28"; break;
                    // "0" at k = 34: (23 + 34) mod 38 = 57 - 38 = 19.
                    case 34: result = "0"; break;
                    case 35: result = "2"; break;
                    case 36: result = "14"; break;
                    case 37: result = "35"; break;
                }
                break;
            // Label "24" is at index 4, so entry k = order[(4 + k) mod 38]. Example: k = 20 gives
            // index 24, which holds "4".
            case "24": //No Direct 24
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "24"; break;
                    case 1: result = "3"; break;
                    case 2: result = "15"; break;
                    case 3: result = "34"; break;
                    case 4: result = "22"; break;
                    case 5: result = "5"; break;
                    case 6: result = "17"; break;
                    case 7: result = "32"; break;
                    case 8: result = "20"; break;
                    case 9: result = "7"; break;
                    case 10: result = "11"; break;
                    case 11: result = "30"; break;
                    case 12: result = "26"; break;
                    case 13: result = "9"; break;
                    case 14: result = "28"; break;
                    // 4 + 15 = 19, so "0" comes at k = 15.
                    case 15: result = "0"; break;
                    case 16: result = "2"; break;
                    case 17: result = "14"; break;
                    case 18: result = "35"; break;
                    case 19: result = "23"; break;
                    case 20: result = "4"; break;
                    case 21: result = "16"; break;
                    case 22: result = "33"; break;
                    case 23: result = "21"; break;
                    case 24: result = "6"; break;
                    case 25: result = "18"; break;
                    case 26: result = "31"; break;
                    case 27: result = "19"; break;
                    case 28: result = "8"; break;
                    case 29: result = "12"; break;
                    case 30: result = "29"; break;
                    case 31: result = "25"; break;
                    case 32: result = "10"; break;
                    case 33: result = "27"; break;
                    // 4 + 34 = 38 wraps to index 0, so "00" comes at k = 34, leaving order[1] to
                    // order[3] (1, 13, 36) as the last three entries.
                    case 34: result = "00"; break;
                    case 35: result = "1"; break;
                    case 36: result = "13"; break;
                    case 37: result = "36"; break;
                }
                break;
            // Label "25" is at index 35, so entry k = order[(35 + k) mod 38]. Example: k = 2 gives
            // index 37, which holds "27".
            case "25": //No Direct 25
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "25"; break;
                    case 1: result = "10"; break;
                    case 2: result = "27"; break;
                    // 35 + 3 = 38 wraps to 0, so "00" comes as early as k = 3.
                    case 3: result = "00"; break;
                    case 4: result = "1"; break;
                    case 5: result = "13"; break;
                    case 6: result = "36"; break;
                    case 7: result = "24"; break;
                    case 8: result = "3"; break;
                    case 9: result = "15"; break;
                    case 10: result = "34"; break;
                    case 11: result = "22"; break;
                    case 12: result = "5"; break;
                    case 13: result = "17"; break;
                    case 14: result = "32"; break;
                    case 15: result = "20"; break;
                    case 16: result = "7"; break;
                    case 17: result = "11"; break;
                    case 18: result = "30"; break;
                    case 19: result = "26"; break;
                    case 20: result = "9"; break;
                    case 21: result = "28"; break;
                    // "0" at k = 22: (35 + 22) mod 38 = 57 - 38 = 19.
                    case 22: result = "0"; break;
                    case 23: result = "2"; break;
                    case 24: result = "14"; break;
                    case 25: result = "35"; break;
                    case 26: result = "23"; break;
                    case 27: result = "4"; break;
                    case 28: result = "16"; break;
                    case 29: result = "33"; break;
                    case 30: result = "21"; break;
                    case 31: result = "6"; break;
                    case 32: result = "18"; break;
                    case 33: result = "31"; break;
                    case 34: result = "19"; break;
                    case 35: result = "8"; break;
                    case 36: result = "12"; break;
                    case 37: result = "29"; break;
                }
                break;
            // Label "26" is at index 16, so entry k = order[(16 + k) mod 38]. Example: k = 12
            // gives index 28, which holds "6".
            case "26": //No Direct 26
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "26"; break;
                    case 1: result = "9"; break;
                    case 2: result = "28"; break;
                    // 16 + 3 = 19, so "0" is only three steps on from "26".
                    case 3: result = "0"; break;
                    case 4: result = "2"; break;
                    case 5: result = "14"; break;
                    case 6: result = "35"; break;
                    case 7: result = "23"; break;
                    case 8: result = "4"; break;
                    case 9: result = "16"; break;
                    case 10: result = "33"; break;
                    case 11: result = "21"; break;
                    case 12: result = "6"; break;
                    case 13: result = "18"; break;
                    case 14: result = "31"; break;
                    case 15: result = "19"; break;
                    case 16: result = "8"; break;
                    case 17: result = "12"; break;
                    case 18: result = "29"; break;
                    case 19: result = "25"; break;
                    case 20: result = "10"; break;
                    case 21: result = "27"; break;
                    // 16 + 22 = 38 wraps to index 0, so "00" comes at k = 22.
                    case 22: result = "00"; break;
                    case 23: result = "1"; break;
                    case 24: result = "13"; break;
                    case 25: result = "36"; break;
                    case 26: result = "24"; break;
                    case 27: result = "3"; break;
                    case 28: result = "15"; break;
                    case 29: result = "34"; break;
                    case 30: result = "22"; break;
                    case 31: result = "5"; break;
                    case 32: result = "17"; break;
                    case 33: result = "32"; break;
                    case 34: result = "20"; break;
                    case 35: result = "7"; break;
                    case 36: result = "11"; break;
                    case 37: result = "30"; break;
                }
                break;
            // Label "27" is the last entry of the order (index 37), so nearly every entry here
            // wraps: entry k = order[(37 + k) mod 38] = order[k - 1] for k of 1 or more. Example:
            // k = 10 gives 47 mod 38 = 9, which holds "5".
            case "27": //No Direct 27
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "27"; break;
                    // The wrap happens at the first step: 37 + 1 = 38, which is index 0, "00".
                    case 1: result = "00"; break;
                    case 2: result = "1"; break;
                    case 3: result = "13"; break;
                    case 4: result = "36"; break;
                    case 5: result = "24"; break;
                    case 6: result = "3"; break;
                    case 7: result = "15"; break;
                    case 8: result = "34"; break;
                    case 9: result = "22"; break;
                    case 10: result = "5"; break;
                    case 11: result = "17"; break;
                    case 12: result = "32"; break;
                    case 13: result = "20"; break;
                    case 14: result = "7"; break;
                    case 15: result = "11"; break;
                    case 16: result = "30"; break;
                    case 17: result = "26"; break;
                    case 18: result = "9"; break;
                    case 19: result = "28"; break;
                    // "0" at k = 20: (37 + 20) mod 38 = 57 - 38 = 19.
                    case 20: result = "0"; break;
                    case 21: result = "2"; break;
                    case 22: result = "14"; break;
                    case 23: result = "35"; break;
                    case 24: result = "23"; break;
                    case 25: result = "4"; break;
                    case 26: result = "16"; break;
                    case 27: result = "33"; break;
                    case 28: result = "21"; break;
                    case 29: result = "6"; break;
                    case 30: result = "18"; break;
                    case 31: result = "31"; break;
                    case 32: result = "19"; break;
                    case 33: result = "8"; break;
                    case 34: result = "12"; break;
                    case 35: result = "29"; break;
                    case 36: result = "25"; break;
                    // The last entry is index 36, "10", the pocket before "27".
                    case 37: result = "10"; break;
                }
                break;
            // Label "28" is at index 18, just before "0", so entry k = order[(18 + k) mod 38].
            // Example: k = 30 gives 48 mod 38 = 10, which holds "17".
            case "28": //No Direct 28
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "28"; break;
                    // 18 + 1 = 19, so "0" is the very next entry after "28".
                    case 1: result = "0"; break;
                    case 2: result = "2"; break;
                    case 3: result = "14"; break;
                    case 4: result = "35"; break;
                    case 5: result = "23"; break;
                    case 6: result = "4"; break;
                    case 7: result = "16"; break;
                    case 8: result = "33"; break;
                    case 9: result = "21"; break;
                    case 10: result = "6"; break;
                    case 11: result = "18"; break;
                    case 12: result = "31"; break;
                    case 13: result = "19"; break;
                    case 14: result = "8"; break;
                    case 15: result = "12"; break;
                    case 16: result = "29"; break;
                    case 17: result = "25"; break;
                    case 18: result = "10"; break;
                    case 19: result = "27"; break;
                    // 18 + 20 = 38 wraps to index 0, so "00" comes at k = 20.
                    case 20: result = "00"; break;
                    case 21: result = "1"; break;
                    case 22: result = "13"; break;
                    case 23: result = "36"; break;
                    case 24: result = "24"; break;
                    case 25: result = "3"; break;
                    case 26: result = "15"; break;
                    case 27: result = "34"; break;
                    case 28: result = "22"; break;
                    case 29: result = "5"; break;
                    case 30: result = "17"; break;
                    case 31: result = "32"; break;
                    case 32: result = "20"; break;
                    case 33: result = "7"; break;
                    case 34: result = "11"; break;
                    case 35: result = "30"; break;
                    case 36: result = "26"; break;
                    case 37: result = "9"; break;
                }
                break;
            // Label "29" is at index 34, so entry k = order[(34 + k) mod 38]. Example: k = 10
            // gives 44 mod 38 = 6, which holds "15".
            case "29": //No Direct 29
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "29"; break;
                    case 1: result = "25"; break;
                    case 2: result = "10"; break;
                    case 3: result = "27"; break;
                    // 34 + 4 = 38 wraps to 0, so "00" comes at k = 4.
                    case 4: result = "00"; break;
                    case 5: result = "1"; break;
                    case 6: result = "13"; break;
                    case 7: result = "36"; break;
                    case 8: result = "24"; break;
                    case 9: result = "3"; break;
                    case 10: result = "15"; break;
                    case 11: result = "34"; break;
                    case 12: result = "22"; break;
                    case 13: result = "5"; break;
                    case 14: result = "17"; break;
                    case 15: result = "32"; break;
                    case 16: result = "20"; break;
                    case 17: result = "7"; break;
                    case 18: result = "11"; break;
                    case 19: result = "30"; break;
                    case 20: result = "26"; break;
                    case 21: result = "9"; break;
                    case 22: result = "28"; break;
                    // "0" at k = 23: (34 + 23) mod 38 = 57 - 38 = 19.
                    case 23: result = "0"; break;
                    case 24: result = "2"; break;
                    case 25: result = "14"; break;
                    case 26: result = "35"; break;
                    case 27: result = "23"; break;
                    case 28: result = "4"; break;
                    case 29: result = "16"; break;
                    case 30: result = "33"; break;
                    case 31: result = "21"; break;
                    case 32: result = "6"; break;
                    case 33: result = "18"; break;
                    case 34: result = "31"; break;
                    case 35: result = "19"; break;
                    case 36: result = "8"; break;
                    case 37: result = "12"; break;
                }
                break;
            // Label "30" is at index 15, so entry k = order[(15 + k) mod 38]. Example: k = 8 gives
            // index 23, which holds "23".
            case "30": //No Direct 30
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "30"; break;
                    case 1: result = "26"; break;
                    case 2: result = "9"; break;
                    case 3: result = "28"; break;
                    // 15 + 4 = 19, so "0" comes at k = 4.
                    case 4: result = "0"; break;
                    case 5: result = "2"; break;
                    case 6: result = "14"; break;
                    case 7: result = "35"; break;
                    case 8: result = "23"; break;
                    case 9: result = "4"; break;
                    case 10: result = "16"; break;
                    case 11: result = "33"; break;
                    case 12: result = "21"; break;
                    case 13: result = "6"; break;
                    case 14: result = "18"; break;
                    case 15: result = "31"; break;
                    case 16: result = "19"; break;
                    case 17: result = "8"; break;
                    case 18: result = "12"; break;
                    case 19: result = "29"; break;
                    case 20: result = "25"; break;
                    case 21: result = "10"; break;
                    case 22: result = "27"; break;
                    // 15 + 23 = 38 wraps to index 0, so "00" comes at k = 23.
                    case 23: result = "00"; break;
                    case 24: result = "1"; break;
                    case 25: result = "13"; break;
                    case 26: result = "36"; break;
                    case 27: result = "24"; break;
                    case 28: result = "3"; break;
                    case 29: result = "15"; break;
                    case 30: result = "34"; break;
                    case 31: result = "22"; break;
                    case 32: result = "5"; break;
                    case 33: result = "17"; break;
                    case 34: result = "32"; break;
                    case 35: result = "20"; break;
                    case 36: result = "7"; break;
                    case 37: result = "11"; break;
                }
                break;
            // Label "31" is at index 30, so entry k = order[(30 + k) mod 38]. Example: k = 12
            // gives 42 mod 38 = 4, which holds "24".
            case "31": //No Direct 31
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "31"; break;
                    case 1: result = "19"; break;
                    case 2: result = "8"; break;
                    case 3: result = "12"; break;
                    case 4: result = "29"; break;
                    case 5: result = "25"; break;
                    case 6: result = "10"; break;
                    case 7: result = "27"; break;
                    // 30 + 8 = 38 wraps to 0, so "00" comes at k = 8.
                    case 8: result = "00"; break;
                    case 9: result = "1"; break;
                    case 10: result = "13"; break;
                    case 11: result = "36"; break;
                    case 12: result = "24"; break;
                    case 13: result = "3"; break;
                    case 14: result = "15"; break;
                    case 15: result = "34"; break;
                    case 16: result = "22"; break;
                    case 17: result = "5"; break;
                    case 18: result = "17"; break;
                    case 19: result = "32"; break;
                    case 20: result = "20"; break;
                    case 21: result = "7"; break;
                    case 22: result = "11"; break;
                    case 23: result = "30"; break;
                    case 24: result = "26"; break;
                    case 25: result = "9"; break;
                    case 26: result = "28"; break;
                    // "0" at k = 27: (30 + 27) mod 38 = 57 - 38 = 19.
                    case 27: result = "0"; break;
                    case 28: result = "2"; break;
                    case 29: result = "14"; break;
                    case 30: result = "35"; break;
                    case 31: result = "23"; break;
                    case 32: result = "4"; break;
                    case 33: result = "16"; break;
                    case 34: result = "33"; break;
                    case 35: result = "21"; break;
                    case 36: result = "6"; break;
                    case 37: result = "18"; break;
                }
                break;
            // Label "32" is at index 11, so entry k = order[(11 + k) mod 38]. Example: k = 9 gives
            // index 20, which holds "2".
            case "32": //No Direct 32
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "32"; break;
                    case 1: result = "20"; break;
                    case 2: result = "7"; break;
                    case 3: result = "11"; break;
                    case 4: result = "30"; break;
                    case 5: result = "26"; break;
                    case 6: result = "9"; break;
                    case 7: result = "28"; break;
                    // 11 + 8 = 19, so "0" comes at k = 8.
                    case 8: result = "0"; break;
                    case 9: result = "2"; break;
                    case 10: result = "14"; break;
                    case 11: result = "35"; break;
                    case 12: result = "23"; break;
                    case 13: result = "4"; break;
                    case 14: result = "16"; break;
                    case 15: result = "33"; break;
                    case 16: result = "21"; break;
                    case 17: result = "6"; break;
                    case 18: result = "18"; break;
                    case 19: result = "31"; break;
                    case 20: result = "19"; break;
                    case 21: result = "8"; break;
                    case 22: result = "12"; break;
                    case 23: result = "29"; break;
                    case 24: result = "25"; break;
                    case 25: result = "10"; break;
                    case 26: result = "27"; break;
                    // 11 + 27 = 38 wraps to index 0, so "00" comes at k = 27.
                    case 27: result = "00"; break;
                    case 28: result = "1"; break;
                    case 29: result = "13"; break;
                    case 30: result = "36"; break;
                    case 31: result = "24"; break;
                    case 32: result = "3"; break;
                    case 33: result = "15"; break;
                    case 34: result = "34"; break;
                    case 35: result = "22"; break;
                    case 36: result = "5"; break;
                    case 37: result = "17"; break;
                }
                break;
            // Label "33" is at index 26, so entry k = order[(26 + k) mod 38]. Example: k = 20
            // gives 46 mod 38 = 8, which holds "22".
            case "33": //No Direct 33
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "33"; break;
                    case 1: result = "21"; break;
                    case 2: result = "6"; break;
                    case 3: result = "18"; break;
                    case 4: result = "31"; break;
                    case 5: result = "19"; break;
                    case 6: result = "8"; break;
                    case 7: result = "12"; break;
                    case 8: result = "29"; break;
                    case 9: result = "25"; break;
                    case 10: result = "10"; break;
                    case 11: result = "27"; break;
                    // 26 + 12 = 38 wraps to 0, so "00" comes at k = 12.
                    case 12: result = "00"; break;
                    case 13: result = "1"; break;
                    case 14: result = "13"; break;
                    case 15: result = "36"; break;
                    case 16: result = "24"; break;
                    case 17: result = "3"; break;
                    case 18: result = "15"; break;
                    case 19: result = "34"; break;
                    case 20: result = "22"; break;
                    case 21: result = "5"; break;
                    case 22: result = "17"; break;
                    case 23: result = "32"; break;
                    case 24: result = "20"; break;
                    case 25: result = "7"; break;
                    case 26: result = "11"; break;
                    case 27: result = "30"; break;
                    case 28: result = "26"; break;
                    case 29: result = "9"; break;
                    case 30: result = "28"; break;
                    // "0" at k = 31: (26 + 31) mod 38 = 57 - 38 = 19.
                    case 31: result = "0"; break;
                    case 32: result = "2"; break;
                    case 33: result = "14"; break;
                    case 34: result = "35"; break;
                    case 35: result = "23"; break;
                    case 36: result = "4"; break;
                    case 37: result = "16"; break;
                }
                break;
            // Label "34" is at index 7, so entry k = order[(7 + k) mod 38]. Example: k = 14 gives
            // index 21, which holds "14".
            case "34": //No Direct 34
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "34"; break;
                    case 1: result = "22"; break;
                    case 2: result = "5"; break;
                    case 3: result = "17"; break;
                    case 4: result = "32"; break;
                    case 5: result = "20"; break;
                    case 6: result = "7"; break;
                    case 7: result = "11"; break;
                    case 8: result = "30"; break;
                    case 9: result = "26"; break;
                    case 10: result = "9"; break;
                    case 11: result = "28"; break;
                    // 7 + 12 = 19, so "0" comes at k = 12.
                    case 12: result = "0"; break;
                    case 13: result = "2"; break;
                    case 14: result = "14"; break;
                    case 15: result = "35"; break;
                    case 16: result = "23"; break;
                    case 17: result = "4"; break;
                    case 18: result = "16"; break;
                    case 19: result = "33"; break;
                    case 20: result = "21"; break;
                    case 21: result = "6"; break;
                    case 22: result = "18"; break;
                    case 23: result = "31"; break;
                    case 24: result = "19"; break;
                    case 25: result = "8"; break;
                    case 26: result = "12"; break;
                    case 27: result = "29"; break;
                    case 28: result = "25"; break;
                    case 29: result = "10"; break;
                    case 30: result = "27"; break;
                    // 7 + 31 = 38 wraps to index 0, so "00" comes at k = 31.
                    case 31: result = "00"; break;
                    case 32: result = "1"; break;
                    case 33: result = "13"; break;
                    case 34: result = "36"; break;
                    case 35: result = "24"; break;
                    case 36: result = "3"; break;
                    case 37: result = "15"; break;
                }
                break;
            // Label "35" is at index 22, so entry k = order[(22 + k) mod 38]. Example: k = 6 gives
            // index 28, which holds "6".
            case "35": //No Direct 35
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "35"; break;
                    case 1: result = "23"; break;
                    case 2: result = "4"; break;
                    case 3: result = "16"; break;
                    case 4: result = "33"; break;
                    case 5: result = "21"; break;
                    case 6: result = "6"; break;
                    case 7: result = "18"; break;
                    case 8: result = "31"; break;
                    case 9: result = "19"; break;
                    case 10: result = "8"; break;
                    case 11: result = "12"; break;
                    case 12: result = "29"; break;
                    case 13: result = "25"; break;
                    case 14: result = "10"; break;
                    case 15: result = "27"; break;
                    // 22 + 16 = 38 wraps to 0, so "00" comes at k = 16.
                    case 16: result = "00"; break;
                    case 17: result = "1"; break;
                    case 18: result = "13"; break;
                    case 19: result = "36"; break;
                    case 20: result = "24"; break;
                    case 21: result = "3"; break;
                    case 22: result = "15"; break;
                    case 23: result = "34"; break;
                    case 24: result = "22"; break;
                    case 25: result = "5"; break;
                    case 26: result = "17"; break;
                    case 27: result = "32"; break;
                    case 28: result = "20"; break;
                    case 29: result = "7"; break;
                    case 30: result = "11"; break;
                    case 31: result = "30"; break;
                    case 32: result = "26"; break;
                    case 33: result = "9"; break;
                    case 34: result = "28"; break;
                    // "0" at k = 35: (22 + 35) mod 38 = 57 - 38 = 19.
                    case 35: result = "0"; break;
                    case 36: result = "2"; break;
                    case 37: result = "14"; break;
                }
                break;
            // Label "36" is at index 3, so entry k = order[(3 + k) mod 38]. Example: k = 16 gives
            // index 19, which holds "0". k = 30 gives index 33, which holds "12".
            case "36": //No Direct 36
                switch (Roullate00_Spinner.Inst.itemNumber)
                {
                    case 0: result = "36"; break;
                    case 1: result = "24"; break;
                    case 2: result = "3"; break;
                    case 3: result = "15"; break;
                    case 4: result = "34"; break;
                    case 5: result = "22"; break;
                    case 6: result = "5"; break;
                    case 7: result = "17"; break;
                    case 8: result = "32"; break;
                    case 9: result = "20"; break;
                    case 10: result = "7"; break;
                    case 11: result = "11"; break;
                    case 12: result = "30"; break;
                    case 13: result = "26"; break;
                    case 14: result = "9"; break;
                    case 15: result = "28"; break;
                    case 16: result = "0"; break;
                    case 17: result = "2"; break;
                    case 18: result = "14"; break;
                    case 19: result = "35"; break;
                    case 20: result = "23"; break;
                    case 21: result = "4"; break;
                    case 22: result = "16"; break;
                    case 23: result = "33"; break;
                    case 24: result = "21"; break;
                    case 25: result = "6"; break;
                    case 26: result = "18"; break;
                    case 27: result = "31"; break;
                    case 28: result = "19"; break;
                    case 29: result = "8"; break;
                    case 30: result = "12"; break;
                    case 31: result = "29"; break;
                    case 32: result = "25"; break;
                    case 33: result = "10"; break;
                    case 34: result = "27"; break;
                    // 3 + 35 = 38 wraps to index 0, so "00" comes at k = 35, two entries from the
                    // end.
                    case 35: result = "00"; break;
                    case 36: result = "1"; break;
                    // The last entry, "13", is index 2, the pocket right before "36".
                    case 37: result = "13"; break;
                }
                // The outer switch has no default either. A MyName outside "00" and "0" through
                // "36" skips every table, so the spinner is not read at all and result stays
                // empty.
                break;
        }

        // Returns a numeral string. "00" and "0" are different results, and an empty string means
        // the name or the stop index matched no table entry.
        return result;
    }
}
