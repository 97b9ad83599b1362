/*
 * An empty component: it declares no fields and no behaviour.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Button_Turbo : MonoBehaviour
{
	public Button_Turbo() : base()
	{
	}
}
