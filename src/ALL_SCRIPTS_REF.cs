/*
 * Holds one public New_Challenge_manager reference, set in the inspector; it has no behaviour.
 */
using UnityEngine;

public class ALL_SCRIPTS_REF : MonoBehaviour {

    public New_Challenge_manager _newchallenge_manager;
}
