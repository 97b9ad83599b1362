/*
 * Sets this object's Text once, at Start, to Position_Controller.position followed by an ordinal
 * suffix.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Position : MonoBehaviour
{
    public virtual void Start()
    {
        // Zero and negative values also take "st", so 0 shows "0st".
        if (Position_Controller.position <= 1)
            GetComponent<Text>().text = Position_Controller.position.ToString() + "st";
        if (Position_Controller.position == 2)
            GetComponent<Text>().text = Position_Controller.position.ToString() + "nd";
        if (Position_Controller.position == 3)
            GetComponent<Text>().text = Position_Controller.position.ToString() + "rd";
        // Every value above 3 takes "th"; 4 shows "4th".
        if (Position_Controller.position > 3)
            GetComponent<Text>().text = Position_Controller.position.ToString() + "th";
    }
}
