/*
 * Reveals a winning roulette number. ResultBallSwap sets the result text and turns Spiner_BOX to a
 * fixed angle chosen by which group list holds the number. It then moves the ball onto the cell
 * named after the number, opens the result panel and plays its animation. Last, it colors the text
 * using Roullate00_NumberHistory_Manager's red and black lists, so that instance must already be
 * assigned. Hide_WinSpinner closes the panel and plays a different animation state; the countdown
 * timer calls it every second during the last ten.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate00_Result_Spinner : MonoBehaviour
{
    public static Roullate00_Result_Spinner Inst;

    //Input 37 Spinners String Number
    public List<GameObject> SpinnerNumberList;
    public Text TxtSpin_Result;
    public GameObject Spin_resultBALL;
    public RectTransform Spiner_BOX;

    /// <summary>
    /// The groups are checked in order, so a number listed in more than one group takes the first
    /// group's angle.
    /// </summary>
    [SerializeField] List<string> FirstList;
    [SerializeField] List<string> SecondList;
    [SerializeField] List<string> ThirdList;
    [SerializeField] List<string> FouthList;
    public Animator WinSpinAnimator;
    void Start()
    {
        Inst = this;
    }
    public void ResultBallSwap(string results)
    {

        TxtSpin_Result.text = results;
        // The box is rotated before the ball is placed. That way, the cell positions read in the
        // loop already reflect the new rotation.
        CHECK_And_Rotate_Spinner(results);
        for (int i = 0; i < SpinnerNumberList.Count; i++)
        {
            // Cells are matched by GameObject name. If no cell matches, the ball stays where it
            // was; if several match, the last one wins.
            if (SpinnerNumberList[i].name.Equals(results))
            {
                Spin_resultBALL.transform.position = SpinnerNumberList[i].transform.position;


            }

        }




        //WINSPINER

        GS.Inst.iTween_Open(TxtSpin_Result.transform.parent.gameObject);
        WinSpinAnimator.Play("WinSpinUpAnimation");
        // Red-list numbers become red and black-list numbers yellow. A number in neither list
        // keeps the previous color.
        if (results == "0" || results == "00")
        {
            TxtSpin_Result.color = Color.green;
        }
        else
        {

            for (int j = 0; j < Roullate00_NumberHistory_Manager.Inst.RedNumberList.Count; j++)
            {
                if (results.Equals(Roullate00_NumberHistory_Manager.Inst.RedNumberList[j]))
                {
                    TxtSpin_Result.color = Color.red;
                }
            }
            for (int k = 0; k < Roullate00_NumberHistory_Manager.Inst.BlackNumberList.Count; k++)
            {
                if (results.Equals(Roullate00_NumberHistory_Manager.Inst.BlackNumberList[k]))
                {
                    TxtSpin_Result.color = Color.yellow;
                }
            }
        }
    }

    public void Hide_WinSpinner()
    {
        GS.Inst.iTween_Close(TxtSpin_Result.transform.parent.gameObject, 0.2f);
        WinSpinAnimator.Play("WinSpinAnimations");

    }
    /// <summary>
    /// Sets the Z rotation by group: first 0, second 106, third 211.374, fourth 273 degrees. For
    /// example, a result found only in ThirdList gives 211.374. A result found in no group leaves
    /// the rotation unchanged.
    /// </summary>
    private void CHECK_And_Rotate_Spinner(string ballresult)
    {
        // Once set, this flag stops later groups from overriding the angle already chosen.
        bool Space_Found = false;
        //*****************SPACE_01******************
        if (!Space_Found)
        {
            for (int i = 0; i < FirstList.Count; i++)
            {
                if (FirstList[i].Equals(ballresult))
                {
                    if (!Space_Found)
                    {
                        Spiner_BOX.transform.rotation = Quaternion.Euler(0f, 0f, 0);
                        Space_Found = true;
                    }
                }
            }
        }
        //*****************SPACE_02******************
        if (!Space_Found)
        {
            for (int j = 0; j < SecondList.Count; j++)
            {
                if (SecondList[j].Equals(ballresult))
                {
                    if (!Space_Found)
                    {
                        Spiner_BOX.transform.rotation = Quaternion.Euler(0f, 0f, 106f);
                        Space_Found = true;
                    }
                }
            }
        }
        //*****************SPACE_03******************
        if (!Space_Found)
        {
            for (int k = 0; k < ThirdList.Count; k++)
            {
                if (ThirdList[k].Equals(ballresult))
                {
                    if (!Space_Found)
                    {
                        Spiner_BOX.transform.rotation = Quaternion.Euler(0f, 0f, 211.374f);
                        Space_Found = true;
                    }
                }
            }
        }
        //*****************SPACE_04******************
        if (!Space_Found)
        {
            for (int l = 0; l < FouthList.Count; l++)
            {
                if (FouthList[l].Equals(ballresult))
                {
                    if (!Space_Found)
                    {
                        Spiner_BOX.transform.rotation = Quaternion.Euler(0f, 0f, 273f);
                        Space_Found = true;
                    }
                }
            }
        }
    }
}
