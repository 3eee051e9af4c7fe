/*
 * Empty MonoBehaviour whose Start and Update callbacks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Analytics : MonoBehaviour {

    void Start() {
    }

    void Update() {
    }
}
