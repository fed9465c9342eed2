/*
 * Plain record for Id, Name, chip totals, table, UID and UPASS; the constructor starts strings
 * empty and amounts at zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;



public class UserData
{
    public string Id;
    public string Name;
    public double TotalChips;
    public double WonChips;
    public string CurrentTableId;
    public string UID;
    public string UPASS;
    public UserData()
    {
        Id = "";
        Name = "";
        UID = "";
        UPASS = "";
        TotalChips = 0;
        WonChips = 0;
        CurrentTableId = "";
    }
}
