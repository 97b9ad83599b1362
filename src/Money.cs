/*
 * Each frame, shows Controller.money in this object's Text, with no decimals.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Money : MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<Text>().text = Controller.money.ToString("f0");
    }
}
