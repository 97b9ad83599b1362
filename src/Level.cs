/*
 * Writes Controller.level into this object's Text once, at Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Level : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<Text>().text = "Level: " + Controller.level.ToString();
    }
}
