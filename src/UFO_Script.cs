/*
 * Empty component: both Start and Update have no body.
 */
using UnityEngine;

public class UFO_Script : MonoBehaviour {

void Start () {
    }

void Update () {
 }
}
