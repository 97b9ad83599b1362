// Stand-in for the Curved World shader's controller, part of the renderer, which is not rebuilt: it
// only keeps the bend values and the pivot that CurvedWorld sets.
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	public class CurvedWorld_Controller : MonoBehaviour
	{
		public Transform pivotPoint;
		public float _V_CW_Bend_X;
		public float _V_CW_Bend_Y;
	}
}
