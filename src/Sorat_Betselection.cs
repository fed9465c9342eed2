/*
 * Acts as a chip-size button. A click broadcasts this object's name through
 * Sorat_EventSystem.BetSelect_Card. Every enabled chip compares that name with its own: the match
 * sets Selected_Bet_Amount to its MyValue and enlarges, and the others shrink back. The chip named
 * "1" starts selected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Sorat_Betselection : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    public static Sorat_Betselection Inst;
    public string MyBetSelected; // Gameobject Name
    public bool Selected;
    [SerializeField] int MyValue;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // The object name is the key compared in IM_SELECTED, so chips need distinct names.
        MyBetSelected = name;
        if(MyBetSelected.Equals("1"))
        {
            Selected = true;
            Sorat_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f,1.2f,1f);
        }


    }

    public void ON_Box_Click()
    {
        Sorat_EventSystem.SelectedBET_Card(MyBetSelected);
    }
    private void OnEnable()
    {
        // Chips listen only while enabled, so a disabled chip keeps its old Selected state.
        Sorat_EventSystem.BetSelect_Card += IM_SELECTED;
    }
    private void OnDisable()
    {
        Sorat_EventSystem.BetSelect_Card -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if(name.Equals(MyBetSelected))
        {
            Lucky12_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Sorat_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f,1.2f,1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1f,1f,1f);
        }
    }
    /// <summary>
    /// Ignores its argument and always deselects.
    /// </summary>
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1f,1f,1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject ,iTween.Hash("x",1.2f,"y",1.2f,"z",1,"time", 0.2f , "easetype",iTween.EaseType.easeOutExpo));

    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // Only unselected chips shrink on exit, so the selected chip stays at 1.2 after hovering.
        if(!Selected)
        {
            iTween.ScaleTo(gameObject ,iTween.Hash("x",1,"y",1,"z",1,"time", 1f , "easetype",iTween.EaseType.easeOutExpo));
        }
      
    }
}
