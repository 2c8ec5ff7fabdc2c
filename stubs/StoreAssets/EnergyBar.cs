// Stand-in for the energy bar store asset behind the land battle's HP gauges: the gauge keeps its
// maximum and current value; nothing is drawn.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public int valueMax;
    public int valueCurrent;
}
