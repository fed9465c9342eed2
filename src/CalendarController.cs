/*
 * A date picker. ShowCalendar stores the target Text and opens the panel at the month of the date
 * it shows in d/M/yyyy, or at the current month if that fails to parse. OnDateItemClick writes
 * that month's chosen day back as d/M/yyyy and closes the panel. ShowCalendar must come first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CalendarController : MonoBehaviour
{
    public static CalendarController Inst;
    [SerializeField] internal GameObject _calendarPanel;
    private Text _target;
    private DateTime _month;

    private void Awake()
    {
        Inst = this;
        _calendarPanel.SetActive(false);
    }

    internal void ShowCalendar(Text target)
    {
        _target = target;
        DateTime picked;
        _month = DateTime.TryParseExact(target.text, "d/M/yyyy", null, System.Globalization.DateTimeStyles.None, out picked) ? picked : DateTime.Now;
        _calendarPanel.SetActive(true);
    }

    public void OnDateItemClick(string day)
    {
        // A day that the month lacks, such as 31 in April, makes the DateTime constructor throw.
        _target.text = new DateTime(_month.Year, _month.Month, int.Parse(day)).ToString("d/M/yyyy");
        _calendarPanel.SetActive(false);
    }
}
