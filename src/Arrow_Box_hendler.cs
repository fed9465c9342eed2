/*
 * Relays one click to a whole row or column: ON_LEFT_Box_Click and ON_Right_Box_Click call the
 * matching handler on each entry of RowORColum_List, in list order. An empty list makes either
 * click do nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Arrow_Box_hendler : MonoBehaviour
{
    public static Arrow_Box_hendler Inst;
    public List<NumberBox_Hendler> RowORColum_List;
    [SerializeField] bool boxClicked;
    private void Start()
    {
        Inst = this;
    }
    public void ON_LEFT_Box_Click()
    {
        for (int i = 0; i < RowORColum_List.Count; i++)
        {
            RowORColum_List[i].ON_CLICK_LEFT_MOUSE_BUTTON();
        }
    }

    public void ON_Right_Box_Click()
    {
        for (int i = 0; i < RowORColum_List.Count; i++)
        {
            RowORColum_List[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
        }
    }



    
}
