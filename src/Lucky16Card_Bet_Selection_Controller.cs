/*
 * Turns each chip button into a selectable bet amount. A click raises BetSelect_16Card with the
 * object's name, and every subscribed chip compares that name with its own. A matching chip
 * enlarges and sets Lucky16_Manager.Inst.Selected_Bet_Amount from its serialized MyValue, and the
 * others shrink back. The chip whose object is named "5" is selected at Start. Hover grows a chip
 * to 1.2, and pointer exit shrinks it only if it is not selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Lucky16Card_Bet_Selection_Controller : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Lucky16Card_Bet_Selection_Controller Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField]
    int MyValue;

    // Use this for initialization
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = this.name;
        if (MyBetSelected.Equals("5"))
        {
            Selected = true;
            Lucky16_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
    }




    public void ON_Box_Click()
    {
        Lucky16_EventSetup.SelectedBET_16Card(MyBetSelected);
    }

    void OnEnable()
    {
        // Subscribed only while enabled; BET_SYSTEM_CLEAR in Lucky16_EventSetup also drops this
        // handler.
        Lucky16_EventSetup.BetSelect_16Card += IM_SELECTED;
    }

    void OnDisable()
    {
        Lucky16_EventSetup.BetSelect_16Card -= IM_SELECTED;
    }


    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Lucky16_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Lucky16_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Deselects regardless of the argument.
    /// </summary>
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1.0f, "easetype", iTween.EaseType.easeOutExpo));

    }
}
