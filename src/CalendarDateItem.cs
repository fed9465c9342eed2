/*
 * Forwards the text of the clicked calendar cell's child label to its CalendarController.
 */
using UnityEngine;

public class CalendarDateItem : MonoBehaviour
{
    public CalendarController cal;

    public void OnDateItemClick()
    {

        cal.OnDateItemClick(gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text);

    }
    }
