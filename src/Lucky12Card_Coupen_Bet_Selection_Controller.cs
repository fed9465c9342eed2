/*
 * Each instance is a bet amount button, and its GameObject name is its key. A click broadcasts
 * that name through Lucky12_Coupen_EventSetup.SelectedBET_16Card. Every enabled button gets the
 * name in IM_SELECTED. The button that matches plays a sound, grows to 1.2 scale and writes
 * MyValue into the manager's Selected_Bet_Amount, while every other button shrinks back to 1.
 * Hovering grows a button, and leaving shrinks it again unless it is the selected one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class Lucky12Card_Coupen_Bet_Selection_Controller : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Lucky12Card_Coupen_Bet_Selection_Controller Inst;
    /// <summary>
    /// This is the amount copied into Selected_Bet_Amount when this button is chosen.
    /// </summary>
    [SerializeField] int MyValue;
    public string MyBetSelected;
    public bool Selected;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = transform.name;

        // The button named "10" starts out selected, with no sound played.
        if (MyBetSelected.Equals("10"))
        {
            Selected = true;
            Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount = MyValue;
            
            transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
    }

    public void ON_Box_Click()
    {
        Lucky12_Coupen_EventSetup.SelectedBET_16Card(MyBetSelected);
    }

    /// <summary>
    /// Subscribing only while enabled keeps disabled buttons out of the selection broadcast.
    /// </summary>
    private void OnEnable()
    {
        Lucky12_Coupen_EventSetup.BetSelect_16Card += IM_SELECTED;
    }

    private void OnDisable()
    {
        Lucky12_Coupen_EventSetup.BetSelect_16Card -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
            Selected = true;
            Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        else
        {
            Selected = false;
            this.transform.localScale = new Vector3(1, 1, 1); ;
        }
    }
    /// <summary>
    /// The argument is ignored. The button is unconditionally deselected and reset to scale 1.
    /// </summary>
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        this.transform.localScale = new Vector3(1, 1, 1); ;
    }

    //---------------Selected ------------------------
    #region interface implementations
    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash(
            "x", 1.2f,
            "y", 1.2f,
            "z", 1,
            "time", 0.2f,
            "easetype", iTween.EaseType.easeOutExpo
            ));
    }


    public void OnPointerExit(PointerEventData eventData)
    {
        // The selected button keeps its 1.2 scale after the pointer leaves.
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash(
                "x", 1,
                "y", 1,
                "z", 1,
                "time", 1f,
                "easetype", iTween.EaseType.easeOutExpo
                ));

        }
    }
    #endregion
}
