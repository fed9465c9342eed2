/*
 * Runs a chase across Sorat_List in which each object is shown for 0.1 s and then hidden in turn.
 * After the full passes, a final pass stops on the object named after the winning box plus
 * "WinAnim", leaves it shown and enables its Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sorat_Spinner : MonoBehaviour {

    #region SINGLTON
    public static Sorat_Spinner Inst;
    #endregion
    private bool spinning;
    public List<GameObject> Sorat_List;
    private int sbRun;


    void Start()
    {
        Inst = this;
        spinning = false;
        sbRun = 0;
      
    }

    public void Start_Spin(string winBox)
    {
        sbRun = 0;
      StartCoroutine(SpinAnim(winBox));
    }

    IEnumerator SpinAnim(string winNo)
    {
        string MyWinNo = winNo + "WinAnim";
       
        // With sbRun starting at 0, passes run with sbRun at 1 and then 2, so there are two full
        // passes; for example, 12 objects take 2.4 s.
        do
        {
            sbRun++;
            for (int i = 0; i < Sorat_List.Count; i++)
            {
                Sorat_List[i].transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.1f);
                Sorat_List[i].transform.localScale = Vector3.zero;
            }

        } while (sbRun <= 1);

        for (int i = 0; i < Sorat_List.Count; i++)
        {
            Sorat_List[i].transform.localScale = Vector3.one;
            yield return new WaitForSeconds(0.1f);
            // If no name matches, the final pass hides every object and no Animator is enabled.
            if (MyWinNo != Sorat_List[i].name)
            {
                Sorat_List[i].transform.localScale = Vector3.zero;
            }
            else
            {
                Sorat_List[i].GetComponent<Animator>().enabled = true;
                break;
            }
        }
    }
}
